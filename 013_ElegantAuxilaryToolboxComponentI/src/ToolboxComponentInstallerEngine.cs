using System;
using System.Diagnostics;
using EnvDTE;
using EnvDTE80;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Elegant.Auxilary.ToolboxComponentInstaller
{
    /// <summary>
    /// Static-only engine: state lives in static fields set by Start and
    /// PrepareCurrentInstallationInfos, so Start must run before either Perform method.
    /// </summary>
    public sealed class ToolboxComponentInstallerEngine
    {
        // ---------------------------- performing installation of the component to the Visual Studio .NET IDE
        // supported version of Visual Studio .NET IDE

        // VSVersionInfo
        private class VSVersionInstallationInfo
        {
            public VSVersionInstallationInfo(
                string _DteProgId, 
                VSVersionInstallationRoutine _InstallationRoutine, 
                string _VsVersionDescription, 
                string _CommandLineSwitch )
            {
                this._DTEProgId						= _DteProgId;
                this._InstallationRoutine			= _InstallationRoutine;
                this._VSVersionDescription			= _VsVersionDescription;
                this._CommandLineVersionString		= _CommandLineSwitch;
            }

            public string DteProgId
            {
                get
                {
                    return(_DTEProgId);
                }
            }
            public VSVersionInstallationRoutine InstallationRoutine
            {
                get
                {
                    return(_InstallationRoutine);
                }
            }
            public string VsVersionDescription
            {
                get
                {
                    return(_VSVersionDescription);
                }
            }
            public string CommandLineVersionString
            {
                get
                {
                    return(_CommandLineVersionString);
                }
            }
            public string PathToAssembly
            {
                get
                {
                    return(_PathToAssembly);
                }
                set
                {
                    _PathToAssembly = value;
                }
            }
            // ------------------ private part
            private string _DTEProgId;
            private VSVersionInstallationRoutine _InstallationRoutine;
            private string _VSVersionDescription;
            private string _CommandLineVersionString;
            private string _PathToAssembly;
        }
        /// <summary>
        /// Per-version routine that rebuilds the tab; it is called repeatedly until it completes
        /// without throwing or the attempts run out.
        /// </summary>
        private delegate void VSVersionInstallationRoutine( DTE dte, string tabName, string pathToAssembly );

        // --------------- implementation

        // perform actual installation of all components to appropriate VS versions
        private static void PerformInstallation( string tabName )
        {
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }

            // The first 10% marks start; each VS version then adds two shares of 45 divided by the
            // version count, and the finally block pins the bar to 100.
            IncreaseOperationProgess(10);
            AddOperationLogEntry("Integration started");
            try
            {
                // Relies on PrepareCurrentInstallationInfos having returned true, which guarantees
                // at least one entry here.
                foreach(VSVersionInstallationInfo vsVersionInstallationInfo in _CurrentVSVersionInstallationInfos)
                {
                    AddOperationLogEntry("Performing integration with " + vsVersionInstallationInfo.VsVersionDescription + "...");
                    // install the component into Toolbox and close VS IDE
                    TryToInstallComponentIntoToolbox(
                        vsVersionInstallationInfo.PathToAssembly, tabName, 
                        vsVersionInstallationInfo.DteProgId, 
                        vsVersionInstallationInfo.InstallationRoutine );
                    AddOperationLogEntry(vsVersionInstallationInfo.VsVersionDescription + " integration complete");
                }
            }
            finally
            {
                SetOperationProgess(100);
                AddOperationLogEntry("Integration complete");
            }
        }

        // attempt to install the component into Toolbox
        private static void TryToInstallComponentIntoToolbox( 
            string pathToAssembly, 
            string tabName, 
            string dteProgId,
            VSVersionInstallationRoutine installationRoutine)
        {
            if(pathToAssembly == null)
            {
                throw new ArgumentNullException("pathToAssembly");
            }
            if(pathToAssembly.Length == 0)
            {
                throw new ArgumentException("pathToAssembly");
            }
            // The missing-file check shows a message box even in silent mode, and the exception
            // escapes to PerformInstallation, so later versions are not processed.
            if(!File.Exists(pathToAssembly))
            {
                MessageBox.Show("Incorrect path: " + pathToAssembly);
                throw new FileNotFoundException("Assembly does not exists", pathToAssembly);
            }
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }
            if( dteProgId == null )
            {
                throw new ArgumentNullException( "dteProgId" );
            }
            if( dteProgId.Length == 0 )
            {
                throw new ArgumentException( "dteProgId" );
            }
            if( installationRoutine == null )
            {
                throw new ArgumentNullException("installationRoutine");
            }

            try
            {
                Type dteType = Type.
                    GetTypeFromProgID(
                    dteProgId,
                    false);
                // A ProgID that is not registered yields null here instead of throwing because of
                // the false argument.
                if(dteType == null)
                {
                    // this version of VS.NET is not installed, can safely return here
                    return;
                }
                DTE dte = (DTE)Activator.CreateInstance(dteType);
                if(dte == null)
                {
                    // this version of VS.NET is not installed, can safely return here
                    return;
                }

                try
                {
                    // Integer division: with 2 versions each step adds 22, so both steps over both
                    // versions total 88 before the final set to 100.
                    IncreaseOperationProgess(45 / _CurrentVSVersionInstallationInfos.Length);
				
                    // this is /very/ ugly, but unfortunately seems to be the way it must be
                    //  as dte object would sometimes be busy throwing either COM "Busy" 
                    //  exception or "Call was rejected by callee" exception
                    // we're usually trying to perform operations that include extensive VS IDE signalling
                    // but who knows what actually goes wrong behind the scenes...
                    int tryCount = 0;
                    // Any exception from the routine causes another attempt after a short delay;
                    // the loop ends on success or after MaxTryCount attempts.
                    for(;tryCount < MaxTryCount;++tryCount)
                    {
                        try
                        {
                            // Each retry reruns the whole routine, so it must tolerate a partly
                            // done earlier attempt, such as a tab that already exists.
                            installationRoutine(dte, tabName, pathToAssembly);
                            break;
                        }
                        catch(Exception)
                        {
                            System.Threading.Thread.Sleep(RetryDelayMilliseconds);
                        }
                    }
                }
                finally
                {
                    IncreaseOperationProgess(45 / _CurrentVSVersionInstallationInfos.Length);
                }
            }
            catch(Exception)
            {
                // ignore not existing VS version exceptions
            }
        }

        // attempt to install the component into Toolbox (VS 7.X installation routine)
        private static void VS7XInstallationRoutine( DTE dte, string tabName, string pathToAssembly )
        {
            if(dte == null)
            {
                throw new ArgumentNullException("dte");
            }
            if(pathToAssembly == null)
            {
                throw new ArgumentNullException("pathToAssembly");
            }
            if(pathToAssembly.Length == 0)
            {
                throw new ArgumentException("pathToAssembly");
            }
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }

            // This GUID selects the Toolbox tool window in the DTE window collection.
            Window win = dte.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
            ToolBox toolbox = (ToolBox)win.Object;

            ToolBoxTab existingTab = null;
            ToolBoxTabs tabs = toolbox.ToolBoxTabs;

            // possibly remove existing tab
            foreach( ToolBoxTab tab in tabs )
            {
                if(tab.Name == tabName)
                {
                    existingTab = tab;
                    break;
                }
            }
            // Deleting and re-adding makes repeated installs replace the tab instead of adding
            // duplicate items.
            if(existingTab != null)
            {
                existingTab.Delete();
            }

            // From here on, existingTab refers to the newly created tab.
            existingTab = tabs.Add(tabName);

            // w/o this explicit call VS.NET will silently fail when creating tabs and user might end up confused
            dte.ExecuteCommand("View.PropertiesWindow", "");
            // The tab must be active before items are added, because the add goes into the active
            // tab.
            existingTab.Activate();

            existingTab.ToolBoxItems.Add(tabName + "CustomControls", pathToAssembly, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);

            // The COM reference is released only on the success path; if the routine throws, the
            // retry loop calls it again with the same dte.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(dte);
        }

        // attempt to install the component into Toolbox (VS 8.0 installation routine)
        private static void VS80InstallationRoutine( DTE dte, string tabName, string pathToAssembly )
        {
            if(dte == null)
            {
                throw new ArgumentNullException("dte");
            }
            if(pathToAssembly == null)
            {
                throw new ArgumentNullException("pathToAssembly");
            }
            if(pathToAssembly.Length == 0)
            {
                throw new ArgumentException("pathToAssembly");
            }
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }

            // create bogus solution to populate solution-related IDE commands
            // (specifically View.Toolbox command that supports '-' in tab names)
            string baseFileName = Path.GetFileNameWithoutExtension(Path.GetTempFileName());
            // The temp file name is used only as a unique base name; the solution folder is
            // created beside it in the temp directory.
            string tempPathToSolution = string.Format(
                "{0}{1}",
                Path.GetTempPath(),
                baseFileName);
            Solution2 solution	= dte.Solution as Solution2;
            // Depends on the C# Windows Application template being installed; otherwise the
            // routine throws on every retry.
            string templatePath = solution.GetProjectTemplate("WindowsApplication.zip", "CSharp");
            Projects projects	= solution.Projects;
            bool foundDummyProject = false;
            // reuse existing project
            foreach(Project project in projects)
            {
                // A retry after a partial run can find dummyproj already in the open solution, so
                // it is not added twice.
                if(project.Name == "dummyproj")
                {
                    foundDummyProject = true;
                    break;
                }
            }
            if(!foundDummyProject)
            {
                solution.AddFromTemplate(templatePath, tempPathToSolution, "dummyproj", false);
            }

            Window win = dte.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
            ToolBox toolbox = (ToolBox)win.Object;

            ToolBoxTab existingTab = null;
            ToolBoxTabs tabs = toolbox.ToolBoxTabs;

            // possibly remove existing tab
            foreach( ToolBoxTab tab in tabs )
            {
                if(tab.Name == tabName)
                {
                    existingTab = tab;
                    break;
                }
            }
            if(existingTab != null)
            {
                existingTab.Delete();
            }

            existingTab = tabs.Add(tabName);
            existingTab.Activate();

            existingTab.ToolBoxItems.Add(tabName + "CustomControls", pathToAssembly, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);

            // Closes the dummy solution without saving; the files created in the temp folder are
            // left in place.
            solution.Close(false);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(dte);
        }

        // ------------------------------------------------ singleton class support code follows

        // enforce singleton (non-instantiable) class
        private ToolboxComponentInstallerEngine()
        {}

        // if information form is showing, add an entry to its operation log
        public static void AddOperationLogEntry(string message)
        {
            // In silent mode no form exists, so logging and progress calls do nothing.
            if(_InformationForm == null)
            {
                return;
            }
            _InformationForm.AddOperationLogEntry(message);
        }

        // if information form is showing, operate on its progress bar
        public static void IncreaseOperationProgess(int percentageDelta)
        {
            if(_InformationForm == null)
            {
                return;
            }
            _InformationForm.IncreaseOperationProgess(percentageDelta);
        }

        // if information form is showing, operate on its progress bar
        public static void SetOperationProgess(int percentage)
        {
            if(_InformationForm == null)
            {
                return;
            }
            _InformationForm.SetOperationProgess(percentage);
        }

        /// <summary>
        /// Accepts null for silent mode; every progress and log call then does nothing.
        /// </summary>
        public static void Start( InformationForm informationForm )
        {
            _InformationForm = informationForm;

            CommandLineArguments arguments = new CommandLineArguments(CommandLineArguments);
            string tabName              = arguments["TabName"];
            string uninstallSwitchValue = arguments["Uninstall"];
            string installSwitchValue   = arguments["Install"];

            // check if no VS versions were specified
            if(tabName          == null ||
               (uninstallSwitchValue == null && installSwitchValue == null) ||
               (uninstallSwitchValue != null && installSwitchValue != null) ||
                !PrepareCurrentInstallationInfos(arguments)
                )
            {
                ShowUsage();
                return;
            }
            
            // check if installation is requested
            if(installSwitchValue != null)
            {
                PerformInstallation( tabName );
                return;
            }
            
            // check if uninstallation is requested
            if(uninstallSwitchValue != null)
            {
                PerformUninstallation( tabName );
                return;
            }
        }

        private static void TryToUninstallComponentFromToolbox( string tabName, string dteProgId)
        {
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }
            if( dteProgId == null )
            {
                throw new ArgumentNullException( "dteProgId" );
            }
            if( dteProgId.Length == 0 )
            {
                throw new ArgumentException( "dteProgId" );
            }

            try
            {
                Type dteType = Type.GetTypeFromProgID(dteProgId, false);
                if(dteType == null)
                {
                    // this version of VS.NET is not installed, can safely return here
                    return;
                }
                DTE dte = (DTE)Activator.CreateInstance(dteType);
                if(dte == null)
                {
                    // this version of VS.NET is not installed, can safely return here
                    return;
                }

                try
                {
                    IncreaseOperationProgess(45 / _CurrentVSVersionInstallationInfos.Length);
        
                    // this is /very/ ugly, but unfortunately seems to be the way it must be
                    //  as dte object would sometimes be busy throwing either COM "Busy" 
                    //  exception or "Call was rejected by callee" exception
                    // we're usually trying to perform operations that include extensive VS IDE signalling
                    // but who knows what actually goes wrong behind the scenes...
                    int tryCount = 0;
                    // Same bounded retry as installation; a tab that is not found still counts
                    // as success.
                    for(;tryCount < MaxTryCount;++tryCount)
                    {
                        try
                        {
                            Window win = dte.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
                            ToolBox toolbox = (ToolBox)win.Object;

                            ToolBoxTabs tabs = toolbox.ToolBoxTabs;

                            // remove existing tab
                            foreach(ToolBoxTab toolboxTab in tabs )
                            {
                                // Only the first tab with a matching name is removed.
                                if(toolboxTab.Name == tabName)
                                {
                                    toolboxTab.Delete();
                                    break;
                                }
                            }

                            break;
                        }
                        catch(Exception)
                        {
                            System.Threading.Thread.Sleep(RetryDelayMilliseconds);
                        }
                    }
                }
                finally
                {
                    IncreaseOperationProgess(45 / _CurrentVSVersionInstallationInfos.Length);
                }
            }
            catch(Exception)
            {
                // ignore not existing VS version exceptions
            }
        }

        // command line arguments
        private static string[] CommandLineArguments
        {
            get
            {
                // Element 0 is the executable path, so it is dropped before parsing.
                string[]    stringArgs = Environment.GetCommandLineArgs();
                
                // strip actual executable name
                if(stringArgs.Length > 1)
                {
                    string[] realArguments = new string[stringArgs.Length - 1];
                    Array.Copy(stringArgs, 1, realArguments, 0, stringArgs.Length - 1);

                    return realArguments;
                }

                return new string[] {};
            }
        }

        // entry point
        [STAThread]
        static void Main() {

            // Checked first, before any switch is read, so even silent runs can block on a dialog
            // while devenv is running.
            if(!CheckVSClosed())
            {
                Environment.ExitCode = -1;
                return;
            }
            
            CommandLineArguments arguments = new CommandLineArguments(CommandLineArguments);

            string silentSwitch = arguments["Silent"];
            
            // enter interactive (GUI) operation if silent mode is not requested through command line switch
            if(silentSwitch == null || silentSwitch.Length == 0)
            {
                // nothing specified, perform UI-aware startup
                Application.Run(new InformationForm());
                return;
            }

            // normal startup
            Start(null);
        }

        private static bool CheckVSClosed()
        {
            while(IsVSActive())
            {
                // Loops until no devenv process remains or the user cancels; Retry simply checks
                // again.
                DialogResult result = MessageBox.Show("The setup cannot continue while Visual Studio is open.\n\n\r Please close all instances of Visual Studio and click Retry button. Click Cancel to abort installation", "Toolbox component installer", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning );
                if(result == DialogResult.Cancel)
                {
                    MessageBox.Show("Installation cancelled.", "Toolbox component installer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        // checks whether Visual Studio IDE is active
        private static bool IsVSActive()
        {
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process process in processes) 
                {
                    try
                    {
                        if (String.Compare(process.ProcessName, "devenv", /*ignoreCase:*/ true, CultureInfo.InvariantCulture)==0)
                            return true;
                    }
                    catch(System.InvalidOperationException)
                    {
                        // The process ended after the list was read; the others are still looked at.
                    }
                }
            }
            catch(System.Exception e)
            {
                // If the process list cannot be read, Visual Studio counts as closed.
                System.Console.WriteLine(e.ToString());
            }
            return false;
        }

        // displays command line usage
        private static void ShowUsage()
        {
            if(_InformationForm != null)
            {
                _InformationForm.Invoke(new MethodInvoker(_InformationForm.Hide));
            }
            MessageBox.Show(
                "Usage: VSToolboxInstaller.exe [-Silent] { -Install | -Uninstall } -TabName <tab-name> { -VSVersionAll <path-to-assembly> | { -VSVersion71 <path-to-assembly> -VSVersion80 <path-to-assembly> }",
                "Toolbox component installation utility",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        // supported versions of VS IDE
        private readonly static VSVersionInstallationInfo[] _SupportedVSVersionInstallationInfos = new VSVersionInstallationInfo[]{
            // Visual Studio .NET IDE
            new VSVersionInstallationInfo("VisualStudio.DTE.7.1", new VSVersionInstallationRoutine(VS7XInstallationRoutine), "Microsoft Visual Studio 7.1", "71"),
            new VSVersionInstallationInfo("VisualStudio.DTE.8.0", new VSVersionInstallationRoutine(VS80InstallationRoutine), "Microsoft Visual Studio 8.0", "80")};

        // detected and installable versions of VS IDE
        private static VSVersionInstallationInfo[] _CurrentVSVersionInstallationInfos;
        private static InformationForm _InformationForm;

        // retry limits for busy Visual Studio IDE calls
        private const int MaxTryCount = 100;
        private const int RetryDelayMilliseconds = 100;

        private static bool PrepareCurrentInstallationInfos( CommandLineArguments commandLineArguments)
        {
            ArrayList currentVSVersionArrayList = new ArrayList();

            // get enable-all-versions switch value (if any)
            string vsVersionsAll = commandLineArguments["VSVersionAll"];

            // check all supported VS versions
            foreach(VSVersionInstallationInfo vsVersionInstallationInfo in _SupportedVSVersionInstallationInfos)
            {
                // check enable-all-versions switch first
                string vsVersionPathToAssemblyCurrentVersion = vsVersionsAll;
                // VSVersionAll overrides the per-version switches; with it set, every supported
                // version gets the same assembly path.
                if(vsVersionPathToAssemblyCurrentVersion == null)
                {
                    // check enable-concrete-VS-version-only switch if enable-all-versions switch is not specified
                    string vsVersionCommandLineSwitchName = "VSVersion" + vsVersionInstallationInfo.CommandLineVersionString;
                    vsVersionPathToAssemblyCurrentVersion = commandLineArguments[vsVersionCommandLineSwitchName];
                    // skip version if version switch is not specified
                    if(vsVersionPathToAssemblyCurrentVersion == null)
                    {
                        // Versions without a switch are left out, so progress is divided only
                        // among the requested versions.
                        continue;
                    }
                }

                // set path to assembly
                vsVersionInstallationInfo.PathToAssembly = vsVersionPathToAssemblyCurrentVersion;

                currentVSVersionArrayList.Add(vsVersionInstallationInfo);
            }

            // No version requested means failure, which makes Start show usage.
            if(currentVSVersionArrayList.Count == 0)
            {
                return false;
            }

            _CurrentVSVersionInstallationInfos = (VSVersionInstallationInfo[])currentVSVersionArrayList.ToArray(typeof(VSVersionInstallationInfo));

            return true;
        }

        private static void PerformUninstallation(string tabName)
        {
            if( tabName == null )
            {
                throw new ArgumentNullException( "tabName" );
            }
            if( tabName.Length == 0 )
            {
                throw new ArgumentException( "tabName" );
            }
            IncreaseOperationProgess(10);

            AddOperationLogEntry("Deintegration started");

            try
            {
                // Unlike installation, no per-version start entry is logged here, and failures
                // inside each attempt are swallowed so every version is tried.
                foreach(VSVersionInstallationInfo vsVersionInstallationInfo in _CurrentVSVersionInstallationInfos)
                {
                    TryToUninstallComponentFromToolbox(tabName, 
                        vsVersionInstallationInfo.DteProgId);
                    AddOperationLogEntry(vsVersionInstallationInfo.VsVersionDescription + " deintegration complete");
                }
            }
            finally
            {
                SetOperationProgess(100);
                AddOperationLogEntry("Deintegration complete");
            }
        }
    }
}
