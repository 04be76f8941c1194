/*
 * Tests the grid demos that show database data. Each test shows one demo control with Show<T>,
 * reaches its private grid and columns with Field, and reads rows with Row, using Value to get a
 * column from the row's DataRowView. Checks cover row counts, grouping, display conversions, paint
 * styles, sampled pixels of a drawn grid, exported files, virtual mode paging, and the page
 * cache's eviction order. CountingRetriever feeds the cache pages of consecutive integers and
 * records each page it is asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Grid.Samples.SimpleDemos;
using Elegant.Ui.Grid.Samples.SimpleDemos;
using Xunit;

namespace SimpleDemos.Tests
{
    public class DatabaseDemosTests : Demos
    {
        private static object Value(Elegant.Ui.Grid.DataRow row, string member)
        {
            // Bound rows carry a DataRowView, so a column is read by name.
            return ((DataRowView)row.Data)[member];
        }

        [Fact]
        public void TheDatabaseDemosShowTheirRows()
        {
            var icons = Field<BoundGridControl>(Show<IconsUserControl>(), "boundGridControl1");
            Assert.Equal(20, icons.DataSourceUnderlyingList.Count);

            var employeesDemo = Show<EmployeesUserControl>();
            var employees = Field<BoundGridControl>(employeesDemo, "EmployeesGridControl");
            Elegant.Ui.Grid.DataRow first = Row(employees, 0);
            // The stored codes "M" and the marital status code are shown as the words "Male" and
            // "Married".
            Assert.Equal("M", Value(first, "Gender"));
            Assert.Equal("Male", first.Cells[Field<Column>(employeesDemo, "GenderColumn")].DisplayValue);
            Assert.Equal("Married", first.Cells[Field<Column>(employeesDemo, "MaritalStatusColumn")].DisplayValue);

            var photos = Field<BoundGridControl>(Show<ProductPhotosUserControl>(), "ProductPhotoGridControl");
            Assert.Equal(6, photos.DataSourceUnderlyingList.Count);
            Assert.IsType<ImageCell>(Row(photos, 0).Cells[photos.Columns[0]]);
            // The bitmap is disposed at once; the step only requires that drawing the image cells
            // succeeds.
            using (Picture(photos)) { }

            var contacts = Field<BoundGridControl>(Show<ContactsUserControl>(), "ContactGridControl");
            // Contacts are grouped by last name; the first group, Adams, has 8 rows, which the
            // sort test reads as visible rows 1 to 8.
            Assert.Equal("Last Name: Adams (8)", ((GroupRow)contacts.GetVisibleRow(0)).Text);

            var workOrders = Field<BoundGridControl>(Show<WorkOrderUserControl>(), "_boundGridControl");
            // Rows 0 and 1 are both group rows, so work orders are grouped on two levels.
            Assert.IsType<GroupRow>(workOrders.GetVisibleRow(0));
            Assert.IsType<GroupRow>(workOrders.GetVisibleRow(1));
            Assert.Equal(120, workOrders.DataSourceUnderlyingList.Count);
        }

        [Fact]
        public void CurrencyRatesShowTheDeviationFromThePreviousDayColouredWithAnIcon()
        {
            var demo = Show<CurrencyRatesUserControl>();
            var grid = Field<BoundGridControl>(demo, "CurrencyRateGridControl");
            Column deviation = Field<Column>(demo, "RateDeviationColumn");
            Assert.StartsWith("To Currency: EUR", ((GroupRow)grid.GetVisibleRow(0)).Text);
            // Visible row 0 is a group row and row 1 has no earlier row in the group, so rows 2 to
            // 8 are compared with the row above.
            for (int i = 2; i < 9; i++)
            {
                Elegant.Ui.Grid.DataRow row = Row(grid, i), previous = Row(grid, i - 1);
                decimal expected = (decimal)Value(row, "AverageRate") - (decimal)Value(previous, "AverageRate");
                Cell cell = row.Cells[deviation];
                Assert.Equal(expected, cell.DisplayValue);
                CellStyle style = PaintStyle(cell);
                // A rise gives a LightGreen background and image 0, a fall LightSalmon and image
                // 1, and no change neither colour nor image (-1).
                Assert.Equal(expected > 0 ? Color.LightGreen : expected < 0 ? Color.LightSalmon : Color.Empty, style.BackgroundColor);
                Assert.Equal(expected > 0 ? 0 : expected < 0 ? 1 : -1, style.RightImageIndex);
            }
        }

        [Fact]
        public void SearchHighlightsTheCellsThatContainTheText()
        {
            var demo = Show<SearchUserControl>();
            var grid = Field<BoundGridControl>(demo, "SearchGridControl");
            Field<TextBox>(demo, "SearchStringTextBox").Text = "Adams";
            // The demo copies the search text into the grid's Tag.
            Assert.Equal("Adams", grid.Tag);
            using (Bitmap picture = Picture(grid))
            {
                // Samples a pixel 3 px left of the right edge and 2 px below the top of a cell's
                // content; LightGreen there marks a highlighted cell.
                Func<Cell, bool> green = cell => picture.GetPixel(cell.ContentRectangle.Right - 3, cell.ContentRectangle.Top + 2).ToArgb() == Color.LightGreen.ToArgb();
                Column lastName = grid.Columns.FindByDataPropertyName("LastName");
                var rows = Enumerable.Range(0, grid.VisibleItemCount).Select(i => Row(grid, i)).ToList();
                // Each visible row's last name cell must be green exactly when the last name is
                // Adams.
                Assert.All(rows, row => Assert.Equal((string)Value(row, "LastName") == "Adams", green(row.Cells[lastName])));
            }
        }

        [Fact]
        public void OverlayImageFollowsTheSliderTheDrawMethodAndThePicture()
        {
            var demo = Show<OverlayImageUserControl>();
            var grid = Field<BoundGridControl>(demo, "OverlayImageGridControl");
            // The slider's 0-100 value divided by 100 gives the opacity, compared to 3 decimal
            // places; 80 gives 0.8.
            Assert.Equal(Field<Elegant.Ui.Slider>(demo, "OverlayImageOpacitySlider").Value / 100.0, grid.OverlayImageOpacity, 3);
            Image purple = grid.OverlayImage;
            Assert.NotNull(purple);
            Field<Elegant.Ui.Slider>(demo, "OverlayImageOpacitySlider").Value = 80;
            Assert.Equal(0.8, grid.OverlayImageOpacity, 3);
            Field<Elegant.Ui.ComboBox>(demo, "OverlayImageDrawMethod").SelectedItem = ImageDrawMethod.Tile;
            Assert.Equal(ImageDrawMethod.Tile, grid.OverlayImageDrawMethod);
            Field<Elegant.Ui.RadioButton>(demo, "AutumnRadioButton").Checked = true;
            // Choosing Autumn sets a different image object.
            Assert.NotSame(purple, grid.OverlayImage);
        }

        [Fact]
        public void WorkOrderGroupByTextReadsOnItsBox()
        {
            var grid = Field<BoundGridControl>(Show<WorkOrderUserControl>(), "_boundGridControl");
            using (Bitmap picture = Picture(grid))
            {
                // Collects the pixels of rows y = 2 to 17 across the full width; the most frequent
                // colour there must not be ControlDark, yet ControlDark must appear in the strip.
                var box = Enumerable.Range(0, picture.Width).SelectMany(x => Enumerable.Range(2, 16).Select(y => picture.GetPixel(x, y).ToArgb())).ToList();
                Assert.NotEqual(SystemColors.ControlDark.ToArgb(), box.GroupBy(c => c).OrderByDescending(g => g.Count()).First().Key);
                Assert.Contains(SystemColors.ControlDark.ToArgb(), box);
            }
        }

        [Fact]
        public void AHeaderClickSortsTheContactsInTheirGroupsAndASecondReverses()
        {
            var grid = Field<BoundGridControl>(Show<ContactsUserControl>(), "ContactGridControl");
            Column firstName = grid.Columns.FindByDataPropertyName("FirstName");
            // The eight Adams contacts sit in visible rows 1 to 8, right under their group row.
            Func<string[]> adams = () => Enumerable.Range(1, 8).Select(i => (string)Value(Row(grid, i), "FirstName")).ToArray();
            Action clickHeader = () =>
            {
                Rectangle cell = Row(grid, 1).Cells[firstName].Bounds;
                // Aims 3 px above the first visible row, in the column header, at the centre of
                // the FirstName column.
                ModalAnswers.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, grid.GetVisibleRow(0).Bounds.Top - 3, 0));
            };
            clickHeader();
            // One header click sorts the group ordinally ascending, a second descending; the group
            // row keeps its text and count.
            Assert.Equal(adams().OrderBy(n => n, StringComparer.Ordinal), adams());
            clickHeader();
            Assert.Equal(adams().OrderByDescending(n => n, StringComparer.Ordinal), adams());
            Assert.Equal("Last Name: Adams (8)", ((GroupRow)grid.GetVisibleRow(0)).Text);
        }

        [Fact]
        public void VirtualModeFetchesPagesOfWorkOrdersOnDemand()
        {
            var demo = Show<VirtualModeUserControl>();
            var grid = Field<VirtualGridControl>(demo, "VirtualGridControl");
            Assert.Equal(120, grid.RowCount);
            Assert.Equal(1, Value(Row(grid, 0), "WorkOrderID"));
            // Row index 110 holds WorkOrderID 111, since IDs start at 1 at index 0; scrolling
            // there must fetch that page.
            grid.EnsureVisibleVertically(110);
            Assert.Contains(Enumerable.Range(0, grid.VisibleItemCount), i => Equals(Value(Row(grid, i), "WorkOrderID"), 111));
        }

        [Fact]
        public void ExportWritesTheContactsInEachMethodToTheFileChosenInTheSaveDialog()
        {
            var demo = Show<ExportUserControl>();
            var methods = Field<Elegant.Ui.ComboBox>(demo, "ExportMethodComboBox");
            // The arrays run parallel by method index: the file extension each export method adds
            // and the text its output must start with.
            string[] extensions = { "txt", "xml", "html" }, starts = { "NameStyle\t", "<?xml", "<html>" };
            for (int method = 0; method < extensions.Length; method++)
            {
                methods.SelectedIndex = method;
                string file = Path.Combine(Folder, "contacts");
                using (var answers = new ModalAnswers().Answer("Save As", form =>
                {
                    // The dialog's private name box and save button are declared on FileDialog,
                    // and reflection on the SaveFileDialog type would not return a base class's
                    // private fields, so they are looked up on typeof(FileDialog).
                    var dialog = ModalAnswers.Field<SaveFileDialog>(form, "owner");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }))
                {
                    Field<Elegant.Ui.Button>(demo, "ExportButton").PerformClick();
                    Assert.Single(answers.Seen);
                }
                // The name was typed without an extension; the export adds the one for the chosen
                // method.
                string written = File.ReadAllText(file + "." + extensions[method]);
                Assert.Equal(24, Regex.Matches(written, "@adventure-works\\.example").Count);
                // A leading byte order mark is trimmed before the start is compared.
                Assert.StartsWith(starts[method], written.TrimStart('\uFEFF'));
                Assert.Contains("Adams", written);
            }
        }

        private class CountingRetriever : IDataPageRetriever
        {
            public readonly List<int> Pages = new List<int>();

            /// <summary>
            /// Fills each row with its own index, so the value read back for row n is n whichever
            /// page served it.
            /// </summary>
            public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
            {
                Pages.Add(lowerPageBoundary);
                var table = new DataTable();
                table.Columns.Add("Row", typeof(int));
                for (int i = 0; i < rowsPerPage; i++)
                    table.Rows.Add(lowerPageBoundary + i);
                return table;
            }
        }

        [Fact]
        public void TheCacheKeepsTheTwoPagesUsedLast()
        {
            var retriever = new CountingRetriever();
            // Pages of 10 rows, so row r belongs to the page starting at r / 10 * 10.
            var cache = new Cache(retriever, 10);
            // 3 fetches page 0, 14 fetches page 10, 5 and 19 hit, 27 fetches page 20 and evicts
            // page 0 as the one used longest ago, 12 hits, and 3 fetches page 0 again, giving 0,
            // 10, 20, 0.
            foreach (int row in new[] { 3, 14, 5, 19, 27, 12, 3 })
                Assert.Equal(row, ((DataRowView)cache.RetrieveElement(row))["Row"]);
            Assert.Equal(new[] { 0, 10, 20, 0 }, retriever.Pages);
        }
    }
}
