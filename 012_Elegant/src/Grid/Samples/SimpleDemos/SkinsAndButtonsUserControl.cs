/*
 * Shows contact rows from an OleDb database in a skinned, data-bound grid. InitializeComponent
 * builds the grid, its six columns, image glyphs for headers, cell buttons, scroll bars and group
 * rows, and an adapter whose select command reads the Contact table. On Load the adapter fills the
 * data set the grid is bound to through its "Contact" member, and sortRule1 orders rows by last
 * name ascending.
 */
namespace Elegant.Grid.Samples.SimpleDemos
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;

	public class SkinsAndButtonsUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Empty until Load, where the adapter's "Table" to "Contact" mapping routes the query
		/// result into the table the grid shows.
		/// </summary>
		private Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks AdventureWorksDataSet;

		private System.Data.OleDb.OleDbConnection DbConnection;
		private Elegant.Ui.Grid.BoundGridControl ContactGridControl;
		private Elegant.Ui.Grid.ExpandCellButtonStyle expandCellButtonStyle2;
		private Elegant.Ui.Grid.EllipsisCellButtonStyle ellipsisCellButtonStyle2;
		private Elegant.Ui.Grid.DropDownCellButtonStyle dropDownCellButtonStyle2;
		private Elegant.Ui.Grid.CheckBoxCellButtonStyle checkBoxCellButtonStyle2;
		private Elegant.Ui.Grid.TextCellButtonStyle textCellButtonStyle2;

		private Elegant.Ui.Grid.ColumnHeaderCellStyle columnHeaderCellStyle2;
		private Elegant.Ui.Grid.CellStyle cellStyle1;

		private System.Data.OleDb.OleDbDataAdapter ContactDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;

		private Elegant.Ui.Grid.Column FirstNameColumn;
		private Elegant.Ui.Grid.Column MiddleNameColumn;
		private Elegant.Ui.Grid.Column LastNameColumn;
		private Elegant.Ui.Grid.Column EmailAddressColumn;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle1;

		private Elegant.Ui.Grid.Column EmailPromotionColumn;
		/// <summary>
		/// With Maximum 2, an EmailPromotion value of 1 fills half the bar and shows the raw value,
		/// as ShowValueInPercents is false.
		/// </summary>
		private Elegant.Ui.Grid.ProgressBarCellStyle progressBarCellStyle1;

		private Elegant.Ui.Grid.Column PhoneColumn;
		private Elegant.Ui.Grid.SortRule sortRule1;
		private Elegant.Ui.Grid.GroupRowCellStyle groupRowCellStyle1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SkinsAndButtonsUserControl()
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(
                typeof(SkinsAndButtonsUserControl));
            this.ContactGridControl = new Elegant.Ui.Grid.BoundGridControl();
            this.FirstNameColumn = new Elegant.Ui.Grid.Column();
            this.MiddleNameColumn = new Elegant.Ui.Grid.Column();
            this.LastNameColumn = new Elegant.Ui.Grid.Column();
            this.EmailAddressColumn = new Elegant.Ui.Grid.Column();
            this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
            this.EmailPromotionColumn = new Elegant.Ui.Grid.Column();
            this.progressBarCellStyle1 = new Elegant.Ui.Grid.ProgressBarCellStyle();
            this.PhoneColumn = new Elegant.Ui.Grid.Column();
            this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
            this.expandCellButtonStyle2 = new Elegant.Ui.Grid.ExpandCellButtonStyle();
            this.ellipsisCellButtonStyle2 = new Elegant.Ui.Grid.EllipsisCellButtonStyle();
            this.dropDownCellButtonStyle2 = new Elegant.Ui.Grid.DropDownCellButtonStyle();
            this.checkBoxCellButtonStyle2 = new Elegant.Ui.Grid.CheckBoxCellButtonStyle();
            this.textCellButtonStyle2 = new Elegant.Ui.Grid.TextCellButtonStyle();
            this.columnHeaderCellStyle2 = new Elegant.Ui.Grid.ColumnHeaderCellStyle();
            this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
            this.sortRule1 = new Elegant.Ui.Grid.SortRule(this.LastNameColumn, Elegant.Ui.Grid.SortDirection.Ascending);
            this.groupRowCellStyle1 = new Elegant.Ui.Grid.GroupRowCellStyle();
            this.ContactDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.DbConnection = new System.Data.OleDb.OleDbConnection();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            ((System.ComponentModel.ISupportInitialize)(this.ContactGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ContactGridControl
            // 
            this.ContactGridControl.CellButtonStyles.AddRange(new Elegant.Ui.Grid.CellButtonStyle[] {
            this.expandCellButtonStyle2,
            this.ellipsisCellButtonStyle2,
            this.dropDownCellButtonStyle2,
            this.checkBoxCellButtonStyle2,
            this.textCellButtonStyle2});
            this.ContactGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.columnHeaderCellStyle2,
            this.cellStyle1,
            this.groupRowCellStyle1});
            this.ContactGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
            this.FirstNameColumn,
            this.MiddleNameColumn,
            this.LastNameColumn,
            this.EmailAddressColumn,
            this.EmailPromotionColumn,
            this.PhoneColumn});
            this.ContactGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ContactGridControl.CustomGlyphs.AddRange(new Elegant.Auxilary.TextureGlyph[] {
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "Header.LeftRight", new Elegant.Auxilary.Padding(0, 0, 0, 3), ((System.Drawing.Image)(resources.GetObject("resource"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "Header.Background.Normal", new Elegant.Auxilary.Padding(0, 3, 2, 4), ((System.Drawing.Image)(resources.GetObject("resource1"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "Header.Background.Hovered", new Elegant.Auxilary.Padding(6, 0, 3, 3), ((System.Drawing.Image)(resources.GetObject("resource2"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "Header.Background.Pressed", new Elegant.Auxilary.Padding(3, 2, 1, 1), ((System.Drawing.Image)(resources.GetObject("resource3"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "ExpandButton.Background.Expanded", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource4"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "ExpandButton.Background.Collapsed", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource5"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "PushButton.Background.Normal", new Elegant.Auxilary.Padding(3, 3, 3, 3), ((System.Drawing.Image)(resources.GetObject("resource6"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "PushButton.Background.Hovered", new Elegant.Auxilary.Padding(3, 3, 3, 3), ((System.Drawing.Image)(resources.GetObject("resource7"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "PushButton.Background.Pressed", new Elegant.Auxilary.Padding(3, 3, 3, 3), ((System.Drawing.Image)(resources.GetObject("resource8"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "PushButton.Background.Disabled", new Elegant.Auxilary.Padding(3, 3, 3, 3), ((System.Drawing.Image)(resources.GetObject("resource9"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Background.Normal", new Elegant.Auxilary.Padding(2, 2, 2, 2), ((System.Drawing.Image)(resources.GetObject("resource10"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Background.Hovered", new Elegant.Auxilary.Padding(2, 2, 2, 2), ((System.Drawing.Image)(resources.GetObject("resource11"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Background.Pressed", new Elegant.Auxilary.Padding(2, 2, 2, 2), ((System.Drawing.Image)(resources.GetObject("resource12"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Background.Disabled", new Elegant.Auxilary.Padding(2, 2, 2, 2), ((System.Drawing.Image)(resources.GetObject("resource13"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Foreground", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource14"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "DropDown.Foreground.Disabled", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource15"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Checked.Normal", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource16"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Checked.Hovered", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource17"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Checked.Pressed", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource18"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Checked.Disabled", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource19"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Unchecked.Normal", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource20"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Unchecked.Hovered", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource21"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Unchecked.Pressed", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource22"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "CheckBox.Background.Unchecked.Disabled", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource23"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.DisabledPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource24"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.DisabledNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource25"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.HoveredPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource26"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.HoveredNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource27"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.NormalPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource28"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.NormalNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource29"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.PressedPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource30"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Arrow.PressedNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource31"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.DisabledPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource32"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.DisabledNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource33"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.HoveredPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource34"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.HoveredNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource35"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.NormalPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource36"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.NormalNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource37"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.PressedPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource38"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Button.PressedNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource39"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Thumb.Normal", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource40"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Thumb.Pressed", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource41"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Thumb.Hovered", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource42"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.ThumbGripper.Normal", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource43"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.ThumbGripper.Pressed", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource44"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.ThumbGripper.Hovered", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource45"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Track.Normal", new Elegant.Auxilary.Padding(0, 1, 0, 1), ((System.Drawing.Image)(resources.GetObject("resource46"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Track.Hovered", new Elegant.Auxilary.Padding(0, 1, 0, 1), ((System.Drawing.Image)(resources.GetObject("resource47"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Track.Disabled", new Elegant.Auxilary.Padding(0, 1, 0, 1), ((System.Drawing.Image)(resources.GetObject("resource48"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "HScrollBar.Track.Pressed", new Elegant.Auxilary.Padding(0, 1, 0, 1), ((System.Drawing.Image)(resources.GetObject("resource49"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.DisabledPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource50"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.DisabledNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource51"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.NormalPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource52"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.NormalNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource53"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.HoveredPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource54"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.HoveredNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource55"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.PressedPrevious", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource56"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Arrow.PressedNext", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource57"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.DisabledPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource58"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.DisabledNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource59"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.NormalPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource60"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.NormalNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource61"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.HoveredPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource62"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.HoveredNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource63"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.PressedPrevious", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource64"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Button.PressedNext", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource65"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Thumb.Normal", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource66"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Thumb.Pressed", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource67"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Thumb.Hovered", new Elegant.Auxilary.Padding(5, 5, 5, 5), ((System.Drawing.Image)(resources.GetObject("resource68"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.ThumbGripper.Normal", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource69"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.ThumbGripper.Pressed", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource70"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.ThumbGripper.Hovered", new Elegant.Auxilary.Padding(0, 0, 0, 0), ((System.Drawing.Image)(resources.GetObject("resource71"))), System.Windows.Forms.DockStyle.Fill),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Track.Normal", new Elegant.Auxilary.Padding(1, 0, 1, 0), ((System.Drawing.Image)(resources.GetObject("resource72"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Track.Pressed", new Elegant.Auxilary.Padding(1, 0, 1, 0), ((System.Drawing.Image)(resources.GetObject("resource73"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Track.Disabled", new Elegant.Auxilary.Padding(1, 0, 1, 0), ((System.Drawing.Image)(resources.GetObject("resource74"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "VScrollBar.Track.Hovered", new Elegant.Auxilary.Padding(1, 0, 1, 0), ((System.Drawing.Image)(resources.GetObject("resource75"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "GroupRow.Background.Normal", new Elegant.Auxilary.Padding(0, 0, 0, 2), ((System.Drawing.Image)(resources.GetObject("resource76"))), System.Windows.Forms.DockStyle.None),
            new Elegant.Auxilary.TextureGlyph(System.Drawing.Color.Empty, "GroupRow.Background.Selected", new Elegant.Auxilary.Padding(0, 0, 0, 2), ((System.Drawing.Image)(resources.GetObject("resource77"))), System.Windows.Forms.DockStyle.None)});
            this.ContactGridControl.DataMember = "Contact";
            this.ContactGridControl.DataRowIndent = 0;
            this.ContactGridControl.DataSource = this.AdventureWorksDataSet;
            this.ContactGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContactGridControl.DockRepositionExpected = false;
            this.ContactGridControl.FocusedCell = null;
            this.ContactGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.ContactGridControl.GroupByBoxVisible = true;
            this.ContactGridControl.GroupRowIndent = 16;
            this.ContactGridControl.HeaderLeftHoveredCustomGlyphName = "Header.LeftRight";
            this.ContactGridControl.HeaderLeftNormalCustomGlyphName = "Header.LeftRight";
            this.ContactGridControl.HeaderRightHoveredCustomGlyphName = "Header.LeftRight";
            this.ContactGridControl.HeaderRightNormalCustomGlyphName = "Header.LeftRight";
            this.ContactGridControl.HorizontalScrollBarEnabled = false;
            this.ContactGridControl.HorizontalScrollBarHeight = -1;
            this.ContactGridControl.HorizontalScrollBarLargeChange = 612;
            this.ContactGridControl.HorizontalScrollBarMaximum = 612;
            this.ContactGridControl.HorizontalScrollBarNextButtonArrowDisabledCustomGlyphName = "HScrollBar.Arrow.DisabledNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonArrowHoveredCustomGlyphName = "HScrollBar.Arrow.HoveredNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonArrowNormalCustomGlyphName = "HScrollBar.Arrow.NormalNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonArrowPressedCustomGlyphName = "HScrollBar.Arrow.PressedNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonDisabledCustomGlyphName = "HScrollBar.Button.DisabledNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonHoveredCustomGlyphName = "HScrollBar.Button.HoveredNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonNormalCustomGlyphName = "HScrollBar.Button.NormalNext";
            this.ContactGridControl.HorizontalScrollBarNextButtonPressedCustomGlyphName = "HScrollBar.Button.PressedNext";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonArrowDisabledCustomGlyphName = "HScrollBar.Arrow.DisabledPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonArrowHoveredCustomGlyphName = "HScrollBar.Arrow.HoveredPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonArrowNormalCustomGlyphName = "HScrollBar.Arrow.NormalPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonArrowPressedCustomGlyphName = "HScrollBar.Arrow.PressedPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonDisabledCustomGlyphName = "HScrollBar.Button.DisabledPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonHoveredCustomGlyphName = "HScrollBar.Button.HoveredPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonNormalCustomGlyphName = "HScrollBar.Button.NormalPrevious";
            this.ContactGridControl.HorizontalScrollBarPreviousButtonPressedCustomGlyphName = "HScrollBar.Button.PressedPrevious";
            this.ContactGridControl.HorizontalScrollBarSmallChange = 1;
            this.ContactGridControl.HorizontalScrollBarThumbGripperHoveredCustomGlyphName = "HScrollBar.ThumbGripper.Hovered";
            this.ContactGridControl.HorizontalScrollBarThumbGripperNormalCustomGlyphName = "HScrollBar.ThumbGripper.Normal";
            this.ContactGridControl.HorizontalScrollBarThumbGripperPressedCustomGlyphName = "HScrollBar.ThumbGripper.Pressed";
            this.ContactGridControl.HorizontalScrollBarThumbHoveredCustomGlyphName = "HScrollBar.Thumb.Hovered";
            this.ContactGridControl.HorizontalScrollBarThumbNormalCustomGlyphName = "HScrollBar.Thumb.Normal";
            this.ContactGridControl.HorizontalScrollBarThumbPressedCustomGlyphName = "HScrollBar.Thumb.Pressed";
            this.ContactGridControl.HorizontalScrollBarTrackDisabledCustomGlyphName = "HScrollBar.Track.Disabled";
            this.ContactGridControl.HorizontalScrollBarTrackHoveredCustomGlyphName = "HScrollBar.Track.Hovered";
            this.ContactGridControl.HorizontalScrollBarTrackNormalCustomGlyphName = "HScrollBar.Track.Normal";
            this.ContactGridControl.HorizontalScrollBarTrackPressedCustomGlyphName = "HScrollBar.Track.Pressed";
            this.ContactGridControl.HorizontalScrollBarValue = 0;
            this.ContactGridControl.HorizontalScrollBarVisible = false;
            this.ContactGridControl.Location = new System.Drawing.Point(0, 0);
            this.ContactGridControl.Name = "ContactGridControl";
            this.ContactGridControl.RowIndentAreaColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(238)), ((System.Byte)(201)));
            this.ContactGridControl.ShowHorizontalScrollBarButtons = true;
            this.ContactGridControl.ShowSelectionAlways = true;
            this.ContactGridControl.ShowVerticalScrollBarButtons = true;
            this.ContactGridControl.Size = new System.Drawing.Size(616, 536);
            this.ContactGridControl.SortGroupCount = 1;
            this.ContactGridControl.SortRules.AddRange(new Elegant.Ui.Grid.SortRule[] {
            this.sortRule1});
            this.ContactGridControl.TabIndex = 0;
            this.ContactGridControl.VerticalScrollBarEnabled = false;
            this.ContactGridControl.VerticalScrollBarLargeChange = 1;
            this.ContactGridControl.VerticalScrollBarMaximum = 0;
            this.ContactGridControl.VerticalScrollBarNextButtonArrowDisabledCustomGlyphName = "VScrollBar.Arrow.DisabledNext";
            this.ContactGridControl.VerticalScrollBarNextButtonArrowHoveredCustomGlyphName = "VScrollBar.Arrow.HoveredNext";
            this.ContactGridControl.VerticalScrollBarNextButtonArrowNormalCustomGlyphName = "VScrollBar.Arrow.NormalNext";
            this.ContactGridControl.VerticalScrollBarNextButtonArrowPressedCustomGlyphName = "VScrollBar.Arrow.PressedNext";
            this.ContactGridControl.VerticalScrollBarNextButtonDisabledCustomGlyphName = "VScrollBar.Button.DisabledNext";
            this.ContactGridControl.VerticalScrollBarNextButtonHoveredCustomGlyphName = "VScrollBar.Button.HoveredNext";
            this.ContactGridControl.VerticalScrollBarNextButtonNormalCustomGlyphName = "VScrollBar.Button.NormalNext";
            this.ContactGridControl.VerticalScrollBarNextButtonPressedCustomGlyphName = "VScrollBar.Button.PressedNext";
            this.ContactGridControl.VerticalScrollBarPreviousButtonArrowDisabledCustomGlyphName = "VScrollBar.Arrow.DisabledPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonArrowHoveredCustomGlyphName = "VScrollBar.Arrow.HoveredPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonArrowNormalCustomGlyphName = "VScrollBar.Arrow.NormalPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonArrowPressedCustomGlyphName = "VScrollBar.Arrow.PressedPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonDisabledCustomGlyphName = "VScrollBar.Button.DisabledPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonHoveredCustomGlyphName = "VScrollBar.Button.HoveredPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonNormalCustomGlyphName = "VScrollBar.Button.NormalPrevious";
            this.ContactGridControl.VerticalScrollBarPreviousButtonPressedCustomGlyphName = "VScrollBar.Button.PressedPrevious";
            this.ContactGridControl.VerticalScrollBarSmallChange = 1;
            this.ContactGridControl.VerticalScrollBarThumbGripperHoveredCustomGlyphName = "VScrollBar.ThumbGripper.Hovered";
            this.ContactGridControl.VerticalScrollBarThumbGripperNormalCustomGlyphName = "VScrollBar.ThumbGripper.Normal";
            this.ContactGridControl.VerticalScrollBarThumbGripperPressedCustomGlyphName = "VScrollBar.ThumbGripper.Pressed";
            this.ContactGridControl.VerticalScrollBarThumbHoveredCustomGlyphName = "VScrollBar.Thumb.Hovered";
            this.ContactGridControl.VerticalScrollBarThumbNormalCustomGlyphName = "VScrollBar.Thumb.Normal";
            this.ContactGridControl.VerticalScrollBarThumbPressedCustomGlyphName = "VScrollBar.Thumb.Pressed";
            this.ContactGridControl.VerticalScrollBarTrackDisabledCustomGlyphName = "VScrollBar.Track.Disabled";
            this.ContactGridControl.VerticalScrollBarTrackHoveredCustomGlyphName = "VScrollBar.Track.Hovered";
            this.ContactGridControl.VerticalScrollBarTrackNormalCustomGlyphName = "VScrollBar.Track.Normal";
            this.ContactGridControl.VerticalScrollBarTrackPressedCustomGlyphName = "VScrollBar.Track.Pressed";
            this.ContactGridControl.VerticalScrollBarValue = 0;
            this.ContactGridControl.VerticalScrollBarVisible = false;
            this.ContactGridControl.VerticalScrollBarWidth = -1;
            // 
            // FirstNameColumn
            // 
            this.FirstNameColumn.DataPropertyName = "FirstName";
            this.FirstNameColumn.HeaderText = "First Name";
            this.FirstNameColumn.MappingDisplayDataMember = null;
            this.FirstNameColumn.MappingValueDataMember = null;
            this.FirstNameColumn.Width = 102;
            // 
            // MiddleNameColumn
            // 
            this.MiddleNameColumn.DataPropertyName = "MiddleName";
            this.MiddleNameColumn.HeaderText = "Middle Name";
            this.MiddleNameColumn.MappingDisplayDataMember = null;
            this.MiddleNameColumn.MappingValueDataMember = null;
            this.MiddleNameColumn.Width = 102;
            // 
            // LastNameColumn
            // 
            this.LastNameColumn.DataPropertyName = "LastName";
            this.LastNameColumn.HeaderText = "Last Name";
            this.LastNameColumn.MappingDisplayDataMember = null;
            this.LastNameColumn.MappingValueDataMember = null;
            this.LastNameColumn.Width = 102;
            // 
            // EmailAddressColumn
            // 
            this.EmailAddressColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.textCellStyle1});
            this.EmailAddressColumn.DataPropertyName = "EmailAddress";
            this.EmailAddressColumn.HeaderText = "Email Address";
            this.EmailAddressColumn.MappingDisplayDataMember = null;
            this.EmailAddressColumn.MappingValueDataMember = null;
            this.EmailAddressColumn.Width = 102;
            // 
            // textCellStyle1
            // 
            this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // EmailPromotionColumn
            // 
            this.EmailPromotionColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
            this.progressBarCellStyle1});
            this.EmailPromotionColumn.CellType = typeof(Elegant.Ui.Grid.ProgressBarCell);
            this.EmailPromotionColumn.DataPropertyName = "EmailPromotion";
            this.EmailPromotionColumn.HeaderText = "Email Promotion";
            this.EmailPromotionColumn.MappingDisplayDataMember = null;
            this.EmailPromotionColumn.MappingValueDataMember = null;
            this.EmailPromotionColumn.Width = 102;
            // 
            // progressBarCellStyle1
            // 
            this.progressBarCellStyle1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.progressBarCellStyle1.ProgressBarColor1 = System.Drawing.Color.Azure;
            this.progressBarCellStyle1.ProgressBarColor2 = System.Drawing.Color.LightBlue;
            this.progressBarCellStyle1.ShowValueInPercents = false;
            this.progressBarCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // PhoneColumn
            // 
            this.PhoneColumn.DataPropertyName = "Phone";
            this.PhoneColumn.HeaderText = "Phone";
            this.PhoneColumn.MappingDisplayDataMember = null;
            this.PhoneColumn.MappingValueDataMember = null;
            this.PhoneColumn.Width = 102;
            // 
            // AdventureWorksDataSet
            // 
            this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
            this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // expandCellButtonStyle2
            // 
            this.expandCellButtonStyle2.CollapsedDisabledBackgroundGlyphName = "ExpandButton.Background.Collapsed";
            this.expandCellButtonStyle2.CollapsedDisabledForegroundGlyphName = null;
            this.expandCellButtonStyle2.CollapsedHoveredBackgroundGlyphName = "ExpandButton.Background.Collapsed";
            this.expandCellButtonStyle2.CollapsedHoveredForegroundGlyphName = null;
            this.expandCellButtonStyle2.CollapsedNormalBackgroundGlyphName = "ExpandButton.Background.Collapsed";
            this.expandCellButtonStyle2.CollapsedNormalForegroundGlyphName = null;
            this.expandCellButtonStyle2.CollapsedPressedBackgroundGlyphName = "ExpandButton.Background.Collapsed";
            this.expandCellButtonStyle2.CollapsedPressedForegroundGlyphName = null;
            this.expandCellButtonStyle2.ExpandedDisabledBackgroundGlyphName = "ExpandButton.Background.Expanded";
            this.expandCellButtonStyle2.ExpandedDisabledForegroundGlyphName = null;
            this.expandCellButtonStyle2.ExpandedHoveredBackgroundGlyphName = "ExpandButton.Background.Expanded";
            this.expandCellButtonStyle2.ExpandedHoveredForegroundGlyphName = null;
            this.expandCellButtonStyle2.ExpandedNormalBackgroundGlyphName = "ExpandButton.Background.Expanded";
            this.expandCellButtonStyle2.ExpandedNormalForegroundGlyphName = null;
            this.expandCellButtonStyle2.ExpandedPressedBackgroundGlyphName = "ExpandButton.Background.Expanded";
            this.expandCellButtonStyle2.ExpandedPressedForegroundGlyphName = null;
            // 
            // ellipsisCellButtonStyle2
            // 
            this.ellipsisCellButtonStyle2.DisabledBackgroundGlyphName = "PushButton.Background.Disabled";
            this.ellipsisCellButtonStyle2.DisabledForegroundGlyphName = null;
            this.ellipsisCellButtonStyle2.HoveredBackgroundGlyphName = "PushButton.Background.Hovered";
            this.ellipsisCellButtonStyle2.HoveredForegroundGlyphName = null;
            this.ellipsisCellButtonStyle2.NormalBackgroundGlyphName = "PushButton.Background.Normal";
            this.ellipsisCellButtonStyle2.NormalForegroundGlyphName = null;
            this.ellipsisCellButtonStyle2.PressedBackgroundGlyphName = "PushButton.Background.Pressed";
            this.ellipsisCellButtonStyle2.PressedForegroundGlyphName = null;
            // 
            // dropDownCellButtonStyle2
            // 
            this.dropDownCellButtonStyle2.DisabledBackgroundGlyphName = "DropDown.Background.Disabled";
            this.dropDownCellButtonStyle2.DisabledForegroundGlyphName = "DropDown.Foreground.Disabled";
            this.dropDownCellButtonStyle2.HoveredBackgroundGlyphName = "DropDown.Background.Hovered";
            this.dropDownCellButtonStyle2.HoveredForegroundGlyphName = "DropDown.Foreground";
            this.dropDownCellButtonStyle2.NormalBackgroundGlyphName = "DropDown.Background.Normal";
            this.dropDownCellButtonStyle2.NormalForegroundGlyphName = "DropDown.Foreground";
            this.dropDownCellButtonStyle2.PressedBackgroundGlyphName = "DropDown.Background.Pressed";
            this.dropDownCellButtonStyle2.PressedForegroundGlyphName = "DropDown.Foreground";
            // 
            // checkBoxCellButtonStyle2
            // 
            this.checkBoxCellButtonStyle2.CheckedDisabledBackgroundGlyphName = "CheckBox.Background.Checked.Disabled";
            this.checkBoxCellButtonStyle2.CheckedDisabledForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.CheckedHoveredBackgroundGlyphName = "CheckBox.Background.Checked.Hovered";
            this.checkBoxCellButtonStyle2.CheckedHoveredForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.CheckedNormalBackgroundGlyphName = "CheckBox.Background.Checked.Normal";
            this.checkBoxCellButtonStyle2.CheckedNormalForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.CheckedPressedBackgroundGlyphName = "CheckBox.Background.Checked.Pressed";
            this.checkBoxCellButtonStyle2.CheckedPressedForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.UncheckedDisabledBackgroundGlyphName = "CheckBox.Background.Unchecked.Disabled";
            this.checkBoxCellButtonStyle2.UncheckedDisabledForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.UncheckedHoveredBackgroundGlyphName = "CheckBox.Background.Unchecked.Hovered";
            this.checkBoxCellButtonStyle2.UncheckedHoveredForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.UncheckedNormalBackgroundGlyphName = "CheckBox.Background.Unchecked.Normal";
            this.checkBoxCellButtonStyle2.UncheckedNormalForegroundGlyphName = null;
            this.checkBoxCellButtonStyle2.UncheckedPressedBackgroundGlyphName = "CheckBox.Background.Unchecked.Pressed";
            this.checkBoxCellButtonStyle2.UncheckedPressedForegroundGlyphName = null;
            // 
            // textCellButtonStyle2
            // 
            this.textCellButtonStyle2.DisabledBackgroundGlyphName = "PushButton.Background.Disabled";
            this.textCellButtonStyle2.DisabledForegroundGlyphName = null;
            this.textCellButtonStyle2.HoveredBackgroundGlyphName = "PushButton.Background.Hovered";
            this.textCellButtonStyle2.HoveredForegroundGlyphName = null;
            this.textCellButtonStyle2.NormalBackgroundGlyphName = "PushButton.Background.Normal";
            this.textCellButtonStyle2.NormalForegroundGlyphName = null;
            this.textCellButtonStyle2.PressedBackgroundGlyphName = "PushButton.Background.Pressed";
            this.textCellButtonStyle2.PressedForegroundGlyphName = null;
            // 
            // columnHeaderCellStyle2
            // 
            this.columnHeaderCellStyle2.CustomBackgroundGlyphName = "Header.Background.Normal";
            this.columnHeaderCellStyle2.HoveredCustomBackgroundGlyphName = "Header.Background.Hovered";
            this.columnHeaderCellStyle2.PressedCustomBackgroundGlyphName = "Header.Background.Pressed";
            this.columnHeaderCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // cellStyle1
            // 
            this.cellStyle1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.cellStyle1.SelectedHoveredBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            // 
            // groupRowCellStyle1
            // 
            this.groupRowCellStyle1.CustomBackgroundGlyphName = "GroupRow.Background.Normal";
            this.groupRowCellStyle1.HoveredCustomBackgroundGlyphName = "GroupRow.Background.Normal";
            this.groupRowCellStyle1.HoveredTextColor = System.Drawing.Color.FromArgb(((System.Byte)(55)), ((System.Byte)(100)), ((System.Byte)(160)));
            this.groupRowCellStyle1.InactiveSelectedCustomBackgroundGlyphName = "GroupRow.Background.Normal";
            this.groupRowCellStyle1.InactiveSelectedTextColor = System.Drawing.Color.Black;
            this.groupRowCellStyle1.MinimalHeight = 34;
            this.groupRowCellStyle1.RenderBorders = false;
            this.groupRowCellStyle1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.groupRowCellStyle1.SelectedCustomBackgroundGlyphName = "GroupRow.Background.Selected";
            this.groupRowCellStyle1.SelectedHoveredBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.groupRowCellStyle1.SelectedHoveredCustomBackgroundGlyphName = "GroupRow.Background.Selected";
            this.groupRowCellStyle1.SelectedHoveredTextColor = System.Drawing.Color.Black;
            this.groupRowCellStyle1.SelectedTextColor = System.Drawing.Color.Black;
            this.groupRowCellStyle1.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(55)), ((System.Byte)(100)), ((System.Byte)(160)));
            // 
            // sortRule1
            // 
            this.sortRule1.Column = this.LastNameColumn;
            this.sortRule1.Direction = Elegant.Ui.Grid.SortDirection.Ascending;
            // 
            // ContactDataAdapter
            // 
            this.ContactDataAdapter.InsertCommand = this.oleDbInsertCommand1;
            this.ContactDataAdapter.SelectCommand = this.oleDbSelectCommand1;
            this.ContactDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Contact", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("AdditionalContactInfo", "AdditionalContactInfo"),
            new System.Data.Common.DataColumnMapping("ContactID", "ContactID"),
            new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
            new System.Data.Common.DataColumnMapping("EmailPromotion", "EmailPromotion"),
            new System.Data.Common.DataColumnMapping("FirstName", "FirstName"),
            new System.Data.Common.DataColumnMapping("LastName", "LastName"),
            new System.Data.Common.DataColumnMapping("MiddleName", "MiddleName"),
            new System.Data.Common.DataColumnMapping("ModifiedDate", "ModifiedDate"),
            new System.Data.Common.DataColumnMapping("NameStyle", "NameStyle"),
            new System.Data.Common.DataColumnMapping("PasswordHash", "PasswordHash"),
            new System.Data.Common.DataColumnMapping("PasswordSalt", "PasswordSalt"),
            new System.Data.Common.DataColumnMapping("Phone", "Phone"),
            new System.Data.Common.DataColumnMapping("rowguid", "rowguid"),
            new System.Data.Common.DataColumnMapping("Suffix", "Suffix"),
            new System.Data.Common.DataColumnMapping("Title", "Title")})});
            // 
            // oleDbInsertCommand1
            // 
            this.oleDbInsertCommand1.CommandText = "INSERT INTO Contact(AdditionalContactInfo, ContactID, EmailAddress, EmailPromotio" +
                "n, FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, Passw" +
                "ordSalt, Phone, rowguid, Suffix, Title) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                " ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.DbConnection;
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AdditionalContactInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "AdditionalContactInfo"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "ContactID"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmailAddress", System.Data.OleDb.OleDbType.VarWChar, 50, "EmailAddress"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmailPromotion", System.Data.OleDb.OleDbType.Integer, 0, "EmailPromotion"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FirstName", System.Data.OleDb.OleDbType.VarWChar, 50, "FirstName"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastName", System.Data.OleDb.OleDbType.VarWChar, 50, "LastName"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MiddleName", System.Data.OleDb.OleDbType.VarWChar, 50, "MiddleName"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("NameStyle", System.Data.OleDb.OleDbType.Boolean, 2, "NameStyle"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PasswordHash", System.Data.OleDb.OleDbType.VarWChar, 40, "PasswordHash"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PasswordSalt", System.Data.OleDb.OleDbType.VarWChar, 10, "PasswordSalt"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 25, "Phone"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "rowguid"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Suffix", System.Data.OleDb.OleDbType.VarWChar, 10, "Suffix"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 8, "Title"));
            // 
            // DbConnection
            // 
            this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:Sys" +
                "tem database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Micr" +
                "osoft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP=" +
                "False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact" +
                " Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Prope" +
                "rties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Data" +
                "base Locking Mode=1";
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName" +
                ", LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Pho" +
                "ne, rowguid, Suffix, Title FROM Contact";
            this.oleDbSelectCommand1.Connection = this.DbConnection;
            // 
            // SkinsAndButtonsUserControl
            // 
            this.Controls.Add(this.ContactGridControl);
            this.Name = "SkinsAndButtonsUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.ContactUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ContactGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void ContactUserControl_Load(object sender, System.EventArgs e)
		{
			// Fill opens DbConnection if it is closed and closes it afterwards; the relative Data
			// Source path resolves against the working directory, and any failure propagates out
			// of this handler.
			ContactDataAdapter.Fill(AdventureWorksDataSet);
		}
	}
}
