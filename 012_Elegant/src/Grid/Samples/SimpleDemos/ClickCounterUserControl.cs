using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// This control shows a grid of click counters with a grand total and per-column totals.
	/// Clicking any total rebuilds the grid with all counters at zero.
	/// </summary>
	public class ClickCounterUserControl : System.Windows.Forms.UserControl
	{
		private Elegant.Grid.UnboundGridControl ClickCountGridControl;
		private Elegant.Grid.Column column1;
		private Elegant.Grid.Column column2;
        private Elegant.Grid.Column column3;
        private Elegant.Grid.Column column4;
        private Elegant.Grid.Column column5;
        private Elegant.Grid.Column column6;

        private Elegant.Grid.NumericCellStyle numericCellStyle1;

        private Elegant.Grid.CellStyle cellStyle1;

        private Elegant.Grid.NumericCellStyle numericCellStyle2;
        private Elegant.Grid.NumericCell _TotalCell;
		private DataRow _TotalByColumnRow;

        /// <summary>
        /// This count bounds the data rows and feeds the maxima set on the total cells.
        /// </summary>
        private const int _RowCount = 25;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ClickCounterUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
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
            this.ClickCountGridControl = new Elegant.Grid.UnboundGridControl();
            this.column1 = new Elegant.Grid.Column();
            this.column2 = new Elegant.Grid.Column();
            this.column3 = new Elegant.Grid.Column();
            this.column4 = new Elegant.Grid.Column();
            this.column5 = new Elegant.Grid.Column();
            this.numericCellStyle1 = new Elegant.Grid.NumericCellStyle();
            this.column6 = new Elegant.Grid.Column();
            this.cellStyle1 = new Elegant.Grid.CellStyle();
            this.numericCellStyle2 = new Elegant.Grid.NumericCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this.ClickCountGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // ClickCountGridControl
            // 
            this.ClickCountGridControl.AllowColumnReordering = false;
            this.ClickCountGridControl.AllowColumnResizing = false;
            this.ClickCountGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
            this.cellStyle1,
            this.numericCellStyle2});
            this.ClickCountGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6});
            this.ClickCountGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClickCountGridControl.DockRepositionExpected = false;
            this.ClickCountGridControl.FocusedCell = null;
            this.ClickCountGridControl.HeaderBackgroundCustomGlyphName = null;
            this.ClickCountGridControl.HorizontalScrollBarEnabled = false;
            this.ClickCountGridControl.HorizontalScrollBarHeight = -1;
            this.ClickCountGridControl.HorizontalScrollBarLargeChange = 612;
            this.ClickCountGridControl.HorizontalScrollBarMaximum = 600;
            this.ClickCountGridControl.HorizontalScrollBarSmallChange = 1;
            this.ClickCountGridControl.HorizontalScrollBarValue = 0;
            this.ClickCountGridControl.HorizontalScrollBarVisible = false;
            this.ClickCountGridControl.Location = new System.Drawing.Point(0, 0);
            this.ClickCountGridControl.Name = "ClickCountGridControl";
            this.ClickCountGridControl.ShowHorizontalScrollBarButtons = true;
            this.ClickCountGridControl.ShowSelectionAlways = true;
            this.ClickCountGridControl.ShowVerticalScrollBarButtons = true;
            this.ClickCountGridControl.Size = new System.Drawing.Size(616, 536);
            this.ClickCountGridControl.TabIndex = 0;
            this.ClickCountGridControl.VerticalScrollBarEnabled = false;
            this.ClickCountGridControl.VerticalScrollBarLargeChange = 1;
            this.ClickCountGridControl.VerticalScrollBarMaximum = 0;
            this.ClickCountGridControl.VerticalScrollBarSmallChange = 1;
            this.ClickCountGridControl.VerticalScrollBarValue = 0;
            this.ClickCountGridControl.VerticalScrollBarVisible = false;
            this.ClickCountGridControl.VerticalScrollBarWidth = -1;
            this.ClickCountGridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClickCountGridControl_MouseDown);
            // 
            // column1
            // 
            this.column1.CellType = typeof(Elegant.Grid.NumericCell);
            this.column1.DataPropertyName = null;
            this.column1.HeaderText = "A";
            this.column1.MappingDisplayDataMember = null;
            this.column1.MappingValueDataMember = null;
            // 
            // column2
            // 
            this.column2.CellType = typeof(Elegant.Grid.NumericCell);
            this.column2.DataPropertyName = null;
            this.column2.HeaderText = "B";
            this.column2.MappingDisplayDataMember = null;
            this.column2.MappingValueDataMember = null;
            // 
            // column3
            // 
            this.column3.CellType = typeof(Elegant.Grid.NumericCell);
            this.column3.DataPropertyName = null;
            this.column3.HeaderText = "C";
            this.column3.MappingDisplayDataMember = null;
            this.column3.MappingValueDataMember = null;
            // 
            // column4
            // 
            this.column4.CellType = typeof(Elegant.Grid.NumericCell);
            this.column4.DataPropertyName = null;
            this.column4.HeaderText = "D";
            this.column4.MappingDisplayDataMember = null;
            this.column4.MappingValueDataMember = null;
            // 
            // column5
            // 
            this.column5.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
            this.numericCellStyle1});
            this.column5.CellType = typeof(Elegant.Grid.NumericCell);
            this.column5.DataPropertyName = null;
            this.column5.HeaderText = "E (hexadecimal)";
            this.column5.MappingDisplayDataMember = null;
            this.column5.MappingValueDataMember = null;
            // 
            // numericCellStyle1
            // 
            this.numericCellStyle1.BackgroundColor = System.Drawing.Color.LightGreen;
            this.numericCellStyle1.Hexadecimal = true;
            this.numericCellStyle1.HoveredBackgroundColor = System.Drawing.Color.LightGreen;
            this.numericCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // column6
            // 
            this.column6.CellType = typeof(Elegant.Grid.NumericCell);
            this.column6.DataPropertyName = null;
            this.column6.HeaderText = "F";
            this.column6.MappingDisplayDataMember = null;
            this.column6.MappingValueDataMember = null;
            // 
            // cellStyle1
            // 
            this.cellStyle1.AllowEdit = false;
            // 
            // numericCellStyle2
            // 
            this.numericCellStyle2.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericCellStyle2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // ClickCounterUserControl
            // 
            this.Controls.Add(this.ClickCountGridControl);
            this.Name = "ClickCounterUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.ClickCountUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ClickCountGridControl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handles loading of the ClickCount Grid and initialization of variables.
		/// </summary>
		private void ClickCountUserControl_Load(object sender, System.EventArgs e) 
		{
			// Specify that update drawing shouldn't occur. 
			// Then update the grid with data
			InitializeRows();
		}

		private void InitializeRows()
		{
			// Clearing and rebuilding every row happens while drawing is suspended. EndUpdate in
			// the finally block keeps the grid from staying frozen if the rebuild throws.
			this.ClickCountGridControl.BeginUpdate();

			try
			{
				// remove all rows (so that repopulation will be possible if user clicks on a total row)
				ClickCountGridControl.Rows.Clear();

				for (int i=0; i<_RowCount; i++)
				{
					// Create a row instance from our new row factory method
					DataRow row = ClickCountGridControl.NewDataRow();

					// Add it to our collection
					ClickCountGridControl.Rows.Add(row);

					for (int iCell=0; iCell<ClickCountGridControl.Columns.Count; iCell++)
					{
						// Create a cell for each column in the grid
						NumericCell cell = row.AddNewCell(typeof(NumericCell), ClickCountGridControl.Columns[iCell]) as NumericCell;

						// initialize the numbers to zero
						cell.DisplayValue = (int) 0;
					}
				}


				// Populate the totals row.  
				// First create a group row.
				GroupRow totalRow = ClickCountGridControl.NewGroupRow();

				// Add it to our collection
				ClickCountGridControl.Rows.Add(totalRow);

				// set the value
				totalRow.Text = "Total Clicks: ";

				// for our total row is to have no expand/collapse buttons.
				// By default, the expand/collapse button is only displayed if the group 
				// actually contains child rows. We override this logic by setting ExpandButtonVisible=False
				totalRow.GroupRowCell.Style.ExpandButtonVisible = false;

				// Also we don't want the user expanding or collapsing a group row. 
				// We can override this by setting AllowExpandOrCollapse=False
				totalRow.GroupRowCell.Style.AllowExpandOrCollapse = false;

				// change font
				totalRow.GroupRowCell.Style.TextFont = new System.Drawing.Font("Arial", 12.0F);

				// Create the data row for holding the total cell of all the values in the grid
				// Create a row instance from our new row factory method
				DataRow totalCellRow = ClickCountGridControl.NewDataRow();

				// Add it to our collection
				ClickCountGridControl.Rows.Add(totalCellRow);

				// Create a cell for storing our entire total of all clicks out of the entire grid
				this._TotalCell = totalCellRow.AddNewCell(typeof(NumericCell), column1) as NumericCell;

				// change color & font
				this._TotalCell.Style.TextFont = new System.Drawing.Font("Arial", 12.0F);
				// The grand total is shaded light blue. Hover uses the same colour so the cell
				// never changes on mouse-over.
				this._TotalCell.Style.BackgroundColor = Color.LightBlue;
				this._TotalCell.Style.HoveredBackgroundColor = Color.LightBlue;

				// The grand total can never exceed every counter at its ceiling: 25 rows × 6
				// columns × 20 = 3000. It must be recomputed if the row count, the column count or
				// the per-cell limit of 20 changes.
				this._TotalCell.Style.Maximum = _RowCount * ClickCountGridControl.Columns.Count * 20;

                // Create the data rows for holding the total by column values.
                // Create third a row instance from our new row factory method
                this._TotalByColumnRow = ClickCountGridControl.NewDataRow();

				// Add it to our collection
				ClickCountGridControl.Rows.Add(_TotalByColumnRow);

				// Create as many cells as there are number of columns to hold the total by column
				for (int iCell=0; iCell < ClickCountGridControl.Columns.Count; iCell++)
				{
					// Create a cell for each column number in the grid
					NumericCell cell = _TotalByColumnRow.AddNewCell(typeof(NumericCell), ClickCountGridControl.Columns[iCell]) as NumericCell;

					// change color & font
					cell.Style.TextFont = new System.Drawing.Font("Arial", 12.0F);
					cell.Style.BackgroundColor = Color.LightBlue;
					cell.Style.HoveredBackgroundColor = Color.LightBlue;
					// One column holds 25 counters of at most 20 each, so its total peaks at
					// exactly 500. Raising _RowCount or the per-cell limit would let the column
					// total overrun this maximum.
					cell.Style.Maximum = 500;
				}
			}
			finally
			{
				this.ClickCountGridControl.EndUpdate();
			}
		}

		private void ClickCountGridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only numeric cells count. A click on a header, on empty space or on the group row
			// yields null after the cast and is ignored.
			NumericCell cell = ClickCountGridControl.GetRenderableFromPoint(new Point(e.X, e.Y)) as NumericCell;

			// Only the data cells have events.  So if this isn't one, don't do anything
			if (cell != null)
			{ 
				// Clicking either total (the grand total cell or any cell in the column-total row)
				// resets the whole grid. These are identity checks, so they only match the objects
				// stored by the latest InitializeRows call.
				if (cell != this._TotalCell && cell.Row != this._TotalByColumnRow)
				{
					// convert cell values
					int cellValue = Convert.ToInt32(cell.DisplayValue);

					// if we have exceeded our maximum, then don't modify the cell
					if ((decimal) cellValue >= ((NumericCellStyle) cell.GetInheritedStyleClone()).Maximum)
						return;

					// add one to our value
					cellValue += 1;

					// update the display value
					cell.DisplayValue = cellValue;

					// color the cell's foreground and background colors
					cell.Style.TextColor = Color.White;
					// The hover text colour matches so the white text stays readable on dark red
					// while hovered.
					cell.Style.HoveredTextColor = cell.Style.TextColor;

					// The red channel starts at 100 and grows by 10 per click. 1 click gives 110
					// and 15 clicks give 250. 16 clicks would give 260, so from there the value is
					// clamped to 255, the largest value Color.FromArgb accepts.
					int setting = 100 + ((int) cellValue * 10);
					if (setting > 255)
						setting = 255;

					// set background color
					cell.Style.BackgroundColor = Color.FromArgb(setting, 0, 0);
					// The hover colour is kept equal to the shade so the cell's colour does not
					// change when the mouse passes over it.
					cell.Style.HoveredBackgroundColor = cell.Style.BackgroundColor;

					// update the color
					cell.Invalidate();

					// We resave the Total cell value to keep an ongoing total of all clicks in the grid
					this._TotalCell.DisplayValue = Convert.ToInt32(this._TotalCell.DisplayValue) + 1;

					// Update the invalid rectangle
					this._TotalCell.Invalidate();

					// Look up the total cell for the clicked cell's column
					Cell totalByColumnCell = this._TotalByColumnRow.Cells[cell.Column];
					// This lookup relies on the column-total row having a cell for every grid
					// column, which InitializeRows creates.
					totalByColumnCell.DisplayValue = Convert.ToInt32(totalByColumnCell.DisplayValue) + 1;

					// Update the invalid rectangle
					totalByColumnCell.Invalidate();
				}
				else
				{
					// if someone hits the total row or the total by column row, refresh
					InitializeRows();
				}
			}
		}
	}
}
