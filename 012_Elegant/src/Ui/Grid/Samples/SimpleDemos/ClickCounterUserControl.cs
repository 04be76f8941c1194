/*
 * Shows a 25-by-6 grid of numeric counters that each count mouse clicks, with a grand total and
 * per-column totals below them. Load calls InitializeRows, which builds every row and stores the
 * total cell and the column-total row in fields. The MouseDown handler reads those fields, so it
 * depends on InitializeRows having run first. A click on a counter raises its value up to the
 * style maximum, shades it darker red and adds one to both totals. A click on any total cell
 * rebuilds the grid, which resets every count to zero.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Samples;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ClickCounterUserControl.
	/// </summary>
	public class ClickCounterUserControl : System.Windows.Forms.UserControl
	{
		private Elegant.Ui.Grid.UnboundGridControl ClickCountGridControl;
		private Elegant.Ui.Grid.Column column1;
		private Elegant.Ui.Grid.Column column2;
		private Elegant.Ui.Grid.Column column3;
		private Elegant.Ui.Grid.Column column4;
		private Elegant.Ui.Grid.Column column5;
		private Elegant.Ui.Grid.Column column6;
		private Elegant.Ui.Grid.NumericCellStyle numericCellStyle1;
		private Elegant.Ui.Grid.CellStyle cellStyle1;
		private Elegant.Ui.Grid.NumericCellStyle numericCellStyle2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Number of counter rows; it also scales the maximum of the grand-total cell.
        /// </summary>
        private const int _RowCount = 25;
        /// <summary>
        /// The only cell in its row, placed under column1, holding the sum of all clicks; clicking
        /// it resets the grid.
        /// </summary>
        private NumericCell _TotalCell;
        /// <summary>
        /// Row whose cells hold the click sum of each column; clicking any of its cells resets the
        /// grid.
        /// </summary>
        private DataRow _TotalByColumnRow;

		public ClickCounterUserControl()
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
		
		private void InitializeComponent()
		{
			this.ClickCountGridControl = new Elegant.Ui.Grid.UnboundGridControl();
			this.column1 = new Elegant.Ui.Grid.Column();
			this.column2 = new Elegant.Ui.Grid.Column();
			this.column3 = new Elegant.Ui.Grid.Column();
			this.column4 = new Elegant.Ui.Grid.Column();
			this.column5 = new Elegant.Ui.Grid.Column();
			this.numericCellStyle1 = new Elegant.Ui.Grid.NumericCellStyle();
			this.column6 = new Elegant.Ui.Grid.Column();
			this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
			this.numericCellStyle2 = new Elegant.Ui.Grid.NumericCellStyle();
			((System.ComponentModel.ISupportInitialize)(this.ClickCountGridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// ClickCountGridControl
			// 
			this.ClickCountGridControl.AllowColumnReordering = false;
			this.ClickCountGridControl.AllowColumnResizing = false;
			this.ClickCountGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																							   this.cellStyle1,
																							   this.numericCellStyle2});
			this.ClickCountGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
																						 this.column1,
																						 this.column2,
																						 this.column3,
																						 this.column4,
																						 this.column5,
																						 this.column6});
			this.ClickCountGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClickCountGridControl.FocusedCell = null;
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
			this.column1.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.column1.DataPropertyName = null;
			this.column1.HeaderText = "A";
			this.column1.MappingDisplayDataMember = null;
			this.column1.MappingValueDataMember = null;
			// 
			// column2
			// 
			this.column2.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.column2.DataPropertyName = null;
			this.column2.HeaderText = "B";
			this.column2.MappingDisplayDataMember = null;
			this.column2.MappingValueDataMember = null;
			// 
			// column3
			// 
			this.column3.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.column3.DataPropertyName = null;
			this.column3.HeaderText = "C";
			this.column3.MappingDisplayDataMember = null;
			this.column3.MappingValueDataMember = null;
			// 
			// column4
			// 
			this.column4.CellType = typeof(Elegant.Ui.Grid.NumericCell);
			this.column4.DataPropertyName = null;
			this.column4.HeaderText = "D";
			this.column4.MappingDisplayDataMember = null;
			this.column4.MappingValueDataMember = null;
			// 
			// column5
			// 
			this.column5.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																				 this.numericCellStyle1});
			this.column5.CellType = typeof(Elegant.Ui.Grid.NumericCell);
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
			this.column6.CellType = typeof(Elegant.Ui.Grid.NumericCell);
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
			this.numericCellStyle2.Maximum = new System.Decimal(new int[] {
																			  20,
																			  0,
																			  0,
																			  0});
			this.numericCellStyle2.Minimum = new System.Decimal(new int[] {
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

		private void ClickCountUserControl_Load(object sender, System.EventArgs e)
		{
            InitializeRows();
		}

        /// <summary>
        /// Builds everything from scratch, so it serves both as first setup and as reset: 25
        /// counter rows of zeroed numeric cells, then a non-collapsible group row as a caption,
        /// then the grand-total row, then the column-total row.
        /// </summary>
        private void InitializeRows()
        {
            ClickCountGridControl.BeginUpdate();
            
            try
            {
                // Clearing first makes a repeat call drop old counts and old total cells instead
                // of appending new rows below them.
                ClickCountGridControl.Rows.Clear();

				for (int i = 0; i < _RowCount; i++) 
				{
					DataRow row = ClickCountGridControl.NewDataRow();					
					ClickCountGridControl.Rows.Add(row);

					for (int j = 0; j < ClickCountGridControl.Columns.Count; j++)
					{
						NumericCell cell = row.AddNewCell(typeof(NumericCell), ClickCountGridControl.Columns[j]) as NumericCell;
                        cell.DisplayValue = 0;
					}
				}

                GroupRow totalByRowRow = ClickCountGridControl.NewGroupRow();
                ClickCountGridControl.Rows.Add(totalByRowRow);
                totalByRowRow.Text = "Total Clicks: ";
                totalByRowRow.GroupRowCell.Style.ExpandButtonVisible = false;
                totalByRowRow.GroupRowCell.Style.AllowExpandOrCollapse = false;
                totalByRowRow.GroupRowCell.Style.TextFont = new Font("Arial", 12);

                DataRow totalRow = ClickCountGridControl.NewDataRow();
                ClickCountGridControl.Rows.Add(totalRow);

                _TotalCell = totalRow.AddNewCell(typeof(NumericCell), column1) as NumericCell;
                _TotalCell.Style.TextFont = new Font("Arial", 12);
                _TotalCell.Style.BackgroundColor = Color.LightBlue;
                _TotalCell.Style.HoveredBackgroundColor = Color.LightBlue;
                // 25 rows × 6 columns × 20 = 3000, which leaves room for every counter to reach
                // the 20 maximum set on numericCellStyle2.
                _TotalCell.Style.Maximum = _RowCount * ClickCountGridControl.Columns.Count * 20;

                _TotalByColumnRow = ClickCountGridControl.NewDataRow();
                ClickCountGridControl.Rows.Add(_TotalByColumnRow);

				for (int j = 0; j < ClickCountGridControl.Columns.Count; j++)
				{
					NumericCell cell = _TotalByColumnRow.AddNewCell(typeof(NumericCell), ClickCountGridControl.Columns[j]) as NumericCell;
                    cell.Style.TextFont = new Font("Arial", 12);
                    cell.Style.BackgroundColor = Color.LightBlue;
                    cell.Style.HoveredBackgroundColor = Color.LightBlue;
					// 25 rows × 20 per cell = 500, the most one column can collect.
					cell.Style.Maximum = 500;
				}
            }
            finally
            {
                // Placed in finally so the grid leaves update mode even if building the rows
                // throws.
                ClickCountGridControl.EndUpdate();
            }
        }

        private void ClickCountGridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            NumericCell cell = ClickCountGridControl.GetRenderableFromPoint(new Point(e.X, e.Y)) as NumericCell;

            if (cell != null)
            {
                // Counter cells are incremented; a click on the grand total or on a column total
                // rebuilds the grid instead.
                if (cell != _TotalCell && cell.Row != _TotalByColumnRow)
                {
                    int displayValue = Convert.ToInt32(cell.DisplayValue);
                    // A counter already at its inherited maximum ignores the click, so neither the
                    // cell nor the totals change.
                    if (displayValue >= ((NumericCellStyle)cell.GetInheritedStyleClone()).Maximum)
                        return;
                
                    displayValue++;
                    cell.DisplayValue = displayValue;
                    cell.Style.TextColor = Color.White;
                    cell.Style.HoveredTextColor = cell.Style.TextColor;
                    // The red channel grows with the count: 1 gives 110, 15 gives 250, and 16
                    // would give 260, which is clamped to 255.
                    int color = 100 + displayValue * 10;                
                    if (color > 255)
                    {
                        color = 255;
                    }

                    cell.Style.BackgroundColor = Color.FromArgb(color, 0, 0);
                    cell.Style.HoveredBackgroundColor = cell.Style.BackgroundColor;                    
                    cell.Invalidate();

                    // Both totals rise by one for each accepted click, so they match the sums of
                    // the counters until the next reset.
                    _TotalCell.DisplayValue = Convert.ToInt32(_TotalCell.DisplayValue) + 1;
                    _TotalCell.Invalidate();

                    // Column-total cells are looked up by the column of the clicked cell.
                    Cell columnTotalCell = _TotalByColumnRow.Cells[cell.Column];
                    columnTotalCell.DisplayValue = Convert.ToInt32(columnTotalCell.DisplayValue) + 1;
                    columnTotalCell.Invalidate();
                }
                else
                {
                    InitializeRows();
                }
            }
        }
	}
}
