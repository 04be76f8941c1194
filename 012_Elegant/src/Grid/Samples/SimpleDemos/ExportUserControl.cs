/*
 * A Windows Forms control that shows three grids on tabs and exports the grid on the selected tab
 * to a file. One grid is bound to a Contact table read through OLE DB, one is filled by hand with
 * special folder names and paths, and one computes each row from its index when asked. The
 * constructor must call InitializeComponent first, because the fill steps after it use fields the
 * designer code creates. On Export, the selected tab picks the grid and a save dialog picks the
 * path. The combo box choice sets both the dialog's default extension and which export call runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ExportUserControl.
	/// </summary>
	public class ExportUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These three strings are both the combo box items and the switch labels in
		/// ExportFileExtension and ExportGridControlData, so the item text and the cases match by
		/// value.
		/// </summary>
		private const string _TabDelimitedTextMethod = "Tab-delimited text";
		private const string _ExcelMethod = "Excel XML workbook";
		private const string _HtmlTableMethod = "HTML table";
		private System.Windows.Forms.Panel panel1;
		private Elegant.Grid.BoundGridControl boundGridControl1;
		private Elegant.Grid.UnboundGridControl unboundGridControl1;
		private Elegant.Grid.VirtualGridControl virtualGridControl1;
		private System.Windows.Forms.Button ExportButton;
		private System.Data.OleDb.OleDbDataAdapter ContactDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private Elegant.Grid.Samples.SimpleDemos.AdventureWorks AdventureWorksDataSet;
		private Elegant.Grid.Column NameStyleColumn;
		private Elegant.Grid.Column TitleColumn;
		private Elegant.Grid.Column FirstNameColumn;
		private Elegant.Grid.Column LastNameColumn;
		private Elegant.Grid.Column EmailAddressColumn;
		private Elegant.Grid.Column PhoneColumn;
		private Elegant.Grid.Column ModifiedDateColumn;
		private Elegant.Grid.SortRule sortRule1;
		private Elegant.Grid.Column SpecialFolderNameColumn;
		private Elegant.Grid.Column SpecialFolderPathColumn;
		private Elegant.Grid.Column column1;
		private Elegant.Grid.Column column2;
		private Elegant.Grid.Column column3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox ExportMethodComboBox;
		private System.Windows.Forms.TabControl GridsTabControl;
		private System.Windows.Forms.TabPage BoundGridControlTabPage;
		private System.Windows.Forms.TabPage UnboundGridControlTabPage;
		private System.Windows.Forms.TabPage VirtualGridControlTabPage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExportUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Fill runs the select command and, through the "Table" to "Contact" mapping, loads
			// the Contact table that the bound grid shows through DataMember. If the database file
			// named in the connection string cannot be opened, Fill throws here and construction
			// fails.
			ContactDataAdapter.Fill( AdventureWorksDataSet );
			FillUnboundGrid();
			InitializeExportMethodComboBox();
		}

		private void InitializeExportMethodComboBox()
		{
			ExportMethodComboBox.Items.Add( _TabDelimitedTextMethod );
			ExportMethodComboBox.Items.Add( _ExcelMethod );
			ExportMethodComboBox.Items.Add( _HtmlTableMethod );
			// Selecting the first item makes tab-delimited text the default, so SelectedItem holds
			// one of the three strings before any export.
			ExportMethodComboBox.SelectedIndex = 0;
		}

		private void FillUnboundGrid()
		{
			// GetNames and GetValues list their entries in the same order, so index i pairs a name
			// with its value. Each row's two strings fill the columns bound to "[0]" and "[1]". A
			// folder with no path on this machine gives an empty path cell.
			string[] specialFolderNames = Enum.GetNames( typeof( Environment.SpecialFolder ) );
			Array specialFolders = Enum.GetValues( typeof( Environment.SpecialFolder ) );
			for ( int i = 0; i < specialFolderNames.Length; i++ )
				this.unboundGridControl1.Rows.Add( this.unboundGridControl1.NewDataRow( new string[] {
					specialFolderNames[ i ],
					Environment.GetFolderPath( (Environment.SpecialFolder)specialFolders.GetValue( i ) ) } ) );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.ExportMethodComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ExportButton = new System.Windows.Forms.Button();
			this.boundGridControl1 = new Elegant.Grid.BoundGridControl();
			this.NameStyleColumn = new Elegant.Grid.Column();
			this.TitleColumn = new Elegant.Grid.Column();
			this.FirstNameColumn = new Elegant.Grid.Column();
			this.LastNameColumn = new Elegant.Grid.Column();
			this.EmailAddressColumn = new Elegant.Grid.Column();
			this.PhoneColumn = new Elegant.Grid.Column();
			this.ModifiedDateColumn = new Elegant.Grid.Column();
			this.AdventureWorksDataSet = new Elegant.Grid.Samples.SimpleDemos.AdventureWorks();
			this.sortRule1 = new Elegant.Grid.SortRule( this.TitleColumn, Elegant.Grid.SortDirection.Ascending );
			this.unboundGridControl1 = new Elegant.Grid.UnboundGridControl();
			this.SpecialFolderNameColumn = new Elegant.Grid.Column();
			this.SpecialFolderPathColumn = new Elegant.Grid.Column();
			this.virtualGridControl1 = new Elegant.Grid.VirtualGridControl();
			this.column1 = new Elegant.Grid.Column();
			this.column2 = new Elegant.Grid.Column();
			this.column3 = new Elegant.Grid.Column();
			this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.GridsTabControl = new System.Windows.Forms.TabControl();
			this.BoundGridControlTabPage = new System.Windows.Forms.TabPage();
			this.UnboundGridControlTabPage = new System.Windows.Forms.TabPage();
			this.VirtualGridControlTabPage = new System.Windows.Forms.TabPage();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unboundGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.virtualGridControl1)).BeginInit();
			this.GridsTabControl.SuspendLayout();
			this.BoundGridControlTabPage.SuspendLayout();
			this.UnboundGridControlTabPage.SuspendLayout();
			this.VirtualGridControlTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add( this.ExportMethodComboBox );
			this.panel1.Controls.Add( this.label4 );
			this.panel1.Controls.Add( this.ExportButton );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 10;
			this.panel1.Location = new System.Drawing.Point(5, 587);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(814, 40);
			this.panel1.TabIndex = 0;
			// 
			// ExportMethodComboBox
			// 
			this.ExportMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.ExportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ExportButton.Location = new System.Drawing.Point(227, 9);
			this.ExportButton.Name = "ExportButton";
			this.ExportButton.Size = new System.Drawing.Size(72, 24);
			this.ExportButton.TabIndex = 5;
			this.ExportButton.Text = "Export";
			this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
			// 
			// boundGridControl1
			// 
			this.boundGridControl1.Columns.AddRange( new Elegant.Grid.Column[] {
																				   this.NameStyleColumn,
																				   this.TitleColumn,
																				   this.FirstNameColumn,
																				   this.LastNameColumn,
																				   this.EmailAddressColumn,
																				   this.PhoneColumn,
																				   this.ModifiedDateColumn} );
			this.boundGridControl1.ColumnsAutoSizeMode = Elegant.Grid.ColumnAutoSizeMode.DistributeEvenly;
			this.boundGridControl1.DataMember = "Contact";
			this.boundGridControl1.DataSource = this.AdventureWorksDataSet;
			this.boundGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.boundGridControl1.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.boundGridControl1.GroupByBoxVisible = true;
			this.boundGridControl1.HorizontalScrollBarEnabled = false;
			this.boundGridControl1.HorizontalScrollBarVisible = false;
			this.boundGridControl1.Location = new System.Drawing.Point(0, 0);
			this.boundGridControl1.Name = "boundGridControl1";
			this.boundGridControl1.Size = new System.Drawing.Size(806, 556);
			this.boundGridControl1.SortGroupCount = 1;
			this.boundGridControl1.SortRules.AddRange( new Elegant.Grid.SortRule[] {
																					   this.sortRule1} );
			this.boundGridControl1.TabIndex = 1;
			this.boundGridControl1.VerticalScrollBarEnabled = false;
			this.boundGridControl1.VerticalScrollBarVisible = false;
			// 
			// NameStyleColumn
			// 
			this.NameStyleColumn.CellType = typeof(Elegant.Grid.CheckBoxCell);
			this.NameStyleColumn.DataPropertyName = "NameStyle";
			this.NameStyleColumn.FillWeight = 56.24194F;
			this.NameStyleColumn.HeaderText = "NameStyle";
			this.NameStyleColumn.MappingDisplayDataMember = null;
			this.NameStyleColumn.MappingValueDataMember = null;
			this.NameStyleColumn.Width = 67;
			// 
			// TitleColumn
			// 
			this.TitleColumn.DataPropertyName = "Title";
			this.TitleColumn.FillWeight = 108.8786F;
			this.TitleColumn.HeaderText = "Title";
			this.TitleColumn.MappingDisplayDataMember = null;
			this.TitleColumn.MappingValueDataMember = null;
			this.TitleColumn.Width = 121;
			// 
			// FirstNameColumn
			// 
			this.FirstNameColumn.DataPropertyName = "FirstName";
			this.FirstNameColumn.FillWeight = 108.8786F;
			this.FirstNameColumn.HeaderText = "FirstName";
			this.FirstNameColumn.MappingDisplayDataMember = null;
			this.FirstNameColumn.MappingValueDataMember = null;
			this.FirstNameColumn.Width = 121;
			// 
			// LastNameColumn
			// 
			this.LastNameColumn.DataPropertyName = "LastName";
			this.LastNameColumn.FillWeight = 94.33208F;
			this.LastNameColumn.HeaderText = "LastName";
			this.LastNameColumn.MappingDisplayDataMember = null;
			this.LastNameColumn.MappingValueDataMember = null;
			this.LastNameColumn.Width = 106;
			// 
			// EmailAddressColumn
			// 
			this.EmailAddressColumn.DataPropertyName = "EmailAddress";
			this.EmailAddressColumn.FillWeight = 146.8228F;
			this.EmailAddressColumn.HeaderText = "EmailAddress";
			this.EmailAddressColumn.MappingDisplayDataMember = null;
			this.EmailAddressColumn.MappingValueDataMember = null;
			this.EmailAddressColumn.Width = 160;
			// 
			// PhoneColumn
			// 
			this.PhoneColumn.DataPropertyName = "Phone";
			this.PhoneColumn.FillWeight = 98.63587F;
			this.PhoneColumn.HeaderText = "Phone";
			this.PhoneColumn.MappingDisplayDataMember = null;
			this.PhoneColumn.MappingValueDataMember = null;
			this.PhoneColumn.Width = 111;
			// 
			// ModifiedDateColumn
			// 
			this.ModifiedDateColumn.CellType = typeof(Elegant.Grid.DateTimeCell);
			this.ModifiedDateColumn.DataPropertyName = "ModifiedDate";
			this.ModifiedDateColumn.FillWeight = 98.63587F;
			this.ModifiedDateColumn.HeaderText = "ModifiedDate";
			this.ModifiedDateColumn.MappingDisplayDataMember = null;
			this.ModifiedDateColumn.MappingValueDataMember = null;
			this.ModifiedDateColumn.Width = 111;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// sortRule1
			// 
			this.sortRule1.Column = this.TitleColumn;
			this.sortRule1.Direction = Elegant.Grid.SortDirection.Ascending;
			// 
			// unboundGridControl1
			// 
			this.unboundGridControl1.AutoCreateCells = true;
			this.unboundGridControl1.Columns.AddRange( new Elegant.Grid.Column[] {
																					this.SpecialFolderNameColumn,
																					this.SpecialFolderPathColumn} );
			this.unboundGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
			this.unboundGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.unboundGridControl1.HorizontalScrollBarEnabled = false;
			this.unboundGridControl1.HorizontalScrollBarVisible = false;
			this.unboundGridControl1.Location = new System.Drawing.Point(0, 0);
			this.unboundGridControl1.Name = "unboundGridControl1";
			this.unboundGridControl1.Size = new System.Drawing.Size(806, 556);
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
			this.virtualGridControl1.Columns.AddRange( new Elegant.Grid.Column[] {
																					 this.column1,
																					 this.column2,
																					 this.column3} );
			this.virtualGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
			this.virtualGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.virtualGridControl1.HorizontalScrollBarEnabled = false;
			this.virtualGridControl1.HorizontalScrollBarVisible = false;
			this.virtualGridControl1.Location = new System.Drawing.Point(0, 0);
			this.virtualGridControl1.Name = "virtualGridControl1";
			this.virtualGridControl1.RowCount = 100;
			this.virtualGridControl1.Size = new System.Drawing.Size(806, 556);
			this.virtualGridControl1.TabIndex = 8;
			this.virtualGridControl1.VerticalScrollBarEnabled = true;
			this.virtualGridControl1.VerticalScrollBarVisible = false;
			this.virtualGridControl1.RowDataNeeded += new Elegant.Grid.RowDataNeededEventHandler(this.virtualGridControl1_RowDataNeeded);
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
			this.ContactDataAdapter.TableMappings.AddRange( new System.Data.Common.DataTableMapping[] {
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
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Contact(AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion" +
				", FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, Passw" +
				"ordSalt, Phone, rowguid, Suffix, Title) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
				" ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("AdditionalContactInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "AdditionalContactInfo") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "ContactID") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("EmailAddress", System.Data.OleDb.OleDbType.VarWChar, 50, "EmailAddress") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("EmailPromotion", System.Data.OleDb.OleDbType.Integer, 0, "EmailPromotion") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("FirstName", System.Data.OleDb.OleDbType.VarWChar, 50, "FirstName") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("LastName", System.Data.OleDb.OleDbType.VarWChar, 50, "LastName") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("MiddleName", System.Data.OleDb.OleDbType.VarWChar, 50, "MiddleName") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("NameStyle", System.Data.OleDb.OleDbType.Boolean, 2, "NameStyle") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("PasswordHash", System.Data.OleDb.OleDbType.VarWChar, 40, "PasswordHash") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("PasswordSalt", System.Data.OleDb.OleDbType.VarWChar, 10, "PasswordSalt") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 25, "Phone") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "rowguid") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("Suffix", System.Data.OleDb.OleDbType.VarWChar, 10, "Suffix") );
			this.oleDbInsertCommand1.Parameters.Add( new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 8, "Title") );
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:S" +
				"ystem database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Mic" +
				"rosoft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP" +
				"=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compac" +
				"t Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Prop" +
				"erties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Da" +
				"tabase Locking Mode=1";
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName," +
				" LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Phon" +
				"e, rowguid, Suffix, Title FROM Contact";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// GridsTabControl
			// 
			this.GridsTabControl.Controls.Add( this.BoundGridControlTabPage );
			this.GridsTabControl.Controls.Add( this.UnboundGridControlTabPage );
			this.GridsTabControl.Controls.Add( this.VirtualGridControlTabPage );
			this.GridsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridsTabControl.Location = new System.Drawing.Point(5, 5);
			this.GridsTabControl.Name = "GridsTabControl";
			this.GridsTabControl.SelectedIndex = 0;
			this.GridsTabControl.Size = new System.Drawing.Size(814, 582);
			this.GridsTabControl.TabIndex = 10;
			// 
			// BoundGridControlTabPage
			// 
			this.BoundGridControlTabPage.Controls.Add( this.boundGridControl1 );
			this.BoundGridControlTabPage.Location = new System.Drawing.Point(4, 22);
			this.BoundGridControlTabPage.Name = "BoundGridControlTabPage";
			this.BoundGridControlTabPage.Size = new System.Drawing.Size(806, 556);
			this.BoundGridControlTabPage.TabIndex = 0;
			this.BoundGridControlTabPage.Text = "Bound Grid Control";
			// 
			// UnboundGridControlTabPage
			// 
			this.UnboundGridControlTabPage.Controls.Add( this.unboundGridControl1 );
			this.UnboundGridControlTabPage.Location = new System.Drawing.Point(4, 22);
			this.UnboundGridControlTabPage.Name = "UnboundGridControlTabPage";
			this.UnboundGridControlTabPage.Size = new System.Drawing.Size(806, 556);
			this.UnboundGridControlTabPage.TabIndex = 1;
			this.UnboundGridControlTabPage.Text = "Unbound Grid Control";
			// 
			// VirtualGridControlTabPage
			// 
			this.VirtualGridControlTabPage.Controls.Add( this.virtualGridControl1 );
			this.VirtualGridControlTabPage.Location = new System.Drawing.Point(4, 22);
			this.VirtualGridControlTabPage.Name = "VirtualGridControlTabPage";
			this.VirtualGridControlTabPage.Size = new System.Drawing.Size(806, 556);
			this.VirtualGridControlTabPage.TabIndex = 2;
			this.VirtualGridControlTabPage.Text = "Virtual Grid Control";
			// 
			// ExportUserControl
			// 
			this.Controls.Add( this.GridsTabControl );
			this.Controls.Add( this.panel1 );
			this.DockPadding.All = 5;
			this.Name = "ExportUserControl";
			this.Size = new System.Drawing.Size(824, 632);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unboundGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.virtualGridControl1)).EndInit();
			this.GridsTabControl.ResumeLayout(false);
			this.BoundGridControlTabPage.ResumeLayout(false);
			this.UnboundGridControlTabPage.ResumeLayout(false);
			this.VirtualGridControlTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Turns the combo choice into the extension the save dialog appends, for example "Excel
		/// XML workbook" gives "xml".
		/// </summary>
		private string ExportFileExtension
		{
			get
			{
				switch ( (string)ExportMethodComboBox.SelectedItem )
				{
					case _TabDelimitedTextMethod:
						return "txt";
					case _ExcelMethod:
						return "xml";
					case _HtmlTableMethod:
						return "html";
					default:
						throw new InvalidOperationException(); // will never happen
				}
			}
		}

		/// <summary>
		/// If no tab matches, the click does nothing.
		/// </summary>
		private void ExportButton_Click( object sender, EventArgs e )
		{
			if ( GridsTabControl.SelectedTab == BoundGridControlTabPage )
			{
				ExportGridControlData( boundGridControl1 );
			}
			else if ( GridsTabControl.SelectedTab == UnboundGridControlTabPage )
			{
				ExportGridControlData( unboundGridControl1 );
			}
			else if ( GridsTabControl.SelectedTab == VirtualGridControlTabPage )
			{
				ExportGridControlData( virtualGridControl1 );
			}
		}

		/// <summary>
		/// All three grids are passed as GridControlBase, so this one method exports whichever grid
		/// is on the selected tab. A cancelled dialog returns before the cursor changes.
		/// </summary>
		private void ExportGridControlData( GridControlBase gridControl )
		{
			string targetFileName = GetTargetFileName();
			if ( targetFileName == null )
				return;

			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				switch ( (string)ExportMethodComboBox.SelectedItem )
				{
					case _TabDelimitedTextMethod:
						gridControl.ExportToTabDelimitedText( targetFileName, true, true, true );
						break;
					case _ExcelMethod:
						gridControl.ExportToExcel( targetFileName, true, true, true );
						break;
					case _HtmlTableMethod:
						gridControl.ExportToHtml( targetFileName, true, true, true );
						break;
				}
			}
			finally
			{
				// Running in finally puts the cursor back even when an export call throws.
				Cursor.Current = oldCursor;
			}
		}

		/// <summary>
		/// Returns null when the user cancels. The suggested name has no extension, so AddExtension
		/// adds DefaultExt, for example "ElegantGridExported.txt" on the desktop.
		/// </summary>
		private string GetTargetFileName()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.CreatePrompt = false;
			saveFileDialog.DefaultExt = this.ExportFileExtension;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.FileName = Path.Combine(
				Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory ),
				"ElegantGridExported" );
			DialogResult result = saveFileDialog.ShowDialog( this );
			if ( result != DialogResult.OK )
				return null;
			// The dialog may leave the process working directory at the folder the user browsed
			// to. This resets it to the executing assembly's folder so relative paths resolve as
			// before.
			Environment.CurrentDirectory = Path.GetDirectoryName
				( Assembly.GetExecutingAssembly().Location );
			return saveFileDialog.FileName;
		}

		/// <summary>
		/// No rows are stored for this grid. Each requested row is computed from its index, so row
		/// 3 shows 3, 30 and 8.
		/// </summary>
		private void virtualGridControl1_RowDataNeeded( object sender, Elegant.Grid.RowDataNeededEventArgs e )
		{
			int index = e.RowIndex;
			e.RowData = new object[]{ index, index * 10, index + 5 };
		}

		private Panel _HighlightedGridControlHeaderPanel;
		/// <summary>
		/// Write-only property. It gives the new panel active-caption colors and returns the
		/// previous panel to normal control colors. Assigning the panel that is already highlighted
		/// changes nothing.
		/// </summary>
		public Panel HighlightedGridControlHeaderPanel
		{
			set
			{
				if ( _HighlightedGridControlHeaderPanel == value )
					return;
				if ( _HighlightedGridControlHeaderPanel != null )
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
