/*
 * Demonstrates a grid whose bound data is changed from many threads at once. Load builds a 10×5
 * jagged array of random colors and binds it, with each column reading one array index ("[0]" to
 * "[4]"). It then makes color cells read-only and drawn by RGBContentViewer, and starts one Worker
 * per cell. Each worker writes back through SetDataSourceItem, which refreshes the grid.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Elegant.Grid.Samples.SimpleDemos;


namespace Elegant.Grid.Samples.SimpleDemos
{
	public class MultithreadingUserControl : System.Windows.Forms.UserControl
	{
		#region RandomColor
		private static Random _Random = new Random( Environment.TickCount );
		public static Color GetRandomColor()
		{
			// Next's upper bound is exclusive, so each channel ranges over 0..254.
			return Color.FromArgb( _Random.Next( 0, 255 ), _Random.Next( 0, 255 ), _Random.Next( 0, 255 ) );
		}
		#endregion

        private BoundGridControl GridControl;

		private System.ComponentModel.Container components = null;

		public MultithreadingUserControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.GridControl = new BoundGridControl();
            this.column1 = new Elegant.Grid.Column();
            this.column2 = new Elegant.Grid.Column();
            this.column3 = new Elegant.Grid.Column();
            this.column4 = new Elegant.Grid.Column();
            this.column5 = new Elegant.Grid.Column();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControl
            // 
            this.GridControl.AllowColumnSorting = false;
            this.GridControl.Columns.AddRange(new Elegant.Grid.Column[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5});
            this.GridControl.ColumnsAutoSizeMode = Elegant.Grid.ColumnAutoSizeMode.Fill;
            this.GridControl.DataMember = null;
            this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl.DockRepositionExpected = false;
            this.GridControl.FocusedCell = null;
            this.GridControl.GroupByBoxInfoTextColor = System.Drawing.SystemColors.ControlDark;
            this.GridControl.HorizontalScrollBarEnabled = false;
            this.GridControl.HorizontalScrollBarHeight = -1;
            this.GridControl.HorizontalScrollBarLargeChange = 612;
            this.GridControl.HorizontalScrollBarMaximum = 612;
            this.GridControl.HorizontalScrollBarSmallChange = 1;
            this.GridControl.HorizontalScrollBarValue = 0;
            this.GridControl.HorizontalScrollBarVisible = false;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.Name = "GridControl";
            this.GridControl.ShowHorizontalScrollBarButtons = true;
            this.GridControl.ShowVerticalScrollBarButtons = true;
            this.GridControl.Size = new System.Drawing.Size(616, 536);
            this.GridControl.TabIndex = 0;
            this.GridControl.VerticalScrollBarEnabled = false;
            this.GridControl.VerticalScrollBarLargeChange = 1;
            this.GridControl.VerticalScrollBarMaximum = 0;
            this.GridControl.VerticalScrollBarSmallChange = 1;
            this.GridControl.VerticalScrollBarValue = 0;
            this.GridControl.VerticalScrollBarVisible = false;
            this.GridControl.VerticalScrollBarWidth = -1;
            // 
            // column1
            // 
            this.column1.CellType = typeof(Elegant.Grid.ColorCell);
            this.column1.DataPropertyName = "[0]";
            this.column1.HeaderText = "1";
            this.column1.MappingDisplayDataMember = null;
            this.column1.MappingValueDataMember = null;
            this.column1.Width = 123;
            // 
            // column2
            // 
            this.column2.CellType = typeof(Elegant.Grid.ColorCell);
            this.column2.DataPropertyName = "[1]";
            this.column2.HeaderText = "2";
            this.column2.MappingDisplayDataMember = null;
            this.column2.MappingValueDataMember = null;
            this.column2.Width = 123;
            // 
            // column3
            // 
            this.column3.CellType = typeof(Elegant.Grid.ColorCell);
            this.column3.DataPropertyName = "[2]";
            this.column3.HeaderText = "3";
            this.column3.MappingDisplayDataMember = null;
            this.column3.MappingValueDataMember = null;
            this.column3.Width = 122;
            // 
            // column4
            // 
            this.column4.CellType = typeof(Elegant.Grid.ColorCell);
            this.column4.DataPropertyName = "[3]";
            this.column4.HeaderText = "4";
            this.column4.MappingDisplayDataMember = null;
            this.column4.MappingValueDataMember = null;
            this.column4.Width = 122;
            // 
            // column5
            // 
            this.column5.CellType = typeof(Elegant.Grid.ColorCell);
            this.column5.DataPropertyName = "[4]";
            this.column5.HeaderText = "5";
            this.column5.MappingDisplayDataMember = null;
            this.column5.MappingValueDataMember = null;
            this.column5.Width = 122;
            // 
            // MultithreadingUserControl
            // 
            this.Controls.Add(this.GridControl);
            this.Name = "MultithreadingUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.MultithreadingUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            this.ResumeLayout(false);

		}

		const int _RowCount = 10;

		Color[][] _DataSource;
		ArrayList _Workers;

		private void MultithreadingUserControl_Load(object sender, System.EventArgs e)
		{
			InitializeDataSource();
			GridControl.SetDataBinding( _DataSource, "" );

			// The ColorCellStyle cannot be modified by the user
			GridControl.CellStyles[ typeof( ColorCellStyle ) ].AllowEdit = false;

			// The ColorCell uses the RGBContentViewer to paint the cell
			GridControl.CellStyles[ typeof( ColorCellStyle ) ].CustomContentViewerType = typeof( RGBContentViewer );

			// Workers start last because their first write indexes _DataSource, which must already
			// exist.
			InitializeWorkers();
		}
		private void InitializeWorkers()
		{
			// 5 columns × 10 rows gives 50 workers, each owning one cell.
			_Workers = new ArrayList( 5 * _RowCount );
			for( int x = 0; x < 5; x++ )
			{
				for( int y = 0; y < _RowCount; y++ )
				{
					_Workers.Add( new Worker( this, new Point( x, y ) ) );
				}
			}
		}
		private void InitializeDataSource()
		{
			_DataSource = new Color[ _RowCount ][];
			for( int y = 0; y < _RowCount; y++ )
			{
				_DataSource[ y ] = new Color[ 5 ];
				for( int x = 0; x < 5; x++ )
				{
					_DataSource[ y ][ x ] = GetRandomColor();
				}
			}
		}

		public int WorkerSleepTimeout
		{
			get
			{
				return 100;
			}
		}

		public void SetDataSourceItem( Point coordinates, Color color )
		{
			// Coordinates are (column, row), so X indexes the inner array and Y the outer one.
			_DataSource[ coordinates.Y ][ coordinates.X ] = color;
			this.GridControl.Refresh();
		}
        private Column column1;
        private Column column2;
        private Column column3;
        private Column column4;
        private Column column5;
    }
}
