/*
 * Shows a grid of UnitMeasure rows loaded through an OLE DB adapter, and decorates its cells with
 * icons from an image list by handling the grid's ModifyCellStyle event. On Load the adapter fills
 * the typed dataset that the grid is already bound to. For data cells, GetCellImageIndex picks a
 * random icon once per data item and column and caches it, so repaints keep showing the same icon.
 * Row header cells instead get fixed icons chosen by the row's position in the underlying list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Elegant.Grid;


namespace Elegant.Grid.Samples.SimpleDemos
{
	public class IconsUserControl : System.Windows.Forms.UserControl
	{
        private System.Data.OleDb.OleDbDataAdapter IconsDataAdapter;
        private System.Data.OleDb.OleDbConnection DbConnection;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private Elegant.Grid.Samples.SimpleDemos.IconsDemo.AdventureWorksDataSet AdventureWorksDataSet;
		private Elegant.Grid.Column ModifiedDateColumn;
		private Elegant.Grid.Column NameColumn;
		private Elegant.Grid.Column UnitMeasureCodeColumn;
		private System.Windows.Forms.ImageList IconsImageList;
		private System.ComponentModel.IContainer components;
		private Elegant.Grid.TextCellStyle textCellStyle2;
		private Elegant.Grid.Samples.SimpleDemos.BoundGridControl boundGridControl1;
		private Elegant.Grid.TextCellStyle textCellStyle3;
		private Elegant.Grid.DateTimeCellStyle dateTimeCellStyle1;
		private Elegant.Grid.RowHeaderCellStyle rowHeaderCellStyle1;
		private Random _Random = new Random();

		public IconsUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IconsUserControl));
			this.IconsDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.boundGridControl1 = new BoundGridControl();
			this.rowHeaderCellStyle1 = new RowHeaderCellStyle();
			this.ModifiedDateColumn = new Column();
			this.dateTimeCellStyle1 = new DateTimeCellStyle();
			this.NameColumn = new Column();
			this.textCellStyle2 = new TextCellStyle();
			this.UnitMeasureCodeColumn = new Column();
			this.textCellStyle3 = new TextCellStyle();
			this.AdventureWorksDataSet = new Elegant.Grid.Samples.SimpleDemos.IconsDemo.AdventureWorksDataSet();
			this.IconsImageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// IconsDataAdapter
			// 
			this.IconsDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.IconsDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.IconsDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "UnitMeasure", new System.Data.Common.DataColumnMapping[] {
																																																	 new System.Data.Common.DataColumnMapping("ModifiedDate", "ModifiedDate"),
																																																	 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																	 new System.Data.Common.DataColumnMapping("UnitMeasureCode", "UnitMeasureCode")})});
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = @"INSERT INTO UnitMeasure(ModifiedDate, Name, UnitMeasureCode) VALUES (?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("UnitMeasureCode", System.Data.OleDb.OleDbType.VarWChar, 3, "UnitMeasureCode"));
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database L" +
				"ocking Mode=1;Jet OLEDB:Database Password=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb" +
				"\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provid" +
				"er=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Exte" +
				"nded Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB" +
				":Create System Database=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet " +
				"OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Datab" +
				"ase=False";
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT ModifiedDate, Name, UnitMeasureCode FROM UnitMeasure";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// boundGridControl1
			// 
			this.boundGridControl1.AllowColumnSorting = false;
			this.boundGridControl1.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						this.rowHeaderCellStyle1});
			this.boundGridControl1.Columns.AddRange(new Elegant.Grid.Column[] {
																				  this.ModifiedDateColumn,
																				  this.NameColumn,
																				  this.UnitMeasureCodeColumn});
			this.boundGridControl1.DataMember = null;
			this.boundGridControl1.DataSource = this.AdventureWorksDataSet.UnitMeasure;
			this.boundGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.boundGridControl1.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.boundGridControl1.HorizontalScrollBarEnabled = false;
			this.boundGridControl1.HorizontalScrollBarVisible = false;
			this.boundGridControl1.ImageList = this.IconsImageList;
			this.boundGridControl1.Location = new System.Drawing.Point(0, 0);
			this.boundGridControl1.Name = "boundGridControl1";
			this.boundGridControl1.RowHeaderColumn.Visible = true;
			this.boundGridControl1.RowHeaderColumn.Width = 55;
			this.boundGridControl1.ShowSelectionAlways = true;
			this.boundGridControl1.Size = new System.Drawing.Size(616, 536);
			this.boundGridControl1.TabIndex = 0;
			this.boundGridControl1.VerticalScrollBarEnabled = false;
			this.boundGridControl1.VerticalScrollBarVisible = false;
			this.boundGridControl1.ModifyCellStyle += new Elegant.Grid.ModifyCellStyleEventHandler(this.boundGridControl1_ModifyCellStyle);
			// 
			// rowHeaderCellStyle1
			// 
			this.rowHeaderCellStyle1.RowCellEditingMarkerHorizontalAlignment = Elegant.Auxilary.HorizontalAlignment.Right;
			this.rowHeaderCellStyle1.RowFocusMarkerHorizontalAlignment = Elegant.Auxilary.HorizontalAlignment.Right;
			// 
			// ModifiedDateColumn
			// 
			this.ModifiedDateColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						  this.dateTimeCellStyle1});
			this.ModifiedDateColumn.CellType = typeof(Elegant.Grid.DateTimeCell);
			this.ModifiedDateColumn.DataPropertyName = "ModifiedDate";
			this.ModifiedDateColumn.HeaderText = "ModifiedDate";
			this.ModifiedDateColumn.MappingDisplayDataMember = null;
			this.ModifiedDateColumn.MappingValueDataMember = null;
			this.ModifiedDateColumn.Width = 148;
			// 
			// dateTimeCellStyle1
			// 
			this.dateTimeCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NameColumn
			// 
			this.NameColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																				 this.textCellStyle2});
			this.NameColumn.DataPropertyName = "Name";
			this.NameColumn.HeaderText = "Name";
			this.NameColumn.MappingDisplayDataMember = null;
			this.NameColumn.MappingValueDataMember = null;
			this.NameColumn.Width = 200;
			// 
			// textCellStyle2
			// 
			this.textCellStyle2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// UnitMeasureCodeColumn
			// 
			this.UnitMeasureCodeColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																							this.textCellStyle3});
			this.UnitMeasureCodeColumn.DataPropertyName = "UnitMeasureCode";
			this.UnitMeasureCodeColumn.HeaderText = "UnitMeasureCode";
			this.UnitMeasureCodeColumn.MappingDisplayDataMember = null;
			this.UnitMeasureCodeColumn.MappingValueDataMember = null;
			this.UnitMeasureCodeColumn.Width = 150;
			// 
			// textCellStyle3
			// 
			this.textCellStyle3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.textCellStyle3.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorksDataSet";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// IconsImageList
			// 
			this.IconsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.IconsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconsImageList.ImageStream")));
			this.IconsImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// IconsUserControl
			// 
			this.Controls.Add(this.boundGridControl1);
			this.Name = "IconsUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.IconsUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.boundGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.ResumeLayout(false);
		}

		private void IconsUserControl_Load(object sender, System.EventArgs e)
		{
			// The adapter's table mapping renames the result table "Table" to "UnitMeasure", so
			// the rows land in the table the grid is bound to.
			IconsDataAdapter.Fill(this.AdventureWorksDataSet);
		}

		#region Hashtables
		/// <summary>
		/// Caches left-side icon indexes keyed by data item and column; it is kept apart from the
		/// right-side cache so one cell can hold two different icons.
		/// </summary>
		private Hashtable _LeftImages = new Hashtable();
		private Hashtable _RightImages = new Hashtable();
		#endregion

		private int GetCellImageIndex(Cell cell, bool left)
		{
			// Header cells and an empty image list get -1 instead of an index.
			if( IconsImageList.Images.Count <= 0 || cell is ColumnHeaderCell )
			{
				return -1;
			}
			
			object dataItem = ((DataRow)cell.Row).Data;

			if( dataItem == null )
			{
				return -1;
			}
			
			// DictionaryEntry is a value type, so two keys are equal when both the data item and
			// the column match.
			DictionaryEntry entry = new DictionaryEntry( dataItem, cell.Column );

			Hashtable hashtable;
			hashtable = left ? _LeftImages : _RightImages;

			{
				object imageIndex = hashtable[ entry ];
				if( imageIndex != null )
				{
					return (int)imageIndex;
				}
			}

			// The upper bound is exclusive: with 20 images the pick falls in 0..17.
			int index = _Random.Next( 0, IconsImageList.Images.Count - 2 );

			hashtable[ entry ] = index;

			return index;
		}

		private void boundGridControl1_ModifyCellStyle(object sender, Elegant.Grid.ModifyCellStyleEventArgs e)
		{
			if( e.Cell.Column is RowHeaderColumn )
			{
				ModifyRowHeaderCellStyle( e );
				return;
			}

			// Date cells get only a left icon and code cells only a right icon; every other
			// column, here Name, gets both.
			if( e.Cell.Column == ModifiedDateColumn )
			{
				e.Style.LeftImageIndex = GetCellImageIndex( e.Cell, true );
				return;
			}

			if( e.Cell.Column == UnitMeasureCodeColumn )
			{
				e.Style.RightImageIndex = GetCellImageIndex( e.Cell, false );
				return;
			}

			e.Style.LeftImageIndex = GetCellImageIndex( e.Cell, true );
			e.Style.RightImageIndex = GetCellImageIndex( e.Cell, false );
		}
		private void ModifyRowHeaderCellStyle( ModifyCellStyleEventArgs e )
		{
			if( e.Cell.Row is HeaderRow || e.Cell.Row is GroupRow )
			{
				return;
			}

            RowHeaderCellStyle style = (RowHeaderCellStyle)e.Style;

			// This is the position of the row's data item in the bound list; e.g. the fourth item
			// (index 3) gets left icon 16 and right icon 0, and any index not listed falls to
			// default.
			switch( boundGridControl1.DataSourceUnderlyingList.IndexOf( ((DataRow)e.Cell.Row).Data ) )
			{
				case 3:
				case 25:
				{
					style.LeftImageIndex = 16;
					style.RightImageIndex = 0;
					break;
				}
				case 0:
				case 10:
				case 19:
				case 30:
				{
					style.RightImageIndex = 16;
					style.LeftImageIndex = 10;
					break;
				}
				case 15:
				{
					style.RightImageIndex = 0;
					style.LeftImageIndex = 10;
					break;
				}
				default:
				{
					style.RightImageIndex = 16;
					style.LeftImageIndex = 16;
					break;
				}
			}
		}
	}
}
