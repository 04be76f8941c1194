/*
 * Registers a Visual Studio package that rebuilds an "Elegant UI" toolbox tab whenever the toolbox
 * is initialized or upgraded. The constructor subscribes one handler to both events, and Dispose
 * unsubscribes it. The handler first removes every item already in the category, then removes the
 * tab itself. It then re-adds the toolbox items found in the two library assemblies under the same
 * category, selects that category and refreshes the toolbox.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Reflection;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Drawing.Design;
using Elegant.Ui;
using Elegant.Ui.Grid;

using VsObjects = Microsoft.VisualStudio.Shell.Interop;

namespace Elegant.Ui.ToolboxControlsInstallerVS2012
{
	// This attribute provides ToolboxItems automatically at startup
	[ProvideToolboxItems(2)]
	// This attribute tells the PkgDef creation utility (CreatePkgDef.exe) that this is a VS Package.
	[PackageRegistration(UseManagedResourcesOnly = true)]
	// Package installation entry in Help/About dialog box
	[InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
	// Package GUID
	[Guid(GuidList.guidToolboxControlsInstallerVS2012PkgString)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2004:RemoveCallsToGCKeepAlive")]
	public sealed class ToolboxControlsInstallerVS2012Package : Package
	{
		/// <summary>
		/// Serves as both the toolbox category and the tab name, so the clearing and re-adding
		/// steps target the same tab.
		/// </summary>
		private const string CategoryName = "Elegant UI";

		//==============================Event Handlers========
		public ToolboxControlsInstallerVS2012Package()
		{
			ToolboxInitialized += OnRefreshToolbox;
			ToolboxUpgraded += OnRefreshToolbox;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ToolboxInitialized -= OnRefreshToolbox;
				ToolboxUpgraded -= OnRefreshToolbox;
			}

			base.Dispose(disposing);
		}

		private void OnRefreshToolbox(object sender, EventArgs e)
		{
			IToolboxService tsd = GetService(typeof(IToolboxService)) as IToolboxService;
			VsObjects.IVsToolbox toolboxHost = GetService(typeof(VsObjects.IVsToolbox)) as VsObjects.IVsToolbox;

			if (tsd != null)
			{
				// Clearing before adding keeps repeated refreshes from duplicating items in the
				// tab.
				ToolboxItemCollection tic = tsd.GetToolboxItems(CategoryName);
				foreach (ToolboxItem tbi in tic)
				{
					tsd.RemoveToolboxItem(tbi);
				}
			}

			//hide toolbox tab
			if (toolboxHost != null)
				toolboxHost.RemoveTab(CategoryName);
			
			if (tsd != null)
			{
				// The typeof(Control) and typeof(GridControlBase) references only locate the
				// assemblies to scan, and every toolbox item found in each is added.
				foreach (ToolboxItem tbi in ToolboxService.GetToolboxItems( typeof(Control).Assembly, null))
				{
					tsd.AddToolboxItem(tbi, CategoryName);
				}

				foreach (ToolboxItem tbi in ToolboxService.GetToolboxItems(typeof(GridControlBase).Assembly, null))
				{
					tsd.AddToolboxItem(tbi, CategoryName);
				}

				tsd.SelectedCategory = CategoryName;

				tsd.Refresh();
			}
		}
	}
}
