/*
 * Shows employee rows in a grid bound to the "Employee" table of a typed dataset.
 * InitializeComponent builds the grid, columns, cell styles and OLE DB commands. The Load handler
 * then fills that dataset and gives the Gender and MaritalStatus columns lookup tables, so their
 * stored codes appear as words.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class EmployeesUserControl : System.Windows.Forms.UserControl
	{
		private Elegant.Ui.Grid.BoundGridControl EmployeesGridControl;
		private Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbDataAdapter EmployeesDataAdapter;
		private Elegant.Ui.Grid.Column BirthDateColumn;
		private Elegant.Ui.Grid.Column MaritalStatusColumn;
		private Elegant.Ui.Grid.Column GenderColumn;
		private Elegant.Ui.Grid.Column HireDateColumn;
		private Elegant.Ui.Grid.Column SalariedFlagColumn;
		private Elegant.Ui.Grid.Column VacationHoursColumn;
		private Elegant.Ui.Grid.Column SickLeaveHoursColumn;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle1;
		private Elegant.Ui.Grid.NumericCellStyle numericCellStyle1;
		private Elegant.Ui.Grid.DateTimeCellStyle dateTimeCellStyle1;
		private Elegant.Ui.Grid.DateTimeCellStyle dateTimeCellStyle2;
		private Elegant.Ui.Grid.NumericCellStyle numericCellStyle2;
		/// <summary>
		/// Index 0 of each row is the stored code and index 1 is the display text; Load maps value
		/// to "[0]" and display to "[1]", so a stored "F" shows as "Female".
		/// </summary>
		private readonly string[][] _GenderMappingTable = new string[2][] {
			new string[] {
				"M",
				"Male"},
			new string[] {
				"F",
				"Female"}
		};
		private readonly string[][] _MaritalStatusMappingTable = new string[2][] {
			new string[] {
				"M",
				"Married"},
			new string[] {
				"S",
				"Single"}
		};
		private Elegant.Ui.Grid.CheckBoxCellStyle checkBoxCellStyle1;
		private Elegant.Ui.Grid.CellStyle cellStyle1;
		private System.ComponentModel.Container components = null;

		public EmployeesUserControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.EmployeesGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
			this.numericCellStyle1 = new Elegant.Ui.Grid.NumericCellStyle();
			this.dateTimeCellStyle1 = new Elegant.Ui.Grid.DateTimeCellStyle();
			this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
			this.BirthDateColumn = new Elegant.Ui.Grid.Column();
			this.dateTimeCellStyle2 = new Elegant.Ui.Grid.DateTimeCellStyle();
			this.MaritalStatusColumn = new Elegant.Ui.Grid.Column();
			this.GenderColumn = new Elegant.Ui.Grid.Column();
			this.HireDateColumn = new Elegant.Ui.Grid.Column();
			this.SalariedFlagColumn = new Elegant.Ui.Grid.Column();
			this.VacationHoursColumn = new Elegant.Ui.Grid.Column();
			this.SickLeaveHoursColumn = new Elegant.Ui.Grid.Column();
			this.numericCellStyle2 = new Elegant.Ui.Grid.NumericCellStyle();
			this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
			this.EmployeesDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.checkBoxCellStyle1 = new Elegant.Ui.Grid.CheckBoxCellStyle();
			((System.ComponentModel.ISupportInitialize)(this.EmployeesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			//
			// EmployeesGridControl
			//
			this.EmployeesGridControl.AllowDraggingOffColumns = true;
			this.EmployeesGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																								this.textCellStyle1,
																								this.numericCellStyle1,
																								this.dateTimeCellStyle1,
																								this.cellStyle1});
			this.EmployeesGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
																						this.BirthDateColumn,
																						this.MaritalStatusColumn,
																						this.GenderColumn,
																						this.HireDateColumn,
																						this.SalariedFlagColumn,
																						this.VacationHoursColumn,
																						this.SickLeaveHoursColumn});
			this.EmployeesGridControl.DataMember = "Employee";
			this.EmployeesGridControl.DataSource = this.AdventureWorksDataSet;
			this.EmployeesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EmployeesGridControl.FocusedCell = null;
			this.EmployeesGridControl.HorizontalScrollBarEnabled = false;
			this.EmployeesGridControl.HorizontalScrollBarHeight = -1;
			this.EmployeesGridControl.HorizontalScrollBarLargeChange = 612;
			this.EmployeesGridControl.HorizontalScrollBarMaximum = 590;
			this.EmployeesGridControl.HorizontalScrollBarSmallChange = 1;
			this.EmployeesGridControl.HorizontalScrollBarValue = 0;
			this.EmployeesGridControl.HorizontalScrollBarVisible = false;
			this.EmployeesGridControl.Location = new System.Drawing.Point( 0, 0 );
			this.EmployeesGridControl.Name = "EmployeesGridControl";
			this.EmployeesGridControl.ShowHorizontalScrollBarButtons = true;
			this.EmployeesGridControl.ShowSelectionAlways = true;
			this.EmployeesGridControl.ShowVerticalScrollBarButtons = true;
			this.EmployeesGridControl.Size = new System.Drawing.Size( 616, 536 );
			this.EmployeesGridControl.TabIndex = 0;
			this.EmployeesGridControl.VerticalScrollBarEnabled = false;
			this.EmployeesGridControl.VerticalScrollBarLargeChange = 1;
			this.EmployeesGridControl.VerticalScrollBarMaximum = 0;
			this.EmployeesGridControl.VerticalScrollBarSmallChange = 1;
			this.EmployeesGridControl.VerticalScrollBarValue = 0;
			this.EmployeesGridControl.VerticalScrollBarVisible = false;
			this.EmployeesGridControl.VerticalScrollBarWidth = -1;
			//
			// textCellStyle1
			//
			this.textCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			//
			// numericCellStyle1
			//
			this.numericCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.numericCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			//
			// dateTimeCellStyle1
			//
			this.dateTimeCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.dateTimeCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			//
			// cellStyle1
			//
			this.cellStyle1.AllowEdit = false;
			//
			// BirthDateColumn
			//
			this.BirthDateColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																						  this.dateTimeCellStyle2});
			this.BirthDateColumn.CellType = typeof(Elegant.Ui.Grid.DateTimeCell);
			this.BirthDateColumn.DataPropertyName = "BirthDate";
			this.BirthDateColumn.HeaderText = "Birth Date";
			this.BirthDateColumn.MappingDisplayDataMember = null;
			this.BirthDateColumn.MappingValueDataMember = null;
			this.BirthDateColumn.Width = 70;
			//
			// dateTimeCellStyle2
			//
			this.dateTimeCellStyle2.Format = Elegant.Ui.DateTimePickerFormat.Short;
			this.dateTimeCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			//
			// MaritalStatusColumn
			//
			this.MaritalStatusColumn.DataPropertyName = "MaritalStatus";
			this.MaritalStatusColumn.HeaderText = "Marital Status";
			this.MaritalStatusColumn.MappingDisplayDataMember = null;
			this.MaritalStatusColumn.MappingValueDataMember = null;
			this.MaritalStatusColumn.Width = 80;
			//
			// GenderColumn
			//
			this.GenderColumn.DataPropertyName = "Gender";
			this.GenderColumn.HeaderText = "Gender";
			this.GenderColumn.MappingDisplayDataMember = null;
			this.GenderColumn.MappingValueDataMember = null;
			this.GenderColumn.Width = 70;
			//
			// HireDateColumn
			//
			this.HireDateColumn.CellType = typeof(Elegant.Ui.Grid.DateTimeCell);
			this.HireDateColumn.DataPropertyName = "HireDate";
			this.HireDateColumn.HeaderText = "Hire Date";
			this.HireDateColumn.MappingDisplayDataMember = null;
			this.HireDateColumn.MappingValueDataMember = null;
			//
			// SalariedFlagColumn
			//
			this.SalariedFlagColumn.CellType = typeof(Elegant.Ui.Grid.CheckBoxCell);
			this.SalariedFlagColumn.DataPropertyName = "SalariedFlag";
			this.SalariedFlagColumn.HeaderText = "Salaried Flag";
			this.SalariedFlagColumn.MappingDisplayDataMember = null;
			this.SalariedFlagColumn.MappingValueDataMember = null;
			this.SalariedFlagColumn.Width = 80;
			//
			// VacationHoursColumn
			//
			this.VacationHoursColumn.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.VacationHoursColumn.DataPropertyName = "VacationHours";
			this.VacationHoursColumn.HeaderText = "Vacation Hours";
			this.VacationHoursColumn.MappingDisplayDataMember = null;
			this.VacationHoursColumn.MappingValueDataMember = null;
			this.VacationHoursColumn.Width = 90;
			//
			// SickLeaveHoursColumn
			//
			this.SickLeaveHoursColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																							   this.numericCellStyle2});
			this.SickLeaveHoursColumn.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.SickLeaveHoursColumn.DataPropertyName = "SickLeaveHours";
			this.SickLeaveHoursColumn.HeaderText = "Sick Leave Hours";
			this.SickLeaveHoursColumn.MappingDisplayDataMember = null;
			this.SickLeaveHoursColumn.MappingValueDataMember = null;
			//
			// numericCellStyle2
			//
			this.numericCellStyle2.BackgroundColor = System.Drawing.Color.LimeGreen;
			this.numericCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			//
			// AdventureWorksDataSet
			//
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			//
			// EmployeesDataAdapter
			//
			this.EmployeesDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.EmployeesDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.EmployeesDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "Employee", new System.Data.Common.DataColumnMapping[] {
																																																						 new System.Data.Common.DataColumnMapping("BirthDate", "BirthDate"),
																																																						 new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
																																																						 new System.Data.Common.DataColumnMapping("CurrentFlag", "CurrentFlag"),
																																																						 new System.Data.Common.DataColumnMapping("EmployeeID", "EmployeeID"),
																																																						 new System.Data.Common.DataColumnMapping("Gender", "Gender"),
																																																						 new System.Data.Common.DataColumnMapping("HireDate", "HireDate"),
																																																						 new System.Data.Common.DataColumnMapping("LoginID", "LoginID"),
																																																						 new System.Data.Common.DataColumnMapping("ManagerID", "ManagerID"),
																																																						 new System.Data.Common.DataColumnMapping("MaritalStatus", "MaritalStatus"),
																																																						 new System.Data.Common.DataColumnMapping("Expr2", "Expr2"),
																																																						 new System.Data.Common.DataColumnMapping("NationalIDNumber", "NationalIDNumber"),
																																																						 new System.Data.Common.DataColumnMapping("Expr3", "Expr3"),
																																																						 new System.Data.Common.DataColumnMapping("SalariedFlag", "SalariedFlag"),
																																																						 new System.Data.Common.DataColumnMapping("SickLeaveHours", "SickLeaveHours"),
																																																						 new System.Data.Common.DataColumnMapping("Expr4", "Expr4"),
																																																						 new System.Data.Common.DataColumnMapping("VacationHours", "VacationHours")})});
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Employee(BirthDate, ContactID, CurrentFlag, EmployeeID, Gender, Hire" +
				"Date, LoginID, ManagerID, MaritalStatus, ModifiedDate, NationalIDNumber, rowgui" +
				"d, SalariedFlag, SickLeaveHours, Title, VacationHours) VALUES (?, ?, ?, ?, ?, ?" +
				", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("BirthDate", System.Data.OleDb.OleDbType.DBDate, 0, "BirthDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "Expr1"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrentFlag", System.Data.OleDb.OleDbType.Boolean, 2, "CurrentFlag"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmployeeID", System.Data.OleDb.OleDbType.Integer, 0, "EmployeeID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Gender", System.Data.OleDb.OleDbType.VarWChar, 1, "Gender"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HireDate", System.Data.OleDb.OleDbType.DBDate, 0, "HireDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LoginID", System.Data.OleDb.OleDbType.VarWChar, 0, "LoginID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ManagerID", System.Data.OleDb.OleDbType.Integer, 0, "ManagerID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaritalStatus", System.Data.OleDb.OleDbType.VarWChar, 1, "MaritalStatus"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "Expr2"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("NationalIDNumber", System.Data.OleDb.OleDbType.VarWChar, 15, "NationalIDNumber"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "Expr3"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SalariedFlag", System.Data.OleDb.OleDbType.Boolean, 2, "SalariedFlag"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SickLeaveHours", System.Data.OleDb.OleDbType.SmallInt, 0, "SickLeaveHours"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 50, "Expr4"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VacationHours", System.Data.OleDb.OleDbType.SmallInt, 0, "VacationHours"));
			//
			// DbConnection
			//
			this.DbConnection.ConnectionString = @"Jet OLEDB:Registry Path=;Data Source=""..\\..\\AdventureWorks.mdb"";Jet OLEDB:System database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=""Microsoft.Jet.OLEDB.4.0"";Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:SFP=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Database Locking Mode=1";
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT BirthDate, ContactID AS Expr1, CurrentFlag, EmployeeID, Gender, HireDate, " +
				"LoginID, ManagerID, MaritalStatus, ModifiedDate AS Expr2, NationalIDNumber, rowg" +
				"uid AS Expr3, SalariedFlag, SickLeaveHours, Title AS Expr4, VacationHours FROM E" +
				"mployee";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			//
			// checkBoxCellStyle1
			//
			this.checkBoxCellStyle1.AllowEdit = false;
			//
			// EmployeesUserControl
			//
			this.Controls.Add( this.EmployeesGridControl );
			this.Name = "EmployeesUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.EmployeesUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.EmployeesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);

		}

		private void EmployeesUserControl_Load(object sender, System.EventArgs e)
		{
			// EndUpdate sits in finally so the grid resumes updating even if Fill throws.
			this.EmployeesGridControl.BeginUpdate();
			try {
				// The adapter's "Table" to "Employee" mapping puts rows into the table named by
				// the grid's DataMember; the insert parameters read the Expr1 to Expr4 aliases.
				EmployeesDataAdapter.Fill( AdventureWorksDataSet );

				GenderColumn.MappingDataSource = _GenderMappingTable;
				GenderColumn.MappingValueDataMember = "[0]";
				GenderColumn.MappingDisplayDataMember = "[1]";

				MaritalStatusColumn.MappingDataSource = _MaritalStatusMappingTable;
				MaritalStatusColumn.MappingValueDataMember = "[0]";
				MaritalStatusColumn.MappingDisplayDataMember = "[1]";
			}
			finally { this.EmployeesGridControl.EndUpdate(); }
		}
	}
}
