/* Stand-in for the host's mscoree.dll (Windows' .NET runtime loader), which does not exist under Mono.
   Only GetCORSystemDirectory, the one call ngenutility makes: it reports a stand-in framework folder,
   $MSCOREE_STANDIN_DIR when set, else <folder of this library>/Microsoft.NET/Framework/v4.0.30319/,
   where the build lays the stand-in ngen.exe (stubs/ngen). Built by 009's NgenUtility.csproj. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int GetCORSystemDirectory(uint16_t *buffer, int bufferLength, int *length)
{
    char path[4096];
    const char *dir = getenv("MSCOREE_STANDIN_DIR");
    if (dir != NULL) {
        snprintf(path, sizeof path, "%s", dir);
    } else {
        Dl_info info;
        if (!dladdr((void *)GetCORSystemDirectory, &info) || info.dli_fname == NULL)
            return -1;
        snprintf(path, sizeof path, "%s", info.dli_fname);
        char *slash = strrchr(path, '/');
        if (slash != NULL)
            *slash = '\0';
        strncat(path, "/Microsoft.NET/Framework/v4.0.30319/", sizeof path - strlen(path) - 1);
    }
    int n = (int)strlen(path);
    if (n + 1 > bufferLength)
        return -1;
    for (int i = 0; i <= n; i++)
        buffer[i] = (unsigned char)path[i];
    *length = n + 1;
    return 0;
}
