/*
 * Shows contact rows from a database table in a bound grid, with a search box below it. On load,
 * text cells are made read-only and switched to the custom viewer that highlights matches, and the
 * adapter fills the data set the grid is bound to. Each change in the box stores the search text
 * in the grid's Tag, which that viewer reads while painting; the grid then scrolls to the top and
 * repaints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class SearchUserControl : System.Windows.Forms.UserControl
	{
		private AdventureWorks AdventureWorksDataSet;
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
		private System.Windows.Forms.Panel SearchPanel;
		private System.Windows.Forms.TextBox SearchStringTextBox;
		private System.Windows.Forms.Label label1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SearchUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.SearchGridControl = new BoundGridControl();
			this.cellStyle1 = new CellStyle();
			this.FirstNameColumn = new Column();
			this.MiddleNameColumn = new Column();
			this.LastNameColumn = new Column();
			this.EmailAddressColumn = new Column();
			this.PhoneColumn = new Column();
			this.AdventureWorksDataSet = new AdventureWorks();
			this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.SearchPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.SearchStringTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.SearchGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SearchPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// SearchGridControl
			// 
			this.SearchGridControl.CellStyles.AddRange(new CellStyle[] {
																		   this.cellStyle1});
			this.SearchGridControl.Columns.AddRange(new Column[] {
																	 this.FirstNameColumn,
																	 this.MiddleNameColumn,
																	 this.LastNameColumn,
																	 this.EmailAddressColumn,
																	 this.PhoneColumn});
			this.SearchGridControl.ColumnsAutoSizeMode = Elegant.Grid.ColumnAutoSizeMode.Fill;
			this.SearchGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.SearchGridControl.DataMember = "Contact";
			this.SearchGridControl.DataRowIndent = 0;
			this.SearchGridControl.DataSource = this.AdventureWorksDataSet;
			this.SearchGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SearchGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.SearchGridControl.GroupByBoxVisible = true;
			this.SearchGridControl.GroupRowIndent = 16;
			this.SearchGridControl.HeaderLeftHoveredCustomGlyphName = "Header.LeftRight";
			this.SearchGridControl.HeaderLeftNormalCustomGlyphName = "Header.LeftRight";
			this.SearchGridControl.HeaderRightHoveredCustomGlyphName = "Header.LeftRight";
			this.SearchGridControl.HeaderRightNormalCustomGlyphName = "Header.LeftRight";
			this.SearchGridControl.HorizontalScrollBarEnabled = false;
			this.SearchGridControl.HorizontalScrollBarVisible = false;
			this.SearchGridControl.Location = new System.Drawing.Point(0, 0);
			this.SearchGridControl.Name = "SearchGridControl";
			this.SearchGridControl.RowHeaderColumn.Visible = true;
			this.SearchGridControl.RowIndentAreaColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(238)), ((System.Byte)(201)));
			this.SearchGridControl.ShowSelectionAlways = true;
			this.SearchGridControl.Size = new System.Drawing.Size(616, 488);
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
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Contact(AdditionalContactInfo, ContactID, EmailAddress, EmailPromoti" +
				"on, FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, Pas" +
				"swordSalt, Phone, rowguid, Suffix, Title) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
				"?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AdditionalContactInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "AdditionalContactInfo"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "ContactID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmailAddress", System.Data.OleDb.OleDbType.VarWChar, 50, "EmailAddress"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmailPromotion", System.Data.OleDb.OleDbType.Integer, 0, "EmailPromotion"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FirstName", System.Data.OleDb.OleDbType.VarWChar, 50, "FirstName"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastName", System.Data.OleDb.OleDbType.VarWChar, 50, "LastName"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MiddleName", System.Data.OleDb.OleDbType.VarWChar, 50, "MiddleName"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("NameStyle", System.Data.OleDb.OleDbType.Boolean, 2, "NameStyle"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PasswordHash", System.Data.OleDb.OleDbType.VarWChar, 40, "PasswordHash"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PasswordSalt", System.Data.OleDb.OleDbType.VarWChar, 10, "PasswordSalt"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 25, "Phone"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "rowguid"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Suffix", System.Data.OleDb.OleDbType.VarWChar, 10, "Suffix"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 8, "Title"));
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:Syste" +
				"m database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Micros" +
				"oft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP=F" +
				"alse;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact " +
				"Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Proper" +
				"ties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Data" +
				"base Locking Mode=1";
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
			this.SearchStringTextBox.Location = new System.Drawing.Point(264, 16);
			this.SearchStringTextBox.Name = "SearchStringTextBox";
			this.SearchStringTextBox.Size = new System.Drawing.Size(336, 20);
			this.SearchStringTextBox.TabIndex = 0;
			this.SearchStringTextBox.Text = "";
			this.SearchStringTextBox.TextChanged += new System.EventHandler(this.SearchStringTextBox_TextChanged);
			// 
			// SearchUserControl
			// 
			this.Controls.Add(this.SearchGridControl);
			this.Controls.Add(this.SearchPanel);
			this.Name = "SearchUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.SearchUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.SearchGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.SearchPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads data into grid and registers elements handlers.
		/// </summary>
		private void SearchUserControl_Load(object sender, System.EventArgs e)
		{
			// TextCellStyle disable edit
			SearchGridControl.CellStyles[typeof(TextCellStyle)].AllowEdit =
				false;

			// TextCellStyle new custom content vewer
			SearchGridControl.CellStyles[typeof(TextCellStyle)].
				CustomContentViewerType =
				typeof(SearchTextContentViewer);

			// Fll grid with data.
            this.ContactDataAdapter.Fill(this.AdventureWorksDataSet);
		}

		/// <summary>
		/// This runs on every keystroke, so each edit moves back to the top of the grid and
		/// repaints every visible cell.
		/// </summary>
		private void SearchStringTextBox_TextChanged(object sender, System.EventArgs e)
		{

			// An empty box becomes a null Tag, which the viewer treats as no search. An empty
			// string would instead match every cell, because IndexOf returns 0 for it.
			if (this.SearchStringTextBox.Text == "")
				SearchGridControl.Tag = null;
			else
                SearchGridControl.Tag = SearchStringTextBox.Text;

			// Scroll to the beginning of grid
			SearchGridControl.EnsureVisibleVertically(0);
			// Set focus to the first cell
			SearchGridControl.ResetFocus();
			// redraw everything
			SearchGridControl.Refresh();
		}
	}
}
