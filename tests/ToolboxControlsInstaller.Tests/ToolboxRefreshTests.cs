using System.Drawing.Design;
using System.Linq;
using ToolboxRefreshExample;
using Xunit;

namespace ToolboxControlsInstaller.Tests
{
    public class ToolboxRefreshTests
    {
        [Fact]
        public void ToolboxInitialisationEmptiesAndRefillsTheTabAndSelectsIt()
        {
            var toolbox = new RecordingToolboxService();
            toolbox.AddToolboxItem(new ToolboxItem(typeof(System.Windows.Forms.Button)), "Elegant UI");
            toolbox.AddToolboxItem(new ToolboxItem(typeof(System.Windows.Forms.Label)), "Other");

            Program.RefreshToolbox(toolbox);

            Assert.Equal(new[] { "Elegant.Ui.Grid.BoundGridControl", "Elegant.Ui.Grid.UnboundGridControl", "Elegant.Ui.Grid.VirtualGridControl" },
                toolbox.Tabs["Elegant UI"].Select(item => item.TypeName).Where(name => name.StartsWith("Elegant.Ui.Grid.")));
            Assert.DoesNotContain(toolbox.Tabs["Elegant UI"], item => item.TypeName == "System.Windows.Forms.Button");
            Assert.Single(toolbox.Tabs["Other"]);
            Assert.Equal("Elegant UI", toolbox.SelectedCategory);
            Assert.Equal(1, toolbox.Refreshed);
        }
    }
}
