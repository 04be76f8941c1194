/*
 * Builds a demo panel of three unbound grids, each showing progress-bar cells painted with a
 * different brush, with editable color, mode and text cells beside them in the same row. The Load
 * handler fills all three grids inside one BeginUpdate/EndUpdate block: one fixed path-gradient
 * row, one row per LinearGradientMode value, and one row per distinct HatchStyle value. Each row's
 * editor cells hold the settings, and the matching Update method copies them into the progress
 * cell's style. That method runs once when the row is created and again from each grid's
 * CellEditCommitted handler, so editing any cell in a row restyles that row's progress bar.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ProgressBarAndColorPickerUserControl.
	/// </summary>
	public class ProgressBarAndColorPickerUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each grid owns its own five-style set (plain, group row, combo box, progress bar, column
		/// header). This set goes to HatchGridControl, so changing one grid's styles does not
		/// affect the others.
		/// </summary>
		private Elegant.Ui.Grid.CellStyle cellStyle1;
		private Elegant.Ui.Grid.GroupRowCellStyle groupRowCellStyle1;
		private Elegant.Ui.Grid.ComboBoxCellStyle comboBoxCellStyle1;
		private Elegant.Ui.Grid.ProgressBarCellStyle progressBarCellStyle1;
		private Elegant.Ui.Grid.ColumnHeaderCellStyle columnHeaderCellStyle1;
		/// <summary>
		/// The first column of each grid holds the ProgressBarCell. The other columns hold the
		/// editor cells that the Update methods read by column key, so a renamed or removed column
		/// must also change the matching Update method.
		/// </summary>
		private Elegant.Ui.Grid.Column PathGradientProgressBarColumn;
		private Elegant.Ui.Grid.Column PathGradientFirstColorColumn;
		private Elegant.Ui.Grid.Column PathGradientSecondColorColumn;
		private Elegant.Ui.Grid.Column PathGradientThirdColorColumn;
		private Elegant.Ui.Grid.Column PathGradientFourthColorColumn;
		private Elegant.Ui.Grid.Column PathGradientCenterColorColumn;
		private Elegant.Ui.Grid.Column LinearGradientFirstColorColumn;
		private Elegant.Ui.Grid.Column LinearGradientSecondColorColumn;
		private Elegant.Ui.Grid.Column LinearGradientEnableTextColumn;
		private Elegant.Ui.Grid.Column LinearGradientTextColorColumn;
		private Elegant.Ui.Grid.Column LinearGradientBrushModeColumn;
		private Elegant.Ui.Grid.Column HatchFirstColorColumn;
		private Elegant.Ui.Grid.Column HatchSecondColorColumn;
		private Elegant.Ui.Grid.Column HatchBrushModeColumn;
		private Elegant.Ui.Grid.Column HatchEnableTextColumn;
		private Elegant.Ui.Grid.Column HatchTextColorColumn;
		/// <summary>
		/// Docked Fill, so it takes whatever height the two Top-docked grids leave: 536 - 60 - 140
		/// = 336.
		/// </summary>
		private Elegant.Ui.Grid.UnboundGridControl HatchGridControl;
		private Elegant.Ui.Grid.Column HatchProgressBarColumn;
		private Elegant.Ui.Grid.Column LinearGradientProgressBarColumn;
		/// <summary>
		/// Docked Top with height 60, enough for a header and its single row.
		/// </summary>
		private Elegant.Ui.Grid.UnboundGridControl PathGradientGridControl;
		private Elegant.Ui.Grid.UnboundGridControl LinearGradientGridControl;
		/// <summary>
		/// Style set for PathGradientGridControl; its combo style keeps the default DropDownStyle,
		/// unlike sets 1 and 3, and that grid has no combo column.
		/// </summary>
		private Elegant.Ui.Grid.CellStyle cellStyle2;
		private Elegant.Ui.Grid.GroupRowCellStyle groupRowCellStyle2;
		private Elegant.Ui.Grid.ComboBoxCellStyle comboBoxCellStyle2;
		private Elegant.Ui.Grid.ProgressBarCellStyle progressBarCellStyle2;
		private Elegant.Ui.Grid.ColumnHeaderCellStyle columnHeaderCellStyle2;
		/// <summary>
		/// Style set for LinearGradientGridControl.
		/// </summary>
		private Elegant.Ui.Grid.CellStyle cellStyle3;
		private Elegant.Ui.Grid.GroupRowCellStyle groupRowCellStyle3;
		private Elegant.Ui.Grid.ComboBoxCellStyle comboBoxCellStyle3;
		private Elegant.Ui.Grid.ProgressBarCellStyle progressBarCellStyle3;
		private Elegant.Ui.Grid.ColumnHeaderCellStyle columnHeaderCellStyle3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the grids and wires events; no rows exist until the Load event fires.
		/// </summary>
		public ProgressBarAndColorPickerUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check is
				// what keeps Dispose from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base disposal still runs when disposing is false, so the control's handle is
			// released either way.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.HatchGridControl = new Elegant.Ui.Grid.UnboundGridControl();
            this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
            this.groupRowCellStyle1 = new Elegant.Ui.Grid.GroupRowCellStyle();
            this.comboBoxCellStyle1 = new Elegant.Ui.Grid.ComboBoxCellStyle();
            this.progressBarCellStyle1 = new Elegant.Ui.Grid.ProgressBarCellStyle();
            this.columnHeaderCellStyle1 = new Elegant.Ui.Grid.ColumnHeaderCellStyle();
            this.HatchProgressBarColumn = new Elegant.Ui.Grid.Column();
            this.HatchFirstColorColumn = new Elegant.Ui.Grid.Column();
            this.HatchSecondColorColumn = new Elegant.Ui.Grid.Column();
            this.HatchBrushModeColumn = new Elegant.Ui.Grid.Column();
            this.HatchEnableTextColumn = new Elegant.Ui.Grid.Column();
            this.HatchTextColorColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientGridControl = new Elegant.Ui.Grid.UnboundGridControl();
            this.cellStyle2 = new Elegant.Ui.Grid.CellStyle();
            this.groupRowCellStyle2 = new Elegant.Ui.Grid.GroupRowCellStyle();
            this.comboBoxCellStyle2 = new Elegant.Ui.Grid.ComboBoxCellStyle();
            this.progressBarCellStyle2 = new Elegant.Ui.Grid.ProgressBarCellStyle();
            this.columnHeaderCellStyle2 = new Elegant.Ui.Grid.ColumnHeaderCellStyle();
            this.PathGradientProgressBarColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientFirstColorColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientSecondColorColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientThirdColorColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientFourthColorColumn = new Elegant.Ui.Grid.Column();
            this.PathGradientCenterColorColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientGridControl = new Elegant.Ui.Grid.UnboundGridControl();
            this.cellStyle3 = new Elegant.Ui.Grid.CellStyle();
            this.groupRowCellStyle3 = new Elegant.Ui.Grid.GroupRowCellStyle();
            this.comboBoxCellStyle3 = new Elegant.Ui.Grid.ComboBoxCellStyle();
            this.progressBarCellStyle3 = new Elegant.Ui.Grid.ProgressBarCellStyle();
            this.columnHeaderCellStyle3 = new Elegant.Ui.Grid.ColumnHeaderCellStyle();
            this.LinearGradientProgressBarColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientFirstColorColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientSecondColorColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientBrushModeColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientEnableTextColumn = new Elegant.Ui.Grid.Column();
            this.LinearGradientTextColorColumn = new Elegant.Ui.Grid.Column();
            ((System.ComponentModel.ISupportInitialize)(this.HatchGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PathGradientGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinearGradientGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // HatchGridControl
            // 
            //
            // HatchGridControl.CellStyles
            //
            this.HatchGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.cellStyle1,
            this.groupRowCellStyle1,
            this.comboBoxCellStyle1,
            this.progressBarCellStyle1,
            this.columnHeaderCellStyle1});
            //
            // HatchGridControl.Columns
            //
            this.HatchGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
            this.HatchProgressBarColumn,
            this.HatchFirstColorColumn,
            this.HatchSecondColorColumn,
            this.HatchBrushModeColumn,
            this.HatchEnableTextColumn,
            this.HatchTextColorColumn});
            this.HatchGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.HatchGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HatchGridControl.FocusedCell = null;
            this.HatchGridControl.HorizontalScrollBarEnabled = false;
            this.HatchGridControl.HorizontalScrollBarHeight = -1;
            this.HatchGridControl.HorizontalScrollBarLargeChange = 612;
            this.HatchGridControl.HorizontalScrollBarMaximum = 575;
            this.HatchGridControl.HorizontalScrollBarSmallChange = 1;
            this.HatchGridControl.HorizontalScrollBarValue = 0;
            this.HatchGridControl.HorizontalScrollBarVisible = false;
            this.HatchGridControl.Location = new System.Drawing.Point(0, 200);
            this.HatchGridControl.Name = "HatchGridControl";
            this.HatchGridControl.ShowHorizontalScrollBarButtons = true;
            this.HatchGridControl.ShowVerticalScrollBarButtons = true;
            this.HatchGridControl.Size = new System.Drawing.Size(616, 336);
            this.HatchGridControl.TabIndex = 0;
            this.HatchGridControl.VerticalScrollBarEnabled = false;
            this.HatchGridControl.VerticalScrollBarLargeChange = 1;
            this.HatchGridControl.VerticalScrollBarMaximum = 0;
            this.HatchGridControl.VerticalScrollBarSmallChange = 1;
            this.HatchGridControl.VerticalScrollBarValue = 0;
            this.HatchGridControl.VerticalScrollBarVisible = false;
            this.HatchGridControl.VerticalScrollBarWidth = -1;
            this.HatchGridControl.Click += new System.EventHandler(this.HatchGridControl_Click);
            this.HatchGridControl.CellEditCommitted += new Elegant.Ui.Grid.CellEventHandler(this.HatchGridControl_CellEditCommitted);
            // 
            // cellStyle1
            // 
            this.cellStyle1.MinimalHeight = 23;
            this.cellStyle1.SelectedBackgroundColor = System.Drawing.SystemColors.Window;
            this.cellStyle1.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Window;
            // 
            // groupRowCellStyle1
            // 
            this.groupRowCellStyle1.ExpandButtonVisible = true;
            this.groupRowCellStyle1.MinimalHeight = 15;
            this.groupRowCellStyle1.SelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
            this.groupRowCellStyle1.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Highlight;
            // 
            // comboBoxCellStyle1
            // 
            this.comboBoxCellStyle1.DropDownStyle = Elegant.Ui.Grid.ComboBoxStyle.DropDownList;
            this.comboBoxCellStyle1.DropDownWidth = 200;
            this.comboBoxCellStyle1.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle1.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboBoxCellStyle1.TextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            // 
            // progressBarCellStyle1
            // 
            this.progressBarCellStyle1.DisplayText = true;
            this.progressBarCellStyle1.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.progressBarCellStyle1.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            // 
            // columnHeaderCellStyle1
            // 
            this.columnHeaderCellStyle1.MinimalHeight = 18;
            // 
            // HatchProgressBarColumn
            // 
            this.HatchProgressBarColumn.DataPropertyName = null;
            this.HatchProgressBarColumn.HeaderText = "Hatch";
            this.HatchProgressBarColumn.MappingDisplayDataMember = null;
            this.HatchProgressBarColumn.MappingValueDataMember = null;
            this.HatchProgressBarColumn.Width = 150;
            // 
            // HatchFirstColorColumn
            // 
            this.HatchFirstColorColumn.DataPropertyName = null;
            this.HatchFirstColorColumn.HeaderText = "First Color";
            this.HatchFirstColorColumn.MappingDisplayDataMember = null;
            this.HatchFirstColorColumn.MappingValueDataMember = null;
            this.HatchFirstColorColumn.Width = 85;
            // 
            // HatchSecondColorColumn
            // 
            this.HatchSecondColorColumn.DataPropertyName = null;
            this.HatchSecondColorColumn.HeaderText = "Second Color";
            this.HatchSecondColorColumn.MappingDisplayDataMember = null;
            this.HatchSecondColorColumn.MappingValueDataMember = null;
            this.HatchSecondColorColumn.Width = 85;
            // 
            // HatchBrushModeColumn
            // 
            this.HatchBrushModeColumn.DataPropertyName = null;
            this.HatchBrushModeColumn.HeaderText = "Brush Mode";
            this.HatchBrushModeColumn.MappingDisplayDataMember = null;
            this.HatchBrushModeColumn.MappingValueDataMember = null;
            this.HatchBrushModeColumn.Width = 85;
            // 
            // HatchEnableTextColumn
            // 
            this.HatchEnableTextColumn.DataPropertyName = null;
            this.HatchEnableTextColumn.HeaderText = "Enable Text";
            this.HatchEnableTextColumn.MappingDisplayDataMember = null;
            this.HatchEnableTextColumn.MappingValueDataMember = null;
            this.HatchEnableTextColumn.Width = 85;
            // 
            // HatchTextColorColumn
            // 
            this.HatchTextColorColumn.DataPropertyName = null;
            this.HatchTextColorColumn.HeaderText = "Text Color";
            this.HatchTextColorColumn.MappingDisplayDataMember = null;
            this.HatchTextColorColumn.MappingValueDataMember = null;
            this.HatchTextColorColumn.Width = 85;
            // 
            // PathGradientGridControl
            // 
            //
            // PathGradientGridControl.CellStyles
            //
            this.PathGradientGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.cellStyle2,
            this.groupRowCellStyle2,
            this.comboBoxCellStyle2,
            this.progressBarCellStyle2,
            this.columnHeaderCellStyle2});
            //
            // PathGradientGridControl.Columns
            //
            this.PathGradientGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
            this.PathGradientProgressBarColumn,
            this.PathGradientFirstColorColumn,
            this.PathGradientSecondColorColumn,
            this.PathGradientThirdColorColumn,
            this.PathGradientFourthColorColumn,
            this.PathGradientCenterColorColumn});
            this.PathGradientGridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.PathGradientGridControl.FocusedCell = null;
            this.PathGradientGridControl.HorizontalScrollBarEnabled = false;
            this.PathGradientGridControl.HorizontalScrollBarHeight = -1;
            this.PathGradientGridControl.HorizontalScrollBarLargeChange = 612;
            this.PathGradientGridControl.HorizontalScrollBarMaximum = 575;
            this.PathGradientGridControl.HorizontalScrollBarSmallChange = 1;
            this.PathGradientGridControl.HorizontalScrollBarValue = 0;
            this.PathGradientGridControl.HorizontalScrollBarVisible = false;
            this.PathGradientGridControl.Location = new System.Drawing.Point(0, 0);
            this.PathGradientGridControl.Name = "PathGradientGridControl";
            this.PathGradientGridControl.ShowHorizontalScrollBarButtons = true;
            this.PathGradientGridControl.ShowVerticalScrollBarButtons = true;
            this.PathGradientGridControl.Size = new System.Drawing.Size(616, 60);
            this.PathGradientGridControl.TabIndex = 1;
            this.PathGradientGridControl.VerticalScrollBarEnabled = false;
            this.PathGradientGridControl.VerticalScrollBarLargeChange = 1;
            this.PathGradientGridControl.VerticalScrollBarMaximum = 0;
            this.PathGradientGridControl.VerticalScrollBarSmallChange = 1;
            this.PathGradientGridControl.VerticalScrollBarValue = 0;
            this.PathGradientGridControl.VerticalScrollBarVisible = false;
            this.PathGradientGridControl.VerticalScrollBarWidth = -1;
            this.PathGradientGridControl.CellEditCommitted += new Elegant.Ui.Grid.CellEventHandler(this.PathGradientGridControl_CellEditCommitted);
            // 
            // cellStyle2
            // 
            this.cellStyle2.MinimalHeight = 23;
            this.cellStyle2.SelectedBackgroundColor = System.Drawing.SystemColors.Window;
            this.cellStyle2.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Window;
            // 
            // groupRowCellStyle2
            // 
            this.groupRowCellStyle2.ExpandButtonVisible = true;
            this.groupRowCellStyle2.MinimalHeight = 15;
            this.groupRowCellStyle2.SelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
            this.groupRowCellStyle2.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Highlight;
            // 
            // comboBoxCellStyle2
            // 
            this.comboBoxCellStyle2.DropDownWidth = 200;
            this.comboBoxCellStyle2.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle2.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboBoxCellStyle2.TextFont = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // progressBarCellStyle2
            // 
            this.progressBarCellStyle2.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.progressBarCellStyle2.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            // 
            // columnHeaderCellStyle2
            // 
            this.columnHeaderCellStyle2.MinimalHeight = 18;
            // 
            // PathGradientProgressBarColumn
            // 
            this.PathGradientProgressBarColumn.DataPropertyName = null;
            this.PathGradientProgressBarColumn.HeaderText = "Path Gradient";
            this.PathGradientProgressBarColumn.MappingDisplayDataMember = null;
            this.PathGradientProgressBarColumn.MappingValueDataMember = null;
            this.PathGradientProgressBarColumn.Width = 150;
            // 
            // PathGradientFirstColorColumn
            // 
            this.PathGradientFirstColorColumn.DataPropertyName = null;
            this.PathGradientFirstColorColumn.HeaderText = "First Color";
            this.PathGradientFirstColorColumn.MappingDisplayDataMember = null;
            this.PathGradientFirstColorColumn.MappingValueDataMember = null;
            this.PathGradientFirstColorColumn.Width = 85;
            // 
            // PathGradientSecondColorColumn
            // 
            this.PathGradientSecondColorColumn.DataPropertyName = null;
            this.PathGradientSecondColorColumn.HeaderText = "Second Color";
            this.PathGradientSecondColorColumn.MappingDisplayDataMember = null;
            this.PathGradientSecondColorColumn.MappingValueDataMember = null;
            this.PathGradientSecondColorColumn.Width = 85;
            // 
            // PathGradientThirdColorColumn
            // 
            this.PathGradientThirdColorColumn.DataPropertyName = null;
            this.PathGradientThirdColorColumn.HeaderText = "Third Color";
            this.PathGradientThirdColorColumn.MappingDisplayDataMember = null;
            this.PathGradientThirdColorColumn.MappingValueDataMember = null;
            this.PathGradientThirdColorColumn.Width = 85;
            // 
            // PathGradientFourthColorColumn
            // 
            this.PathGradientFourthColorColumn.DataPropertyName = null;
            this.PathGradientFourthColorColumn.HeaderText = "Fourth Color";
            this.PathGradientFourthColorColumn.MappingDisplayDataMember = null;
            this.PathGradientFourthColorColumn.MappingValueDataMember = null;
            this.PathGradientFourthColorColumn.Width = 85;
            // 
            // PathGradientCenterColorColumn
            // 
            this.PathGradientCenterColorColumn.DataPropertyName = null;
            this.PathGradientCenterColorColumn.HeaderText = "Center Color";
            this.PathGradientCenterColorColumn.MappingDisplayDataMember = null;
            this.PathGradientCenterColorColumn.MappingValueDataMember = null;
            this.PathGradientCenterColorColumn.Width = 85;
            // 
            // LinearGradientGridControl
            // 
            //
            // LinearGradientGridControl.CellStyles
            //
            this.LinearGradientGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.cellStyle3,
            this.groupRowCellStyle3,
            this.comboBoxCellStyle3,
            this.progressBarCellStyle3,
            this.columnHeaderCellStyle3});
            //
            // LinearGradientGridControl.Columns
            //
            this.LinearGradientGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
            this.LinearGradientProgressBarColumn,
            this.LinearGradientFirstColorColumn,
            this.LinearGradientSecondColorColumn,
            this.LinearGradientBrushModeColumn,
            this.LinearGradientEnableTextColumn,
            this.LinearGradientTextColorColumn});
            this.LinearGradientGridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.LinearGradientGridControl.FocusedCell = null;
            this.LinearGradientGridControl.HorizontalScrollBarEnabled = false;
            this.LinearGradientGridControl.HorizontalScrollBarHeight = -1;
            this.LinearGradientGridControl.HorizontalScrollBarLargeChange = 612;
            this.LinearGradientGridControl.HorizontalScrollBarMaximum = 575;
            this.LinearGradientGridControl.HorizontalScrollBarSmallChange = 1;
            this.LinearGradientGridControl.HorizontalScrollBarValue = 0;
            this.LinearGradientGridControl.HorizontalScrollBarVisible = false;
            this.LinearGradientGridControl.Location = new System.Drawing.Point(0, 60);
            this.LinearGradientGridControl.Name = "LinearGradientGridControl";
            this.LinearGradientGridControl.ShowHorizontalScrollBarButtons = true;
            this.LinearGradientGridControl.ShowVerticalScrollBarButtons = true;
            this.LinearGradientGridControl.Size = new System.Drawing.Size(616, 140);
            this.LinearGradientGridControl.TabIndex = 2;
            this.LinearGradientGridControl.VerticalScrollBarEnabled = false;
            this.LinearGradientGridControl.VerticalScrollBarLargeChange = 1;
            this.LinearGradientGridControl.VerticalScrollBarMaximum = 0;
            this.LinearGradientGridControl.VerticalScrollBarSmallChange = 1;
            this.LinearGradientGridControl.VerticalScrollBarValue = 0;
            this.LinearGradientGridControl.VerticalScrollBarVisible = false;
            this.LinearGradientGridControl.VerticalScrollBarWidth = -1;
            this.LinearGradientGridControl.CellEditCommitted += new Elegant.Ui.Grid.CellEventHandler(this.LinearGradientGridControl_CellEditCommitted);
            // 
            // cellStyle3
            // 
            this.cellStyle3.MinimalHeight = 23;
            this.cellStyle3.SelectedBackgroundColor = System.Drawing.SystemColors.Window;
            this.cellStyle3.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Window;
            // 
            // groupRowCellStyle3
            // 
            this.groupRowCellStyle3.ExpandButtonVisible = true;
            this.groupRowCellStyle3.MinimalHeight = 15;
            this.groupRowCellStyle3.SelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
            this.groupRowCellStyle3.SelectedHoveredBackgroundColor = System.Drawing.SystemColors.Highlight;
            // 
            // comboBoxCellStyle3
            // 
            this.comboBoxCellStyle3.DropDownStyle = Elegant.Ui.Grid.ComboBoxStyle.DropDownList;
            this.comboBoxCellStyle3.DropDownWidth = 200;
            this.comboBoxCellStyle3.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle3.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboBoxCellStyle3.TextFont = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // progressBarCellStyle3
            // 
            this.progressBarCellStyle3.SelectedHoveredTextColor = System.Drawing.SystemColors.WindowText;
            this.progressBarCellStyle3.SelectedTextColor = System.Drawing.SystemColors.WindowText;
            // 
            // columnHeaderCellStyle3
            // 
            this.columnHeaderCellStyle3.MinimalHeight = 18;
            // 
            // LinearGradientProgressBarColumn
            // 
            this.LinearGradientProgressBarColumn.DataPropertyName = null;
            this.LinearGradientProgressBarColumn.HeaderText = "Linear Gradient";
            this.LinearGradientProgressBarColumn.MappingDisplayDataMember = null;
            this.LinearGradientProgressBarColumn.MappingValueDataMember = null;
            this.LinearGradientProgressBarColumn.Width = 150;
            // 
            // LinearGradientFirstColorColumn
            // 
            this.LinearGradientFirstColorColumn.DataPropertyName = null;
            this.LinearGradientFirstColorColumn.HeaderText = "First Color";
            this.LinearGradientFirstColorColumn.MappingDisplayDataMember = null;
            this.LinearGradientFirstColorColumn.MappingValueDataMember = null;
            this.LinearGradientFirstColorColumn.Width = 85;
            // 
            // LinearGradientSecondColorColumn
            // 
            this.LinearGradientSecondColorColumn.DataPropertyName = null;
            this.LinearGradientSecondColorColumn.HeaderText = "Second Color";
            this.LinearGradientSecondColorColumn.MappingDisplayDataMember = null;
            this.LinearGradientSecondColorColumn.MappingValueDataMember = null;
            this.LinearGradientSecondColorColumn.Width = 85;
            // 
            // LinearGradientBrushModeColumn
            // 
            this.LinearGradientBrushModeColumn.DataPropertyName = null;
            this.LinearGradientBrushModeColumn.HeaderText = "Brush Mode";
            this.LinearGradientBrushModeColumn.MappingDisplayDataMember = null;
            this.LinearGradientBrushModeColumn.MappingValueDataMember = null;
            this.LinearGradientBrushModeColumn.Width = 85;
            // 
            // LinearGradientEnableTextColumn
            // 
            this.LinearGradientEnableTextColumn.DataPropertyName = null;
            this.LinearGradientEnableTextColumn.HeaderText = "Enable Text";
            this.LinearGradientEnableTextColumn.MappingDisplayDataMember = null;
            this.LinearGradientEnableTextColumn.MappingValueDataMember = null;
            this.LinearGradientEnableTextColumn.Width = 85;
            // 
            // LinearGradientTextColorColumn
            // 
            this.LinearGradientTextColorColumn.DataPropertyName = null;
            this.LinearGradientTextColorColumn.HeaderText = "Text Color";
            this.LinearGradientTextColorColumn.MappingDisplayDataMember = null;
            this.LinearGradientTextColorColumn.MappingValueDataMember = null;
            this.LinearGradientTextColorColumn.Width = 85;
            // 
            // ProgressBarAndColorPickerUserControl
            // 
            this.Controls.Add(this.HatchGridControl);
            this.Controls.Add(this.LinearGradientGridControl);
            this.Controls.Add(this.PathGradientGridControl);
            this.Name = "ProgressBarAndColorPickerUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.ClickCountUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.HatchGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PathGradientGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinearGradientGridControl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		
		/// <summary>
		/// Wired to Load in InitializeComponent, so rows are created once, after the grids and
		/// their columns exist.
		/// </summary>
		private void ClickCountUserControl_Load(object sender, System.EventArgs e)
		{
			// Builds the rows for all three grids.
			InitializeRows();
		}

		/// <summary>
		/// Suspends repainting on all three grids while they are filled, then resumes it.
		/// </summary>
		private void InitializeRows()
		{
			// All three grids enter update mode before any row is built, so a half-filled grid is
			// never painted.
			PathGradientGridControl.BeginUpdate();
			LinearGradientGridControl.BeginUpdate();
			HatchGridControl.BeginUpdate();
			// The finally block makes sure every grid leaves update mode even if one builder
			// throws; otherwise that grid would stay frozen.
			try
			{
				// The three builders share no state, so their order only affects which grid is
				// filled first.
				InitializePathRows();
				InitializeLinearRows();
				InitializeHatchRows();

			}
			finally
			{
				// Update mode ends in the same grid order it began.
				PathGradientGridControl.EndUpdate();
				LinearGradientGridControl.EndUpdate();
				HatchGridControl.EndUpdate();
			}
		}

		/// <summary>
		/// Fills the hatch grid with one row per distinct HatchStyle value, each with a random
		/// fill, random colors and its own pattern. It also builds the lookup table that maps the
		/// Brush Mode combo's HatchStyle values to their names.
		/// </summary>
		private void InitializeHatchRows()
		{
			// Seeding from the tick count gives different random values on each run.
			System.Random rnd = new System.Random(Environment.TickCount);
			// нужно создать источник данных для комбо-стиля на основе Hatch-а
			Array hatchStyleArray = Enum.GetValues(typeof(HatchStyle));
			// создаем таблицу данных
			DataTable table = new DataTable();
			// The value column is typed as HatchStyle so the combo's stored value can be cast
			// straight back to HatchStyle in UpdateHatchStyle.
			DataColumn valueColumn  = new DataColumn("HatchStyle", typeof(HatchStyle));
			DataColumn displayColumn = new DataColumn("HatchStyleDescription", typeof(string));
			// Value column first, display column second; the mapping below refers to them by name,
			// not by position.
			table.Columns.AddRange(new DataColumn[]{valueColumn, displayColumn});
			// пробегаемся по всем значениям перечисления
            // убеждаемся, что не идет повторений значений
			ArrayList usedValues = new ArrayList(hatchStyleArray.Length);
			// Enum.GetValues can return several names that share one number, so values already
			// seen are skipped to keep one table row per number.
			for(int i = 0; i < hatchStyleArray.Length; i++)
			{
                // GetValues returns values sorted by their numeric value, so usedValues grows in
                // ascending order. ArrayList.BinarySearch relies on that sorted order.
                HatchStyle curHatchStyle = (HatchStyle)hatchStyleArray.GetValue(i);
                // A negative result means the value is not in the list yet.
                if (usedValues.BinarySearch(curHatchStyle) < 0)
                {
                    // Appending keeps the list sorted only because the values arrive in ascending
                    // order.
                    usedValues.Add(curHatchStyle);
                    // создаем новую строку с текущим значением Hatch стиля
                    System.Data.DataRow newRow = table.NewRow();
                    // выставляем значение
                    newRow[valueColumn] = hatchStyleArray.GetValue(i);
                    // выставляем его отображение
                    newRow[displayColumn] = hatchStyleArray.GetValue(i).ToString();
                    // добавляем строку в источник
                    table.Rows.Add(newRow);
                }
			}
			// выставляем информацию для колонки
			HatchBrushModeColumn.MappingDataSource      = table;              
			// These names must match the DataColumn names above exactly, or the combo cannot map
			// between value and text.
			HatchBrushModeColumn.MappingValueDataMember = "HatchStyle";
			HatchBrushModeColumn.MappingDisplayDataMember = "HatchStyleDescription";
			
			// добавляем несколько строк
            usedValues.Clear();
            // The same dedup runs again, so the grid gets exactly one row per table entry. The
            // list was cleared above because the first loop filled it.
            for (int i = 0; i < hatchStyleArray.Length; i++)
            {
                // The same value is stored in the combo cell, so the row starts showing its own
                // pattern's name.
                HatchStyle curHatchStyle = (HatchStyle)hatchStyleArray.GetValue(i);
                if (usedValues.BinarySearch(curHatchStyle) < 0)
                {
                    // The unqualified DataRow here resolves to the grid's row type from the
                    // enclosing Elegant.Ui.Grid namespace, which is why table rows above are
                    // written as System.Data.DataRow. The row is added to the grid before any cell
                    // values are set.
                    usedValues.Add(curHatchStyle);
                    // создаем новую строку
                    DataRow newRow = HatchGridControl.NewDataRow();
                    // добавляем ячейки в строку

                    // для progress-ячейки
                    ProgressBarCell progressCell = newRow.AddNewCell(typeof(ProgressBarCell), HatchProgressBarColumn) as ProgressBarCell;
                    // для colorCell-а от цвета
                    ColorCell firstColorCell = newRow.AddNewCell(typeof(ColorCell), HatchFirstColorColumn) as ColorCell;
                    // для colorCell-а конечного
                    ColorCell secondColorCell = newRow.AddNewCell(typeof(ColorCell), HatchSecondColorColumn) as ColorCell;
                    // для combo-box-а
                    ComboBoxCell comboBoxCell = newRow.AddNewCell(typeof(ComboBoxCell), HatchBrushModeColumn) as ComboBoxCell;
                    // для checkBoxCell-а включающего в себя отображение процентов
                    CheckBoxCell checkBoxCell = newRow.AddNewCell(typeof(CheckBoxCell), HatchEnableTextColumn) as CheckBoxCell;
                    // для colorCell-а для текста
                    ColorCell colorCell = newRow.AddNewCell(typeof(ColorCell), HatchTextColorColumn) as ColorCell;

                    // добавляем строку в грид
                    HatchGridControl.Rows.Add(newRow);

                    // инициализируем значения

                    // для progress-а задаем рандомное значение
                    progressCell.DataValue = rnd.Next(10, 100);
                    // выставляем редактор и тип кисти Hatch
                    progressCell.Style.CustomEditorType = typeof(ProgressBarCustomEditor);
                    // Selects hatch painting; ProgressBarColor1 and ProgressBarColor2, set later
                    // by UpdateHatchStyle, serve as its two colors.
                    progressCell.Style.ProgressBarBrushType = ProgressBarBrushType.Hatch;
                    // ShowValueInPercents is turned off for every progress cell in this control,
                    // hatch, linear and path alike.
                    progressCell.Style.ShowValueInPercents = false;
                    // выставляем значение для HatchStyle для progressBar-а
                    progressCell.Style.HatchStyle = curHatchStyle;
                    // выключаем отображение процентов
                    progressCell.Style.DisplayText = false;
                    // выставляем цвет текста
                    Color curColor = Color.FromArgb(rnd.Next(100, 200), rnd.Next(100, 200), rnd.Next(100, 200));
                    // The same color goes to every state (normal, selected, inactive selected,
                    // hovered, selected hovered), so the text keeps its color when the row is
                    // selected or hovered. Each component is rnd.Next(100, 200), that is 100 to
                    // 199, since the upper bound is exclusive.
                    progressCell.Style.TextColor = curColor;
                    // Also copied into the Text Color cell below, so the picker starts out showing
                    // the color the bar uses.
                    progressCell.Style.SelectedTextColor = curColor;
                    // Repeats the same color for the inactive selected state.
                    progressCell.Style.InactiveSelectedTextColor = curColor;
                    // Repeats the same color for the hovered state.
                    progressCell.Style.HoveredTextColor = curColor;
                    // Repeats the same color for the selected hovered state.
                    progressCell.Style.SelectedHoveredTextColor = curColor;



                    // для colorCell-а от цвета случайное значение
                    firstColorCell.DataValue = Color.FromArgb(rnd.Next(150, 255),
                        rnd.Next(100, 200),
                        rnd.Next(0, 80));
                    // для colorCell-а до цвета случайное значение
                    secondColorCell.DataValue = Color.FromArgb(rnd.Next(30, 90),
                        rnd.Next(30, 90),
                        rnd.Next(100, 170));
                    // для combo-box-а выставляем HatchStyle
                    comboBoxCell.DataValue = hatchStyleArray.GetValue(i);
                    // для checkBoxCell-а указываем, отображается ли значение процентов
                    checkBoxCell.DataValue = ((ProgressBarCellStyle)progressCell.GetInheritedStyleClone()).DisplayText;
                    // задаем значение цвета для colorCell-а
                    colorCell.DataValue = curColor;



                    // обновляем Hatch стиль
                    UpdateHatchStyle(newRow);
                }
			}
		}
                                                    
		/// <summary>
		/// Fills the linear grid with one row per LinearGradientMode value, each showing that
		/// direction. It follows the same steps as the hatch builder, but without dedup, because
		/// each name in this enumeration has its own number.
		/// </summary>
		private void InitializeLinearRows()
		{
			// Seeded the same way as the hatch builder, so values differ from run to run.
			System.Random rnd = new System.Random(Environment.TickCount);
			// нужно создать источник данных для комбо-стиля на основе LinearGradient-а
			Array gradientArray = Enum.GetValues(typeof(LinearGradientMode));
			// создаем таблицу данных
			DataTable table = new DataTable();
			// Typed as LinearGradientMode so UpdateLinearGradientStyle can cast the combo value
			// back directly.
			DataColumn valueColumn  = new DataColumn("LinearGradientMode", typeof(LinearGradientMode));
			DataColumn displayColumn = new DataColumn("LinearGradientModeDescription", typeof(string));
			// Value column first, display column second, referred to by name in the mapping below.
			table.Columns.AddRange(new DataColumn[]{valueColumn, displayColumn});
			// пробегаемся по всем значениям перечисления
			for(int i = 0; i < gradientArray.Length; i++)
			{
				// создаем новую строку с текущим значением линейного режима
				System.Data.DataRow newRow = table.NewRow();
				// выставляем значение
				newRow[valueColumn] = gradientArray.GetValue(i);
				// выставляем его отображение
				newRow[displayColumn] = gradientArray.GetValue(i).ToString();
				// добавляем строку в источник
				table.Rows.Add(newRow);
			}
			// выставляем информацию для колонки
			LinearGradientBrushModeColumn.MappingDataSource      = table;              
			// These must match the DataColumn names above for the combo to map values to names.
			LinearGradientBrushModeColumn.MappingValueDataMember = "LinearGradientMode";
			// The display member shows the enum name produced by ToString.
			LinearGradientBrushModeColumn.MappingDisplayDataMember = "LinearGradientModeDescription";
			
			// добавляем несколько строк
			for(int i = 0; i < gradientArray.Length; i++)
			{
                // создаем новую строку
				DataRow newRow = LinearGradientGridControl.NewDataRow();
				// добавляем ячейки в строку

				// для progress-ячейки
				ProgressBarCell progressCell = newRow.AddNewCell(typeof(ProgressBarCell), LinearGradientProgressBarColumn) as ProgressBarCell;
				// для colorCell-а от цвета
				ColorCell firstColorCell = newRow.AddNewCell(typeof(ColorCell), LinearGradientFirstColorColumn) as ColorCell;
				// для colorCell-а конечного
				ColorCell secondColorCell = newRow.AddNewCell(typeof(ColorCell), LinearGradientSecondColorColumn) as ColorCell;
				// для combo-box-а
				ComboBoxCell comboBoxCell = newRow.AddNewCell(typeof(ComboBoxCell), LinearGradientBrushModeColumn) as ComboBoxCell;
				// для checkBoxCell-а включающего в себя отображение процентов
				CheckBoxCell checkBoxCell = newRow.AddNewCell(typeof(CheckBoxCell), LinearGradientEnableTextColumn) as CheckBoxCell;
				// для colorCell-а для текста
				ColorCell colorCell = newRow.AddNewCell(typeof(ColorCell), LinearGradientTextColorColumn) as ColorCell;
				
				// добавляем строку в грид
				LinearGradientGridControl.Rows.Add(newRow);

				// инициализируем значения

				// для progress-а задаем рандомное значение
				progressCell.DataValue = rnd.Next(20, 100);
				// выставляем редактор и тип кисти Linear
				progressCell.Style.CustomEditorType = typeof(ProgressBarCustomEditor);
				// Linear painting blends ProgressBarColor1 into ProgressBarColor2 along the row's
				// LinearGradientMode.
				progressCell.Style.ProgressBarBrushType = ProgressBarBrushType.Linear;
				// Percentages are off here as well.
				progressCell.Style.ShowValueInPercents = false;
				// выставляем значение для LinearGradientMode для progressBar-а
				progressCell.Style.LinearGradientMode = (LinearGradientMode)gradientArray.GetValue(i);
				// выставляем цвет текста
				Color curColor = Color.FromArgb(rnd.Next(100, 200), rnd.Next(100, 200), rnd.Next(100, 200));
				// Same color for every state, as in the hatch rows. rnd.Next(100, 200) gives
				// components from 100 to 199, for example (150, 120, 199).
				progressCell.Style.TextColor = curColor;
				// Repeats the same color for the selected state.
				progressCell.Style.SelectedTextColor = curColor;
				// Repeats the same color for the inactive selected state.
				progressCell.Style.InactiveSelectedTextColor = curColor;
				// Repeats the same color for the hovered state.
				progressCell.Style.HoveredTextColor = curColor;
				// Repeats the same color for the selected hovered state.
				progressCell.Style.SelectedHoveredTextColor = curColor;



				// для colorCell-а от цвета случайное значение
				firstColorCell.DataValue = Color.FromArgb(rnd.Next(150, 255),
					rnd.Next(100, 200),
					rnd.Next(0, 80));
				// для colorCell-а до цвета случайное значение
				secondColorCell.DataValue = Color.FromArgb(rnd.Next(30, 90),
					rnd.Next(30, 90),
					rnd.Next(100, 170));
				// для combo-box-а выставляем LinearGradientMode
				comboBoxCell.DataValue = gradientArray.GetValue(i);
				// для checkBoxCell-а указываем, отображается ли значение процентов
				checkBoxCell.DataValue = ((ProgressBarCellStyle)progressCell.GetInheritedStyleClone()).DisplayText;
				// задаем значение цвета для colorCell-а
				colorCell.DataValue = curColor;
				

				
				// обновляем LinearGradient стиль
				UpdateLinearGradientStyle(newRow);
			}
		}

		/// <summary>
		/// Builds the single path-gradient row with a fixed value of 80 and five fixed colors: four
		/// color pickers plus a center color. It has no mode combo and no text cells, so its update
		/// method only copies colors.
		/// </summary>
		private void InitializePathRows()
		{
			// создаем новую строку
			DataRow newRow = PathGradientGridControl.NewDataRow();
			// добавляем ячейки в строку
			
			// для progress-ячейки
			ProgressBarCell progressCell = newRow.AddNewCell(typeof(ProgressBarCell), PathGradientProgressBarColumn) as ProgressBarCell;
			// для first-colorCell-а
			ColorCell firstColorCell = newRow.AddNewCell(typeof(ColorCell), PathGradientFirstColorColumn) as ColorCell;
			// для second-colorCell-а
			ColorCell secondColorCell = newRow.AddNewCell(typeof(ColorCell), PathGradientSecondColorColumn) as ColorCell;
			// для third-colorCell-а
			ColorCell thirdColorCell = newRow.AddNewCell(typeof(ColorCell), PathGradientThirdColorColumn) as ColorCell;
			// для fourth-colorCell-а
			ColorCell fourthColorCell = newRow.AddNewCell(typeof(ColorCell), PathGradientFourthColorColumn) as ColorCell;
			// для center-colorCell-а
			ColorCell centerColorCell = newRow.AddNewCell(typeof(ColorCell), PathGradientCenterColorColumn) as ColorCell;
			
			
			
			// добавляем строку в грид
			PathGradientGridControl.Rows.Add(newRow);
			
			// инициализируем значения

			// для progress-а задаем значение
			progressCell.DataValue = 80;
			// выставляем редактор и тип кисти PathGradient
			progressCell.Style.CustomEditorType = typeof(ProgressBarCustomEditor);
			// Path-gradient painting uses all four ProgressBarColor values plus the center color,
			// which UpdatePathGradientStyle copies from the row.
			progressCell.Style.ProgressBarBrushType = ProgressBarBrushType.PathGradient;
			// Percentages are off for this bar as well.
			progressCell.Style.ShowValueInPercents = false;
			// выключаем отображение процентов
			progressCell.Style.DisplayText = false;

			// для first-colorCell-а
			firstColorCell.DataValue = Color.FromArgb(70, 128, 71);
			// для second-colorCell-а
			secondColorCell.DataValue = Color.FromArgb(167, 28, 3);
			// для third-colorCell-а
			thirdColorCell.DataValue = Color.FromArgb(144, 21, 149);
			// для fourth-colorCell-а
			fourthColorCell.DataValue = Color.FromArgb(123, 17, 38);
			// для center-colorCell-а
			centerColorCell.DataValue = Color.FromArgb(255, 255, 153);		
				
			// обновляем pathGradient стиль
			UpdatePathGradientStyle(newRow);
		}
		

		/// <summary>
		/// Copies the row's editor values into the progress cell's style and repaints it. Every
		/// cast unboxes DataValue, so each editor cell must already hold a Color, HatchStyle or
		/// bool; InitializeHatchRows sets them all before calling here.
		/// </summary>
		private void UpdateHatchStyle(DataRow row)
		{
			// The progress cell is found by its column object, not by its position in the row.
			ProgressBarCell pcell = row.Cells[HatchProgressBarColumn] as ProgressBarCell;
			// The first color cell supplies ProgressBarColor1 and the second supplies
			// ProgressBarColor2.
			pcell.Style.ProgressBarColor1 = (Color)((ColorCell)row.Cells[HatchFirstColorColumn]).DataValue;
			// выставляем (при редактировании) второй цвет
			pcell.Style.ProgressBarColor2 = (Color)((ColorCell)row.Cells[HatchSecondColorColumn]).DataValue;
			// выставляем (при редактировании) режим Brush-а
			ComboBoxCell comboCell = (ComboBoxCell)row.Cells[HatchBrushModeColumn];
			// The combo's DataValue is the mapped value-member entry, a HatchStyle, not its
			// display string.
			pcell.Style.HatchStyle = (HatchStyle)comboCell.DataValue;
			// выставляем (при редактировании) отображается ли процентное значение
			CheckBoxCell checkBoxCell = (CheckBoxCell)row.Cells[HatchEnableTextColumn];
			// Unchecking the box hides the text but leaves the previous text colors on the style.
			pcell.Style.DisplayText = (bool)checkBoxCell.DataValue;	
			
			// Text colors are copied only while text is shown. Changing the color while the box is
			// unchecked has no effect until the box is checked and committed again.
			if ((bool)checkBoxCell.DataValue)
			{
				// выставляем цвет значения
				ColorCell colorCell = (ColorCell)row.Cells[HatchTextColorColumn];
				// The single picked color is applied to all five text states, as in the row
				// builders.
				Color curColor = (Color)colorCell.DataValue;
				pcell.Style.TextColor = curColor;
				pcell.Style.SelectedTextColor = curColor;
				pcell.Style.InactiveSelectedTextColor = curColor;
				pcell.Style.HoveredTextColor = curColor;
				pcell.Style.SelectedHoveredTextColor = curColor;
			}

			// отобразить изменения в стиле
			pcell.Invalidate();
		}

		/// <summary>
		/// Linear version of UpdateHatchStyle: the same copy and cast rules, but the combo holds a
		/// LinearGradientMode. It runs both when a row is created and after each committed edit.
		/// </summary>
		private void UpdateLinearGradientStyle(DataRow row)
		{
			// The progress cell is found by its column object.
			ProgressBarCell pcell = row.Cells[LinearGradientProgressBarColumn] as ProgressBarCell;
			// The first color cell supplies ProgressBarColor1 and the second supplies
			// ProgressBarColor2, the two ends of the blend.
			pcell.Style.ProgressBarColor1 = (Color)((ColorCell)row.Cells[LinearGradientFirstColorColumn]).DataValue;
			// выставляем (при редактировании) второй цвет
			pcell.Style.ProgressBarColor2 = (Color)((ColorCell)row.Cells[LinearGradientSecondColorColumn]).DataValue;
			// выставляем (при редактировании) режим LinearGradient-а
			ComboBoxCell comboCell = (ComboBoxCell)row.Cells[LinearGradientBrushModeColumn];
			// The combo value is the LinearGradientMode stored through the column's mapping table.
			pcell.Style.LinearGradientMode = (LinearGradientMode)comboCell.DataValue;				
			// выставляем (при редактировании) отображается ли процентное значение
			CheckBoxCell checkBoxCell = (CheckBoxCell)row.Cells[LinearGradientEnableTextColumn];
			// Unchecking the box hides the text but keeps the previous text colors on the style.
			pcell.Style.DisplayText = (bool)checkBoxCell.DataValue;	
			
			// As in the hatch version, the text color is copied only while the checkbox is
			// checked.
			if ((bool)checkBoxCell.DataValue)
			{
				// выставляем цвет значения
				ColorCell colorCell = (ColorCell)row.Cells[LinearGradientTextColorColumn];
				// The single picked color goes to all five text states.
				Color curColor = (Color)colorCell.DataValue;
				pcell.Style.TextColor = curColor;
				pcell.Style.SelectedTextColor = curColor;
				pcell.Style.InactiveSelectedTextColor = curColor;
				pcell.Style.HoveredTextColor = curColor;
				pcell.Style.SelectedHoveredTextColor = curColor;
			}

			// отобразить изменения в стиле
			pcell.Invalidate();
		}

		/// <summary>
		/// Copies the five color cells into the path-gradient style. Nothing else on this row is
		/// editable, so the value of 80 and the brush type stay as InitializePathRows set them.
		/// </summary>
		private void UpdatePathGradientStyle(DataRow row)
		{
			// The progress cell is found by its column object.
			ProgressBarCell pcell = row.Cells[PathGradientProgressBarColumn] as ProgressBarCell;
			// The four corner colors map in order to ProgressBarColor1 through ProgressBarColor4.
			pcell.Style.ProgressBarColor1 = (Color)((ColorCell)row.Cells[PathGradientFirstColorColumn]).DataValue;
			pcell.Style.ProgressBarColor2 = (Color)((ColorCell)row.Cells[PathGradientSecondColorColumn]).DataValue;
			pcell.Style.ProgressBarColor3 = (Color)((ColorCell)row.Cells[PathGradientThirdColorColumn]).DataValue;
			pcell.Style.ProgressBarColor4 = (Color)((ColorCell)row.Cells[PathGradientFourthColorColumn]).DataValue;
			// The center color is copied separately into ProgressBarPathGradientCenterColor.
			pcell.Style.ProgressBarPathGradientCenterColor = (Color)((ColorCell)row.Cells[PathGradientCenterColorColumn]).DataValue;

			// отобразить изменения в стиле
			pcell.Invalidate();
		}

		/// <summary>
		/// Any committed edit in a row, including one in the progress cell itself, reapplies every
		/// setting from that row's editor cells.
		/// </summary>
		private void HatchGridControl_CellEditCommitted(object sender, Elegant.Ui.Grid.CellEventArgs e)
		{
			// обновить значения для Hatch стиля
			UpdateHatchStyle(e.Cell.Row as DataRow);

		}

		/// <summary>
		/// Recomputes the single path row after any committed edit.
		/// </summary>
		private void PathGradientGridControl_CellEditCommitted(object sender, Elegant.Ui.Grid.CellEventArgs e)
		{
			// обновить значения для PathGradient стиля
			UpdatePathGradientStyle(e.Cell.Row as DataRow);
		}

		/// <summary>
		/// Recomputes the edited linear row from all of its editor cells.
		/// </summary>
		private void LinearGradientGridControl_CellEditCommitted(object sender, Elegant.Ui.Grid.CellEventArgs e)
		{
			// обновить значения для LinearGradient стиля
			UpdateLinearGradientStyle(e.Cell.Row as DataRow);
		}

		private void HatchGridControl_Click(object sender, System.EventArgs e)
		{
		
		}

	}
}
