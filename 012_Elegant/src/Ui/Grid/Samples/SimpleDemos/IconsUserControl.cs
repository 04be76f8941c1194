/*
 * Fills a typed dataset from the UnitMeasure table through an OleDb adapter when the control
 * loads, and shows it in a bound grid with an icon list. The grid's ModifyCellStyle handler
 * decorates cells with icons. Row header cells get fixed icons chosen by the row's position in the
 * bound list. Data cells get random icons that are cached per row and column, so a cell keeps the
 * same icons across repeated style requests.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for IconsUserControl.
	/// </summary>
	public class IconsUserControl : System.Windows.Forms.UserControl
	{
		private System.Data.OleDb.OleDbDataAdapter IconsDataAdapter;
		private System.Data.OleDb.OleDbConnection DbConnection;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private Elegant.Ui.Grid.Column ModifiedDateColumn;
		private Elegant.Ui.Grid.Column NameColumn;
		private Elegant.Ui.Grid.Column UnitMeasureCodeColumn;
		private Elegant.Ui.Grid.Samples.SimpleDemos.IconsDemo.AdventureWorksDataSet AdventureWorksDataSet;        
		private System.Windows.Forms.ImageList IconsImageList;
        private Elegant.Ui.Grid.TextCellStyle textCellStyle2;
        private Elegant.Ui.Grid.TextCellStyle textCellStyle3;
        private Elegant.Ui.Grid.DateTimeCellStyle dateTimeCellStyle1;
        private Elegant.Ui.Grid.RowHeaderCellStyle rowHeaderCellStyle1;
        private Elegant.Ui.Grid.BoundGridControl boundGridControl1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by every GetCellImageIndex call to pick icons.
        /// </summary>
        private Random _Random = new Random();
        /// <summary>
        /// Caches of chosen image indexes, keyed by row data and column, with one table for each
        /// side of a cell.
        /// </summary>
        private Hashtable _LeftImages = new Hashtable();
        private Hashtable _RightImages = new Hashtable();

		public IconsUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IconsUserControl));
            this.IconsDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.DbConnection = new System.Data.OleDb.OleDbConnection();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.boundGridControl1 = new Elegant.Ui.Grid.BoundGridControl();
            this.rowHeaderCellStyle1 = new Elegant.Ui.Grid.RowHeaderCellStyle();
            this.ModifiedDateColumn = new Elegant.Ui.Grid.Column();
            this.dateTimeCellStyle1 = new Elegant.Ui.Grid.DateTimeCellStyle();
            this.NameColumn = new Elegant.Ui.Grid.Column();
            this.textCellStyle2 = new Elegant.Ui.Grid.TextCellStyle();
            this.UnitMeasureCodeColumn = new Elegant.Ui.Grid.Column();
            this.textCellStyle3 = new Elegant.Ui.Grid.TextCellStyle();
            this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.IconsDemo.AdventureWorksDataSet();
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
            this.oleDbInsertCommand1.CommandText = "INSERT INTO UnitMeasure(ModifiedDate, Name, UnitMeasureCode) VALUES (?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.DbConnection;
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("UnitMeasureCode", System.Data.OleDb.OleDbType.VarWChar, 3, "UnitMeasureCode"));
            // 
            // DbConnection
            // 
            this.DbConnection.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database L" +
                "ocking Mode=1;Jet OLEDB:Database Password=;Data Source=\"..\\\\..\\\\AdventureWorks" +
                ".mdb\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Pr" +
                "ovider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False" +
                ";Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet" +
                " OLEDB:Create System Database=False;Jet OLEDB:Don\'t Copy Locale on Compact=False" +
                ";Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt " +
                "Database=False";
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT ModifiedDate, Name, UnitMeasureCode FROM UnitMeasure";
            this.oleDbSelectCommand1.Connection = this.DbConnection;
            // 
            // boundGridControl1
            // 
            this.boundGridControl1.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
                                                                                            this.rowHeaderCellStyle1});
            this.boundGridControl1.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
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
            this.boundGridControl1.ModifyCellStyle += new Elegant.Ui.Grid.ModifyCellStyleEventHandler(this.boundGridControl1_ModifyCellStyle);
            // 
            // rowHeaderCellStyle1
            // 
            this.rowHeaderCellStyle1.RowCellEditingMarkerHorizontalAlignment = Elegant.Ui.Grid.HorizontalAlignment.Right;
            this.rowHeaderCellStyle1.RowFocusMarkerHorizontalAlignment = Elegant.Ui.Grid.HorizontalAlignment.Right;
            // 
            // ModifiedDateColumn
            // 
            this.ModifiedDateColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
                                                                                            this.dateTimeCellStyle1});
            this.ModifiedDateColumn.CellType = typeof(Elegant.Ui.Grid.DateTimeCell);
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
            this.NameColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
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
            this.UnitMeasureCodeColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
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
		#endregion

		private void IconsUserControl_Load(object sender, System.EventArgs e)
		{
			IconsDataAdapter.Fill(AdventureWorksDataSet);
		}

        /// <summary>
        /// Returns -1 (no image) when the image list is empty, for column header cells, or when the
        /// row has no data object. Otherwise it reuses the index cached for this row data and
        /// column, or picks a new random index and stores it.
        /// </summary>
        private int GetCellImageIndex(Cell cell, bool left)
        {
            if (IconsImageList.Images.Count <= 0)
                return -1;

            if (cell is ColumnHeaderCell)
                return -1;
                        
            object data = ((DataRow)cell.Row).Data;
            if (data == null)
                return -1;

            DictionaryEntry pair = new DictionaryEntry(data, cell.Column);
            Hashtable images = left ? _LeftImages : _RightImages;
            
            object imageObject = images[pair];
            // Indexes are stored boxed, so a cached 0 is still non-null and is found here.
            if (imageObject != null)
            {
                return (int)imageObject;
            }

            // The upper bound of Next is exclusive: with 20 images this picks 0 through 17 and
            // never the last two.
            int index = _Random.Next(0, IconsImageList.Images.Count - 2);
            images[pair] = index;

            return index;
        }

        private void boundGridControl1_ModifyCellStyle(object sender, ModifyCellStyleEventArgs e)
        {                      
            // Row header cells are handled first and on their own; every other cell gets its icons
            // by column.
            if (e.Cell.Column is RowHeaderColumn)
            {
                ModifyRowHeaderCellStyle(e);

                return;
            }            
            
            if (e.Cell.Column == ModifiedDateColumn)
            {
                e.Style.LeftImageIndex = GetCellImageIndex(e.Cell, true);

                return;
            }
            
            if (e.Cell.Column == UnitMeasureCodeColumn)
            {
                e.Style.RightImageIndex = GetCellImageIndex(e.Cell, false);

                return;
            }

            // The remaining column, Name, gets both a left and a right image, taken from separate
            // caches.
            e.Style.LeftImageIndex = GetCellImageIndex(e.Cell, true);
            e.Style.RightImageIndex = GetCellImageIndex(e.Cell, false);
        }
        
        /// <summary>
        /// Chooses row header icons by the row's position in the bound list. For example, row 10
        /// gets a left index of 10 and a right index of 16. Rows not listed, including an index of
        /// -1 when the data object is not found, fall to the default of 16 on both sides.
        /// </summary>
        private void ModifyRowHeaderCellStyle(ModifyCellStyleEventArgs e)
        {
            // Only data rows are looked up; header and group rows keep their style as given.
            if (e.Cell.Row is HeaderRow || 
                e.Cell.Row is GroupRow)
                return;

            RowHeaderCellStyle style = (RowHeaderCellStyle)e.Style;

            int rowIndex = boundGridControl1.DataSourceUnderlyingList.IndexOf(
                ((DataRow)e.Cell.Row).Data);

            switch (rowIndex)
            {
                case 3:
                case 25:

                    style.LeftImageIndex = 16;
                    style.RightImageIndex = 0;
                    
                    break;

                case 0:
                case 10:
                case 19:
                case 30:
                    
                    style.RightImageIndex = 16;
                    style.LeftImageIndex = 10;

                    break;

                case 15:

                    style.RightImageIndex = 0;
                    style.LeftImageIndex = 10;

                    break;
                    
                default:

                    style.RightImageIndex = 16;
                    style.LeftImageIndex = 16;

                    break;
            }
        }
	}
}
