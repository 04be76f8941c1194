/*
 * Drives the launcher form and the unbound-grid demos as a user would, through keys, clicks and
 * editors, and checks what each demo shows. Every test except the launcher one shows its demo in
 * the base class's host form and reaches private controls and fields by name. The key and click
 * helpers call the protected handlers directly, so no real input is sent. A small extension reads
 * a cell's non-public display text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Grid.Samples.SimpleDemos;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Samples.SimpleDemos;
using Xunit;

namespace SimpleDemos.Tests
{
    public class LauncherAndUnboundDemosTests : Demos
    {
        [Fact]
        public void TheLauncherListsTheDemosAndShowsTheChosenOneWithItsNotes()
        {
            // The non-public static PrepareDemoInfos runs first, before any form is built.
            typeof(SimpleDemosForm).GetMethod("PrepareDemoInfos", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            using (var form = new SimpleDemosForm())
            {
                form.Show();
                var list = Field<BoundGridControl>(form, "NavigationGridControl");
                Assert.Equal(16, list.DataSourceUnderlyingList.Count);
                // Home then two Downs land on the third entry, which is expected to be the click
                // counter demo. End then lands on the last entry, the export demo.
                Key(list, Keys.Home);
                Key(list, Keys.Down);
                Key(list, Keys.Down);
                Assert.IsType<ClickCounterUserControl>(form.CurrentDemoUserControl);
                Assert.Contains("Click Counter demo", Field<RichTextBox>(form, "NotesRichTextBox").Text);
                Key(list, Keys.End);
                Assert.IsType<ExportUserControl>(form.CurrentDemoUserControl);

                // The About box is registered to be answered OK, and exactly one such window must
                // be seen while the menu item runs.
                using (var answers = new ModalAnswers().Answer("About Simple Demos", DialogResult.OK))
                {
                    Field<MenuItem>(form, "AboutMenuItem").PerformClick();
                    Assert.Single(answers.Seen);
                }
                Field<MenuItem>(form, "ExitMenuItem").PerformClick();
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void ClickCounterCountsClicksUpToTwentyAndATotalResets()
        {
            var demo = Show<ClickCounterUserControl>();
            var grid = Field<UnboundGridControl>(demo, "ClickCountGridControl");
            Cell first = Row(grid, 0).Cells[grid.Columns[0]];
            // Twenty-one clicks is one more than the count the test expects, so the count must
            // stay at 20.
            for (int i = 0; i < 21; i++)
                Click(grid, first);
            Cell hexadecimal = Row(grid, 1).Cells[grid.Columns[4]];
            // Eleven clicks in the hexadecimal column show as "B". The total is then 20 + 11 = 31,
            // and the first column's total is 20 because no other row was clicked there.
            for (int i = 0; i < 11; i++)
                Click(grid, hexadecimal);
            var total = Field<NumericCell>(demo, "_TotalCell");
            var columnTotals = Field<Elegant.Ui.Grid.DataRow>(demo, "_TotalByColumnRow");
            Assert.Equal(20, Convert.ToInt32(first.DisplayValue));
            Assert.Equal("B", hexadecimal.DisplayText());
            Assert.Equal(31, Convert.ToInt32(total.DisplayValue));
            Assert.Equal(20, Convert.ToInt32(columnTotals.Cells[grid.Columns[0]].DisplayValue));

            // The total row is scrolled into view before its cell is clicked at its bounds.
            grid.EnsureVisibleVertically(columnTotals.Index);
            Click(grid, total);
            // A click on the total resets the counts: the first cell reads 0 and the total shows
            // no value.
            Assert.Equal(0, Convert.ToInt32(Row(grid, 0).Cells[grid.Columns[0]].DisplayValue));
            Assert.Null(Field<NumericCell>(demo, "_TotalCell").DisplayValue);
        }

        [Fact]
        public void EditingColoursAndTheTextSwitchRestylesTheRowsBar()
        {
            var demo = Show<ProgressBarAndColorPickerUserControl>();
            var grid = Field<UnboundGridControl>(demo, "HatchGridControl");
            var row = (Elegant.Ui.Grid.DataRow)grid.Rows[0];
            var bar = (ProgressBarCell)row.Cells[Field<Column>(demo, "HatchProgressBarColumn")];

            Cell color = row.Cells[Field<Column>(demo, "HatchFirstColorColumn")];
            color.StartEdit();
            // StartEdit places a ComboBox among the grid's controls, and Single also checks that
            // there is just one editor.
            var editor = grid.Controls.OfType<ComboBox>().Single();
            editor.SelectedItem = "Red";
            Key(editor, Keys.Enter);
            Assert.Equal(Color.Red, bar.Style.ProgressBarColor1);

            // A clone of the inherited style is taken before the switch is edited, so the later
            // comparison sees the old value.
            bool displayText = ((ProgressBarCellStyle)bar.GetInheritedStyleClone()).DisplayText;
            // Starting an edit on the switch cell toggles it with no further key, and the bar's
            // own style must then differ.
            row.Cells[Field<Column>(demo, "HatchEnableTextColumn")].StartEdit();
            Assert.NotEqual(displayText, bar.Style.DisplayText);
        }

        [Fact]
        public void TheSliderEditorSetsTheBarsValueAndEscapeCancels()
        {
            var demo = Show<ProgressBarAndColorPickerUserControl>();
            var grid = Field<UnboundGridControl>(demo, "HatchGridControl");
            var bar = ((Elegant.Ui.Grid.DataRow)grid.Rows[0]).Cells[Field<Column>(demo, "HatchProgressBarColumn")];
            grid.FocusedCell = bar;

            // F2 opens the slider editor, and Return commits its value and hides it.
            Key(grid, Keys.F2);
            var slider = grid.Controls.OfType<ProgressBarCustomEditor>().Single();
            Assert.True(slider.Visible);
            slider.Value = 5;
            Key(slider, Keys.Return);
            Assert.Equal(5, Convert.ToInt32(bar.DataValue));
            Assert.False(slider.Visible);

            // F10 is sent before the same editor instance is set to 95, and Escape must leave the
            // committed 5 in place.
            Key(grid, Keys.F10);
            slider.Value = 95;
            Key(slider, Keys.Escape);
            Assert.Equal(5, Convert.ToInt32(bar.DataValue));
        }

        [Fact]
        public void EnumsListEveryEnumTypeWithADropDownOfItsValues()
        {
            var demo = Show<EnumsUserControl>();
            var grid = Field<UnboundGridControl>(demo, "EnumGridControl");
            // First throws if no row names System.DayOfWeek.
            var row = grid.Rows.Cast<Elegant.Ui.Grid.DataRow>().First(r => (string)r.Cells[Field<Column>(demo, "EnumNameColumn")].DataValue == "System.DayOfWeek");
            Cell value = row.Cells[Field<Column>(demo, "EnumValueColumn")];
            // Sunday is the enum's zero value, and the drop-down must hold all seven days.
            Assert.Equal(DayOfWeek.Sunday, value.DisplayValue);
            value.StartEdit();
            var editor = grid.Controls.OfType<ComboBox>().Single();
            Assert.Equal(7, editor.Items.Count);
            editor.SelectedItem = DayOfWeek.Friday;
            Key(editor, Keys.Enter);
            Assert.Equal(DayOfWeek.Friday, value.DisplayValue);
        }

        [Fact]
        public void GraphsAnimateAndMultithreadingRecoloursCells()
        {
            var graphs = Show<GraphsUserControl>();
            var graphGrid = Field<BoundGridControl>(graphs, "GraphGridControl");
            // The graph grid's Tag is compared before and after 300 ms of pumped messages and must
            // have changed.
            object position = graphGrid.Tag;
            Wait(300);
            Assert.NotEqual(position, graphGrid.Tag);

            var threads = Show<MultithreadingUserControl>();
            // The demo's own array is read, so later reads see its updates, while ToArray copies
            // the Color values as a snapshot.
            Color[][] colors = Field<Color[][]>(threads, "_DataSource");
            Color[] before = colors.SelectMany(r => r).ToArray();
            Wait(600);
            // More than ten cells must differ from the snapshot after 600 ms.
            Assert.True(colors.SelectMany(r => r).Zip(before, (a, b) => a != b).Count(changed => changed) > 10);
        }

        [Fact]
        public void SkinsAndButtonsOpensWithItsSkinsAndGroupedContacts()
        {
            var demo = Show<SkinsAndButtonsUserControl>();
            var grid = Field<BoundGridControl>(demo, "ContactGridControl");
            Assert.Equal(78, grid.CustomGlyphs.Count);
            Assert.Equal(24, grid.DataSourceUnderlyingList.Count);
            // The contacts are grouped, so the first visible row is a group row rather than a data
            // row.
            Assert.IsType<GroupRow>(grid.GetVisibleRow(0));
        }
    }

    internal static class CellText
    {
        public static string DisplayText(this Cell cell)
        {
            // Reads the non-public DisplayText property of Cell by reflection.
            return (string)typeof(Cell).GetProperty("DisplayText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cell);
        }
    }
}
