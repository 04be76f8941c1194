/*
 * Shows a read-only grid of the Contact table from the AdventureWorks dataset and marks cells by a
 * typed search string. On Load, text cells are locked and given a custom viewer type, and the
 * adapter fills the dataset. Each edit of the text box stores the string in the grid's Tag and
 * redraws the grid.
 */
using System;
using Elegant.Ui;
using Elegant.Ui.Grid;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elegant.Ui.Grid.Grid.Samples.SimpleDemos
{
	public class SearchUserControl : System.Windows.Forms.UserControl
	{
		private Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private System.Data.OleDb.OleDbDataAdapter ContactDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private Column FirstNameColumn;
		private Column MiddleNameColumn;
		private Column LastNameColumn;
		private Column EmailAddressColumn;
		private Column PhoneColumn;
		private CellStyle cellStyle1;
		private BoundGridControl SearchGridControl;
		private Elegant.Ui.Panel SearchPanel;
		private Elegant.Ui.TextBox SearchStringTextBox;
		private Elegant.Ui.Label label1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.ComponentModel.Container components;

		public SearchUserControl() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchUserControl));
			this.SearchGridControl = new BoundGridControl();
			this.cellStyle1 = new CellStyle();
			this.FirstNameColumn = new Column();
			this.MiddleNameColumn = new Column();
			this.LastNameColumn = new Column();
			this.EmailAddressColumn = new Column();
			this.PhoneColumn = new Column();
			this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
			this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.SearchPanel = new Elegant.Ui.Panel();
			this.label1 = new Elegant.Ui.Label();
			this.SearchStringTextBox = new Elegant.Ui.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			((System.ComponentModel.ISupportInitialize)(this.SearchGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			// SearchGridControl
			// 
			this.SearchGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.cellStyle1});
			this.SearchGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
            this.FirstNameColumn,
            this.MiddleNameColumn,
            this.LastNameColumn,
            this.EmailAddressColumn,
            this.PhoneColumn});
			this.SearchGridControl.ColumnsAutoSizeMode = Elegant.Ui.Grid.ColumnAutoSizeMode.Fill;
			this.SearchGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.SearchGridControl.DataMember = "Contact";
			this.SearchGridControl.DataRowIndent = 0;
			this.SearchGridControl.DataSource = this.AdventureWorksDataSet;
			this.SearchGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SearchGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SearchGridControl.GroupByBoxVisible = true;
			this.SearchGridControl.HorizontalScrollBarEnabled = false;
			this.SearchGridControl.HorizontalScrollBarVisible = false;
			this.SearchGridControl.Id = "8b0bff40-3509-4e55-a517-7198a681c130";
			this.SearchGridControl.Location = new System.Drawing.Point(0, 24);
			this.SearchGridControl.Name = "SearchGridControl";
			this.SearchGridControl.RowHeaderColumn.Visible = true;
			this.SearchGridControl.RowIndentAreaColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(238)), ((System.Byte)(201)));
			this.SearchGridControl.ShowSelectionAlways = true;
			this.SearchGridControl.Size = new System.Drawing.Size(616, 464);
			this.SearchGridControl.TabIndex = 0;
			this.SearchGridControl.VerticalScrollBarEnabled = false;
			this.SearchGridControl.VerticalScrollBarVisible = false;
			// 
			// cellStyle1
			// 
			this.cellStyle1.SelectedBackgroundColor = System.Drawing.SystemColors.Window;
			this.cellStyle1.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Window;
			// 
			// FirstNameColumn
			// 
			this.FirstNameColumn.DataPropertyName = "FirstName";
			this.FirstNameColumn.HeaderText = "First Name";
			this.FirstNameColumn.MappingDisplayDataMember = null;
			this.FirstNameColumn.MappingValueDataMember = null;
			this.FirstNameColumn.Width = 118;
			// 
			// MiddleNameColumn
			// 
			this.MiddleNameColumn.DataPropertyName = "MiddleName";
			this.MiddleNameColumn.HeaderText = "Middle Name";
			this.MiddleNameColumn.MappingDisplayDataMember = null;
			this.MiddleNameColumn.MappingValueDataMember = null;
			this.MiddleNameColumn.Width = 119;
			// 
			// LastNameColumn
			// 
			this.LastNameColumn.DataPropertyName = "LastName";
			this.LastNameColumn.HeaderText = "Last Name";
			this.LastNameColumn.MappingDisplayDataMember = null;
			this.LastNameColumn.MappingValueDataMember = null;
			this.LastNameColumn.Width = 119;
			// 
			// EmailAddressColumn
			// 
			this.EmailAddressColumn.DataPropertyName = "EmailAddress";
			this.EmailAddressColumn.HeaderText = "Email Address";
			this.EmailAddressColumn.MappingDisplayDataMember = null;
			this.EmailAddressColumn.MappingValueDataMember = null;
			this.EmailAddressColumn.Width = 119;
			// 
			// PhoneColumn
			// 
			this.PhoneColumn.DataPropertyName = "Phone";
			this.PhoneColumn.HeaderText = "Phone";
			this.PhoneColumn.MappingDisplayDataMember = null;
			this.PhoneColumn.MappingValueDataMember = null;
			this.PhoneColumn.Width = 119;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.AdventureWorksDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
			// 
			// oleDbInsertCommand1
			// 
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
            ", LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Pho" +
            "ne, rowguid, Suffix, Title FROM Contact";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// SearchPanel
			// 
			this.SearchPanel.Controls.Add(this.label1);
			this.SearchPanel.Controls.Add(this.SearchStringTextBox);
			this.SearchPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SearchPanel.Location = new System.Drawing.Point(0, 488);
			this.SearchPanel.Name = "SearchPanel";
			this.SearchPanel.Size = new System.Drawing.Size(616, 48);
			this.SearchPanel.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter string to highlight all cells that contain it:";
			// 
			// SearchStringTextBox
			// 
			this.SearchStringTextBox.Id = "517295e6-976b-4839-ae4a-0c6b7828c7bb";
			this.SearchStringTextBox.Location = new System.Drawing.Point(264, 16);
			this.SearchStringTextBox.Name = "SearchStringTextBox";
			this.SearchStringTextBox.Size = new System.Drawing.Size(336, 21);
			this.SearchStringTextBox.TabIndex = 0;
			this.SearchStringTextBox.TextChanged += new System.EventHandler(this.SearchStringTextBox_TextChanged);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(616, 24);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// SearchUserControl
			// 
			this.Controls.Add(this.SearchGridControl);
			this.Controls.Add(this.SearchPanel);
			this.Controls.Add(this.menuStrip1);
			this.Name = "SearchUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.SearchUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.SearchGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        /// <summary>
        /// Locks text cells against editing and sets their viewer type, then fills the dataset.
        /// Fill runs the select command and writes the rows into the Contact table that the grid is
        /// bound to.
        /// </summary>
        private void SearchUserControl_Load(object sender, System.EventArgs e)
        {
            SearchGridControl.CellStyles[typeof(TextCellStyle)].AllowEdit = false;

            SearchGridControl.CellStyles[typeof(TextCellStyle)].CustomContentViewerType = typeof(Elegant.Ui.Grid.Samples.SimpleDemos.SearchTextContentViewer);

            ContactDataAdapter.Fill(AdventureWorksDataSet);
		}

		/// <summary>
		/// Empty text is stored as null, so a cleared box means no search string, not an empty one.
		/// The grid then scrolls back to row 0, drops focus and repaints every visible cell against
		/// the new Tag.
		/// </summary>
		private void SearchStringTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (SearchStringTextBox.Text == "")
			{
				SearchGridControl.Tag = null;
			}
			else
			{
				SearchGridControl.Tag = SearchStringTextBox.Text;
			}
			SearchGridControl.EnsureVisibleVertically(0);
			SearchGridControl.ResetFocus();
			SearchGridControl.Refresh();
		}

	}
}
