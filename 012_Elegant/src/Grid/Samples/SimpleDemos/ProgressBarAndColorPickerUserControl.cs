/*
 * Builds a demo of three unbound grids whose progress-bar cells are painted with a hatch,
 * linear-gradient or path-gradient brush, while the other cells in each row hold that brush's
 * settings. On Load, InitializeRows fills all three grids inside BeginUpdate/EndUpdate. Each
 * row-building method creates the cells, adds the row, seeds values and then calls the matching
 * Update method once. Those Update methods copy the row's color, combo-box and check-box values
 * onto the progress-bar cell's style and invalidate it. Each grid's CellEditCommitted handler
 * calls the same Update method, so a committed edit repaints that row's bar.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Elegant.Grid;
using System.Drawing.Drawing2D;

namespace Elegant.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ProgressBarAndColorPickerUserControl.
	/// </summary>
	public class ProgressBarAndColorPickerUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// First of the five styles added to HatchGridControl.CellStyles. Of the three progress-bar
		/// styles, only progressBarCellStyle1 sets DisplayText to true.
		/// </summary>
		private CellStyle cellStyle1;
		private GroupRowCellStyle groupRowCellStyle1;
		private ComboBoxCellStyle comboBoxCellStyle1;
		private ProgressBarCellStyle progressBarCellStyle1;
		private ColumnHeaderCellStyle columnHeaderCellStyle1;
		/// <summary>
		/// Columns of the single-row path-gradient grid: the bar plus five color cells that feed
		/// ProgressBarColor1 to 4 and the center color.
		/// </summary>
		private Column PathGradientProgressBarColumn;
		private Column PathGradientFirstColorColumn;
		private Column PathGradientSecondColorColumn;
		private Column PathGradientThirdColorColumn;
		private Column PathGradientFourthColorColumn;
		private Column PathGradientCenterColorColumn;
		/// <summary>
		/// Columns of the linear-gradient grid; the brush-mode column gets its combo-box mapping
		/// table at load time.
		/// </summary>
		private Column LinearGradientFirstColorColumn;
		private Column LinearGradientSecondColorColumn;
		private Column LinearGradientEnableTextColumn;
		private Column LinearGradientTextColorColumn;
		private Column LinearGradientBrushModeColumn;
		/// <summary>
		/// Columns of the hatch grid; like the linear grid, brush mode is a mapped combo box and
		/// text can be toggled and recolored.
		/// </summary>
		private Column HatchFirstColorColumn;
		private Column HatchSecondColorColumn;
		private Column HatchBrushModeColumn;
		private Column HatchEnableTextColumn;
		private Column HatchTextColorColumn;
		/// <summary>
		/// Docked Fill, so it takes whatever height remains below the two top-docked grids (336 of
		/// 536 at design size).
		/// </summary>
		private UnboundGridControl HatchGridControl;
		private Column HatchProgressBarColumn;
		private Column LinearGradientProgressBarColumn;
		/// <summary>
		/// Docked Top at y 0 with height 60, enough for a header and one row.
		/// </summary>
		private UnboundGridControl PathGradientGridControl;
		/// <summary>
		/// Docked Top at y 60 with height 140, directly under the path-gradient grid.
		/// </summary>
		private UnboundGridControl LinearGradientGridControl;
		/// <summary>
		/// Styles of PathGradientGridControl; comboBoxCellStyle2 leaves DropDownStyle unset, and
		/// that grid's rows have no combo-box cell.
		/// </summary>
		private CellStyle cellStyle2;
		private GroupRowCellStyle groupRowCellStyle2;
		private ComboBoxCellStyle comboBoxCellStyle2;
		private ProgressBarCellStyle progressBarCellStyle2;
		private ColumnHeaderCellStyle columnHeaderCellStyle2;
		/// <summary>
		/// Styles of LinearGradientGridControl, matching the hatch set except that the progress-bar
		/// style leaves DisplayText unset.
		/// </summary>
		private CellStyle cellStyle3;
		private GroupRowCellStyle groupRowCellStyle3;
		private ComboBoxCellStyle comboBoxCellStyle3;
		private ProgressBarCellStyle progressBarCellStyle3;
		private ColumnHeaderCellStyle columnHeaderCellStyle3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds columns and styles; rows are created later by the Load handler.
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
			if( disposing )
			{
				// components is never assigned in this class, so the check keeps Dispose from
				// dereferencing null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call also disposes the three grids, since they sit in this control's
			// Controls collection.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HatchGridControl = new Elegant.Grid.UnboundGridControl();
			this.cellStyle1 = new Elegant.Grid.CellStyle();
			this.groupRowCellStyle1 = new Elegant.Grid.GroupRowCellStyle();
			this.comboBoxCellStyle1 = new Elegant.Grid.ComboBoxCellStyle();
			this.progressBarCellStyle1 = new Elegant.Grid.ProgressBarCellStyle();
			this.columnHeaderCellStyle1 = new Elegant.Grid.ColumnHeaderCellStyle();
			this.HatchProgressBarColumn = new Elegant.Grid.Column();
			this.HatchFirstColorColumn = new Elegant.Grid.Column();
			this.HatchSecondColorColumn = new Elegant.Grid.Column();
			this.HatchBrushModeColumn = new Elegant.Grid.Column();
			this.HatchEnableTextColumn = new Elegant.Grid.Column();
			this.HatchTextColorColumn = new Elegant.Grid.Column();
			this.PathGradientGridControl = new Elegant.Grid.UnboundGridControl();
			this.cellStyle2 = new Elegant.Grid.CellStyle();
			this.groupRowCellStyle2 = new Elegant.Grid.GroupRowCellStyle();
			this.comboBoxCellStyle2 = new Elegant.Grid.ComboBoxCellStyle();
			this.progressBarCellStyle2 = new Elegant.Grid.ProgressBarCellStyle();
			this.columnHeaderCellStyle2 = new Elegant.Grid.ColumnHeaderCellStyle();
			this.PathGradientProgressBarColumn = new Elegant.Grid.Column();
			this.PathGradientFirstColorColumn = new Elegant.Grid.Column();
			this.PathGradientSecondColorColumn = new Elegant.Grid.Column();
			this.PathGradientThirdColorColumn = new Elegant.Grid.Column();
			this.PathGradientFourthColorColumn = new Elegant.Grid.Column();
			this.PathGradientCenterColorColumn = new Elegant.Grid.Column();
			this.LinearGradientGridControl = new Elegant.Grid.UnboundGridControl();
			this.cellStyle3 = new Elegant.Grid.CellStyle();
			this.groupRowCellStyle3 = new Elegant.Grid.GroupRowCellStyle();
			this.comboBoxCellStyle3 = new Elegant.Grid.ComboBoxCellStyle();
			this.progressBarCellStyle3 = new Elegant.Grid.ProgressBarCellStyle();
			this.columnHeaderCellStyle3 = new Elegant.Grid.ColumnHeaderCellStyle();
			this.LinearGradientProgressBarColumn = new Elegant.Grid.Column();
			this.LinearGradientFirstColorColumn = new Elegant.Grid.Column();
			this.LinearGradientSecondColorColumn = new Elegant.Grid.Column();
			this.LinearGradientBrushModeColumn = new Elegant.Grid.Column();
			this.LinearGradientEnableTextColumn = new Elegant.Grid.Column();
			this.LinearGradientTextColorColumn = new Elegant.Grid.Column();
			((System.ComponentModel.ISupportInitialize)(this.HatchGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PathGradientGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LinearGradientGridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// HatchGridControl
			// 
			this.HatchGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
				this.cellStyle1,
				this.groupRowCellStyle1,
				this.comboBoxCellStyle1,
				this.progressBarCellStyle1,
				this.columnHeaderCellStyle1});
			this.HatchGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
				this.HatchProgressBarColumn,
				this.HatchFirstColorColumn,
				this.HatchSecondColorColumn,
				this.HatchBrushModeColumn,
				this.HatchEnableTextColumn,
				this.HatchTextColorColumn});
			this.HatchGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.HatchGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HatchGridControl.DockRepositionExpected = false;
			this.HatchGridControl.FocusedCell = null;
			this.HatchGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.HatchGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.HatchGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.HatchGridControl.HeaderRightNormalCustomGlyphName = null;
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
			this.HatchGridControl.CellEditCommitted += new Elegant.Grid.CellEventHandler(this.HatchGridControl_CellEditCommitted);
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
			this.comboBoxCellStyle1.DropDownStyle = Elegant.Grid.ComboBoxStyle.DropDownList;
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
			this.PathGradientGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
				this.cellStyle2,
				this.groupRowCellStyle2,
				this.comboBoxCellStyle2,
				this.progressBarCellStyle2,
				this.columnHeaderCellStyle2});
			this.PathGradientGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
				this.PathGradientProgressBarColumn,
				this.PathGradientFirstColorColumn,
				this.PathGradientSecondColorColumn,
				this.PathGradientThirdColorColumn,
				this.PathGradientFourthColorColumn,
				this.PathGradientCenterColorColumn});
			this.PathGradientGridControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.PathGradientGridControl.DockRepositionExpected = false;
			this.PathGradientGridControl.FocusedCell = null;
			this.PathGradientGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.PathGradientGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.PathGradientGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.PathGradientGridControl.HeaderRightNormalCustomGlyphName = null;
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
			this.PathGradientGridControl.CellEditCommitted += new Elegant.Grid.CellEventHandler(this.PathGradientGridControl_CellEditCommitted);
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
			this.LinearGradientGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
				this.cellStyle3,
				this.groupRowCellStyle3,
				this.comboBoxCellStyle3,
				this.progressBarCellStyle3,
				this.columnHeaderCellStyle3});
			this.LinearGradientGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
				this.LinearGradientProgressBarColumn,
				this.LinearGradientFirstColorColumn,
				this.LinearGradientSecondColorColumn,
				this.LinearGradientBrushModeColumn,
				this.LinearGradientEnableTextColumn,
				this.LinearGradientTextColorColumn});
			this.LinearGradientGridControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.LinearGradientGridControl.DockRepositionExpected = false;
			this.LinearGradientGridControl.FocusedCell = null;
			this.LinearGradientGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.LinearGradientGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.LinearGradientGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.LinearGradientGridControl.HeaderRightNormalCustomGlyphName = null;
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
			this.LinearGradientGridControl.CellEditCommitted += new Elegant.Grid.CellEventHandler(this.LinearGradientGridControl_CellEditCommitted);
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
			this.comboBoxCellStyle3.DropDownStyle = Elegant.Grid.ComboBoxStyle.DropDownList;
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
		/// Runs when the control first loads and builds every grid row, so the grids are empty
		/// until then.
		/// </summary>
		private void ClickCountUserControl_Load(object sender, System.EventArgs e)
		{
			InitializeRows();
		}

		/// <summary>
		/// Fills all three grids; the three Initialize methods touch different grids, so their
		/// order does not matter.
		/// </summary>
		private void InitializeRows()
		{		
			// Updates are suspended on every grid before any row or style changes, so the style
			// writes and Invalidate calls below happen inside an update block.
			PathGradientGridControl.BeginUpdate();
			LinearGradientGridControl.BeginUpdate();
			HatchGridControl.BeginUpdate();

			// The finally block makes sure all three EndUpdate calls run even if building a row
			// throws.
			try
			{
				InitializePathRows();
				InitializeLinearRows();
				InitializeHatchRows();
			}
			finally
			{
				PathGradientGridControl.EndUpdate();
				LinearGradientGridControl.EndUpdate();
				HatchGridControl.EndUpdate();
			}
		}

		private void InitializeHatchRows()
		{
			// Seeded from the tick count, so bar values and colors differ between loads.
			Random r = new Random(Environment.TickCount);
		
			// Enum.GetValues returns values in ascending order, so names that share a value appear
			// as adjacent duplicates.
			Array values = Enum.GetValues(typeof(HatchStyle));

			DataTable dataTable = new DataTable();
			DataColumn dataValueColumn = new DataColumn("HatchStyle", typeof(HatchStyle));
			DataColumn dataDisplayColumn = new DataColumn("HatchStyleDescription", typeof(String));

			dataTable.Columns.AddRange(new DataColumn[] { dataValueColumn, dataDisplayColumn });

			// Records values already seen; it stays sorted because values arrive in ascending
			// order, which BinarySearch needs.
			ArrayList tempList = new ArrayList(values.Length);
		
			for (int i = 0; i < values.Length; i++)
			{
				HatchStyle mode = (HatchStyle)values.GetValue(i);

				// A negative result means the value is not yet listed. Example: if two names share
				// value 0, the first adds it and the second finds index 0 and is skipped.
				if (tempList.BinarySearch(mode) < 0)
				{
					tempList.Add(mode);

					// Qualified because inside this namespace an unqualified DataRow resolves to
					// Elegant.Grid.DataRow.
					System.Data.DataRow row =  dataTable.NewRow();
				
					row[dataValueColumn]   = values.GetValue(i);
					row[dataDisplayColumn] = values.GetValue(i).ToString();

					dataTable.Rows.Add(row);
				}
			}

			// The combo box stores the enum value and shows its name text from the same table.
			HatchBrushModeColumn.MappingDataSource       = dataTable;
			HatchBrushModeColumn.MappingValueDataMember  = "HatchStyle";
			HatchBrushModeColumn.MappingDisplayDataMember= "HatchStyleDescription";

			// Cleared so the second pass repeats the same de-duplication, giving one grid row per
			// distinct hatch style in the same order as the table.
			tempList.Clear();

			for (int i = 0; i < values.Length; i++)
			{
				HatchStyle mode = (HatchStyle)values.GetValue(i);

				if (tempList.BinarySearch(mode) < 0)
				{
					tempList.Add(mode);

					Elegant.Grid.DataRow row = HatchGridControl.NewDataRow();

					// Each row gets six cells, one per column, in column order.
					ProgressBarCell progressBarCell = row.AddNewCell(typeof(ProgressBarCell),   HatchProgressBarColumn) as ProgressBarCell;
					ColorCell       fColorCell       = row.AddNewCell(typeof(ColorCell),         HatchFirstColorColumn) as ColorCell;
					ColorCell       sColorCell       = row.AddNewCell(typeof(ColorCell),         HatchSecondColorColumn) as ColorCell;
					ComboBoxCell    comboBoxCell     = row.AddNewCell(typeof(ComboBoxCell),      HatchBrushModeColumn) as ComboBoxCell;
					CheckBoxCell    enableTextCell   = row.AddNewCell(typeof(CheckBoxCell),      HatchEnableTextColumn) as CheckBoxCell;
					ColorCell       textColorCell    = row.AddNewCell(typeof(ColorCell),         HatchTextColorColumn) as ColorCell;

					// The row is added to the grid before any values or style properties are set
					// on its cells.
					HatchGridControl.Rows.Add(row);
					
					// Random.Next excludes its upper bound, so the bar value is 10 to 99.
					progressBarCell.DataValue = r.Next(10, 100);
	
					progressBarCell.Style.CustomEditorType = typeof(ProgressBarCustomEditor);
					
					progressBarCell.Style.ProgressBarBrushType = ProgressBarBrushType.Hatch;
					progressBarCell.Style.ShowValueInPercents  = false;
					progressBarCell.Style.HatchStyle           = mode;
					// Set on the cell's own style, so the check box filled at 623 starts unchecked
					// for every hatch row.
					progressBarCell.Style.DisplayText          = false;

					// Each channel is 100 to 199; the three-argument FromArgb gives full alpha.
					Color textColor = Color.FromArgb(r.Next(100, 200), r.Next(100, 200), r.Next(100, 200));

					// All five text-color states get the same color, so the text does not change
					// color when the cell is selected or hovered.
					progressBarCell.Style.TextColor                  = textColor;
					progressBarCell.Style.SelectedTextColor          = textColor;
					progressBarCell.Style.InactiveSelectedTextColor  = textColor;
					progressBarCell.Style.HoveredTextColor           = textColor;
					progressBarCell.Style.SelectedHoveredTextColor   = textColor;

					// First color: red 150 to 254, green 100 to 199, blue 0 to 79; second color:
					// red and green 30 to 89, blue 100 to 169.
					fColorCell.DataValue = Color.FromArgb(r.Next(150, 255),
						r.Next(100, 200), r.Next(0, 80));
	
					sColorCell.DataValue = Color.FromArgb(r.Next(30, 90),
						r.Next(30, 90), r.Next(100, 170));

					// The boxed enum value matches the table's value column, so the combo box
					// shows this row's style name.
					comboBoxCell.DataValue = values.GetValue(i);
	
					// Reads the fully resolved style, so the check box mirrors whether text is
					// currently displayed.
					enableTextCell.DataValue = ((ProgressBarCellStyle)progressBarCell.GetInheritedStyleClone()).DisplayText;

					textColorCell.DataValue = textColor;

					// Copies the seeded colors onto the bar's style and re-applies the same hatch
					// style and text setting.
					UpdateHatchStyle(row);
				}
			}
		}
		/// <summary>
		/// No de-duplication here: one table row and one grid row are made per value Enum.GetValues
		/// returns.
		/// </summary>
		private void InitializeLinearRows()
		{
			Random r = new Random(Environment.TickCount);
		
			Array values = Enum.GetValues(typeof(LinearGradientMode));

			DataTable dataTable = new DataTable();
			DataColumn dataValueColumn = new DataColumn("LinearGradientMode", typeof(LinearGradientMode));
			DataColumn dataDisplayColumn = new DataColumn("LinearGradientModeDescription", typeof(String));

			dataTable.Columns.AddRange(new DataColumn[] { dataValueColumn, dataDisplayColumn });
			
			for (int i = 0; i < values.Length; i++)
			{
				System.Data.DataRow row =  dataTable.NewRow();
				
				row[dataValueColumn]   = values.GetValue(i);
				row[dataDisplayColumn] = values.GetValue(i).ToString();

				dataTable.Rows.Add(row);
			}

			LinearGradientBrushModeColumn.MappingDataSource       = dataTable;
			LinearGradientBrushModeColumn.MappingValueDataMember  = "LinearGradientMode";
			LinearGradientBrushModeColumn.MappingDisplayDataMember= "LinearGradientModeDescription";

			for (int i = 0; i < values.Length; i++)
			{
				Elegant.Grid.DataRow row = LinearGradientGridControl.NewDataRow();

				ProgressBarCell progressBarCell = row.AddNewCell(typeof(ProgressBarCell),   
					LinearGradientProgressBarColumn) as ProgressBarCell;
				ColorCell       fColorCell       = row.AddNewCell(typeof(ColorCell),         
					LinearGradientFirstColorColumn) as ColorCell;
				ColorCell       sColorCell       = row.AddNewCell(typeof(ColorCell),         
					LinearGradientSecondColorColumn) as ColorCell;
				ComboBoxCell    comboBoxCell     = row.AddNewCell(typeof(ComboBoxCell),      
					LinearGradientBrushModeColumn) as ComboBoxCell;
				CheckBoxCell    enableTextCell   = row.AddNewCell(typeof(CheckBoxCell),      
					LinearGradientEnableTextColumn) as CheckBoxCell;
				ColorCell       textColorCell    = row.AddNewCell(typeof(ColorCell),         
					LinearGradientTextColorColumn) as ColorCell;

				LinearGradientGridControl.Rows.Add(row);

				
				// Bar value 20 to 99.
				progressBarCell.DataValue = r.Next(20, 100);
	
				progressBarCell.Style.CustomEditorType = typeof(ProgressBarCustomEditor);
				
				progressBarCell.Style.ProgressBarBrushType = ProgressBarBrushType.Linear;
				progressBarCell.Style.ShowValueInPercents  = false;
				// DisplayText is not set on this cell, so the check box at 701 takes whatever the
				// inherited style resolves to.
				progressBarCell.Style.LinearGradientMode   = (LinearGradientMode)values.GetValue(i);

				Color textColor = Color.FromArgb(r.Next(100, 200), r.Next(100, 200), r.Next(100, 200));

				progressBarCell.Style.TextColor                  = textColor;
				progressBarCell.Style.SelectedTextColor          = textColor;
				progressBarCell.Style.InactiveSelectedTextColor  = textColor;
				progressBarCell.Style.HoveredTextColor           = textColor;
				progressBarCell.Style.SelectedHoveredTextColor   = textColor;

				fColorCell.DataValue = Color.FromArgb(r.Next(150, 255),
					r.Next(100, 200), r.Next(0, 80));
	
				sColorCell.DataValue = Color.FromArgb(r.Next(30, 90),
					r.Next(30, 90), r.Next(100, 170));

				comboBoxCell.DataValue = values.GetValue(i);
	
				enableTextCell.DataValue = ((ProgressBarCellStyle)progressBarCell.GetInheritedStyleClone()).DisplayText;

				textColorCell.DataValue = textColor;

				UpdateLinearGradientStyle(row);
			}
		}
		/// <summary>
		/// Builds the single path-gradient row with fixed colors instead of random ones.
		/// </summary>
		private void InitializePathRows()
		{
			Elegant.Grid.DataRow row = PathGradientGridControl.NewDataRow();

			ProgressBarCell progressBarCell = row.AddNewCell(typeof(ProgressBarCell),   PathGradientProgressBarColumn) as ProgressBarCell;
			ColorCell       firstColorCell    = row.AddNewCell(typeof(ColorCell),         PathGradientFirstColorColumn) as ColorCell;
			ColorCell       secondColorCell   = row.AddNewCell(typeof(ColorCell),         PathGradientSecondColorColumn) as ColorCell;
			ColorCell       thirdColorCell    = row.AddNewCell(typeof(ColorCell),         PathGradientThirdColorColumn) as ColorCell;
			ColorCell       fourthColorCell   = row.AddNewCell(typeof(ColorCell),         PathGradientFourthColorColumn) as ColorCell;
			ColorCell       centerColorCell   = row.AddNewCell(typeof(ColorCell),         PathGradientCenterColorColumn) as ColorCell;

			PathGradientGridControl.Rows.Add(row);

			
			// Fixed value of 80.
			progressBarCell.DataValue = 80;
	
			progressBarCell.Style.CustomEditorType		= typeof(ProgressBarCustomEditor);
				
			progressBarCell.Style.ProgressBarBrushType	= ProgressBarBrushType.PathGradient;
			progressBarCell.Style.ShowValueInPercents	= false;
			progressBarCell.Style.DisplayText			= false;

			firstColorCell.DataValue  = Color.FromArgb(70, 128, 71);
			secondColorCell.DataValue = Color.FromArgb(167, 28, 3);
			thirdColorCell.DataValue  = Color.FromArgb(144, 21, 149);
			fourthColorCell.DataValue = Color.FromArgb(123, 17, 38);
			centerColorCell.DataValue = Color.FromArgb(255, 255, 153);

			// Pushes the five colors onto the bar's style for the first paint.
			UpdatePathGradientStyle(row);
		}

		/// <summary>
		/// Expects a row from the hatch grid whose six cells all hold values; each cast throws if a
		/// cell or value is missing or of another type.
		/// </summary>
		private void UpdateHatchStyle(DataRow row)
		{
			ProgressBarCell	progressBarCell = row.Cells[HatchProgressBarColumn] as ProgressBarCell;

			ColorCell		fColorCell      = (ColorCell)row.Cells[HatchFirstColorColumn];
			ColorCell		sColorCell      = (ColorCell)row.Cells[HatchSecondColorColumn];
	
			progressBarCell.Style.ProgressBarColor1 = (Color)fColorCell.DataValue;
			progressBarCell.Style.ProgressBarColor2 = (Color)sColorCell.DataValue;
					
			ComboBoxCell	comboBoxCell     = (ComboBoxCell)row.Cells[HatchBrushModeColumn];

			progressBarCell.Style.HatchStyle = (HatchStyle)comboBoxCell.DataValue;

			CheckBoxCell	enableTextCell   = (CheckBoxCell)row.Cells[HatchEnableTextColumn];

			progressBarCell.Style.DisplayText = (bool)enableTextCell.DataValue;

			// Text colors are only pushed while the box is checked; unchecking hides the text but
			// leaves the last colors on the style.
			if ((bool)enableTextCell.DataValue)
			{
				ColorCell		textColorCell    = (ColorCell)row.Cells[HatchTextColorColumn];

				Color textColor = (Color)textColorCell.DataValue;

				progressBarCell.Style.TextColor                  = textColor;
				progressBarCell.Style.SelectedTextColor          = textColor;
				progressBarCell.Style.InactiveSelectedTextColor  = textColor;
				progressBarCell.Style.HoveredTextColor           = textColor;
				progressBarCell.Style.SelectedHoveredTextColor   = textColor;
			}


			// Marks the bar cell for repainting so the new style shows at once.
			progressBarCell.Invalidate();
		}

		/// <summary>
		/// Same steps as UpdateHatchStyle, with the combo value applied as LinearGradientMode.
		/// </summary>
		private void UpdateLinearGradientStyle(DataRow row)
		{
			ProgressBarCell	progressBarCell = row.Cells[LinearGradientProgressBarColumn] as ProgressBarCell;

			ColorCell		fColorCell      = (ColorCell)row.Cells[LinearGradientFirstColorColumn];
			ColorCell		sColorCell      = (ColorCell)row.Cells[LinearGradientSecondColorColumn];
	
			progressBarCell.Style.ProgressBarColor1 = (Color)fColorCell.DataValue;
			progressBarCell.Style.ProgressBarColor2 = (Color)sColorCell.DataValue;
					
			ComboBoxCell	comboBoxCell     = (ComboBoxCell)row.Cells[LinearGradientBrushModeColumn];

			progressBarCell.Style.LinearGradientMode = (LinearGradientMode)comboBoxCell.DataValue;

			CheckBoxCell	enableTextCell   = (CheckBoxCell)row.Cells[LinearGradientEnableTextColumn];

			progressBarCell.Style.DisplayText = (bool)enableTextCell.DataValue;

			if ((bool)enableTextCell.DataValue)
			{
				ColorCell		textColorCell    = (ColorCell)row.Cells[LinearGradientTextColorColumn];

				Color textColor = (Color)textColorCell.DataValue;

				progressBarCell.Style.TextColor                  = textColor;
				progressBarCell.Style.SelectedTextColor          = textColor;
				progressBarCell.Style.InactiveSelectedTextColor  = textColor;
				progressBarCell.Style.HoveredTextColor           = textColor;
				progressBarCell.Style.SelectedHoveredTextColor   = textColor;
			}

			progressBarCell.Invalidate();
		}

		/// <summary>
		/// No mode or text settings here: the five color cells map straight onto the style's four
		/// corner colors and center color.
		/// </summary>
		private void UpdatePathGradientStyle(DataRow row)
		{
			ProgressBarCell	progressBarCell = row.Cells[PathGradientProgressBarColumn] as ProgressBarCell;

			ColorCell		firstColorCell      = (ColorCell)row.Cells[PathGradientFirstColorColumn];
			ColorCell		secondColorCell     = (ColorCell)row.Cells[PathGradientSecondColorColumn];
			ColorCell		thirdColorCell      = (ColorCell)row.Cells[PathGradientThirdColorColumn];
			ColorCell		fourthColorCell     = (ColorCell)row.Cells[PathGradientFourthColorColumn];
			ColorCell		centerColorCell     = (ColorCell)row.Cells[PathGradientCenterColorColumn];
	
			progressBarCell.Style.ProgressBarColor1				= (Color)firstColorCell.DataValue;
			progressBarCell.Style.ProgressBarColor2				= (Color)secondColorCell.DataValue;
			progressBarCell.Style.ProgressBarColor3				= (Color)thirdColorCell.DataValue;
			progressBarCell.Style.ProgressBarColor4				= (Color)fourthColorCell.DataValue;
			progressBarCell.Style.ProgressBarPathGradientCenterColor  = (Color)centerColorCell.DataValue;
				
			// Repaints the bar with the new colors.
			progressBarCell.Invalidate();
		}

		/// <summary>
		/// Any committed edit, whatever its column, re-applies every setting in the row; the
		/// as-cast yields null for a row that is not an Elegant.Grid.DataRow, which the update
		/// methods cannot accept.
		/// </summary>
		private void HatchGridControl_CellEditCommitted(object sender, Elegant.Grid.CellEventArgs e)
		{
			UpdateHatchStyle(e.Cell.Row as DataRow);
		}

		private void PathGradientGridControl_CellEditCommitted(object sender, Elegant.Grid.CellEventArgs e)
		{
			// Same pattern for the single path-gradient row.
			UpdatePathGradientStyle(e.Cell.Row as DataRow);
		}

		private void LinearGradientGridControl_CellEditCommitted(object sender, CellEventArgs e)
		{
			// Same pattern for the linear-gradient rows.
			UpdateLinearGradientStyle(e.Cell.Row as DataRow);
		}

		private void HatchGridControl_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
