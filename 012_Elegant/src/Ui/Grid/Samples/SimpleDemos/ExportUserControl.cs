/*
 * A user control that shows three grids on tabs, with a combo box to choose an export format and
 * an Export button. The first grid is bound to a Contact table that an OLE DB adapter fills, the
 * second is filled by hand with special folder names and paths, and the third is virtual and
 * computes each row on demand. Export takes the grid on the selected tab and asks for a target
 * file through a save dialog, whose default extension and filter follow the chosen format. It then
 * calls that grid's matching export method while a wait cursor is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Elegant.Ui;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
    public class ExportUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// These strings are the combo box items and also the switch cases in ExportFileExtension,
        /// GetFilter and ExportGridControlData. A new format needs a case in all three, or the
        /// first two throw InvalidOperationException.
        /// </summary>
        private const string _TabDelimitedTextMethod = "Tab-delimited text";
        private const string _ExcelMethod = "Excel XML workbook";
        private const string _HtmlTableMethod = "HTML table";

        private Elegant.Ui.Panel panel1;
        private BoundGridControl boundGridControl1;
        private UnboundGridControl unboundGridControl1;
        private VirtualGridControl virtualGridControl1;
        private Elegant.Ui.Button ExportButton;
        private System.Data.OleDb.OleDbDataAdapter ContactDataAdapter;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbConnection DbConnection;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private AdventureWorks AdventureWorksDataSet;
        private Column NameStyleColumn;
        private Column TitleColumn;
        private Column FirstNameColumn;
        private Column LastNameColumn;
        private Column EmailAddressColumn;
        private Column PhoneColumn;
        private Column ModifiedDateColumn;
        private SortRule sortRule1;
        private Column SpecialFolderNameColumn;
        private Column SpecialFolderPathColumn;
        private Column column1;
        private Column column2;
        private Column column3;
        private Elegant.Ui.Label label4;
        private Elegant.Ui.ComboBox ExportMethodComboBox;
        private Elegant.Ui.TabControl GridsTabControl;
        private Elegant.Ui.TabPage BoundGridControlTabPage;
        private Elegant.Ui.TabPage UnboundGridControlTabPage;
        private Elegant.Ui.TabPage VirtualGridControlTabPage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// The panel currently painted in active-caption colors, changed only through
        /// HighlightedGridControlHeaderPanel.
        /// </summary>
        private Elegant.Ui.Panel _HighlightedGridControlHeaderPanel;

        public ExportUserControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Must run after InitializeComponent, which creates the adapter, its connection and
            // the dataset; the connection string is read from the resources there.
            ContactDataAdapter.Fill(this.AdventureWorksDataSet);
            FillUnboundGrid();
            InitializeExportMethodComboBox();
        }

        private void InitializeExportMethodComboBox()
        {
            ExportMethodComboBox.Items.Add(_TabDelimitedTextMethod);
            ExportMethodComboBox.Items.Add(_ExcelMethod);
            ExportMethodComboBox.Items.Add(_HtmlTableMethod);
            // Starting on index 0 gives the switches on SelectedItem a matching format before the
            // user picks one.
            ExportMethodComboBox.SelectedIndex = 0;
        }

        private void FillUnboundGrid()
        {
            // GetNames and GetValues list the enum members in the same order, so names[i] pairs
            // with values.GetValue(i).
            string[] names = Enum.GetNames(typeof(Environment.SpecialFolder));
            Array values = Enum.GetValues(typeof(Environment.SpecialFolder));

            for (int i = 0; i < names.Length; i++)
            {
                // Each row is a two-element string array, read by the columns whose
                // DataPropertyName is "[0]" and "[1]". GetFolderPath gives an empty string for a
                // folder that does not exist on this machine.
                this.unboundGridControl1.Rows.Add(
                    this.unboundGridControl1.NewDataRow(new string[] { names[i], Environment.GetFolderPath((Environment.SpecialFolder) values.GetValue(i)) }));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportUserControl));
            this.panel1 = new Elegant.Ui.Panel();
            this.ExportMethodComboBox = new Elegant.Ui.ComboBox();
            this.label4 = new Elegant.Ui.Label();
            this.ExportButton = new Elegant.Ui.Button();
            this.boundGridControl1 = new Elegant.Ui.Grid.BoundGridControl();
            this.NameStyleColumn = new Elegant.Ui.Grid.Column();
            this.TitleColumn = new Elegant.Ui.Grid.Column();
            this.FirstNameColumn = new Elegant.Ui.Grid.Column();
            this.LastNameColumn = new Elegant.Ui.Grid.Column();
            this.EmailAddressColumn = new Elegant.Ui.Grid.Column();
            this.PhoneColumn = new Elegant.Ui.Grid.Column();
            this.ModifiedDateColumn = new Elegant.Ui.Grid.Column();
            this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
            this.sortRule1 = new Elegant.Ui.Grid.SortRule(this.TitleColumn, Elegant.Ui.Grid.SortDirection.Ascending);
            this.unboundGridControl1 = new Elegant.Ui.Grid.UnboundGridControl();
            this.SpecialFolderNameColumn = new Elegant.Ui.Grid.Column();
            this.SpecialFolderPathColumn = new Elegant.Ui.Grid.Column();
            this.virtualGridControl1 = new Elegant.Ui.Grid.VirtualGridControl();
            this.column1 = new Elegant.Ui.Grid.Column();
            this.column2 = new Elegant.Ui.Grid.Column();
            this.column3 = new Elegant.Ui.Grid.Column();
            this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.DbConnection = new System.Data.OleDb.OleDbConnection();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.GridsTabControl = new Elegant.Ui.TabControl();
            this.BoundGridControlTabPage = new Elegant.Ui.TabPage();
            this.UnboundGridControlTabPage = new Elegant.Ui.TabPage();
            this.VirtualGridControlTabPage = new Elegant.Ui.TabPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGridControl1)).BeginInit();
            this.BoundGridControlTabPage.SuspendLayout();
            this.UnboundGridControlTabPage.SuspendLayout();
            this.VirtualGridControlTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.panel1.Controls.Add(this.ExportMethodComboBox);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ExportButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 587);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(814, 40);
            this.panel1.TabIndex = 0;
            // 
            // ExportMethodComboBox
            // 
            this.ExportMethodComboBox.Editable = false;
            this.ExportMethodComboBox.FormattingEnabled = false;
            this.ExportMethodComboBox.Id = "c9132ec5-b2d2-4ce0-9775-523ff8d3b230";
            this.ExportMethodComboBox.Location = new System.Drawing.Point(88, 11);
            this.ExportMethodComboBox.Name = "ExportMethodComboBox";
            this.ExportMethodComboBox.Size = new System.Drawing.Size(128, 21);
            this.ExportMethodComboBox.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Export method:";
            // 
            // ExportButton
            // 
            this.ExportButton.Id = "d493e27e-be04-4f11-b89f-f29be87a95fa";
            this.ExportButton.Location = new System.Drawing.Point(227, 9);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(72, 24);
            this.ExportButton.TabIndex = 5;
            this.ExportButton.Text = "Export";
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // boundGridControl1
            // 
            this.boundGridControl1.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
                    this.NameStyleColumn,
                    this.TitleColumn,
                    this.FirstNameColumn,
                    this.LastNameColumn,
                    this.EmailAddressColumn,
                    this.PhoneColumn,
                    this.ModifiedDateColumn});
            this.boundGridControl1.ColumnsAutoSizeMode = Elegant.Ui.Grid.ColumnAutoSizeMode.DisplayedCells;
            this.boundGridControl1.DataMember = "Contact";
            this.boundGridControl1.DataRowIndent = 0;
            this.boundGridControl1.DataSource = this.AdventureWorksDataSet;
            this.boundGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boundGridControl1.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.boundGridControl1.GroupByBoxVisible = true;
            this.boundGridControl1.HorizontalScrollBarEnabled = false;
            this.boundGridControl1.HorizontalScrollBarVisible = false;
            this.boundGridControl1.Id = "e6467522-90af-475d-a919-650c3e3ac779";
            this.boundGridControl1.Location = new System.Drawing.Point(0, 0);
            this.boundGridControl1.Name = "boundGridControl1";
            this.boundGridControl1.Size = new System.Drawing.Size(812, 561);
            this.boundGridControl1.SortGroupCount = 1;
            this.boundGridControl1.SortRules.AddRange(new Elegant.Ui.Grid.SortRule[] {
                    this.sortRule1});
            this.boundGridControl1.TabIndex = 1;
            this.boundGridControl1.VerticalScrollBarEnabled = false;
            this.boundGridControl1.VerticalScrollBarVisible = false;
            // 
            // NameStyleColumn
            // 
            this.NameStyleColumn.CellType = typeof(Elegant.Ui.Grid.CheckBoxCell);
            this.NameStyleColumn.DataPropertyName = "NameStyle";
            this.NameStyleColumn.FillWeight = 56.24194F;
            this.NameStyleColumn.HeaderText = "NameStyle";
            this.NameStyleColumn.MappingDisplayDataMember = null;
            this.NameStyleColumn.MappingValueDataMember = null;
            this.NameStyleColumn.Width = 68;
            // 
            // TitleColumn
            // 
            this.TitleColumn.DataPropertyName = "Title";
            this.TitleColumn.FillWeight = 108.8786F;
            this.TitleColumn.HeaderText = "Title";
            this.TitleColumn.MappingDisplayDataMember = null;
            this.TitleColumn.MappingValueDataMember = null;
            this.TitleColumn.Width = 123;
            // 
            // FirstNameColumn
            // 
            this.FirstNameColumn.DataPropertyName = "FirstName";
            this.FirstNameColumn.FillWeight = 108.8786F;
            this.FirstNameColumn.HeaderText = "FirstName";
            this.FirstNameColumn.MappingDisplayDataMember = null;
            this.FirstNameColumn.MappingValueDataMember = null;
            this.FirstNameColumn.Width = 123;
            // 
            // LastNameColumn
            // 
            this.LastNameColumn.DataPropertyName = "LastName";
            this.LastNameColumn.FillWeight = 94.33208F;
            this.LastNameColumn.HeaderText = "LastName";
            this.LastNameColumn.MappingDisplayDataMember = null;
            this.LastNameColumn.MappingValueDataMember = null;
            this.LastNameColumn.Width = 108;
            // 
            // EmailAddressColumn
            // 
            this.EmailAddressColumn.DataPropertyName = "EmailAddress";
            this.EmailAddressColumn.FillWeight = 146.8228F;
            this.EmailAddressColumn.HeaderText = "EmailAddress";
            this.EmailAddressColumn.MappingDisplayDataMember = null;
            this.EmailAddressColumn.MappingValueDataMember = null;
            this.EmailAddressColumn.Width = 162;
            // 
            // PhoneColumn
            // 
            this.PhoneColumn.DataPropertyName = "Phone";
            this.PhoneColumn.FillWeight = 98.63587F;
            this.PhoneColumn.HeaderText = "Phone";
            this.PhoneColumn.MappingDisplayDataMember = null;
            this.PhoneColumn.MappingValueDataMember = null;
            this.PhoneColumn.Width = 112;
            // 
            // ModifiedDateColumn
            // 
            this.ModifiedDateColumn.CellType = typeof(Elegant.Ui.Grid.DateTimeCell);
            this.ModifiedDateColumn.DataPropertyName = "ModifiedDate";
            this.ModifiedDateColumn.FillWeight = 98.63587F;
            this.ModifiedDateColumn.HeaderText = "ModifiedDate";
            this.ModifiedDateColumn.MappingDisplayDataMember = null;
            this.ModifiedDateColumn.MappingValueDataMember = null;
            this.ModifiedDateColumn.Width = 112;
            // 
            // AdventureWorksDataSet
            // 
            this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
            this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.AdventureWorksDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sortRule1
            // 
            this.sortRule1.Column = this.TitleColumn;
            this.sortRule1.Direction = Elegant.Ui.Grid.SortDirection.Ascending;
            // 
            // unboundGridControl1
            // 
            this.unboundGridControl1.AutoCreateCells = true;
            this.unboundGridControl1.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
                    this.SpecialFolderNameColumn,
                    this.SpecialFolderPathColumn});
            this.unboundGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.unboundGridControl1.DataRowIndent = 0;
            this.unboundGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unboundGridControl1.HorizontalScrollBarEnabled = false;
            this.unboundGridControl1.HorizontalScrollBarVisible = false;
            this.unboundGridControl1.Id = "62cc5400-696f-4895-85f4-a7c01141aadb";
            this.unboundGridControl1.Location = new System.Drawing.Point(0, 0);
            this.unboundGridControl1.Name = "unboundGridControl1";
            this.unboundGridControl1.Size = new System.Drawing.Size(812, 561);
            this.unboundGridControl1.TabIndex = 6;
            this.unboundGridControl1.VerticalScrollBarEnabled = false;
            this.unboundGridControl1.VerticalScrollBarVisible = false;
            // 
            // SpecialFolderNameColumn
            // 
            this.SpecialFolderNameColumn.DataPropertyName = "[0]";
            this.SpecialFolderNameColumn.HeaderText = "Special Folder Name";
            this.SpecialFolderNameColumn.MappingDisplayDataMember = null;
            this.SpecialFolderNameColumn.MappingValueDataMember = null;
            this.SpecialFolderNameColumn.Width = 223;
            // 
            // SpecialFolderPathColumn
            // 
            this.SpecialFolderPathColumn.DataPropertyName = "[1]";
            this.SpecialFolderPathColumn.HeaderText = "Special Folder Path";
            this.SpecialFolderPathColumn.MappingDisplayDataMember = null;
            this.SpecialFolderPathColumn.MappingValueDataMember = null;
            this.SpecialFolderPathColumn.Width = 401;
            // 
            // virtualGridControl1
            // 
            this.virtualGridControl1.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
                    this.column1,
                    this.column2,
                    this.column3});
            this.virtualGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.virtualGridControl1.DataRowIndent = 0;
            this.virtualGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualGridControl1.HorizontalScrollBarEnabled = false;
            this.virtualGridControl1.HorizontalScrollBarVisible = false;
            this.virtualGridControl1.Id = "c142d792-8934-4a0e-a43e-9b26ec8c83a5";
            this.virtualGridControl1.Location = new System.Drawing.Point(0, 0);
            this.virtualGridControl1.Name = "virtualGridControl1";
            this.virtualGridControl1.RowCount = 100;
            this.virtualGridControl1.Size = new System.Drawing.Size(812, 561);
            this.virtualGridControl1.TabIndex = 8;
            this.virtualGridControl1.VerticalScrollBarEnabled = true;
            this.virtualGridControl1.VerticalScrollBarVisible = true;
            this.virtualGridControl1.RowDataNeeded += new Elegant.Ui.Grid.RowDataNeededEventHandler(this.virtualGridControl1_RowDataNeeded);
            // 
            // column1
            // 
            this.column1.DataPropertyName = "[0]";
            this.column1.HeaderText = "Column 1";
            this.column1.MappingDisplayDataMember = null;
            this.column1.MappingValueDataMember = null;
            this.column1.Width = 160;
            // 
            // column2
            // 
            this.column2.DataPropertyName = "[1]";
            this.column2.HeaderText = "Column 2";
            this.column2.MappingDisplayDataMember = null;
            this.column2.MappingValueDataMember = null;
            this.column2.Width = 178;
            // 
            // column3
            // 
            this.column3.DataPropertyName = "[2]";
            this.column3.HeaderText = "Column 3";
            this.column3.MappingDisplayDataMember = null;
            this.column3.MappingValueDataMember = null;
            this.column3.Width = 153;
            // 
            // ContactDataAdapter
            // 
            this.ContactDataAdapter.InsertCommand = this.oleDbInsertCommand1;
            this.ContactDataAdapter.SelectCommand = this.oleDbSelectCommand1;
            this.ContactDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                    new System.Data.Common.DataTableMapping("Table", "Contact", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("AdditionalContactInfo", "AdditionalContactInfo"),
                                new System.Data.Common.DataColumnMapping("ContactID", "ContactID"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("EmailPromotion", "EmailPromotion"),
                                new System.Data.Common.DataColumnMapping("FirstName", "FirstName"),
                                new System.Data.Common.DataColumnMapping("LastName", "LastName"),
                                new System.Data.Common.DataColumnMapping("MiddleName", "MiddleName"),
                                new System.Data.Common.DataColumnMapping("ModifiedDate", "ModifiedDate"),
                                new System.Data.Common.DataColumnMapping("NameStyle", "NameStyle"),
                                new System.Data.Common.DataColumnMapping("PasswordHash", "PasswordHash"),
                                new System.Data.Common.DataColumnMapping("PasswordSalt", "PasswordSalt"),
                                new System.Data.Common.DataColumnMapping("Phone", "Phone"),
                                new System.Data.Common.DataColumnMapping("rowguid", "rowguid"),
                                new System.Data.Common.DataColumnMapping("Suffix", "Suffix"),
                                new System.Data.Common.DataColumnMapping("Title", "Title")})});
            this.oleDbInsertCommand1.CommandText = resources.GetString("oleDbInsertCommand1.CommandText");
            this.oleDbInsertCommand1.Connection = this.DbConnection;
            this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                    new System.Data.OleDb.OleDbParameter("AdditionalContactInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "AdditionalContactInfo"),
                    new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "ContactID"),
                    new System.Data.OleDb.OleDbParameter("EmailAddress", System.Data.OleDb.OleDbType.VarWChar, 50, "EmailAddress"),
                    new System.Data.OleDb.OleDbParameter("EmailPromotion", System.Data.OleDb.OleDbType.Integer, 0, "EmailPromotion"),
                    new System.Data.OleDb.OleDbParameter("FirstName", System.Data.OleDb.OleDbType.VarWChar, 50, "FirstName"),
                    new System.Data.OleDb.OleDbParameter("LastName", System.Data.OleDb.OleDbType.VarWChar, 50, "LastName"),
                    new System.Data.OleDb.OleDbParameter("MiddleName", System.Data.OleDb.OleDbType.VarWChar, 50, "MiddleName"),
                    new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"),
                    new System.Data.OleDb.OleDbParameter("NameStyle", System.Data.OleDb.OleDbType.Boolean, 2, "NameStyle"),
                    new System.Data.OleDb.OleDbParameter("PasswordHash", System.Data.OleDb.OleDbType.VarWChar, 40, "PasswordHash"),
                    new System.Data.OleDb.OleDbParameter("PasswordSalt", System.Data.OleDb.OleDbType.VarWChar, 10, "PasswordSalt"),
                    new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 25, "Phone"),
                    new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "rowguid"),
                    new System.Data.OleDb.OleDbParameter("Suffix", System.Data.OleDb.OleDbType.VarWChar, 10, "Suffix"),
                    new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 8, "Title")});
            // 
            // DbConnection
            // 
            this.DbConnection.ConnectionString = resources.GetString("DbConnection.ConnectionString");
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName" +
                ", LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Ph" +
                "one, rowguid, Suffix, Title FROM Contact";
            this.oleDbSelectCommand1.Connection = this.DbConnection;
            // 
            // GridsTabControl
            // 
            this.GridsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridsTabControl.Location = new System.Drawing.Point(5, 5);
            this.GridsTabControl.Name = "GridsTabControl";
            this.GridsTabControl.SelectedTabPage = this.BoundGridControlTabPage;
            this.GridsTabControl.Size = new System.Drawing.Size(814, 582);
            this.GridsTabControl.TabIndex = 10;
            this.GridsTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
                    this.BoundGridControlTabPage,
                    this.UnboundGridControlTabPage,
                    this.VirtualGridControlTabPage});
            // 
            // BoundGridControlTabPage
            // 
            this.BoundGridControlTabPage.ActiveControl = null;
            this.BoundGridControlTabPage.Controls.Add(this.boundGridControl1);
            this.BoundGridControlTabPage.KeyTip = null;
            this.BoundGridControlTabPage.Name = "BoundGridControlTabPage";
            this.BoundGridControlTabPage.Size = new System.Drawing.Size(812, 561);
            this.BoundGridControlTabPage.TabIndex = 0;
            this.BoundGridControlTabPage.Text = "Bound Grid Control";
            // 
            // UnboundGridControlTabPage
            // 
            this.UnboundGridControlTabPage.ActiveControl = null;
            this.UnboundGridControlTabPage.Controls.Add(this.unboundGridControl1);
            this.UnboundGridControlTabPage.KeyTip = null;
            this.UnboundGridControlTabPage.Name = "UnboundGridControlTabPage";
            this.UnboundGridControlTabPage.Size = new System.Drawing.Size(812, 561);
            this.UnboundGridControlTabPage.TabIndex = 1;
            this.UnboundGridControlTabPage.Text = "Unbound Grid Control";
            // 
            // VirtualGridControlTabPage
            // 
            this.VirtualGridControlTabPage.ActiveControl = null;
            this.VirtualGridControlTabPage.Controls.Add(this.virtualGridControl1);
            this.VirtualGridControlTabPage.KeyTip = null;
            this.VirtualGridControlTabPage.Name = "VirtualGridControlTabPage";
            this.VirtualGridControlTabPage.Size = new System.Drawing.Size(812, 561);
            this.VirtualGridControlTabPage.TabIndex = 2;
            this.VirtualGridControlTabPage.Text = "Virtual Grid Control";
            // 
            // ExportUserControl
            // 
            this.Controls.Add(this.GridsTabControl);
            this.Controls.Add(this.panel1);
            this.Name = "ExportUserControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(824, 632);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGridControl1)).EndInit();
            this.BoundGridControlTabPage.ResumeLayout(false);
            this.UnboundGridControlTabPage.ResumeLayout(false);
            this.VirtualGridControlTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Supplies the save dialog's DefaultExt for the selected format; for example, "Excel XML
        /// workbook" gives "xml".
        /// </summary>
        private string ExportFileExtension
        {
            get
            {
                string method = ((string) ExportMethodComboBox.SelectedItem);
                switch (method)
                {
                    case _TabDelimitedTextMethod:
                        return "txt";
                    case _ExcelMethod:
                        return "xml";
                    case _HtmlTableMethod:
                        return "html";
                }

                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Only the grid on the selected tab is exported; if no tab matches, the click does
        /// nothing.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (GridsTabControl.SelectedTabPage == BoundGridControlTabPage)
            {
                ExportGridControlData(boundGridControl1);
            }
            else if (GridsTabControl.SelectedTabPage == UnboundGridControlTabPage)
            {
                ExportGridControlData(unboundGridControl1);
            }
            else if (GridsTabControl.SelectedTabPage == VirtualGridControlTabPage)
            {
                ExportGridControlData(virtualGridControl1);
            }
        }

        /// <summary>
        /// Returns without exporting when the dialog is cancelled. The finally block restores the
        /// cursor even if the export throws, and the exception still reaches the caller.
        /// </summary>
        private void ExportGridControlData(GridControlBase gridControl)
        { 
            string filename = GetTargetFileName();
            if (filename == null)
            {
                return;
            }

            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string method = ((string) ExportMethodComboBox.SelectedItem);
                switch (method)
                {
                    case _TabDelimitedTextMethod:
                        gridControl.ExportToTabDelimitedText(filename, true, true, true);
                        break;
                    case _ExcelMethod:
                        gridControl.ExportToExcel(filename, true, true, true);
                        break;
                    case _HtmlTableMethod:
                        gridControl.ExportToHtml(filename, true, true, true);
                        break;
                }
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog closes with anything but OK.
        /// </summary>
        private string GetTargetFileName()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.CreatePrompt = false;
            dialog.DefaultExt = ExportFileExtension;
            dialog.OverwritePrompt = true;
            // The default name has no extension, so AddExtension appends DefaultExt; with
            // tab-delimited text selected, the suggestion becomes ElegantGridExported.txt on the
            // desktop.
            dialog.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "ElegantGridExported");
            dialog.Filter = GetFilter();

            DialogResult drResult = dialog.ShowDialog(this);
            if (drResult != DialogResult.OK)
            {
                return null;
            }

            // Browsing in a save dialog can change the process's current directory. This resets it
            // to the executing assembly's folder, so relative paths resolved later do not point at
            // the folder the user picked.
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return dialog.FileName;
        }

        /// <summary>
        /// Builds a one-entry dialog filter of description and pattern; for example, "HTML table"
        /// gives "HTML table (*.html)|*.html".
        /// </summary>
        private string GetFilter()
        {
            string method = ((string) ExportMethodComboBox.SelectedItem);
            switch (method)
            {
                case _TabDelimitedTextMethod:
                    return method + " (*.txt)|*.txt";
                case _ExcelMethod:
                    return method + " (*.xml)|*.xml";
                case _HtmlTableMethod:
                    return method + " (*.html)|*.html";
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Called for each row the virtual grid needs; RowCount is 100, so indexes run 0 to 99. The
        /// three values fill columns "[0]", "[1]" and "[2]"; row 7 shows 7, 70 and 12.
        /// </summary>
        private void virtualGridControl1_RowDataNeeded(object sender, RowDataNeededEventArgs e)
        {
            int index = e.RowIndex;
            e.RowData = new object[]  {
                index,
                index * 10,
                index + 5
            };
        }

        /// <summary>
        /// A set-only property; assigning the panel already held does nothing. Otherwise the
        /// previous panel goes back to default control colors and the new one takes caption colors.
        /// Since the new value is dereferenced, it must not be null.
        /// </summary>
        public Elegant.Ui.Panel HighlightedGridControlHeaderPanel 
        { 
            set
            {
                if (_HighlightedGridControlHeaderPanel == value)
                {
                    return;
                }
                if (_HighlightedGridControlHeaderPanel != null)
                {
                    _HighlightedGridControlHeaderPanel.BackColor = SystemColors.Control;
                    _HighlightedGridControlHeaderPanel.ForeColor = SystemColors.ControlText;
                }
                _HighlightedGridControlHeaderPanel = value;
                _HighlightedGridControlHeaderPanel.BackColor = SystemColors.ActiveCaption;
                _HighlightedGridControlHeaderPanel.ForeColor = SystemColors.ActiveCaptionText;
            }
        }
    }
}
