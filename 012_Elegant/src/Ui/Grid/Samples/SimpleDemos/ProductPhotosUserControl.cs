/*
 * Displays the ProductPhoto table of a Jet database in a grid. InitializeComponent connects the
 * connection, select command, adapter and dataset, and binds the grid to the dataset's
 * ProductPhoto table. The Load handler then fills that table and sets the info column's viewer.
 */
namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class ProductPhotosUserControl : System.Windows.Forms.UserControl
	{
		public ProductPhotosUserControl()
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			this.ProductPhotoGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
			this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
			this.ThumbNailPhotoColumn = new Elegant.Ui.Grid.Column();
			this.LargePhotoColumn = new Elegant.Ui.Grid.Column();
			this.ImagesInfoColumn = new Elegant.Ui.Grid.Column();
			this.AdventureWorksDataSet = new AdventureWorks();
			this.ProductPhotoDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			((System.ComponentModel.ISupportInitialize)(this.ProductPhotoGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// ProductPhotoGridControl
			// 
			this.ProductPhotoGridControl.AllowColumnSorting = false;
			this.ProductPhotoGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
						this.cellStyle1,
						this.textCellStyle1});
			this.ProductPhotoGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
						this.ThumbNailPhotoColumn,
						this.LargePhotoColumn,
						this.ImagesInfoColumn});
			this.ProductPhotoGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.ProductPhotoGridControl.DataMember = "ProductPhoto";
			this.ProductPhotoGridControl.DataSource = this.AdventureWorksDataSet;
			this.ProductPhotoGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductPhotoGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProductPhotoGridControl.HorizontalScrollBarEnabled = false;
			this.ProductPhotoGridControl.HorizontalScrollBarVisible = false;
			this.ProductPhotoGridControl.Location = new System.Drawing.Point(0, 0);
			this.ProductPhotoGridControl.Name = "ProductPhotoGridControl";
			this.ProductPhotoGridControl.RowHeaderColumn.Visible = true;
			this.ProductPhotoGridControl.Size = new System.Drawing.Size(616, 536);
			this.ProductPhotoGridControl.TabIndex = 1;
			this.ProductPhotoGridControl.VerticalScrollBarEnabled = false;
			this.ProductPhotoGridControl.VerticalScrollBarVisible = false;
			// 
			// cellStyle1
			// 
			this.cellStyle1.AllowEdit = false;
			this.cellStyle1.SelectedBackgroundColor = System.Drawing.SystemColors.Window;
			this.cellStyle1.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Window;
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle1.SelectedTextColor = System.Drawing.SystemColors.WindowText;
			// 
			// ThumbNailPhotoColumn
			// 
			this.ThumbNailPhotoColumn.CellType = typeof(Elegant.Ui.Grid.ImageCell);
			this.ThumbNailPhotoColumn.DataPropertyName = "ThumbNailPhoto";
			this.ThumbNailPhotoColumn.HeaderText = "Thumbnail";
			this.ThumbNailPhotoColumn.MappingDisplayDataMember = null;
			this.ThumbNailPhotoColumn.MappingValueDataMember = null;
			// 
			// LargePhotoColumn
			// 
			this.LargePhotoColumn.CellType = typeof(Elegant.Ui.Grid.ImageCell);
			this.LargePhotoColumn.DataPropertyName = "LargePhoto";
			this.LargePhotoColumn.HeaderText = "Large Photo";
			this.LargePhotoColumn.MappingDisplayDataMember = null;
			this.LargePhotoColumn.MappingValueDataMember = null;
			this.LargePhotoColumn.Width = 250;
			// 
			// ImagesInfoColumn
			// 
			this.ImagesInfoColumn.DataPropertyName = null;
			this.ImagesInfoColumn.HeaderText = "Images Info";
			this.ImagesInfoColumn.MappingDisplayDataMember = null;
			this.ImagesInfoColumn.MappingValueDataMember = null;
			this.ImagesInfoColumn.Width = 230;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// ProductPhotoDataAdapter
			// 
			this.ProductPhotoDataAdapter.InsertCommand = this.oleDbInsertCommand2;
			this.ProductPhotoDataAdapter.SelectCommand = this.oleDbSelectCommand2;
			this.ProductPhotoDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
						new System.Data.Common.DataTableMapping("Table", "ProductPhoto", new System.Data.Common.DataColumnMapping[] {
									new System.Data.Common.DataColumnMapping("LargePhoto", "LargePhoto"),
									new System.Data.Common.DataColumnMapping("LargePhotoFileName", "LargePhotoFileName"),
									new System.Data.Common.DataColumnMapping("ModifiedDate", "ModifiedDate"),
									new System.Data.Common.DataColumnMapping("ProductPhotoID", "ProductPhotoID"),
									new System.Data.Common.DataColumnMapping("ThumbNailPhoto", "ThumbNailPhoto"),
									new System.Data.Common.DataColumnMapping("ThumbnailPhotoFileName", "ThumbnailPhotoFileName")})});
			// 
			// oleDbInsertCommand2
			// 
			this.oleDbInsertCommand2.CommandText = "INSERT INTO ProductPhoto(LargePhoto, LargePhotoFileName, ModifiedDate, ProductPho" +
				"toID, ThumbNailPhoto, ThumbnailPhotoFileName) VALUES (?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand2.Connection = this.DbConnection;
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LargePhoto", System.Data.OleDb.OleDbType.VarBinary, 0, "LargePhoto"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LargePhotoFileName", System.Data.OleDb.OleDbType.VarWChar, 50, "LargePhotoFileName"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ProductPhotoID", System.Data.OleDb.OleDbType.Integer, 0, "ProductPhotoID"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ThumbNailPhoto", System.Data.OleDb.OleDbType.VarBinary, 0, "ThumbNailPhoto"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ThumbnailPhotoFileName", System.Data.OleDb.OleDbType.VarWChar, 50, "ThumbnailPhotoFileName"));
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:Sys" +
				"tem database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Micro" +
				"soft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP=F" +
				"alse;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact W" +
				"ithout Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Propert" +
				"ies=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Databa" +
				"se Locking Mode=1";
			// 
			// oleDbSelectCommand2
			// 
			this.oleDbSelectCommand2.CommandText = "SELECT LargePhoto, LargePhotoFileName, ModifiedDate, ProductPhotoID, ThumbNailPho" +
				"to, ThumbnailPhotoFileName FROM ProductPhoto";
			this.oleDbSelectCommand2.Connection = this.DbConnection;
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO CurrencyRate(AverageRate, CurrencyRateDate, CurrencyRateID, EndOfDayR" +
				"ate, FromCurrencyCode, ModifiedDate, ToCurrencyCode) VALUES (?, ?, ?, ?, ?, ?, ?" +
				")";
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
			// ProductPhotosUserControl
			// 
			this.Controls.Add(this.ProductPhotoGridControl);
			this.Name = "ProductPhotosUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.ProductPhotoUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.ProductPhotoGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		
		
		
		private AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbDataAdapter ProductPhotoDataAdapter;
		private Elegant.Ui.Grid.Column ThumbNailPhotoColumn;
		private Elegant.Ui.Grid.Column LargePhotoColumn;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private Elegant.Ui.Grid.CellStyle cellStyle1;
		private Elegant.Ui.Grid.Column ImagesInfoColumn;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle1;
		private Elegant.Ui.Grid.BoundGridControl ProductPhotoGridControl;
		
		private void ProductPhotoUserControl_Load(object sender, System.EventArgs e)
		{
			// The adapter's table mapping renames the result "Table" to "ProductPhoto", which is
			// the grid's DataMember, so the filled rows show in the grid.
			ProductPhotoDataAdapter.Fill(AdventureWorksDataSet);

			// ImagesInfoColumn has no DataPropertyName, so its text cells are displayed through
			// ImagesInfoContentViewer.
			ImagesInfoColumn.CellStyles[typeof(Elegant.Ui.Grid.TextCellStyle)].CustomContentViewerType = typeof(ImagesInfoContentViewer);
		}
	}

}
