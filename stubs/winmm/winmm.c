/* Stand-in for Windows' winmm.dll (the MCI audio device), which does not exist here. mciSendString answers
   the commands the Media Player sends for its one alias: "open \"<file>\" type mpegvideo alias <name>"
   (the file must exist), "play <name> [notify]", "stop <name>" and "close <name>". It plays no sound and
   posts no end-of-track notification. Returns 0, or the MCI error number: 261 unknown command, 263 no
   such device (alias), 275 file not found. Built by 010's MediaPlayer.csproj. */
#include <stdio.h>
#include <string.h>

static char alias[256];
static int opened;

static int is_alias(const char *rest)
{
    size_t n = strlen(alias);
    return opened && strncmp(rest, alias, n) == 0 && (rest[n] == '\0' || rest[n] == ' ');
}

long long mciSendString(const char *command, char *returnString, int returnLength, void *callback)
{
    if (returnString != NULL && returnLength > 0)
        returnString[0] = '\0';
    if (strncmp(command, "open \"", 6) == 0) {
        char file[4096];
        const char *end = strchr(command + 6, '"');
        const char *name = strstr(command, " alias ");
        if (end == NULL || name == NULL || (size_t)(end - command - 6) >= sizeof file)
            return 261;
        memcpy(file, command + 6, end - command - 6);
        file[end - command - 6] = '\0';
        FILE *f = fopen(file, "rb");
        if (f == NULL)
            return 275;
        fclose(f);
        snprintf(alias, sizeof alias, "%s", name + 7);
        opened = 1;
        return 0;
    }
    if (strncmp(command, "play ", 5) == 0)
        return is_alias(command + 5) ? 0 : 263;
    if (strncmp(command, "stop ", 5) == 0)
        return is_alias(command + 5) ? 0 : 263;
    if (strncmp(command, "close ", 6) == 0) {
        if (!is_alias(command + 6))
            return 263;
        opened = 0;
        return 0;
    }
    return 261;
}
