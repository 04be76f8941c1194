/*
 * Runs the bug tracker's MainForm end to end under xUnit. Each test gets a new temp folder holding
 * a SQLite database built from the shipped SQL script, and a working folder two levels below it.
 * It also gets a shown form that is registered as the static instance. Private controls are
 * reached by field name through ModalAnswers, and keys are sent by calling the protected
 * OnKeyDown, so no focus or message loop is needed. Modal dialogs are answered inside ModalAnswers
 * scopes. Tests run one at a time because they change Environment.CurrentDirectory, which the
 * whole process shares.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Grid.Samples.BugTracker;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Samples.BugTracker;
using Mono.Data.Sqlite;
using Xunit;
using GridDataRow = Elegant.Ui.Grid.DataRow;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BugTracker.Tests
{
    public class BugTrackerTests : IDisposable
    {
        /// <summary>
        /// Id of the third entry of the module list, after "All Modules" and "User Interface". Two
        /// Down presses focus it, and both the filter and the added record are checked against this
        /// id.
        /// </summary>
        private const string DatabaseAccess = "6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a02";
        private readonly string _database;
        /// <summary>
        /// Captured when the test object is created, before the constructor changes the folder, so
        /// Dispose can put the process back.
        /// </summary>
        private readonly string _oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Not readonly: tests that close or exit the form start a new one and store it here, so
        /// Dispose acts on the latest form.
        /// </summary>
        private MainForm _form;

        public BugTrackerTests()
        {
            // The sample reads ..\..\BugTrackerSample.mdb and writes BugTracker.config, both from the
            // working folder: here a new folder, with the database made from the shipped SQL.
            string root = Path.Combine(Path.GetTempPath(), "BugTrackerTests-" + Guid.NewGuid().ToString("N"));
            // With the working folder set to root\bin\Debug, the sample's ..\..\ resolves to root,
            // where _database is made.
            Directory.CreateDirectory(Path.Combine(root, "bin", "Debug"));
            _database = Path.Combine(root, "BugTrackerSample.mdb");
            // Sql opens _database, so the path has to be assigned before this call. Opening the
            // SQLite connection creates the file.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BugTrackerSample.sql")));
            // Set before Start, because the form loads its data and settings relative to the
            // working folder when it is created.
            Environment.CurrentDirectory = Path.Combine(root, "bin", "Debug");
            _form = Start();
        }

        public void Dispose()
        {
            // A test that closes or exits the form leaves it disposed already, and this check
            // skips it.
            if (!_form.IsDisposed)
                _form.Dispose();
            Environment.CurrentDirectory = _oldDirectory;
        }

        private object Sql(string sql, params object[] values)
        {
            using (var connection = new SqliteConnection("Data Source=" + _database))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        // As Main does: the form is the one instance the Options dialog reaches.
        private static MainForm Start()
        {
            var form = new MainForm();
            // Sets the private static _instance by reflection, the way Main does. Show creates the
            // controls, so layout and key handling work.
            typeof(MainForm).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, form);
            form.Show();
            return form;
        }

        private T Field<T>(string name) { return ModalAnswers.Field<T>(_form, name); }
        private BoundGridControl Bugs { get { return Field<BoundGridControl>("BugRecordsGridControl"); } }
        private UnboundGridControl Modules { get { return Field<UnboundGridControl>("ModulesGridControl"); } }
        /// <summary>
        /// Calls the protected OnKeyDown directly, as a key press on the focused control would.
        /// </summary>
        private void Key(Control control, Keys key) { ModalAnswers.Call(control, "OnKeyDown", new KeyEventArgs(key)); }

        private string[] Shown(GridControlBase grid, Column column)
        {
            // Lists the display text of one column for each visible row, in the order shown. A
            // display value that is not a string gives null.
            return Enumerable.Range(0, grid.VisibleItemCount).Select(i => ((GridDataRow)grid.GetVisibleRow(i)).Cells[column].DisplayValue as string).ToArray();
        }

        private Cell BugCell(int row, string column)
        {
            // row is a visible index, so it shifts with the module filter. column names a private
            // Column field of the form.
            return ((GridDataRow)Bugs.GetVisibleRow(row)).Cells[Field<Column>(column)];
        }

        // Opens the cell's editor as a click or F2 does, sets the editor's value, and presses Enter.
        private static void Edit(Cell cell, Action<Control> type)
        {
            cell.StartEdit();
            // The editor is taken to be the grid's last child control, the one StartEdit is
            // expected to have added.
            Control editor = cell.GridControl.Controls.Cast<Control>().Last();
            Assert.True(cell.Editing);
            type(editor);
            // Enter commits the value into the bound row.
            ModalAnswers.Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void StartShowsTheRecordsAndTheModuleFilters()
        {
            // The script seeds five records, and all of them show while "All Modules" is focused.
            Assert.Equal(5, Bugs.VisibleItemCount);
            Assert.Equal("Cosmetic", BugCell(0, "BugTypeColumn").DisplayValue);
            Assert.Equal("User Interface", BugCell(0, "BugModuleColumn").DisplayValue);
            Assert.Equal(new[] { "All Modules", "User Interface", "Database Access", "Reporting" }, Shown(Modules, Modules.Columns[0]));
        }

        [Fact]
        public void FocusingAModuleFiltersTheRecords()
        {
            Key(Modules, Keys.Down);
            Key(Modules, Keys.Down);
            // The focused module becomes a DataView RowFilter on ModuleId, with the id in quotes.
            Assert.Equal("ModuleId = '" + DatabaseAccess + "'", ((DataView)Bugs.DataSourceUnderlyingList).RowFilter);
            Assert.Equal(2, Bugs.VisibleItemCount);

            // An id holding a quote is written into the filter text escaped.
            _form.DataSet.Modules.AddModulesRow("it's", "Quoted");
            // The module list is rebuilt so the new row comes last, where End reaches it. The
            // quote is doubled, as DataView expressions need, and no record has that id, so none
            // are shown.
            _form.RefreshModules();
            Key(Modules, Keys.End);
            Assert.Equal("ModuleId = 'it''s'", ((DataView)Bugs.DataSourceUnderlyingList).RowFilter);
            Assert.Equal(0, Bugs.VisibleItemCount);

            // Home goes back to "All Modules", which shows all five records again.
            Key(Modules, Keys.Home);
            Assert.Equal(5, Bugs.VisibleItemCount);
        }

        [Fact]
        public void AddAndEditARecordInTheGridAndInThePane()
        {
            Key(Modules, Keys.Down);
            Key(Modules, Keys.Down);
            // The new record takes the focused module's id, so it joins the filtered view: 2 + 1 =
            // 3, at visible index 2.
            Field<MenuItem>("AddBugRecordMenuItem").PerformClick();
            var added = _form.DataSet.BugRecords.Rows.Cast<ElegantBugTrackerDataSet.BugRecordsRow>().Single(r => r.Description == "New bug record");
            Assert.Equal(DatabaseAccess, added["ModuleId"]);
            Assert.Equal(3, Bugs.VisibleItemCount);

            Edit(BugCell(2, "DescriptionColumn"), editor => editor.Text = "Printing fails");
            // Lookup editors are combo boxes chosen by display text, and the row stores the
            // matching id.
            Edit(BugCell(2, "BugTypeColumn"), editor => ((ComboBox)editor).SelectedItem = "Wrong result");
            // One digit typed over the new record's 0.
            Edit(BugCell(2, "SeverityColumn"), editor => editor.Text = "8");
            Edit(BugCell(2, "BugModuleColumn"), editor => ((ComboBox)editor).SelectedItem = "Reporting");
            Assert.Equal("Printing fails", added.Description);
            Assert.Equal("0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b02", added["TypeId"]);
            Assert.Equal(8, added["Severity"]);
            Assert.Equal("6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a03", added["ModuleId"]);
            // The description pane follows the selected record, which is the one just edited.
            Assert.Equal("Printing fails", Field<TextBox>("BugDescriptionTextBox").Text);

            // The pane edits the one selected record.
            Key(Bugs, Keys.Home);
            // An edit in the pane reaches the grid through the binding, for the record that Home
            // selected.
            Field<TextBox>("BugDescriptionTextBox").Text = "Saving empty records crashes";
            Assert.Equal("Saving empty records crashes", BugCell(0, "DescriptionColumn").DisplayValue);
        }

        [Fact]
        public void AddWithAnEmptyFilteredGridDoesNotThrow()
        {
            // A module with no records leaves the filtered grid empty, and adding must still work
            // and show the new record.
            _form.DataSet.Modules.AddModulesRow("empty", "Empty");
            _form.RefreshModules();
            Key(Modules, Keys.End);
            Assert.Equal(0, Bugs.VisibleItemCount);
            Field<MenuItem>("AddBugRecordMenuItem").PerformClick();
            Assert.Equal(1, Bugs.VisibleItemCount);
        }

        [Fact]
        public void LookupColumnsCannotBeEditedWhileTheirTableIsEmpty()
        {
            // Copied to an array first, because removing rows while enumerating the live
            // collection would throw. With the type table empty, the type column refuses to edit
            // while the module column still edits.
            foreach (System.Data.DataRow type in _form.DataSet.BugTypes.Rows.Cast<System.Data.DataRow>().ToArray())
                _form.DataSet.BugTypes.Rows.Remove(type);
            BugCell(0, "BugTypeColumn").StartEdit();
            Assert.False(BugCell(0, "BugTypeColumn").Editing);
            BugCell(0, "BugModuleColumn").StartEdit();
            Assert.True(BugCell(0, "BugModuleColumn").Editing);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRecordsAfterConfirmation()
        {
            // Home then Shift+Down selects the first two records. The confirmation box is answered
            // Yes, leaving 5 − 2 = 3.
            Bugs.Focus();
            Key(Bugs, Keys.Home);
            Key(Bugs, Keys.Down | Keys.Shift);
            using (var answers = new ModalAnswers().Answer("Elegant Bug Tracker", DialogResult.Yes))
            {
                Field<MenuItem>("RemoveSelectedBugRecordMenuItem").PerformClick();
                Assert.Equal(new[] { "Elegant Bug Tracker" }, answers.Seen);
            }
            Assert.Equal(3, Bugs.VisibleItemCount);
            // This description belongs to one of the two deleted records.
            Assert.DoesNotContain("The main window flickers when it is resized", Shown(Bugs, Field<Column>("DescriptionColumn")));
        }

        [Fact]
        public void SynchronizeWritesTheChangesAndClosingSavesToo()
        {
            // Setting DisplayValue writes straight into the row. The database check finds this
            // record by its seeded Severity of 2.
            BugCell(0, "DescriptionColumn").DisplayValue = "Flickers on resize";
            Field<MenuItem>("SynchronizeMenuItem").PerformClick();
            Assert.Equal("Flickers on resize", Sql("SELECT Description FROM BugRecords WHERE Severity = @p0", 2));
            Assert.Equal(5, Bugs.VisibleItemCount);

            BugCell(1, "DescriptionColumn").DisplayValue = "Crashes on empty save";
            // Closing saves the data, and the new form reloads it from the file, so row 1 shows
            // the change.
            _form.Close();
            _form = Start();
            Assert.Equal("Crashes on empty save", BugCell(1, "DescriptionColumn").DisplayValue);
        }

        [Fact]
        public void AFailedSaveKeepsTheChangesToWriteLater()
        {
            BugCell(0, "DescriptionColumn").DisplayValue = "Flickers on resize";
            // Every row is changed in the database after the form loaded. The save then fails with
            // the dialog below, and the data set keeps its pending changes.
            Sql("UPDATE BugRecords SET Severity = Severity + 1");
            using (var answers = new ModalAnswers().Answer("Database connection problem", DialogResult.OK))
            {
                _form.SaveDataSetToDb();
                Assert.Equal(new[] { "Database connection problem" }, answers.Seen);
            }
            Assert.True(_form.DataSet.HasChanges());
        }

        [Fact]
        public void OptionsOkSavesAndCancelDiscards()
        {
            // Runs while the Options dialog is open. It adds a module, focuses it with End, edits
            // it to "Printing", commits with Enter and presses OK. OK must write the module to the
            // database and refresh the main module list.
            using (var answers = new ModalAnswers().Answer("Options", options =>
            {
                ModalAnswers.Field<Button>(options, "AddNewModuleButton").PerformClick();
                var grid = ModalAnswers.Field<BoundGridControl>(options, "ModulesGridControl");
                ModalAnswers.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.End));
                ModalAnswers.Field<Button>(options, "EditSelectedModuleButton").PerformClick();
                Control editor = grid.Controls.Cast<Control>().Last();
                editor.Text = "Printing";
                ModalAnswers.Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                ModalAnswers.Field<Button>(options, "OkButton").PerformClick();
            }))
            {
                Field<MenuItem>("OptionsMenuItem").PerformClick();
                Assert.Single(answers.Seen);
            }
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM Modules WHERE Description = @p0", "Printing"));
            Assert.Contains("Printing", Shown(Modules, Modules.Columns[0]));

            // Removes the first type and adds another, then presses Reject. Both changes are
            // undone, so the original three types stay in order.
            using (var answers = new ModalAnswers().Answer("Options", options =>
            {
                var grid = ModalAnswers.Field<BoundGridControl>(options, "BugTypesGridControl");
                ModalAnswers.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Home));
                ModalAnswers.Field<Button>(options, "RemoveSelectedTypeButton").PerformClick();
                ModalAnswers.Field<Button>(options, "AddNewTypeButton").PerformClick();
                ModalAnswers.Field<Button>(options, "RejectButton").PerformClick();
            }))
            {
                Field<MenuItem>("OptionsMenuItem").PerformClick();
                Assert.Single(answers.Seen);
            }
            Assert.Equal(new[] { "Crash", "Wrong result", "Cosmetic" }, _form.DataSet.BugTypes.Rows.Cast<ElegantBugTrackerDataSet.BugTypesRow>().Select(r => r.Description));
        }

        [Fact]
        public void PanesAreToggledAndTheLayoutAndSizeAreKeptAcrossRuns()
        {
            // Hides both panes, then shows the description pane again and resizes the form. Exit
            // writes BugTracker.config in the working folder, and the new form restores the size
            // and pane states from it.
            Field<MenuItem>("ShowModuleFiltersPaneMenuItem").PerformClick();
            Field<MenuItem>("ShowBugDescriptionPaneMenuItem").PerformClick();
            Assert.False(Field<Panel>("ModuleFiltersPanel").Visible);
            Assert.False(Field<Panel>("BugDescriptionPanel").Visible);
            Field<MenuItem>("ShowBugDescriptionPaneMenuItem").PerformClick();
            Assert.True(Field<Panel>("BugDescriptionPanel").Visible);
            _form.Size = new System.Drawing.Size(900, 600);

            Field<MenuItem>("ExitMenuItem").PerformClick();
            Assert.True(File.Exists("BugTracker.config"));
            _form = Start();
            Assert.Equal(new System.Drawing.Size(900, 600), _form.Size);
            Assert.False(Field<MenuItem>("ShowModuleFiltersPaneMenuItem").Checked);
            Assert.False(Field<Panel>("ModuleFiltersPanel").Visible);
            Assert.True(Field<Panel>("BugDescriptionPanel").Visible);
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            // The About box is answered by its title, and exactly one dialog must appear.
            using (var answers = new ModalAnswers().Answer("About Bug Tracker Sample", DialogResult.OK))
            {
                Field<MenuItem>("AboutMenuItem").PerformClick();
                Assert.Single(answers.Seen);
            }
        }
    }
}
