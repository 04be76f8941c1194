/*
 * Shows employee records from a Jet OLE DB database in a bound grid, with the one-letter gender
 * and marital-status codes shown as readable words. InitializeComponent builds the grid's columns
 * and styles, binds the grid to the dataset's "Employee" table, and sets up the adapter's select
 * and insert commands over one shared connection. The Load handler fills the dataset through that
 * adapter and then attaches the code-to-text tables to two columns, all within one
 * BeginUpdate/EndUpdate pair.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class EmployeesUserControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Each inner array is a pair: the code stored in the database, then its text. For example,
        /// a stored "F" is shown as "Female" once Load binds the table to the column.
        /// </summary>
        private string[][] _GenderMappingTable = new string[][] { new string[]{"M","Male"}, new string[]{"F","Female"} };
        private string[][] _MaritalStatusMappingTable = new string[][] { new string[]{"M","Married"}, new string[]{"S","Single"} };

        private BoundGridControl EmployeesGridControl;
        private AdventureWorks AdventureWorksDataSet;
        /// <summary>
        /// The adapter's table mapping sends the source "Table" into the dataset's "Employee"
        /// table, which is the grid's DataMember. The select command aliases four columns as Expr1
        /// to Expr4, and the insert parameters read from those aliases.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter EmployeesDataAdapter;
        private Elegant.Grid.Column BirthDateColumn;
        private Elegant.Grid.Column MaritalStatusColumn;
        private Elegant.Grid.Column GenderColumn;
        private Elegant.Grid.Column HireDateColumn;
        private Elegant.Grid.Column SalariedFlagColumn;
        private Elegant.Grid.Column VacationHoursColumn;
        private Elegant.Grid.Column SickLeaveHoursColumn;
        private System.Data.OleDb.OleDbConnection DbConnection;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private Elegant.Grid.TextCellStyle textCellStyle1;
        private Elegant.Grid.NumericCellStyle numericCellStyle1;
        private Elegant.Grid.DateTimeCellStyle dateTimeCellStyle1;
        private Elegant.Grid.DateTimeCellStyle dateTimeCellStyle2;
        private Elegant.Grid.NumericCellStyle numericCellStyle2;
        private Elegant.Grid.CellStyle cellStyle1;
        private Elegant.Grid.CheckBoxCellStyle checkBoxCellStyle1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmployeesUserControl()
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
				{
					components.Dispose();
				}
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
            this.EmployeesGridControl = new Elegant.Grid.BoundGridControl();
            this.textCellStyle1 = new Elegant.Grid.TextCellStyle();
            this.numericCellStyle1 = new Elegant.Grid.NumericCellStyle();
            this.dateTimeCellStyle1 = new Elegant.Grid.DateTimeCellStyle();
            this.cellStyle1 = new Elegant.Grid.CellStyle();
            this.BirthDateColumn = new Elegant.Grid.Column();
            this.dateTimeCellStyle2 = new Elegant.Grid.DateTimeCellStyle();
            this.MaritalStatusColumn = new Elegant.Grid.Column();
            this.GenderColumn = new Elegant.Grid.Column();
            this.HireDateColumn = new Elegant.Grid.Column();
            this.SalariedFlagColumn = new Elegant.Grid.Column();
            this.VacationHoursColumn = new Elegant.Grid.Column();
            this.SickLeaveHoursColumn = new Elegant.Grid.Column();
            this.numericCellStyle2 = new Elegant.Grid.NumericCellStyle();
            this.AdventureWorksDataSet = new Elegant.Grid.Samples.SimpleDemos.AdventureWorks();
            this.EmployeesDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.DbConnection = new System.Data.OleDb.OleDbConnection();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.checkBoxCellStyle1 = new Elegant.Grid.CheckBoxCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this.EmployeesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // EmployeesGridControl
            // 
            this.EmployeesGridControl.AllowDraggingOffColumns = true;
            this.EmployeesGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                           this.textCellStyle1,
                                                                                           this.numericCellStyle1,
                                                                                           this.dateTimeCellStyle1,
                                                                                           this.cellStyle1});
            this.EmployeesGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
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
            this.EmployeesGridControl.DockRepositionExpected = false;
            this.EmployeesGridControl.FocusedCell = null;
            this.EmployeesGridControl.HeaderBackgroundCustomGlyphName = null;
            this.EmployeesGridControl.HorizontalScrollBarEnabled = false;
            this.EmployeesGridControl.HorizontalScrollBarHeight = -1;
            this.EmployeesGridControl.HorizontalScrollBarLargeChange = 612;
            this.EmployeesGridControl.HorizontalScrollBarMaximum = 590;
            this.EmployeesGridControl.HorizontalScrollBarSmallChange = 1;
            this.EmployeesGridControl.HorizontalScrollBarValue = 0;
            this.EmployeesGridControl.HorizontalScrollBarVisible = false;
            this.EmployeesGridControl.Location = new System.Drawing.Point(0, 0);
            this.EmployeesGridControl.Name = "EmployeesGridControl";
            this.EmployeesGridControl.ShowHorizontalScrollBarButtons = true;
            this.EmployeesGridControl.ShowSelectionAlways = true;
            this.EmployeesGridControl.ShowVerticalScrollBarButtons = true;
            this.EmployeesGridControl.Size = new System.Drawing.Size(616, 536);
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
            this.textCellStyle1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // numericCellStyle1
            // 
            this.numericCellStyle1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.numericCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // dateTimeCellStyle1
            // 
            this.dateTimeCellStyle1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.dateTimeCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // cellStyle1
            // 
            this.cellStyle1.AllowEdit = false;
            // 
            // BirthDateColumn
            // 
            this.BirthDateColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                      this.dateTimeCellStyle2});
            this.BirthDateColumn.CellType = typeof(Elegant.Grid.DateTimeCell);
            this.BirthDateColumn.DataPropertyName = "BirthDate";
            this.BirthDateColumn.HeaderText = "Birth Date";
            this.BirthDateColumn.MappingDisplayDataMember = null;
            this.BirthDateColumn.MappingValueDataMember = null;
            this.BirthDateColumn.Width = 70;
            // 
            // dateTimeCellStyle2
            // 
            this.dateTimeCellStyle2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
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
            this.HireDateColumn.CellType = typeof(Elegant.Grid.DateTimeCell);
            this.HireDateColumn.DataPropertyName = "HireDate";
            this.HireDateColumn.HeaderText = "Hire Date";
            this.HireDateColumn.MappingDisplayDataMember = null;
            this.HireDateColumn.MappingValueDataMember = null;
            // 
            // SalariedFlagColumn
            // 
            this.SalariedFlagColumn.CellType = typeof(Elegant.Grid.CheckBoxCell);
            this.SalariedFlagColumn.DataPropertyName = "SalariedFlag";
            this.SalariedFlagColumn.HeaderText = "Salaried Flag";
            this.SalariedFlagColumn.MappingDisplayDataMember = null;
            this.SalariedFlagColumn.MappingValueDataMember = null;
            this.SalariedFlagColumn.Width = 80;
            // 
            // VacationHoursColumn
            // 
            this.VacationHoursColumn.CellType = typeof(Elegant.Grid.NumericCell);
            this.VacationHoursColumn.DataPropertyName = "VacationHours";
            this.VacationHoursColumn.HeaderText = "Vacation Hours";
            this.VacationHoursColumn.MappingDisplayDataMember = null;
            this.VacationHoursColumn.MappingValueDataMember = null;
            this.VacationHoursColumn.Width = 90;
            // 
            // SickLeaveHoursColumn
            // 
            this.SickLeaveHoursColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                           this.numericCellStyle2});
            this.SickLeaveHoursColumn.CellType = typeof(Elegant.Grid.NumericCell);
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
            this.oleDbInsertCommand1.CommandText = @"INSERT INTO Employee(BirthDate, ContactID, CurrentFlag, EmployeeID, Gender, HireDate, LoginID, ManagerID, MaritalStatus, ModifiedDate, NationalIDNumber, rowguid, SalariedFlag, SickLeaveHours, Title, VacationHours) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.DbConnection;
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("BirthDate", System.Data.OleDb.OleDbType.Date, 0, "BirthDate"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "Expr1"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrentFlag", System.Data.OleDb.OleDbType.Boolean, 2, "CurrentFlag"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmployeeID", System.Data.OleDb.OleDbType.Integer, 0, "EmployeeID"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Gender", System.Data.OleDb.OleDbType.WChar, 1, "Gender"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HireDate", System.Data.OleDb.OleDbType.Date, 0, "HireDate"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LoginID", System.Data.OleDb.OleDbType.WChar, 0, "LoginID"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ManagerID", System.Data.OleDb.OleDbType.Integer, 0, "ManagerID"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaritalStatus", System.Data.OleDb.OleDbType.WChar, 1, "MaritalStatus"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.Date, 0, "Expr2"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("NationalIDNumber", System.Data.OleDb.OleDbType.WChar, 15, "NationalIDNumber"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "Expr3"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SalariedFlag", System.Data.OleDb.OleDbType.Boolean, 2, "SalariedFlag"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SickLeaveHours", System.Data.OleDb.OleDbType.SmallInt, 0, "SickLeaveHours"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.WChar, 50, "Expr4"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VacationHours", System.Data.OleDb.OleDbType.SmallInt, 0, "VacationHours"));
            // 
            // DbConnection
            // 
            this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:Syste" +
                "m database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Micros" +
                "oft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP=Fal" +
                "se;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact Wi" +
                "thout Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Properti" +
                "es=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Databa" +
                "se Locking Mode=1";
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
            this.Controls.Add(this.EmployeesGridControl);
            this.Name = "EmployeesUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.EmployeesUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EmployeesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void EmployeesUserControl_Load(object sender, System.EventArgs e)
        {
            // EndUpdate sits in the finally block, so the grid is released even if Fill throws,
            // for example when the database file cannot be opened.
            EmployeesGridControl.BeginUpdate();

            try
            {
                // Fill the AdventureWorks.Employee DataSet
                EmployeesDataAdapter.Fill(AdventureWorksDataSet);

                // Initialize the Columns to display lookuped textual values for the codes used in the database
                GenderColumn.MappingDataSource = _GenderMappingTable;
                // "[0]" and "[1]" index into each pair, so the first element is matched as the
                // value and the second is used as the display text.
                GenderColumn.MappingValueDataMember = "[0]";
                GenderColumn.MappingDisplayDataMember = "[1]";

                MaritalStatusColumn.MappingDataSource = _MaritalStatusMappingTable;
                MaritalStatusColumn.MappingValueDataMember = "[0]";
                MaritalStatusColumn.MappingDisplayDataMember = "[1]";
            }
            finally
            {
                EmployeesGridControl.EndUpdate();
            }
        }
	}
}
