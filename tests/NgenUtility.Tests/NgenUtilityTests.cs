/*
 * Tests run the NGen utility's entry point in this process and inspect the images.txt files it
 * leaves under a Microsoft.NET folder beside the test binaries, one per bitness folder (Framework
 * and Framework64). Run swaps Console.Out to capture output and unwraps reflection's
 * TargetInvocationException so tests see the utility's own exceptions. NewAssembly copies the
 * utility's assembly to a unique temp path, so each install uses a name no other test has used.
 * The last test calls the command-line parser directly.
 */
using System;
using System.IO;
using System.Linq;
using Elegant.Auxilary;
using Elegant.Auxilary.NgenUtility;
using Xunit;

namespace NgenUtility.Tests
{
    // One class: the jobs share the stand-in framework folder and the process environment.
    public class NgenUtilityTests
    {
        static readonly string Framework = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Microsoft.NET");

        static string Run(params string[] args)
        {
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try
            {
                // The entry point takes the argument array as its one parameter, so it is wrapped
                // in object[].
                typeof(NativeImageInstaller).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows the utility's own exception so Assert.Throws<Exception> sees its type
                // and message.
                throw e.InnerException;
            }
            finally
            {
                // Restores the console even when the run throws, so later output is not lost into
                // the writer.
                Console.SetOut(original);
            }
            return output.ToString();
        }

        static bool Installed(string bitness, string assembly)
        {
            string store = Path.Combine(Framework, bitness, "v4.0.30319", "images.txt");
            // False when the file does not exist; otherwise the path must match a whole line
            // exactly.
            return File.Exists(store) && File.ReadAllLines(store).Contains(assembly);
        }

        static string NewAssembly()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dll");
            File.Copy(typeof(NativeImageInstaller).Assembly.Location, path);
            return path;
        }

        [Fact]
        public void UsageIsShownForMissingOrContradictorySwitches()
        {
            Assert.Contains("Usage", Run());
            // Asking for install and uninstall together, or both bitness limits, shows usage.
            Assert.Contains("Usage", Run("-install=a.dll", "-uninstall=a.dll"));
            Assert.Contains("Usage", Run("-install=a.dll", "-x86Only", "-x64Only"));
        }

        [Fact]
        public void InstallRunsTheGeneratorForEachChosenBitness()
        {
            string both = NewAssembly(), x86 = NewAssembly(), x64 = NewAssembly();
            Assert.Contains("Installing " + both, Run("-install=" + both));
            Run("-install=" + x86, "-x86Only");
            // "--" and "/" prefixes are accepted as well as "-".
            Run("--install=" + x64, "/x64Only");

            Assert.True(Installed("Framework", both) && Installed("Framework64", both));
            Assert.True(Installed("Framework", x86) && !Installed("Framework64", x86));
            Assert.True(!Installed("Framework", x64) && Installed("Framework64", x64));
        }

        [Fact]
        public void UninstallRemovesTheImageForEachChosenBitness()
        {
            string assembly = NewAssembly();
            Run("-install=" + assembly);
            Assert.Contains("Uninstalling " + assembly, Run("-uninstall=" + assembly, "-x64Only"));
            Assert.True(Installed("Framework", assembly));
            Assert.False(Installed("Framework64", assembly));
        }

        [Fact]
        public void ErrorsWhenNoGeneratorIsFoundOrARunFails()
        {
            // A missing assembly makes the generator exit with code 1, surfaced as this exact
            // message.
            var failed = Assert.Throws<Exception>(() => Run("-install=" + Path.Combine(Path.GetTempPath(), "missing.dll")));
            Assert.Equal("ngen.exe failed with exit code 1.", failed.Message);

            // Points the environment variable at a folder that does not exist so no generator is
            // found; the finally clears it again so later tests find one.
            Environment.SetEnvironmentVariable("MSCOREE_STANDIN_DIR", Path.Combine(Path.GetTempPath(), "Nowhere", "v4.0.30319"));
            try
            {
                var notFound = Assert.Throws<Exception>(() => Run("-install=" + NewAssembly()));
                Assert.Equal("Unable to find ngen.exe location.", notFound.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MSCOREE_STANDIN_DIR", null);
            }
        }

        [Fact]
        public void ParserReadsSwitchesValuesAndQuotes()
        {
            // Keys are matched without regard to case ("A" finds "-a"); a value may follow as the
            // next item or after "=", and only the first "=" splits ("x=y"); quotes are stripped;
            // a switch with no value reads "true"; the repeated "-a" keeps its first value "one";
            // an unknown key gives null.
            var parms = new CommandLineArguments(new[] {
                "-a", "one", "--B=two", "/c='three'", "-d", "-a=again", "-e", "\"five\"", "-f=x=y" });
            Assert.Equal("one", parms["A"]);
            Assert.Equal("two", parms["b"]);
            Assert.Equal("three", parms["c"]);
            Assert.Equal("true", parms["d"]);
            Assert.Equal("five", parms["e"]);
            Assert.Equal("x=y", parms["f"]);
            Assert.Null(parms["missing"]);
        }
    }
}
