/*
 * Shows a 10-by-5 grid of random colours bound to a jagged Color array and creates one Worker per
 * cell. On Load the array is filled and bound, and the cell style is made read-only with an RGB
 * viewer, all before the workers exist. Workers receive this control, whose SetDataSourceItem
 * stores a colour and repaints that cell's row when it is on screen.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Samples.SimpleDemos;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class MultithreadingUserControl : System.Windows.Forms.UserControl
	{
		#region auto-generated code

		/// <summary>
		/// Row count; the column count appears as a literal 5, matching the five grid columns bound
		/// to [0] to [4].
		/// </summary>
		private const int _RowCount = 10;
		private BoundGridControl GridControl;
		private Column column1;
		private Column column2;
		private Column column3;
		private Column column4;
		private Column column5;
		private System.ComponentModel.Container components;

		public MultithreadingUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.column1 = new Elegant.Ui.Grid.Column();
			this.column2 = new Elegant.Ui.Grid.Column();
			this.column3 = new Elegant.Ui.Grid.Column();
			this.column4 = new Elegant.Ui.Grid.Column();
			this.column5 = new Elegant.Ui.Grid.Column();
			((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// GridControl
			// 
			this.GridControl.AllowColumnSorting = false;
			this.GridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
																			   this.column1,
																			   this.column2,
																			   this.column3,
																			   this.column4,
																			   this.column5});
			this.GridControl.ColumnsAutoSizeMode = Elegant.Ui.Grid.ColumnAutoSizeMode.FillToRight;
			this.GridControl.DataMember = null;
			this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.column1.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.column1.DataPropertyName = "[0]";
			this.column1.HeaderText = "1";
			this.column1.MappingDisplayDataMember = null;
			this.column1.MappingValueDataMember = null;
			this.column1.Width = 123;
			// 
			// column2
			// 
			this.column2.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.column2.DataPropertyName = "[1]";
			this.column2.HeaderText = "2";
			this.column2.MappingDisplayDataMember = null;
			this.column2.MappingValueDataMember = null;
			this.column2.Width = 123;
			// 
			// column3
			// 
			this.column3.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.column3.DataPropertyName = "[2]";
			this.column3.HeaderText = "3";
			this.column3.MappingDisplayDataMember = null;
			this.column3.MappingValueDataMember = null;
			this.column3.Width = 122;
			// 
			// column4
			// 
			this.column4.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.column4.DataPropertyName = "[3]";
			this.column4.HeaderText = "4";
			this.column4.MappingDisplayDataMember = null;
			this.column4.MappingValueDataMember = null;
			this.column4.Width = 122;
			// 
			// column5
			// 
			this.column5.CellType = typeof(Elegant.Ui.Grid.ColorCell);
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
		#endregion

		#endregion

		private static System.Random _Random = new Random(Environment.TickCount);

		private System.Drawing.Color[][] _DataSource;
		private ArrayList _Workers;
		public static System.Drawing.Color GetRandomColor()
		{

			// Upper bounds are exclusive, so each channel ranges 0 to 254; alpha stays fully
			// opaque.
			return System.Drawing.Color.FromArgb(
				_Random.Next(0,255),
				_Random.Next(0,255),
				_Random.Next(0,255));

		}

		private void MultithreadingUserControl_Load(object sender, System.EventArgs e)
		{
			InitializeDataSource();
			this.GridControl.SetDataBinding(_DataSource,"");
			this.GridControl.CellStyles[typeof(ColorCellStyle)].AllowEdit = false;
			this.GridControl.CellStyles[typeof(ColorCellStyle)].CustomContentViewerType = typeof(RGBContentViewer);
			InitializeWorkers();

		}

		private void InitializeWorkers()
		{
			_Workers = new ArrayList(50);

			for (int columnIndex=0; columnIndex<5; columnIndex++)
			{
				for (int rowIndex=0; rowIndex<_RowCount; rowIndex++)
				{
					// The Point is (column, row), which SetDataSourceItem reads back as X and Y; 5
					// times 10 gives the 50 entries the list is sized for.
					_Workers.Add(new Worker(this, new System.Drawing.Point(columnIndex,rowIndex)));
				}
			}
		}

		private void InitializeDataSource()
		{
			_DataSource = new System.Drawing.Color[_RowCount][];
			for (int rowIndex=0; rowIndex<_RowCount; rowIndex++)
			{
				_DataSource[rowIndex] = new System.Drawing.Color[5];
				for (int colIndex=0; colIndex<5; colIndex++)
				{
					_DataSource[rowIndex][colIndex] = GetRandomColor();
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

		public void SetDataSourceItem(System.Drawing.Point coordinates, System.Drawing.Color color)
		{
			// Row index comes first: Point (2, 7) sets row 7, column 2, and the value is stored
			// even when that row is not visible.
			this._DataSource[coordinates.Y][coordinates.X] = color;

			Row row = this.GridControl.GetVisibleRow(coordinates.Y);
			if(row == null)
				return;

			this.GridControl.Invalidate(row.Bounds);

		}

	}
}
