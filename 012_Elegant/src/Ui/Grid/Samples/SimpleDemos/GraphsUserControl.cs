/*
 * A Windows Forms control that shows a grid of three columns, whose Color cell values are drawn by
 * custom content viewer types. On load it fills a 20-row DataTable with random colors, assigns
 * each column its viewer type, binds the table and starts a timer. Each tick advances a counter
 * kept in the grid's Tag and repaints the grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Elegant.Ui.Grid;

using Elegant.Ui.Common.Drawing;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// User control to show grid displaying graphs using custom viewers.
	/// </summary>
	public class GraphsUserControl : System.Windows.Forms.UserControl
	{
		// -- designer variables ----------------------------------------------

		private BoundGridControl GraphGridControl;
		/// <summary>
		/// Each column's DataPropertyName must match a DataTable column name added at load.
		/// </summary>
		private Column XYGraphColumn;
		private Column SinGraphColumn;
		private Column CosGraphColumn;

		private System.Windows.Forms.Timer RefreshTimer;
		private CellStyle cellStyle1;
		private System.ComponentModel.IContainer components;


		// -- construction & disposal -----------------------------------------
			
		public GraphsUserControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.GraphGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.XYGraphColumn = new Elegant.Ui.Grid.Column();
			this.SinGraphColumn = new Elegant.Ui.Grid.Column();
			this.CosGraphColumn = new Elegant.Ui.Grid.Column();
			this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
			this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GraphGridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// GraphGridControl
			// 
			this.GraphGridControl.BackColor = System.Drawing.SystemColors.Window;
			this.GraphGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
																					this.XYGraphColumn,
																					this.SinGraphColumn,
																					this.CosGraphColumn});
			this.GraphGridControl.DataMember = null;
			this.GraphGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																						  this.cellStyle1});
			this.GraphGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphGridControl.FocusedCell = null;
			this.GraphGridControl.HorizontalScrollBarEnabled = false;
			this.GraphGridControl.HorizontalScrollBarHeight = -1;
			this.GraphGridControl.HorizontalScrollBarLargeChange = 612;
			this.GraphGridControl.HorizontalScrollBarMaximum = 540;
			this.GraphGridControl.HorizontalScrollBarSmallChange = 1;
			this.GraphGridControl.HorizontalScrollBarValue = 0;
			this.GraphGridControl.HorizontalScrollBarVisible = false;
			this.GraphGridControl.Location = new System.Drawing.Point(0, 0);
			this.GraphGridControl.Name = "GraphGridControl";
			this.GraphGridControl.ShowHorizontalScrollBarButtons = true;
			this.GraphGridControl.ShowVerticalScrollBarButtons = true;
			this.GraphGridControl.Size = new System.Drawing.Size(616, 536);
			this.GraphGridControl.TabIndex = 0;
			this.GraphGridControl.Tag = "0";
			this.GraphGridControl.VerticalScrollBarEnabled = false;
			this.GraphGridControl.VerticalScrollBarLargeChange = 1;
			this.GraphGridControl.VerticalScrollBarMaximum = 0;
			this.GraphGridControl.VerticalScrollBarSmallChange = 1;
			this.GraphGridControl.VerticalScrollBarValue = 0;
			this.GraphGridControl.VerticalScrollBarVisible = false;
			this.GraphGridControl.VerticalScrollBarWidth = -1;
			// 
			// XYGraphColumn
			// 
			this.XYGraphColumn.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.XYGraphColumn.DataPropertyName = "XYGraph";
			this.XYGraphColumn.HeaderText = "y = x";
			this.XYGraphColumn.MappingDisplayDataMember = null;
			this.XYGraphColumn.MappingValueDataMember = null;
			this.XYGraphColumn.Width = 180;
			// 
			// SinGraphColumn
			// 
			this.SinGraphColumn.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.SinGraphColumn.DataPropertyName = "SinGraph";
			this.SinGraphColumn.HeaderText = "y = sin(x)";
			this.SinGraphColumn.MappingDisplayDataMember = null;
			this.SinGraphColumn.MappingValueDataMember = null;
			this.SinGraphColumn.Width = 180;
			// 
			// CosGraphColumn
			// 
			this.CosGraphColumn.CellType = typeof(Elegant.Ui.Grid.ColorCell);
			this.CosGraphColumn.DataPropertyName = "CosGraph";
			this.CosGraphColumn.HeaderText = "y = cos(x)";
			this.CosGraphColumn.MappingDisplayDataMember = null;
			this.CosGraphColumn.MappingValueDataMember = null;
			this.CosGraphColumn.Width = 180;
			// 
			// cellStyle1
			// 
			this.cellStyle1.AllowEdit = false;
			this.cellStyle1.BackgroundColor = System.Drawing.Color.Black;
			this.cellStyle1.HoveredBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(20)), ((System.Byte)(0)));
			this.cellStyle1.SelectedBackgroundColor = System.Drawing.Color.Black;
			this.cellStyle1.SelectedHoveredBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(20)), ((System.Byte)(0)));
			// 
			// RefreshTimer
			// 
			this.RefreshTimer.Interval = 10;
			this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
			// 
			// GraphUserControl
			// 
			this.Controls.Add(this.GraphGridControl);
			this.Name = "GraphUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.GraphUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.GraphGridControl)).EndInit();
			this.ResumeLayout(false);
		}

		#region Private Members

		private void GraphUserControl_Load(object sender, System.EventArgs e)
		{
			// create Data Table with colors to display

			System.Data.DataTable Table = new System.Data.DataTable();

			Table.Columns.Add("XYGraph", typeof(Color));
			Table.Columns.Add("SinGraph", typeof(Color));
			Table.Columns.Add("CosGraph", typeof(Color));

			// Seeding from TickCount gives different colors on each run.
			Random R = new Random(Environment.TickCount);

			for(int i = 0; i < 20; i++)
			{
				System.Data.DataRow Row = Table.NewRow();

				// Random.Next excludes its upper bound, so each color component falls in 0 to 254.
				Row["XYGraph"] = Color.FromArgb(R.Next(0, 255), R.Next(0, 255), R.Next(0, 255));
				Row["SinGraph"] = Color.FromArgb(R.Next(0, 255), R.Next(0, 255), R.Next(0, 255));
				Row["CosGraph"] = Color.FromArgb(R.Next(0, 255), R.Next(0, 255), R.Next(0, 255));

				Table.Rows.Add(Row);
			}

			// install custom cell content viewers

			XYGraphColumn.CellStyles[typeof(ColorCellStyle)].CustomContentViewerType = typeof(XYGraphCellContentViewer);
			SinGraphColumn.CellStyles[typeof(ColorCellStyle)].CustomContentViewerType = typeof(SinGraphCellContentViewer);
			CosGraphColumn.CellStyles[typeof(ColorCellStyle)].CustomContentViewerType = typeof(CosGraphCellContentViewer);

			// setup grid to show data - note that grid cells will not be editable, because
			// there are not editors defined for column data type

			GraphGridControl.SetDataBinding(Table, "");

			RefreshTimer.Start();
		}

		private void RefreshTimer_Tick(object sender, System.EventArgs e)
		{
			// Stopping the timer during the repaint and restarting it afterwards makes the next
			// tick come a full interval after Refresh returns.
			RefreshTimer.Enabled = false;

			// Tag starts as the string "0" from the designer and is a boxed int after the first
			// tick, and Convert.ToInt32 accepts both.
			int	Factor = Convert.ToInt32(GraphGridControl.Tag);

			// The counter runs 0 to 161: from 160 it goes to 161, and from 161 it wraps to 0.
			if(Factor > 160) Factor = 0; else Factor++;

			GraphGridControl.Tag = Factor;
			GraphGridControl.Refresh();

			RefreshTimer.Enabled = true;
		}

		#endregion
	}
}
