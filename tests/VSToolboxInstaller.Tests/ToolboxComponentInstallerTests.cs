/*
 * Tests the toolbox installer in two ways: as a separate process whose windows are driven through
 * xdotool on an X display, and in-process by calling its non-public static methods through
 * reflection. Run starts the installer, answers each expected window by title with a key, and
 * returns the exit code. Log prepares the installer's static state from a command line, points its
 * static information form at a fresh one, then runs an install or uninstall step and returns the
 * logged text. Copying the sleep program to a file named devenv gives the installer's process-name
 * check something to find.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Auxilary;
using Elegant.Auxilary.ToolboxComponentInstaller;
using Xunit;

namespace VSToolboxInstaller.Tests
{
    // One class: the installer's check looks at every process on the machine, so these run one by one.
    public class ToolboxComponentInstallerTests
    {
        static readonly Type Engine = typeof(ToolboxComponentInstallerEngine);
        /// <summary>
        /// This is the installer assembly's own path, started as the program to run.
        /// </summary>
        static readonly string Installer = Engine.Assembly.Location;

        // Runs the installer as its own process (it reads the process's command line), waits for each
        // window with the given title, answers it with a key and waits for it to go; returns the exit code.
        static int Run(string args, params string[] windowsAndKeys)
        {
            using (var installer = Process.Start(new ProcessStartInfo(Installer, args) { UseShellExecute = false }))
            {
                // Arguments come in title/key pairs, so an odd count runs past the end of the
                // array.
                for (int i = 0; i < windowsAndKeys.Length; i += 2)
                {
                    string search = "search --onlyvisible --name \"" + windowsAndKeys[i] + "\"";
                    // Polled: a window that another test's program closes while xdotool walks the window
                    // tree ends that search with an X error and no output.
                    string window = Xdotool(search).Split('\n')[0];
                    // Polls for up to 150 × 100 ms, about 15 s, and takes the first matching
                    // window id.
                    for (int wait = 0; wait < 150 && window.Length == 0; wait++)
                    {
                        System.Threading.Thread.Sleep(100);
                        window = Xdotool(search).Split('\n')[0];
                    }
                    Assert.True(window.Length > 0, "no window " + windowsAndKeys[i]);
                    Xdotool("key --window " + window + " " + windowsAndKeys[i + 1]);
                    // After the key is sent, waits up to 10 s for that window id to leave the
                    // search results before the next pair.
                    for (int wait = 0; wait < 100 && Xdotool(search).Split('\n').Contains(window); wait++)
                        System.Threading.Thread.Sleep(100);
                }
                // The exit code is read only after the installer ends within 20 s.
                Assert.True(installer.WaitForExit(20000), "the installer did not end");
                return installer.ExitCode;
            }
        }

        static string Xdotool(string args)
        {
            // timeout kills a hung xdotool after 15 s. Standard output is read to the end before
            // waiting, so a full pipe cannot stall the child.
            using (var xdotool = Process.Start(new ProcessStartInfo("timeout", "15 xdotool " + args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Trim drops the trailing newline, so no match gives an empty string.
                string output = xdotool.StandardOutput.ReadToEnd().Trim();
                xdotool.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void UsageBoxForMissingSwitches()
        {
            // With no version switch the usage box appears, Return dismisses it, and the exit code
            // is 0.
            Assert.Equal(0, Run("-Silent -Install -TabName Tab", "Toolbox component installation utility", "Return"));
        }

        [Fact]
        public void CancelWhileVisualStudioIsOpenGivesMinusOne()
        {
            string devenv = Path.Combine(Path.GetTempPath(), "devenv");
            // A copy of sleep named devenv runs for 60 s, so the installer finds a process by that
            // name.
            File.Copy("/bin/sleep", devenv, true);
            using (var visualStudio = Process.Start(devenv, "60"))
            {
                try
                {
                    // Escape and then Return answer the installer's windows. An exit code of -1
                    // reads as 255 because only the low 8 bits of a process's exit status are
                    // kept.
                    Assert.Equal(255, Run("-Silent -Uninstall -TabName Tab -VSVersionAll=" + Installer,
                        "Toolbox component installer", "Escape", "Toolbox component installer", "Return"));
                }
                finally
                {
                    visualStudio.Kill();
                    visualStudio.WaitForExit();
                }
            }
        }

        [Fact]
        public void TheDevenvCheckFindsADevenvWhileOtherProcessesEnd()
        {
            var isVSActive = Engine.GetMethod("IsVSActive", BindingFlags.NonPublic | BindingFlags.Static);
            string devenv = Path.Combine(Path.GetTempPath(), "devenv");
            File.Copy("/bin/sleep", devenv, true);
            // Processes listed before the devenv, ending one after another while the check runs.
            Process[] ending = Enumerable.Range(0, 150).Select(i => Process.Start("sleep", "0." + (i % 100).ToString("D2"))).ToArray();
            using (var visualStudio = Process.Start(devenv, "60"))
            {
                try
                {
                    // The sleeps last 0.00 to 0.99 s (i = 123 gives "0.23"), so they end during
                    // this 1.2 s loop, and every call must still report true.
                    DateTime end = DateTime.Now.AddSeconds(1.2);
                    while (DateTime.Now < end)
                        Assert.True((bool)isVSActive.Invoke(null, null));
                }
                finally
                {
                    visualStudio.Kill();
                    visualStudio.WaitForExit();
                    // The sleeps end by themselves, and only their Process objects are released
                    // here.
                    foreach (Process process in ending)
                        process.Dispose();
                }
            }
        }

        [Fact]
        public void InteractiveRunShowsTheProgressWindowAndClosesIt()
        {
            // Without -Silent an InformationForm window opens and space closes it. The silent run
            // shows no window, so no pairs are given.
            Assert.Equal(0, Run("-Install -TabName Tab -VSVersionAll=" + Installer, "InformationForm", "space"));
            Assert.Equal(0, Run("-Silent -Install -TabName Tab -VSVersionAll=" + Installer));
        }

        static string Log(string args, string perform)
        {
            // The form is never shown, and its log text box is read after the step.
            var form = new InformationForm();
            bool prepared = (bool)Engine.GetMethod("PrepareCurrentInstallationInfos", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new CommandLineArguments(args.Split(' ')) });
            Assert.True(prepared);
            // Prepare must run before the step, which writes into the form held in this static
            // field. Each call replaces that form.
            Engine.GetField("_InformationForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, form);
            Engine.GetMethod(perform, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "Tab" });
            return ((TextBox)typeof(InformationForm).GetField("OperationLogTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
        }

        [Fact]
        public void InstallAndUninstallRunForEachRequestedVersion()
        {
            string both = Log("-VSVersionAll=" + Installer, "PerformInstallation");
            // -VSVersionAll runs both versions 7.1 and 8.0 and ends the log with the overall
            // message, while -VSVersion80 below runs only 8.0.
            Assert.Contains("Microsoft Visual Studio 7.1 integration complete", both);
            Assert.Contains("Microsoft Visual Studio 8.0 integration complete", both);
            Assert.EndsWith("Integration complete", both);

            string only80 = Log("-VSVersion80=" + Installer, "PerformUninstallation");
            Assert.DoesNotContain("7.1", only80);
            Assert.Contains("Microsoft Visual Studio 8.0 deintegration complete", only80);
        }

        [Fact]
        public void NoRequestedVersionIsRefused()
        {
            var prepare = Engine.GetMethod("PrepareCurrentInstallationInfos", BindingFlags.NonPublic | BindingFlags.Static);
            // With only a switch for 9.0, prepare must return false and refuse the run.
            Assert.False((bool)prepare.Invoke(null, new object[] { new CommandLineArguments(new[] { "-VSVersion90=a.dll" }) }));
        }
    }
}
