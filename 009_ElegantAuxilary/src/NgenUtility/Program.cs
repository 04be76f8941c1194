/*
 * Reads -install or -uninstall with an assembly path, plus the optional x86Only, x64Only and
 * skipXp64Bit switches, works out which bitnesses to target and calls NativeImageInstaller once.
 */
using System;

namespace Elegant.Auxilary.NgenUtility
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var parms = new CommandLineArguments(args);

            var install = parms["install"];
            var uninstall = parms["uninstall"];
            var x86Only = parms["x86Only"];
            var x64Only = parms["x64Only"];

            // Prints usage when neither or both of install and uninstall are given, or when both
            // bitness switches are set.
            if (string.IsNullOrEmpty(install) && string.IsNullOrEmpty(uninstall) ||
                (!string.IsNullOrEmpty(install) && !string.IsNullOrEmpty(uninstall)) ||
                (!string.IsNullOrEmpty(x86Only) && !string.IsNullOrEmpty(x64Only)))
            {
                Console.WriteLine("Elegant Ngen Utility. Usage:\n ngenutility.exe -install <assembly> | -uninstall <assembly>");
                return;
            }

            // Example: only -x86Only passed gives x86Only "true" and x64Only null, so x86 is true
            // and x64 false; with neither switch both are true.
            bool shouldRunForX86 = x86Only == "true" || string.IsNullOrEmpty(x64Only);
            bool shouldRunForX64 = x64Only == "true" || string.IsNullOrEmpty(x86Only);
            // skipXp64Bit drops x64 when the OS major version is 5.
            if (shouldRunForX64 && parms["skipXp64Bit"] == "true" &&
                Environment.OSVersion.Version.Major == 5)
            {
                shouldRunForX64 = false;
            }

            // Nothing left to run, so exit without creating the installer.
            if (!shouldRunForX86 && !shouldRunForX64)
                return;

            var nii = new NativeImageInstaller();

            if (!string.IsNullOrEmpty(install))
            {
                Console.WriteLine("Installing " + install + "...");
                nii.InstallAssembly(install, shouldRunForX86, shouldRunForX64);
                return;
            }

            Console.WriteLine("Uninstalling " + uninstall + "...");
            nii.UninstallAssembly(uninstall, shouldRunForX86, shouldRunForX64);
        }
    }
}
