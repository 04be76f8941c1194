/*
 * Shows rows of a database Contact table in a grid that fills the control. InitializeComponent
 * builds the grid's columns, styles and sort rules, binds the grid to the "Contact" table of a
 * typed data set, and maps the adapter's result table "Table" onto "Contact". The grid stays empty
 * until Load fills that data set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ContactsUserControl.
	/// </summary>
	public class ContactsUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Filled by ContactDataAdapter and read by the grid, which shows its Contact table.
		/// </summary>
		private AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private Elegant.Ui.Grid.BoundGridControl ContactGridControl;
		private System.Data.OleDb.OleDbDataAdapter ContactDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private Elegant.Ui.Grid.Column FirstNameColumn;
		private Elegant.Ui.Grid.Column MiddleNameColumn;
		private Elegant.Ui.Grid.Column LastNameColumn;
		private Elegant.Ui.Grid.Column EmailAddressColumn;
		private Elegant.Ui.Grid.Column EmailPromotionColumn;
		private Elegant.Ui.Grid.Column PhoneColumn;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle1;
		/// <summary>
		/// Draws EmailPromotion as a bar against a Maximum of 2, so a value of 1 fills half of it.
		/// </summary>
		private Elegant.Ui.Grid.ProgressBarCellStyle progressBarCellStyle1;
		/// <summary>
		/// Added to SortRules ahead of sortRule2, so rows are ordered by last name, then by email
		/// address.
		/// </summary>
		private Elegant.Ui.Grid.SortRule sortRule1;
		private Elegant.Ui.Grid.ColumnHeaderCellStyle columnHeaderCellStyle2;
		private Elegant.Ui.Grid.ExpandCellButtonStyle expandCellButtonStyle2;
		private Elegant.Ui.Grid.EllipsisCellButtonStyle ellipsisCellButtonStyle2;
		private Elegant.Ui.Grid.DropDownCellButtonStyle dropDownCellButtonStyle2;
		private Elegant.Ui.Grid.CheckBoxCellButtonStyle checkBoxCellButtonStyle2;
		private Elegant.Ui.Grid.TextCellButtonStyle textCellButtonStyle2;
		private Elegant.Ui.Grid.GroupRowCellStyle groupRowCellStyle1;
		private Elegant.Ui.Grid.SortRule sortRule2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ContactsUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call passes true, so the owned components are not touched
			// from a finalizer.
			if( disposing )
			{
				if( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsUserControl));
			this.ContactGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.expandCellButtonStyle2 = new Elegant.Ui.Grid.ExpandCellButtonStyle();
			this.ellipsisCellButtonStyle2 = new Elegant.Ui.Grid.EllipsisCellButtonStyle();
			this.dropDownCellButtonStyle2 = new Elegant.Ui.Grid.DropDownCellButtonStyle();
			this.checkBoxCellButtonStyle2 = new Elegant.Ui.Grid.CheckBoxCellButtonStyle();
			this.textCellButtonStyle2 = new Elegant.Ui.Grid.TextCellButtonStyle();
			this.columnHeaderCellStyle2 = new Elegant.Ui.Grid.ColumnHeaderCellStyle();
			this.groupRowCellStyle1 = new Elegant.Ui.Grid.GroupRowCellStyle();
			this.FirstNameColumn = new Elegant.Ui.Grid.Column();
			this.MiddleNameColumn = new Elegant.Ui.Grid.Column();
			this.LastNameColumn = new Elegant.Ui.Grid.Column();
			this.EmailAddressColumn = new Elegant.Ui.Grid.Column();
			this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
			this.EmailPromotionColumn = new Elegant.Ui.Grid.Column();
			this.progressBarCellStyle1 = new Elegant.Ui.Grid.ProgressBarCellStyle();
			this.PhoneColumn = new Elegant.Ui.Grid.Column();
			this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
			this.sortRule1 = new Elegant.Ui.Grid.SortRule(this.LastNameColumn, Elegant.Ui.Grid.SortDirection.Ascending);
			this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sortRule2 = new Elegant.Ui.Grid.SortRule(this.EmailAddressColumn, Elegant.Ui.Grid.SortDirection.Ascending);
			((System.ComponentModel.ISupportInitialize)(this.ContactGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// ContactGridControl
			// 
			this.ContactGridControl.CellButtonStyles.AddRange(new Elegant.Ui.Grid.CellButtonStyle[] {
          this.expandCellButtonStyle2,
          this.ellipsisCellButtonStyle2,
          this.dropDownCellButtonStyle2,
          this.checkBoxCellButtonStyle2,
          this.textCellButtonStyle2});
			this.ContactGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
          this.columnHeaderCellStyle2,
          this.groupRowCellStyle1});
			this.ContactGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
          this.FirstNameColumn,
          this.MiddleNameColumn,
          this.LastNameColumn,
          this.EmailAddressColumn,
          this.EmailPromotionColumn,
          this.PhoneColumn});
			this.ContactGridControl.DataMember = "Contact";
			this.ContactGridControl.DataRowIndent = 0;
			this.ContactGridControl.DataSource = this.AdventureWorksDataSet;
			this.ContactGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContactGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ContactGridControl.GroupByBoxVisible = true;
			this.ContactGridControl.HorizontalScrollBarEnabled = false;
			this.ContactGridControl.HorizontalScrollBarVisible = false;
			this.ContactGridControl.Id = "87b0ae76-60a2-498e-8cf4-49d55c5f1a8c";
			this.ContactGridControl.Location = new System.Drawing.Point(0, 0);
			this.ContactGridControl.Name = "ContactGridControl";
			this.ContactGridControl.ShowSelectionAlways = true;
			this.ContactGridControl.Size = new System.Drawing.Size(616, 536);
			this.ContactGridControl.SortGroupCount = 1;
			this.ContactGridControl.SortRules.AddRange(new Elegant.Ui.Grid.SortRule[] {
          this.sortRule1,
          this.sortRule2});
			this.ContactGridControl.TabIndex = 0;
			this.ContactGridControl.VerticalScrollBarEnabled = false;
			this.ContactGridControl.VerticalScrollBarVisible = false;
			// 
			// columnHeaderCellStyle2
			// 
			this.columnHeaderCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// groupRowCellStyle1
			// 
			this.groupRowCellStyle1.HoveredTextColor = System.Drawing.Color.Black;
			this.groupRowCellStyle1.InactiveSelectedTextColor = System.Drawing.Color.Black;
			this.groupRowCellStyle1.MinimalHeight = 34;
			this.groupRowCellStyle1.RenderBorders = false;
			this.groupRowCellStyle1.SelectedHoveredTextColor = System.Drawing.Color.Black;
			this.groupRowCellStyle1.SelectedTextColor = System.Drawing.Color.Black;
			this.groupRowCellStyle1.TextColor = System.Drawing.Color.Black;
			// 
			// FirstNameColumn
			// 
			this.FirstNameColumn.DataPropertyName = "FirstName";
			this.FirstNameColumn.HeaderText = "First Name";
			this.FirstNameColumn.MappingDisplayDataMember = null;
			this.FirstNameColumn.MappingValueDataMember = null;
			this.FirstNameColumn.Width = 102;
			// 
			// MiddleNameColumn
			// 
			this.MiddleNameColumn.DataPropertyName = "MiddleName";
			this.MiddleNameColumn.HeaderText = "Middle Name";
			this.MiddleNameColumn.MappingDisplayDataMember = null;
			this.MiddleNameColumn.MappingValueDataMember = null;
			this.MiddleNameColumn.Width = 102;
			// 
			// LastNameColumn
			// 
			this.LastNameColumn.DataPropertyName = "LastName";
			this.LastNameColumn.HeaderText = "Last Name";
			this.LastNameColumn.MappingDisplayDataMember = null;
			this.LastNameColumn.MappingValueDataMember = null;
			this.LastNameColumn.Width = 102;
			// 
			// EmailAddressColumn
			// 
			this.EmailAddressColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
          this.textCellStyle1});
			this.EmailAddressColumn.DataPropertyName = "EmailAddress";
			this.EmailAddressColumn.HeaderText = "Email Address";
			this.EmailAddressColumn.MappingDisplayDataMember = null;
			this.EmailAddressColumn.MappingValueDataMember = null;
			this.EmailAddressColumn.Width = 102;
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// EmailPromotionColumn
			// 
			this.EmailPromotionColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
          this.progressBarCellStyle1});
			this.EmailPromotionColumn.CellType = typeof(Elegant.Ui.Grid.ProgressBarCell);
			this.EmailPromotionColumn.DataPropertyName = "EmailPromotion";
			this.EmailPromotionColumn.HeaderText = "Email Promotion";
			this.EmailPromotionColumn.MappingDisplayDataMember = null;
			this.EmailPromotionColumn.MappingValueDataMember = null;
			this.EmailPromotionColumn.Width = 102;
			// 
			// progressBarCellStyle1
			// 
			this.progressBarCellStyle1.Maximum = new decimal(new int[] {
          2,
          0,
          0,
          0});
			this.progressBarCellStyle1.ProgressBarColor1 = System.Drawing.Color.Azure;
			this.progressBarCellStyle1.ProgressBarColor2 = System.Drawing.Color.LightBlue;
			this.progressBarCellStyle1.ShowValueInPercents = false;
			this.progressBarCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// PhoneColumn
			// 
			this.PhoneColumn.DataPropertyName = "Phone";
			this.PhoneColumn.HeaderText = "Phone";
			this.PhoneColumn.MappingDisplayDataMember = null;
			this.PhoneColumn.MappingValueDataMember = null;
			this.PhoneColumn.Width = 102;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.AdventureWorksDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// sortRule1
			// 
			this.sortRule1.Column = this.LastNameColumn;
			this.sortRule1.Direction = Elegant.Ui.Grid.SortDirection.Ascending;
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
			this.oleDbSelectCommand1.CommandText = @"SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, 
                      Phone, rowguid, Suffix, Title FROM Contact";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// sortRule2
			// 
			this.sortRule2.Column = this.EmailAddressColumn;
			this.sortRule2.Direction = Elegant.Ui.Grid.SortDirection.Ascending;
			// 
			// ContactsUserControl
			// 
			this.Controls.Add(this.ContactGridControl);
			this.Name = "ContactsUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.ContactUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.ContactGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ContactUserControl_Load(object sender, System.EventArgs e)
		{
			// Fill opens a closed connection and closes it again when done; a failure to connect
			// is thrown out of Load.
			ContactDataAdapter.Fill(AdventureWorksDataSet);
		}
	}
}
