/*
 * Checks that refreshing a toolbox refills its tab with the library's controls followed by its
 * three grids in order. It also checks that the refresh drops stale entries, leaves other tabs
 * alone, selects the tab and refreshes once.
 */
using System.Drawing.Design;
using System.Linq;
using ToolboxRefreshExample;
using Xunit;

namespace ToolboxControlsInstaller.Tests
{
    public class ToolboxRefreshTests
    {
        [Fact]
        public void ToolboxInitialisationRefillsTheTabWithTheControlsThenTheGridsAndSelectsIt()
        {
            var toolbox = new RecordingToolboxService();
            // One stale item sits in the target tab and must be removed, and one sits in another
            // tab and must be kept.
            toolbox.AddToolboxItem(new ToolboxItem(typeof(System.Windows.Forms.Button)), "Elegant UI");
            toolbox.AddToolboxItem(new ToolboxItem(typeof(System.Windows.Forms.Label)), "Other");

            Program.RefreshToolbox(toolbox);

            string[] names = toolbox.Tabs["Elegant UI"].Select(item => item.TypeName).ToArray();
            Assert.Equal(new[] { "Elegant.Ui.Grid.BoundGridControl", "Elegant.Ui.Grid.UnboundGridControl", "Elegant.Ui.Grid.VirtualGridControl" },
                names.Where(name => name.StartsWith("Elegant.Ui.Grid.")));
            // The controls' assembly, the one holding Control, comes first.
            Assert.InRange(System.Array.IndexOf(names, "Elegant.Ui.Button"), 0, System.Array.IndexOf(names, "Elegant.Ui.Grid.BoundGridControl") - 1);
            Assert.DoesNotContain(toolbox.Tabs["Elegant UI"], item => item.TypeName == "System.Windows.Forms.Button");
            Assert.Single(toolbox.Tabs["Other"]);
            Assert.Equal("Elegant UI", toolbox.SelectedCategory);
            // Refreshed counts refreshes, and exactly one is expected.
            Assert.Equal(1, toolbox.Refreshed);
        }
    }
}
