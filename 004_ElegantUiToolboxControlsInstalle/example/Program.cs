// Does Visual Studio's part for the toolbox package, as no registry serves Visual Studio: creates the package,
// offers it an IToolboxService that records what it is given, raises the toolbox initialisation through the
// package's IVsPackage.ResetDefaults with the toolbox flag, as Visual Studio does on first start or a toolbox
// reset, and prints the tab's items. Visual Studio would site the package first (IVsPackage.SetSite); under
// Mono the SDK's siting needs WPF, which does not exist here, so the service is offered through the
// package's own service container (IServiceContainer), where the package's GetService finds it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using Elegant.Ui.ToolboxControlsInstallerVS2012;
using Microsoft.VisualStudio.Shell.Interop;

namespace ToolboxRefreshExample
{
    /// <summary>The toolbox: items by tab, and the selected tab.</summary>
    public class RecordingToolboxService : IToolboxService
    {
        public readonly Dictionary<string, List<ToolboxItem>> Tabs = new Dictionary<string, List<ToolboxItem>>();
        public string SelectedCategory { get; set; }
        public int Refreshed;

        private List<ToolboxItem> Tab(string category)
        {
            List<ToolboxItem> items;
            if (!Tabs.TryGetValue(category, out items))
                Tabs[category] = items = new List<ToolboxItem>();
            return items;
        }

        public void AddToolboxItem(ToolboxItem toolboxItem, string category) { Tab(category).Add(toolboxItem); }
        public ToolboxItemCollection GetToolboxItems(string category) { return new ToolboxItemCollection(Tab(category).ToArray()); }
        public void RemoveToolboxItem(ToolboxItem toolboxItem) { foreach (List<ToolboxItem> items in Tabs.Values) items.Remove(toolboxItem); }
        public void Refresh() { Refreshed++; }
        public CategoryNameCollection CategoryNames { get { return new CategoryNameCollection(Tabs.Keys.ToArray()); } }

        public void AddToolboxItem(ToolboxItem toolboxItem) { throw new NotSupportedException(); }
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { throw new NotSupportedException(); }
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { throw new NotSupportedException(); }
        public void AddCreator(ToolboxItemCreatorCallback creator, string format) { throw new NotSupportedException(); }
        public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { throw new NotSupportedException(); }
        public ToolboxItem DeserializeToolboxItem(object serializedObject) { throw new NotSupportedException(); }
        public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) { throw new NotSupportedException(); }
        public ToolboxItem GetSelectedToolboxItem() { return null; }
        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return null; }
        public ToolboxItemCollection GetToolboxItems() { return new ToolboxItemCollection(Tabs.Values.SelectMany(i => i).ToArray()); }
        public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { return GetToolboxItems(); }
        public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(category); }
        public bool IsSupported(object serializedObject, IDesignerHost host) { return false; }
        public bool IsSupported(object serializedObject, ICollection filterAttributes) { return false; }
        public bool IsToolboxItem(object serializedObject) { return false; }
        public bool IsToolboxItem(object serializedObject, IDesignerHost host) { return false; }
        public void RemoveCreator(string format) { }
        public void RemoveCreator(string format, IDesignerHost host) { }
        public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) { Tab(category).Remove(toolboxItem); }
        public void SelectedToolboxItemUsed() { }
        public object SerializeToolboxItem(ToolboxItem toolboxItem) { throw new NotSupportedException(); }
        public bool SetCursor() { return false; }
        public void SetSelectedToolboxItem(ToolboxItem toolboxItem) { }
    }

    public static class Program
    {
        /// <summary>Sites the package and raises the toolbox initialisation; returns the toolbox.</summary>
        public static RecordingToolboxService RefreshToolbox(RecordingToolboxService toolbox)
        {
            var package = new ToolboxControlsInstallerVS2012Package();
            ((IServiceContainer)package).AddService(typeof(IToolboxService), toolbox);
            ((IVsPackage)package).ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS);
            return toolbox;
        }

        public static void Main()
        {
            var toolbox = new RecordingToolboxService();
            toolbox.AddToolboxItem(new ToolboxItem(typeof(System.Windows.Forms.Button)), "Elegant UI");
            RefreshToolbox(toolbox);
            foreach (KeyValuePair<string, List<ToolboxItem>> tab in toolbox.Tabs)
            {
                Console.WriteLine("Tab \"" + tab.Key + "\"" + (tab.Key == toolbox.SelectedCategory ? " (selected)" : "") + ":");
                foreach (ToolboxItem item in tab.Value)
                    Console.WriteLine("  " + item.TypeName + " (" + item.AssemblyName.Name + ")");
            }
        }
    }
}
