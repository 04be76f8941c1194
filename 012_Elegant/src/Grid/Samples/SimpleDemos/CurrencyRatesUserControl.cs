/*
 * Shows currency exchange rates from an AdventureWorks Access database in a bound grid, with an
 * added column giving each row's change from the row after it. On Load, the data adapter fills the
 * dataset that the grid is bound to. The grid sorts by target currency and then by date, both
 * descending, so within one target currency the next row holds an earlier date. The display-value
 * handler computes the deviation, and the style handler then colours that cell and picks an icon
 * from its sign.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class CurrencyRatesUserControl : UserControl
	{
		private BoundGridControl CurrencyRateGridControl;
		private AdventureWorks AdventureWorksDataSet;
		private OleDbConnection DbConnection;
		/// <summary>
		/// Its SelectCommand reads every CurrencyRate row over DbConnection, and its table mapping
		/// sends the result set named "Table" into the dataset's CurrencyRate table.
		/// </summary>
		private OleDbDataAdapter CurrencyRateDataAdapter;
		private OleDbCommand oleDbSelectCommand1;
		private OleDbCommand oleDbInsertCommand1;
		private Column CurrencyRateDateColumn;
		private Column FromCurrencyCodeColumn;
		private Column ToCurrencyCodeColumn;
		private Column AverageRateColumn;
		private Column EndOfDayRateColumn;
		private OleDbCommand oleDbSelectCommand2;
		private OleDbCommand oleDbInsertCommand2;
		private TextCellStyle textCellStyle1;
		private NumericCellStyle numericCellStyle1;
		private DateTimeCellStyle dateTimeCellStyle1;
		private Elegant.Grid.CellStyle cellStyle1;
		/// <summary>
		/// Its DataPropertyName is null, so the cell value comes only from
		/// CurrencyRateGridControl_ModifyCellData.
		/// </summary>
		private Column RateDeviationColumn;
		private NumericCellStyle numericCellStyle2;
		private SortRule sortRule1;
		private SortRule sortRule2;
		private GroupRowCellStyle groupRowCellStyle1;
		/// <summary>
		/// Icon 0 marks a rise and icon 1 a fall in the deviation column.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
        public CurrencyRatesUserControl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// imageList1 was created with components as its container, so it is released here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CurrencyRatesUserControl));
			this.CurrencyRateGridControl = new Elegant.Grid.Samples.SimpleDemos.BoundGridControl();
			this.textCellStyle1 = new Elegant.Grid.TextCellStyle();
			this.numericCellStyle1 = new Elegant.Grid.NumericCellStyle();
			this.dateTimeCellStyle1 = new Elegant.Grid.DateTimeCellStyle();
			this.cellStyle1 = new Elegant.Grid.CellStyle();
			this.CurrencyRateDateColumn = new Elegant.Grid.Column();
			this.FromCurrencyCodeColumn = new Elegant.Grid.Column();
			this.ToCurrencyCodeColumn = new Elegant.Grid.Column();
			this.groupRowCellStyle1 = new Elegant.Grid.GroupRowCellStyle();
			this.EndOfDayRateColumn = new Elegant.Grid.Column();
			this.AverageRateColumn = new Elegant.Grid.Column();
			this.numericCellStyle2 = new Elegant.Grid.NumericCellStyle();
			this.RateDeviationColumn = new Elegant.Grid.Column();
			this.AdventureWorksDataSet = new Elegant.Grid.Samples.SimpleDemos.AdventureWorks();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.sortRule1 = new Elegant.Grid.SortRule(this.ToCurrencyCodeColumn, Elegant.Grid.SortDirection.Descending);
			this.sortRule2 = new Elegant.Grid.SortRule(this.CurrencyRateDateColumn, Elegant.Grid.SortDirection.Descending);
			this.CurrencyRateDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			((System.ComponentModel.ISupportInitialize)(this.CurrencyRateGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// CurrencyRateGridControl
			// 
			this.CurrencyRateGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																							  this.textCellStyle1,
																							  this.numericCellStyle1,
																							  this.dateTimeCellStyle1,
																							   this.cellStyle1});
			this.CurrencyRateGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
																						this.CurrencyRateDateColumn,
																						this.FromCurrencyCodeColumn,
																						this.ToCurrencyCodeColumn,
																						this.EndOfDayRateColumn,
																						this.AverageRateColumn,
																						this.RateDeviationColumn});
			this.CurrencyRateGridControl.DataMember = "CurrencyRate";
			this.CurrencyRateGridControl.DataSource = this.AdventureWorksDataSet;
			this.CurrencyRateGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CurrencyRateGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CurrencyRateGridControl.HorizontalScrollBarEnabled = false;
			this.CurrencyRateGridControl.HorizontalScrollBarVisible = false;
			this.CurrencyRateGridControl.ImageList = this.imageList1;
			this.CurrencyRateGridControl.Location = new System.Drawing.Point(0, 0);
			this.CurrencyRateGridControl.Name = "CurrencyRateGridControl";
			this.CurrencyRateGridControl.ShowSelectionAlways = true;
			this.CurrencyRateGridControl.Size = new System.Drawing.Size(616, 536);
			this.CurrencyRateGridControl.SortGroupCount = 1;
			this.CurrencyRateGridControl.SortRules.AddRange(new Elegant.Grid.SortRule[] {
																							this.sortRule1,
																							this.sortRule2});
			this.CurrencyRateGridControl.TabIndex = 1;
			this.CurrencyRateGridControl.VerticalScrollBarEnabled = false;
			this.CurrencyRateGridControl.VerticalScrollBarVisible = false;
			this.CurrencyRateGridControl.ModifyCellDisplayValue += new Elegant.Grid.CellDataEventHandler(this.CurrencyRateGridControl_ModifyCellData);
			this.CurrencyRateGridControl.CellStyleCreated += new Elegant.Grid.CellStyleEventHandler(this.CurrencyRateGridControl_CellStyleCreated);
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// numericCellStyle1
			// 
			this.numericCellStyle1.DecimalPlaces = 4;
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
			// CurrencyRateDateColumn
			// 
			this.CurrencyRateDateColumn.CellType = typeof(Elegant.Grid.DateTimeCell);
			this.CurrencyRateDateColumn.DataPropertyName = "CurrencyRateDate";
			this.CurrencyRateDateColumn.HeaderText = "Date";
			this.CurrencyRateDateColumn.MappingDisplayDataMember = null;
			this.CurrencyRateDateColumn.MappingValueDataMember = null;
			this.CurrencyRateDateColumn.Width = 90;
			// 
			// FromCurrencyCodeColumn
			// 
			this.FromCurrencyCodeColumn.DataPropertyName = "FromCurrencyCode";
			this.FromCurrencyCodeColumn.HeaderText = "From Currency ";
			this.FromCurrencyCodeColumn.MappingDisplayDataMember = null;
			this.FromCurrencyCodeColumn.MappingValueDataMember = null;
			this.FromCurrencyCodeColumn.Width = 90;
			// 
			// ToCurrencyCodeColumn
			// 
			this.ToCurrencyCodeColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						this.groupRowCellStyle1});
			this.ToCurrencyCodeColumn.DataPropertyName = "ToCurrencyCode";
			this.ToCurrencyCodeColumn.HeaderText = "To Currency";
			this.ToCurrencyCodeColumn.MappingDisplayDataMember = null;
			this.ToCurrencyCodeColumn.MappingValueDataMember = null;
			this.ToCurrencyCodeColumn.Width = 90;
			// 
			// groupRowCellStyle1
			// 
			this.groupRowCellStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			this.groupRowCellStyle1.TextFont = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// EndOfDayRateColumn
			// 
			this.EndOfDayRateColumn.CellType = typeof(Elegant.Grid.NumericCell);
			this.EndOfDayRateColumn.DataPropertyName = "EndOfDayRate";
			this.EndOfDayRateColumn.HeaderText = "End Of Day Rate";
			this.EndOfDayRateColumn.MappingDisplayDataMember = null;
			this.EndOfDayRateColumn.MappingValueDataMember = null;
			// 
			// AverageRateColumn
			// 
			this.AverageRateColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						this.numericCellStyle2});
			this.AverageRateColumn.CellType = typeof(Elegant.Grid.NumericCell);
			this.AverageRateColumn.DataPropertyName = "AverageRate";
			this.AverageRateColumn.HeaderText = "Average Rate";
			this.AverageRateColumn.MappingDisplayDataMember = null;
			this.AverageRateColumn.MappingValueDataMember = null;
			this.AverageRateColumn.Width = 80;
			// 
			// numericCellStyle2
			// 
			this.numericCellStyle2.BackgroundColor = System.Drawing.Color.Beige;
			this.numericCellStyle2.HoveredBackgroundColor = System.Drawing.Color.Beige;
			this.numericCellStyle2.HoveredTextColor = System.Drawing.Color.SaddleBrown;
			this.numericCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// RateDeviationColumn
			// 
			this.RateDeviationColumn.CellType = typeof(Elegant.Grid.NumericCell);
			this.RateDeviationColumn.DataPropertyName = null;
			this.RateDeviationColumn.HeaderText = "Previous Day Deviation";
			this.RateDeviationColumn.MappingDisplayDataMember = null;
			this.RateDeviationColumn.MappingValueDataMember = null;
			this.RateDeviationColumn.Width = 130;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// sortRule1
			// 
			this.sortRule1.Column = this.ToCurrencyCodeColumn;
			this.sortRule1.Direction = Elegant.Grid.SortDirection.Descending;
			// 
			// sortRule2
			// 
			this.sortRule2.Column = this.CurrencyRateDateColumn;
			this.sortRule2.Direction = Elegant.Grid.SortDirection.Descending;
			// 
			// CurrencyRateDataAdapter
			// 
			this.CurrencyRateDataAdapter.InsertCommand = this.oleDbInsertCommand2;
			this.CurrencyRateDataAdapter.SelectCommand = this.oleDbSelectCommand2;
			this.CurrencyRateDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											   new System.Data.Common.DataTableMapping("Table", "CurrencyRate", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("AverageRate", "AverageRate"),
																																																							   new System.Data.Common.DataColumnMapping("CurrencyRateDate", "CurrencyRateDate"),
																																																							   new System.Data.Common.DataColumnMapping("CurrencyRateID", "CurrencyRateID"),
																																																							   new System.Data.Common.DataColumnMapping("EndOfDayRate", "EndOfDayRate"),
																																																							   new System.Data.Common.DataColumnMapping("FromCurrencyCode", "FromCurrencyCode"),
																																																							   new System.Data.Common.DataColumnMapping("ModifiedDate", "ModifiedDate"),
																																																							   new System.Data.Common.DataColumnMapping("ToCurrencyCode", "ToCurrencyCode")})});
			// 
			// oleDbInsertCommand2
			// 
			this.oleDbInsertCommand2.CommandText = "INSERT INTO CurrencyRate(AverageRate, CurrencyRateDate, CurrencyRateID, EndOfDayRa" +
				"te, FromCurrencyCode, ModifiedDate, ToCurrencyCode) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand2.Connection = this.DbConnection;
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("AverageRate", System.Data.OleDb.OleDbType.Currency, 0, "AverageRate"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrencyRateDate", System.Data.OleDb.OleDbType.DBDate, 0, "CurrencyRateDate"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrencyRateID", System.Data.OleDb.OleDbType.Integer, 0, "CurrencyRateID"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("EndOfDayRate", System.Data.OleDb.OleDbType.Currency, 0, "EndOfDayRate"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("FromCurrencyCode", System.Data.OleDb.OleDbType.VarWChar, 3, "FromCurrencyCode"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ToCurrencyCode", System.Data.OleDb.OleDbType.VarWChar, 3, "ToCurrencyCode"));
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = @"Jet OLEDB:Registry Path=;Data Source=""..\\..\\AdventureWorks.mdb"";Jet OLEDB:System database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=""Microsoft.Jet.OLEDB.4.0"";Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:SFP=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Database Locking Mode=1";
			// 
			// oleDbSelectCommand2
			// 
			this.oleDbSelectCommand2.CommandText = "SELECT AverageRate, CurrencyRateDate, CurrencyRateID, EndOfDayRate, FromCurrencyC" +
				"ode, ModifiedDate, ToCurrencyCode FROM CurrencyRate";
			this.oleDbSelectCommand2.Connection = this.DbConnection;
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO CurrencyRate(AverageRate, CurrencyRateDate, CurrencyRateID, EndOfDayRa" +
				"te, FromCurrencyCode, ModifiedDate, ToCurrencyCode) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AverageRate", System.Data.OleDb.OleDbType.Currency, 0, "AverageRate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrencyRateDate", System.Data.OleDb.OleDbType.DBDate, 0, "CurrencyRateDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CurrencyRateID", System.Data.OleDb.OleDbType.Integer, 0, "CurrencyRateID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EndOfDayRate", System.Data.OleDb.OleDbType.Currency, 0, "EndOfDayRate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FromCurrencyCode", System.Data.OleDb.OleDbType.VarWChar, 3, "FromCurrencyCode"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ToCurrencyCode", System.Data.OleDb.OleDbType.VarWChar, 3, "ToCurrencyCode"));
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT AverageRate, CurrencyRateDate, CurrencyRateID, EndOfDayRate, FromCurrencyC" +
				"ode, ModifiedDate, ToCurrencyCode FROM CurrencyRate";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// CurrencyRatesUserControl
			// 
			this.Controls.Add(this.CurrencyRateGridControl);
			this.Name = "CurrencyRatesUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.CurrencyRateUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.CurrencyRateGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// This runs after InitializeComponent has bound the grid to the dataset, so the filled
        /// rows appear without rebinding.
        /// </summary>
        private void CurrencyRateUserControl_Load(object sender, System.EventArgs e)
        {
			// Load data to grid
            CurrencyRateDataAdapter.Fill(AdventureWorksDataSet);
        }

        private void CurrencyRateGridControl_ModifyCellData(object sender, CellDataEventArgs e)
        {
			// If cell in required column then calculate the value
			// of rate deviation.
			if(e.Cell.Column == RateDeviationColumn)
			{
				// Stays 0 for the last row or a row with no data, so it is drawn with neither
				// colour nor icon.
				decimal rateDeviation = 0;

				// Get cell row data
				DataRowView rowView = (DataRowView)e.Cell.Row.Data;
				if(rowView != null)
				{
					AdventureWorks.CurrencyRateRow row = (AdventureWorks.CurrencyRateRow)rowView.Row;
					// Get the data from Data Source (data storage) of the next row, which is the previous day  
					DataRowView prevRowView = (DataRowView)CurrencyRateGridControl.GetDataSourceItemByRowIndex(e.Cell.Row.Index + 1);
					if(prevRowView != null)
					{
						AdventureWorks.CurrencyRateRow prevRow = (AdventureWorks.CurrencyRateRow)prevRowView.Row;
						// Example: this row 1.0500, previous day 1.0400 gives 0.0100, which shows
						// green with icon 0.
						rateDeviation = row.AverageRate - prevRow.AverageRate; 
					}
				}

				// The value must stay a decimal, because the style handler casts DisplayValue back
				// to decimal.
				e.NewValue = rateDeviation;
			}
		}

        /// <summary>
        /// A deviation of exactly 0 matches neither branch and keeps the column's default numeric
        /// style.
        /// </summary>
        private void CurrencyRateGridControl_CellStyleCreated(object sender, CellStyleEventArgs e)
        {
            // If cell in required column then change cell's style according to the cell value
            if (e.Cell.Column == RateDeviationColumn)
            {
                // If cell value is positive then mark it green
                if ((decimal)e.Cell.DisplayValue > 0)
                {
                    // This cast assumes the style created for this NumericCell column is a
                    // NumericCellStyle.
                    NumericCellStyle style = (NumericCellStyle)e.Style;
                    style.BackgroundColor = Color.LightGreen;
                    style.HoveredBackgroundColor = Color.LightGreen;
                    style.HoveredTextColor = Color.DarkGreen;
                    style.RightImageIndex = 0;
                }
                // If cell value is negative then mark it red
                else if ((decimal)e.Cell.DisplayValue < 0)
                {
                    NumericCellStyle style = (NumericCellStyle)e.Style;
                    style.BackgroundColor = Color.LightSalmon;
                    style.HoveredBackgroundColor = Color.LightSalmon;
                    style.HoveredTextColor = Color.DarkRed;
                    style.RightImageIndex = 1;
                }
            }
        }
    }
}
