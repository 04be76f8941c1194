/*
 * Tests drive the licence manager's main form against a licence store written fresh for each test,
 * reaching its private controls and protected handlers by reflection through ModalAnswers.Field
 * and Call. The constructor points XDG_CONFIG_HOME at a unique temp folder and writes three
 * licences into Elegant/Licenses.xml there. Each test shows the form, acts on a button, key or
 * menu, and asserts on the grid's bound Licenser.License rows. Dialogs the form opens are answered
 * by a ModalAnswers queue in the order given, and its Seen list records which titles appeared.
 * Parallel runs are disabled because the environment variable is shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elegant;
using Elegant.Auxilary.LicenseManager;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LicenseManager.Tests
{
    public class LicenseManagerTests : IDisposable
    {
        private readonly string _store;
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test gets its own form, which
        /// Dispose releases.
        /// </summary>
        private readonly MainForm _form = new MainForm();

        public LicenseManagerTests()
        {
            // The Licenser stand-in keeps installed licences under the user's application data.
            string config = Path.Combine(Path.GetTempPath(), "LicenseManagerTests-" + Guid.NewGuid().ToString("N"));
            // The field initializer has already built _form before this body runs, so the store is
            // only read once a test calls Show, by which time the variable and file are in place.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            _store = Path.Combine(config, "Elegant", "Licenses.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(_store));
            // The three licences in document order are GRID-1, RIBBON-2, NAV-3;
            // StartListsTheInstalledLicences expects the grid in exactly that order.
            File.WriteAllText(_store, "<Licenses>" +
                "<License ProductDescription='Elegant Grid' Version='2.1' LicenseKey='GRID-1' />" +
                "<License ProductDescription='Elegant Ribbon' Version='3.0' LicenseKey='RIBBON-2' />" +
                "<License ProductDescription='Elegant Navigation Bar' Version='1.5' LicenseKey='NAV-3' /></Licenses>");
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private BoundGridControl Grid
        {
            // Read on every access, so it always returns the grid the form holds at that moment.
            get { return ModalAnswers.Field<BoundGridControl>(_form, "InstalledLicensesGridControl"); }
        }

        private string[] Listed()
        {
            // Maps row indexes 0 to Count-1 to each row's bound License and takes its key, so the
            // result follows the grid's row order.
            return Enumerable.Range(0, Grid.DataSourceUnderlyingList.Count)
                .Select(i => ((Licenser.License)Grid.GetDataSourceItemByRowIndex(i)).LicenseKey).ToArray();
        }

        [Fact]
        public void StartListsTheInstalledLicences()
        {
            _form.Show();
            Assert.Equal(new[] { "GRID-1", "RIBBON-2", "NAV-3" }, Listed());
            Assert.Equal(new[] { "Product", "Version", "License Key" }, Grid.Columns.Select(c => c.HeaderText));
            // Visible row 1 is the second licence (RIBBON-2) and column 1 is Version, so its
            // display value must be "3.0".
            Cell cell = ((DataRow)Grid.GetVisibleRow(1)).Cells[Grid.Columns[1]];
            Assert.Equal("3.0", cell.DisplayValue);
        }

        [Fact]
        public void InstallRefusesATypedKeyAndRefreshesTheList()
        {
            _form.Show();
            // The store is cut to one licence after Show, so seeing only GRID-1 at the end proves
            // the list was reloaded after the install attempt.
            File.WriteAllText(_store, "<Licenses><License ProductDescription='Elegant Grid' Version='2.1' LicenseKey='GRID-1' /></Licenses>");
            bool blankKeyEnabledOk = true;
            using (var answers = new ModalAnswers()
                .Answer("Install License", dialog =>
                {
                    var key = ModalAnswers.Field<TextBox>(dialog, "LicenseKeyTextBox");
                    var ok = ModalAnswers.Field<Button>(dialog, "OkButton");
                    // A key of only spaces must leave OK disabled; the result is captured here and
                    // asserted after the dialog loop returns.
                    key.Text = "   ";
                    blankKeyEnabledOk = ok.Enabled;
                    key.Text = "ABCD-1234-EFGH";
                    ok.PerformClick();
                })
                .Answer("Invalid License Key", DialogResult.OK))
            {
                ModalAnswers.Field<Button>(_form, "InstallLicenseButton").PerformClick();
                // The install dialog comes first and the rejection message second; any other order
                // or an extra window fails.
                Assert.Equal(new[] { "Install License", "Invalid License Key" }, answers.Seen);
            }
            Assert.False(blankKeyEnabledOk);
            Assert.Equal(new[] { "GRID-1" }, Listed());
        }

        [Fact]
        public void DoubleClickAndContextMenuOpenTheInstallDialog()
        {
            _form.Show();
            // One Cancel answer is queued for each of the two expected openings.
            using (var answers = new ModalAnswers().Answer("Install License", DialogResult.Cancel).Answer("Install License", DialogResult.Cancel))
            {
                // OnDoubleClick is protected, so it is invoked by reflection rather than through a
                // public method.
                ModalAnswers.Call(Grid, "OnDoubleClick", EventArgs.Empty);
                Grid.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(2, answers.Seen.Count);
            }
        }

        [Fact]
        public void UninstallRemovesTheSelectedLicencesAfterConfirmation()
        {
            _form.Show();
            Button uninstall = ModalAnswers.Field<Button>(_form, "UninstallLicensesButton");
            using (var answers = new ModalAnswers().Answer("Confirm License(s) Uninstall", DialogResult.Yes))
            {
                uninstall.PerformClick();
                // With no row selected, Uninstall opens no confirmation at all.
                Assert.Empty(answers.Seen);

                // Selected by keys as a user does: Home, then Shift+Down.
                ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Home));
                // Home then Shift+Down selects rows 0 and 1 (GRID-1 and RIBBON-2), so after the
                // Yes answer only NAV-3 remains.
                ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Shift));
                uninstall.PerformClick();
                Assert.Single(answers.Seen);
            }
            Assert.Equal(new[] { "NAV-3" }, Listed());
            // Checks that the store behind Licenser was changed too, not just the grid.
            Assert.Equal(new[] { "NAV-3" }, Licenser.InstalledDesignTimeLicenses.Select(l => l.LicenseKey));
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            _form.Show();
            ModalAnswers.Field<Button>(_form, "CloseButton").PerformClick();
            // Either outcome counts as closed: disposed, or merely hidden.
            Assert.True(_form.IsDisposed || !_form.Visible);
        }
    }
}
