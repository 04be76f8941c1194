/*
 * Runs a demo browser: a navigation grid on the left lists demos, a read-only rich text box on the
 * right shows notes, and the middle panel hosts the selected demo's user control. Main fills the
 * static _DemoInfos array before the form exists, and the form's Load handler binds the grid to
 * that array, so this order must hold. Selecting a row goes to
 * NavigationGridControl_SelectedItemChanged, then to SetCurrentDemo, which loads the notes and
 * creates or reuses the control. The CurrentDemoUserControl setter then swaps which control is
 * visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Elegant.Auxilary;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Samples.SimpleDemos;
using Elegant.Ui.Grid.Grid.Samples.SimpleDemos;

namespace Elegant.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// The main form of the Elegant grid Simple Demos application.
	/// </summary>
	public class SimpleDemosForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel NavigationPanel;
		private System.Windows.Forms.Panel DemoPanel;
		private System.Windows.Forms.Panel NotesPanel;
		private System.Windows.Forms.Splitter DemoPanelSplitter;
		private BoundGridControl NavigationGridControl;
		private Column NameColumn;
		private CellStyle cellStyle1;
		private TextCellStyle textCellStyle1;
		private System.Windows.Forms.RichTextBox NotesRichTextBox;
		private TextCellStyle textCellStyle2;
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.MenuItem ExitMenuItem;
		private System.Windows.Forms.MenuItem FileMenuItem;
		private System.Windows.Forms.MenuItem HelpMenuItem;
		private System.Windows.Forms.MenuItem AboutMenuItem;
		// demo infos (UserControl types + names + images + notes page resource paths)
		private static DemoInfo[] _DemoInfos;
		// components
		private System.ComponentModel.Container components = null;
		// "CurrentDemoUserControl" property value
		private System.Windows.Forms.UserControl _CurrentDemoUserControl;



		public SimpleDemosForm()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Builds the layout in code. Docking runs from the last control added, so NavigationPanel
		/// takes the left edge first, then NotesPanel the right edge, then the 3-pixel splitter
		/// beside it, and DemoPanel fills the rest. NameColumn's DataPropertyName makes each grid
		/// row show a DemoInfo's Name. The grid's header and scroll bars are turned off, and edits
		/// are disabled through cellStyle1. SelectionChanged and Load are wired here to drive the
		/// rest of the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.NavigationPanel = new System.Windows.Forms.Panel();
			this.NavigationGridControl = new BoundGridControl();
			this.cellStyle1 = new CellStyle();
			this.textCellStyle1 = new TextCellStyle();
			this.NameColumn = new Column();
			this.textCellStyle2 = new TextCellStyle();
			this.DemoPanel = new System.Windows.Forms.Panel();
			this.NotesPanel = new System.Windows.Forms.Panel();
			this.NotesRichTextBox = new System.Windows.Forms.RichTextBox();
			this.DemoPanelSplitter = new System.Windows.Forms.Splitter();
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.FileMenuItem = new System.Windows.Forms.MenuItem();
			this.ExitMenuItem = new System.Windows.Forms.MenuItem();
			this.HelpMenuItem = new System.Windows.Forms.MenuItem();
			this.AboutMenuItem = new System.Windows.Forms.MenuItem();

			this.NavigationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NavigationGridControl)).BeginInit();
			this.NotesPanel.SuspendLayout();
			this.SuspendLayout();

			// 'NavigationPanel'
			this.NavigationPanel.Controls.Add(this.NavigationGridControl);
			this.NavigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.NavigationPanel.Location = new System.Drawing.Point(0, 0);
			this.NavigationPanel.Name = "NavigationPanel";
			this.NavigationPanel.Size = new System.Drawing.Size(210, 558);
			this.NavigationPanel.TabIndex = 0;
			// 'NavigationGridControl'
			this.NavigationGridControl.CellHorizontalBorderHeight = 2;
			this.NavigationGridControl.CellStyles.AddRange(new CellStyle[] {
            this.cellStyle1,
            this.textCellStyle1});
			this.NavigationGridControl.CellVerticalBorderWidth = 0;
			this.NavigationGridControl.Columns.AddRange(new Column[] {
            this.NameColumn});
			this.NavigationGridControl.ColumnsAutoSizeMode = ColumnAutoSizeMode.Fill;
			this.NavigationGridControl.DataMember = null;
			this.NavigationGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavigationGridControl.DockRepositionExpected = false;
			this.NavigationGridControl.FocusedCell = null;
			this.NavigationGridControl.FullRowFocus = true;
			this.NavigationGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.NavigationGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.NavigationGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.NavigationGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.NavigationGridControl.HeaderRightNormalCustomGlyphName = null;
			this.NavigationGridControl.HeaderVisible = false;
			this.NavigationGridControl.HorizontalScrollBarEnabled = false;
			this.NavigationGridControl.HorizontalScrollBarHeight = -1;
			this.NavigationGridControl.HorizontalScrollBarLargeChange = 206;
			this.NavigationGridControl.HorizontalScrollBarMaximum = 206;
			this.NavigationGridControl.HorizontalScrollBarSmallChange = 1;
			this.NavigationGridControl.HorizontalScrollBarValue = 0;
			this.NavigationGridControl.HorizontalScrollBarVisible = false;
			this.NavigationGridControl.HorizontalScrollingEnabled = false;
			this.NavigationGridControl.Location = new System.Drawing.Point(0, 0);
			this.NavigationGridControl.MultipleSelection = false;
			this.NavigationGridControl.Name = "NavigationGridControl";
			this.NavigationGridControl.ShowFocusRectangle = false;
			this.NavigationGridControl.ShowHorizontalScrollBarButtons = true;
			this.NavigationGridControl.ShowSelectionAlways = true;
			this.NavigationGridControl.ShowVerticalScrollBarButtons = true;
			this.NavigationGridControl.Size = new System.Drawing.Size(210, 558);
			this.NavigationGridControl.TabIndex = 0;
			this.NavigationGridControl.UseTabToTraverseCells = false;
			this.NavigationGridControl.VerticalScrollBarEnabled = false;
			this.NavigationGridControl.VerticalScrollBarLargeChange = 1;
			this.NavigationGridControl.VerticalScrollBarMaximum = 0;
			this.NavigationGridControl.VerticalScrollBarSmallChange = 1;
			this.NavigationGridControl.VerticalScrollBarValue = 0;
			this.NavigationGridControl.VerticalScrollBarVisible = false;
			this.NavigationGridControl.VerticalScrollBarWidth = -1;
			this.NavigationGridControl.SelectionChanged += new System.EventHandler(this.NavigationGridControl_SelectedItemChanged);
			// 'cellStyle1'
			this.cellStyle1.AllowEdit = false;
			// 'textCellStyle1'
			this.textCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 'NameColumn'
			this.NameColumn.CellStyles.AddRange(new CellStyle[] {
            this.textCellStyle2});
			this.NameColumn.DataPropertyName = "Name";
			this.NameColumn.HeaderText = null;
			this.NameColumn.MappingDisplayDataMember = null;
			this.NameColumn.MappingValueDataMember = null;
			this.NameColumn.Width = 206;
			// 'textCellStyle2'
			this.textCellStyle2.CellPadding = new Elegant.Auxilary.Padding(1, 5, 1, 5);
			this.textCellStyle2.FixedHeight = 0;
			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;

			// 'DemoPanel'
			this.DemoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DemoPanel.Location = new System.Drawing.Point(210, 0);
			this.DemoPanel.Name = "DemoPanel";
			this.DemoPanel.Size = new System.Drawing.Size(595, 558);
			this.DemoPanel.TabIndex = 2;
			// 'NotesPanel'
			this.NotesPanel.Controls.Add(this.NotesRichTextBox);
			this.NotesPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.NotesPanel.Location = new System.Drawing.Point(808, 0);
			this.NotesPanel.Name = "NotesPanel";
			this.NotesPanel.Size = new System.Drawing.Size(208, 558);
			this.NotesPanel.TabIndex = 3;
			// 'NotesRichTextBox'
			this.NotesRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NotesRichTextBox.Location = new System.Drawing.Point(0, 0);
			this.NotesRichTextBox.Name = "NotesRichTextBox";
			this.NotesRichTextBox.ReadOnly = true;
			this.NotesRichTextBox.Size = new System.Drawing.Size(208, 558);
			this.NotesRichTextBox.TabIndex = 1;
			this.NotesRichTextBox.Text = "";
			// 'DemoPanelSplitter'
			this.DemoPanelSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.DemoPanelSplitter.Location = new System.Drawing.Point(805, 0);
			this.DemoPanelSplitter.Name = "DemoPanelSplitter";
			this.DemoPanelSplitter.Size = new System.Drawing.Size(3, 558);
			this.DemoPanelSplitter.TabIndex = 4;
			this.DemoPanelSplitter.TabStop = false;
			// MainMenu
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.FileMenuItem,
            this.HelpMenuItem});
			// 'FileMenuItem'
			this.FileMenuItem.Index = 0;
			this.FileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ExitMenuItem});
			this.FileMenuItem.Text = "&File";
			// 'ExitMenuItem'
			this.ExitMenuItem.Index = 0;
			this.ExitMenuItem.Text = "E&xit";
			this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
			// 'HelpMenuItem'
			this.HelpMenuItem.Index = 1;
			this.HelpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AboutMenuItem});
			this.HelpMenuItem.Text = "&Help";
			// 'AboutMenuItem'
			this.AboutMenuItem.Index = 0;
			this.AboutMenuItem.Text = "&About";
			this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
			// 'SimpleDemosForm'
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1016, 558);
			this.Controls.Add(this.DemoPanel);
			this.Controls.Add(this.DemoPanelSplitter);
			this.Controls.Add(this.NotesPanel);
			this.Controls.Add(this.NavigationPanel);
			this.Menu = this.MainMenu;
			this.Name = "SimpleDemosForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Simple Elegant Grid Demos";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.SimpleDemosForm_Load);

			this.NavigationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NavigationGridControl)).EndInit();
			this.NotesPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Dispose method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose; the base call
			// below runs on both paths.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// Handles pending window messages before the icon resource is read and the demo list
			// is built.
			Application.DoEvents();
			// Must run before the form is constructed, because the Load handler binds the grid to
			// the static array this fills.
			PrepareDemoInfos();
			Application.Run(new SimpleDemosForm());
		}


		/// <summary>
		/// Performed at Form Load.
		/// </summary>
		private void SimpleDemosForm_Load(object sender, System.EventArgs e)
		{
			// Binds at Load time so the grid is filled from _DemoInfos, which Main prepared
			// beforehand; each array entry becomes one row.
			this.NavigationGridControl.SetDataBinding(_DemoInfos, "");
		}





		/// <summary>
		/// Resets all demo information collection.
		/// </summary>
		private static void PrepareDemoInfos()
		{
			System.Drawing.Image demoImage = null;
			// One icon is read from the assembly's manifest resources and converted once, and the
			// same bitmap is shared by every entry below.
			using (Stream stream = typeof(SimpleDemosForm).Assembly.GetManifestResourceStream("Elegant.Grid.Samples.SimpleDemos.Demo.ico")) {
				demoImage = new Icon(stream).ToBitmap();
			}
			// Each entry pairs a demo control type with its display name, image and notes resource
			// path; the array order is the row order in the navigation grid.
			_DemoInfos = new DemoInfo[] {
				new DemoInfo(
					typeof(IconsUserControl),
					"Icons",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.IconsDemo.IconsDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(EmployeesUserControl),
					"Employees",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.EmployeesDemo.EmployeesDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(ClickCounterUserControl),
					"Click Counter",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.ClickCounterDemo.ClickCounterDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(CurrencyRatesUserControl),
					"Currency Rates (13,500 records)",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.CurrencyRatesDemo.CurrencyRatesDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(ProductPhotosUserControl),
					"Product Photos",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.ProductPhotosDemo.ProductPhotosDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(ContactsUserControl),
					"Contacts",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.ContactsDemo.ContactsDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(WorkOrderUserControl),
					"Work Order (72,500 records)",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.WorkOrderDemo.WorkOrderDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(ProgressBarAndColorPickerUserControl),
					"Progress Bar and Color Picker",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.ProgressBarAndColorPickerDemo.ProgressBarAndColorPickerDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(EnumsUserControl),
					"Enums",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.EnumsDemo.EnumsDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(GraphsUserControl),
					"Graphs",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.GraphsDemo.GraphsDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(SkinsAndButtonsUserControl),
					"Skins and Buttons",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.SkinsAndButtonsDemo.SkinsAndButtonsDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(OverlayImageUserControl),
					"Overlay Image",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.OverlayImageDemo.OverlayImageDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(VirtualModeUserControl),
					"Virtual Mode",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.VirtualModeDemo.VirtualModeDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(MultithreadingUserControl),
					"Multithreading",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.MultithreadingDemo.MultithreadingDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(SearchUserControl),
					"Search",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.SearchDemo.SearchDemoNotes.rtf"
					),

				new DemoInfo(
					typeof(ExportUserControl),
					"Export",
					demoImage,
					"Elegant.Grid.Samples.SimpleDemos.ExportDemo.ExportDemoNotes.rtf"
					),
			};
		}








		// === CurrentDemoUserControl ===

		/// <summary>
		/// Selects the specified demo:
		/// the navigation panel is intentionally NOT updated (it is always in sync).
		/// </summary>
		private void SetCurrentDemo(DemoInfo demo)
		{
			// A null demo throws; the caller skips a null focused grid item. The caller's
			// finally block still restores the cursor.
			if (demo == null || demo.UserControlType == null || demo.Name == null || demo.Name.Length <= 0 ||
				demo.NotesPageResourcePath == null) {
				throw new ArgumentException("demo");
			}

			// update the notes page
			using (Stream stream = this.GetType().Assembly.GetManifestResourceStream(demo.NotesPageResourcePath)) {
				// When the notes resource is not found, the box keeps the previously loaded notes.
				if (stream != null) {
					this.NotesRichTextBox.LoadFile(stream, RichTextBoxStreamType.RichText);
					this.NotesRichTextBox.Refresh();	// not smooth otherwise
				}
			}

			// prepare the demo control
			if (demo.DemoUserControlCache == null) {
				// Each demo control is created on its first selection through its parameterless
				// constructor and kept on the shared DemoInfo, so returning to a demo reuses the
				// same instance with its state.
				demo.DemoUserControlCache = (UserControl)Activator.CreateInstance(demo.UserControlType);
			}

			// update the demo panel
			this.CurrentDemoUserControl = demo.DemoUserControlCache;
		}



		/// <summary>
		/// Gets or sets the user control which represents the current demo.
		/// The control is only visible if it's the current one, and won't be created if not required.
		/// </summary>
		public UserControl CurrentDemoUserControl {
			get { return _CurrentDemoUserControl; }
			set {
				// quick exit
				if (_CurrentDemoUserControl == value) {
					// Reselecting the shown demo skips the hide, show and focus steps below.
					return;
				}

				// unassign the current control
				if (_CurrentDemoUserControl != null) {
					// The old control is hidden, not removed, so it stays in DemoPanel for reuse
					// if it is selected again.
					_CurrentDemoUserControl.Hide();
				}

				// assign new control
				if (!this.DemoPanel.Controls.Contains(value)) {
					// The Contains check stops a cached control from being added to DemoPanel a
					// second time when it is shown again.
					this.DemoPanel.Controls.Add(value);
				}
				value.Dock = DockStyle.Fill;
				value.Focus();
				value.Show();

				// update member
				_CurrentDemoUserControl = value;
			}
		}













		private void NavigationGridControl_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// set the WaitCursor (the notes file loading may be slow, though it is optimized)
			Cursor.Current = Cursors.WaitCursor;
			try {
				// this sets up the notes page and the demo control, does not update the navigation panel
				DemoInfo demo = (DemoInfo)this.NavigationGridControl.FocusedDataSourceItem;
				// A null focused item, such as no focused row, leaves the current demo and notes
				// unchanged.
				if (demo != null) {
					this.SetCurrentDemo(demo);
				}
			}
			finally {
				// restore Cursor
				Cursor.Current = Cursors.Default;
			}
		}

		private void AboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog modally, owned by this form.
			new SamplesAboutForm("Simple Demos", "Elegant Grid 1.3").ShowDialog(this);
		}

		private void ExitMenuItem_Click(object sender, System.EventArgs e)
		{
			// This is the form passed to Application.Run, so closing it ends the message loop and
			// the application.
			this.Close();
		}
	}
}
