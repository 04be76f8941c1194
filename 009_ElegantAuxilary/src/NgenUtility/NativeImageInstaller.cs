/*
 * Finds ngen.exe for the running runtime's version folder in the 32-bit and 64-bit Framework
 * directories and runs it to install or uninstall the native image of one assembly. Each public
 * method builds an ngen argument string and hands it to the instance RunNGen. That method first
 * calls EnsureNGenInfoCollected to fill the cached path list, then starts each listed ngen.exe in
 * turn, waiting for each to exit. The list is built only on the first call, so the x86 and x64
 * flags of later calls on the same instance do not change which executables run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Text;

namespace Elegant.Auxilary.NgenUtility
{
    public sealed class NativeImageInstaller
    {
        /// <summary>
        /// Null until the first EnsureNGenInfoCollected call, then holds only ngen.exe paths that
        /// existed when it was built.
        /// </summary>
        private List<string> _nGenFilePaths;

        /// <summary>
        /// P/Invoke into mscoree to get the directory of the loaded runtime, typically of the form
        /// ...\Microsoft.NET\Framework\&lt;version&gt;\ with a trailing separator.
        /// </summary>
        [DllImport("mscoree.dll", EntryPoint = "GetCORSystemDirectory")]
        private static extern int GetCORSystemDirectory(
          [MarshalAs(UnmanagedType.LPWStr)]
            StringBuilder buffer,
          int bufferLength,
          out int length);

        private void EnsureNGenInfoCollected(bool x86, bool x64)
        {
            if (_nGenFilePaths == null)
            {
                StringBuilder sb = new StringBuilder(1024);
                int cchBuffer;
                GetCORSystemDirectory(sb, sb.Capacity, out cchBuffer);
                string coreSystemDirectoryPath = sb.ToString();
                // Without trimming the trailing separator, GetFileName below would return an empty
                // string instead of the version folder name.
                coreSystemDirectoryPath = coreSystemDirectoryPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                List<string> candidateDirPaths = new List<string>();

                List<string> versions = new List<string>();
                string version = Path.GetFileName(coreSystemDirectoryPath);
                versions.Add(version);

                // Parent of the version folder (Framework or Framework64), and its parent, the
                // folder that holds both.
                string frameworkDirPath = Path.GetDirectoryName(coreSystemDirectoryPath);
                string netDirPath = Path.GetDirectoryName(frameworkDirPath);

                List<string> otherFrameworkDirNames = new List<string>();
                // The runtime's own folder counts for the bitness it names, and the other bitness
                // is looked for as a sibling folder; any other folder name adds nothing, which
                // ends in the exception below.
                switch (Path.GetFileName(frameworkDirPath))
                {
                    case "Framework":
                        if (x86)
                            candidateDirPaths.Add(frameworkDirPath);
                        if (x64)
                            otherFrameworkDirNames.Add("Framework64");
                        break;
                    case "Framework64":
                        if (x64)
                            candidateDirPaths.Add(frameworkDirPath);
                        if (x86)
                            otherFrameworkDirNames.Add("Framework");
                        break;
                }

                foreach (string frameworkDirName in otherFrameworkDirNames)
                {
                    string dirPath = Path.Combine(netDirPath, frameworkDirName);

                    // A sibling such as Framework64 is added only if it exists, so on a machine
                    // without it x64 is silently dropped.
                    if (Directory.Exists(dirPath))
                        candidateDirPaths.Add(dirPath);
                }

                _nGenFilePaths = new List<string>();
                foreach (string candidateDirPath in candidateDirPaths)
                {
                    foreach (string ver in versions)
                    {
                        string dirPath = Path.Combine(candidateDirPath, ver);
                        string ngenFilePath = Path.Combine(dirPath, "ngen.exe");
                        // Example: Framework\<version>\ngen.exe is kept only if the file exists,
                        // so the list has at most two entries.
                        if (File.Exists(ngenFilePath))
                        {
                            _nGenFilePaths.Add(ngenFilePath);
                        }
                    }
                }
            }

            // Checked on every call, including when the list came from an earlier call.
            if (_nGenFilePaths.Count == 0)
            {
                throw new Exception("Unable to find ngen.exe location.");
            }
        }

        private static void RunNGen(string filePath, string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(filePath, arguments);
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            Process ngenProcess;
            try
            {
                ngenProcess = Process.Start(psi);
                // Blocks until ngen.exe ends, so the exit code read below is final.
                ngenProcess.WaitForExit();
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run ngen.exe.", e);
            }
            int exitCode = ngenProcess.ExitCode;
            // Any nonzero exit code is turned into an exception so the caller can count it as a
            // failure.
            if (exitCode != 0)
            {
                throw new Exception(string.Format("ngen.exe failed with exit code {0}.", exitCode));
            }
        }

        private void RunNGen(string arguments, bool x86, bool x64)
        {
            EnsureNGenInfoCollected(x86, x64);

            Exception ex = null;
            int failedCount = 0;
            // Every path is tried even after a failure, so one bitness failing does not stop the
            // other.
            foreach (string filePath in _nGenFilePaths)
            {
                try
                {
                    RunNGen(filePath, arguments);
                }
                catch (Exception e)
                {
                    ex = e;
                    ++failedCount;
                }
            }

            // With two paths, one success and one failure throw nothing; only when both fail is
            // the last caught exception rethrown.
            if (failedCount == _nGenFilePaths.Count && ex != null)
                throw ex;
        }

        public void InstallAssembly(string assemblyPath, bool x86, bool x64)
        {
            InstallAssembly(assemblyPath, false, x86, x64);
        }

        public void InstallAssembly(string assemblyPath, bool queue, bool x86, bool x64)
        {
            // -1 tells the full overload to add no priority to /queue.
            InstallAssembly(assemblyPath, queue, -1, x86, x64);
        }

        private static void AppendFilePathArgument(StringBuilder sb, string filePath)
        {
            // Quoting keeps a path with spaces as one ngen argument.
            sb.Append('"').Append(filePath).Append('"');
        }

        public void InstallAssembly(string assemblyPath, bool queue, int priority, bool x86, bool x64)
        {
            StringBuilder sb = new StringBuilder();
            // Example: assemblyPath C:\a b\x.dll, queue true, priority 2 gives install "C:\a
            // b\x.dll" /queue:2.
            sb.Append("install ");
            AppendFilePathArgument(sb, assemblyPath);
            if (queue)
            {
                sb.Append(' ').Append("/queue");
                // A priority is written only together with /queue; without queue it is ignored.
                if (priority != -1)
                {
                    sb.Append(':').Append(priority);
                }
            }
            RunNGen(sb.ToString(), x86, x64);
        }

        public void UninstallAssembly(string assemblyPath, bool x86, bool x64)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("uninstall ");
            AppendFilePathArgument(sb, assemblyPath);
            RunNGen(sb.ToString(), x86, x64);
        }
    }
}
