/*
 * Runs a bug tracker window over an OLE DB database. The constructor creates the layout profile,
 * builds the controls, sets the connection string and fills a typed DataSet from three tables: bug
 * types, modules and bug records. Load restores the saved layout and binds the bug records grid to
 * the BugRecords DefaultView. The modules grid is filled by hand, and focusing one of its rows
 * sets SelectedFilterModuleId, which rewrites that view's RowFilter. Selection changes refresh a
 * cached selection that drives the delete commands and the description box. Synchronize and
 * closing both write pending changes back through the adapters.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using AMS.Profile;

using Elegant.Ui;
using Elegant.Grid.Samples;
using Elegant.Grid.Samples.BugTracker;

namespace Elegant.Ui.Grid.Samples.BugTracker
{
	/// <summary>
	/// The main form of the sample.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu		MainMenu;
		private System.Windows.Forms.ToolBar		MainToolBar;
		private System.Windows.Forms.StatusBar	MainStatusBar;
		private System.Windows.Forms.MenuItem FileMenuItem;
		private System.Windows.Forms.MenuItem ExitMenuItem;
		private System.Windows.Forms.Panel ModuleFiltersPanel;
		private System.Windows.Forms.Splitter ModuleFiltersPanelSplitter;
		private System.Windows.Forms.ToolBarButton OptionsButton;
		private System.Windows.Forms.ImageList MainToolBarImageList;
		/// <summary>
		/// All three adapters run their commands over DbConnection, and each maps its source table
		/// "Table" onto a same-named DataSet table.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter BugRecordsDataAdapter;
		private System.Data.OleDb.OleDbDataAdapter BugTypesDataAdapter;
		private System.Data.OleDb.OleDbDataAdapter ModulesDataAdapter;
		private System.Windows.Forms.ToolBarButton AddBugRecordButton;
		private System.Windows.Forms.ToolBarButton RemoveBugRecordButton;
		private Column DescriptionColumn;
		private Column ModuleColumn;
		private System.Windows.Forms.MenuItem BugRecordsMenuItem;
		private System.Windows.Forms.MenuItem AddBugRecordMenuItem;
		private System.Windows.Forms.MenuItem RemoveSelectedBugRecordMenuItem;
		private System.Windows.Forms.MenuItem DatabaseMenuItem;
		private System.Windows.Forms.MenuItem ToolsMenuItem;
		private System.Windows.Forms.MenuItem OptionsMenuItem;
		private System.Windows.Forms.MenuItem HelpMenuItem;
		private System.Windows.Forms.MenuItem AboutMenuItem;
		private System.Windows.Forms.ToolBarButton SynchronizeButton;
		private System.Windows.Forms.MenuItem SynchronizeMenuItem;
		private Column BugTypeColumn;
		private Column SeverityColumn;
		private Column BugModuleColumn;
		private BoundGridControl BugRecordsGridControl;
		private TextCellStyle textCellStyle1;
		private ComboBoxCellStyle comboBoxCellStyle1;
		private ComboBoxCellStyle comboBoxCellStyle2;
		private ComboBoxCellStyle comboBoxCellStyle3;
		private NumericCellStyle numericCellStyle1;
		private NumericCellStyle numericCellStyle2;
		private UnboundGridControl ModulesGridControl;
		private GroupRowCellStyle groupRowCellStyle1;
		private TextCellStyle textCellStyle2;
		private System.Windows.Forms.MenuItem ViewMenuItem;
		private System.Windows.Forms.Panel ModulesHeaderPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem ShowModuleFiltersPaneMenuItem;
		private System.Windows.Forms.TextBox BugDescriptionTextBox;
		private System.Windows.Forms.Splitter BugDescriptionPanelSplitter;
		private System.Windows.Forms.Panel BugDescriptionPanel;
		private System.Windows.Forms.Panel BugDescriptionHeaderPanel;
		private System.Windows.Forms.Label BugDescriptionLabel;
		private System.Windows.Forms.MenuItem ShowBugDescriptionPaneMenuItem;
		private System.Windows.Forms.ImageList ModulesGridImageList;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand3;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand3;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand3;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand3;
		private System.Windows.Forms.MenuItem AddBugRecordContextMenuItem;
		private System.Windows.Forms.MenuItem RemoveSelectedBugRecordContextMenuItem;
		private System.Windows.Forms.ContextMenu MainContextMenu;
		/// <summary>
		/// Holds the two image lists created with it, so Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructors and Destructors

		/// <summary>
		/// Runs once, before the first MainForm is built, so the theme is loaded before any control
		/// in InitializeComponent exists.
		/// </summary>
		static MainForm()
		{
			SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2010Silver, Product.Grid);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MainForm"/>
		/// </summary>
		public MainForm()
		{
			// The layout profile is made first, as the old version does; the layout is restored
			// on Load, once the form's auto-scaling is done, so a saved size opens as saved.
			CreateUserLayoutPersistingProfile();

			// DbConnection is created here, so the connection string can only be assigned after
			// this call.
			InitializeComponent();

			// Initializing the connection
			DbConnection.ConnectionString = Elegant.Grid.Samples.BugTracker.Properties.Settings.Default.DbConnectionString;

			// Read data from database to the DataSet
			_DataSet = new ElegantBugTrackerDataSet();
			// Filling here also runs RefreshModules, which builds the modules grid before Load
			// binds the bug records grid.
			FillDataSetFromDb();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Wires every event handler of this class. The toolbar button Tag strings set here must
		/// match the cases in MainToolBar_ButtonClick, and the DataPropertyName values "TypeId" and
		/// "ModuleId" must match the lookups in BindBugRecordsGridControl.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.FileMenuItem = new System.Windows.Forms.MenuItem();
			this.ExitMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewMenuItem = new System.Windows.Forms.MenuItem();
			this.ShowModuleFiltersPaneMenuItem = new System.Windows.Forms.MenuItem();
			this.ShowBugDescriptionPaneMenuItem = new System.Windows.Forms.MenuItem();
			this.BugRecordsMenuItem = new System.Windows.Forms.MenuItem();
			this.AddBugRecordMenuItem = new System.Windows.Forms.MenuItem();
			this.RemoveSelectedBugRecordMenuItem = new System.Windows.Forms.MenuItem();
			this.DatabaseMenuItem = new System.Windows.Forms.MenuItem();
			this.SynchronizeMenuItem = new System.Windows.Forms.MenuItem();
			this.ToolsMenuItem = new System.Windows.Forms.MenuItem();
			this.OptionsMenuItem = new System.Windows.Forms.MenuItem();
			this.HelpMenuItem = new System.Windows.Forms.MenuItem();
			this.AboutMenuItem = new System.Windows.Forms.MenuItem();
			this.MainToolBar = new System.Windows.Forms.ToolBar();
			this.AddBugRecordButton = new System.Windows.Forms.ToolBarButton();
			this.RemoveBugRecordButton = new System.Windows.Forms.ToolBarButton();
			this.SynchronizeButton = new System.Windows.Forms.ToolBarButton();
			this.OptionsButton = new System.Windows.Forms.ToolBarButton();
			this.MainToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.MainStatusBar = new System.Windows.Forms.StatusBar();
			this.ModuleFiltersPanel = new System.Windows.Forms.Panel();
			this.ModulesGridControl = new UnboundGridControl();
			this.groupRowCellStyle1 = new GroupRowCellStyle();
			this.textCellStyle2 = new TextCellStyle();
			this.ModuleColumn = new Column();
			this.MainContextMenu = new System.Windows.Forms.ContextMenu();
			this.AddBugRecordContextMenuItem = new System.Windows.Forms.MenuItem();
			this.RemoveSelectedBugRecordContextMenuItem = new System.Windows.Forms.MenuItem();
			this.ModulesGridImageList = new System.Windows.Forms.ImageList(this.components);
			this.ModulesHeaderPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.ModuleFiltersPanelSplitter = new System.Windows.Forms.Splitter();
			this.BugRecordsGridControl = new BoundGridControl();
			this.textCellStyle1 = new TextCellStyle();
			this.comboBoxCellStyle1 = new ComboBoxCellStyle();
			this.numericCellStyle2 = new NumericCellStyle();
			this.DescriptionColumn = new Column();
			this.BugTypeColumn = new Column();
			this.comboBoxCellStyle2 = new ComboBoxCellStyle();
			this.SeverityColumn = new Column();
			this.numericCellStyle1 = new NumericCellStyle();
			this.BugModuleColumn = new Column();
			this.comboBoxCellStyle3 = new ComboBoxCellStyle();
			this.BugRecordsDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.BugTypesDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.ModulesDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand3 = new System.Data.OleDb.OleDbCommand();
			this.BugDescriptionTextBox = new System.Windows.Forms.TextBox();
			this.BugDescriptionPanelSplitter = new System.Windows.Forms.Splitter();
			this.BugDescriptionPanel = new System.Windows.Forms.Panel();
			this.BugDescriptionHeaderPanel = new System.Windows.Forms.Panel();
			this.BugDescriptionLabel = new System.Windows.Forms.Label();
			this.ModuleFiltersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModulesGridControl)).BeginInit();
			this.ModulesHeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BugRecordsGridControl)).BeginInit();
			this.BugDescriptionPanel.SuspendLayout();
			this.BugDescriptionHeaderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.FileMenuItem,
				this.ViewMenuItem,
				this.BugRecordsMenuItem,
				this.DatabaseMenuItem,
				this.ToolsMenuItem,
				this.HelpMenuItem});
			// 
			// FileMenuItem
			// 
			this.FileMenuItem.Index = 0;
			this.FileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ExitMenuItem});
			this.FileMenuItem.Text = "&File";
			// 
			// ExitMenuItem
			// 
			this.ExitMenuItem.Index = 0;
			this.ExitMenuItem.Text = "E&xit";
			this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
			// 
			// ViewMenuItem
			// 
			this.ViewMenuItem.Index = 1;
			this.ViewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ShowModuleFiltersPaneMenuItem,
				this.ShowBugDescriptionPaneMenuItem});
			this.ViewMenuItem.Text = "&View";
			// 
			// ShowModuleFiltersPaneMenuItem
			// 
			this.ShowModuleFiltersPaneMenuItem.Checked = true;
			this.ShowModuleFiltersPaneMenuItem.Index = 0;
			this.ShowModuleFiltersPaneMenuItem.Text = "Show &Filters";
			this.ShowModuleFiltersPaneMenuItem.Click += new System.EventHandler(this.ShowModuleFiltersPane_Click);
			// 
			// ShowBugDescriptionPaneMenuItem
			// 
			this.ShowBugDescriptionPaneMenuItem.Checked = true;
			this.ShowBugDescriptionPaneMenuItem.Index = 1;
			this.ShowBugDescriptionPaneMenuItem.Text = "Show Bug &Description";
			this.ShowBugDescriptionPaneMenuItem.Click += new System.EventHandler(this.ShowBugDescriptionPaneMenuItem_Click);
			// 
			// BugRecordsMenuItem
			// 
			this.BugRecordsMenuItem.Index = 2;
			this.BugRecordsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.AddBugRecordMenuItem,
				this.RemoveSelectedBugRecordMenuItem});
			this.BugRecordsMenuItem.Text = "&Bug Records";
			// 
			// AddBugRecordMenuItem
			// 
			this.AddBugRecordMenuItem.Index = 0;
			this.AddBugRecordMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.AddBugRecordMenuItem.Text = "&Add";
			this.AddBugRecordMenuItem.Click += new System.EventHandler(this.AddBugRecordMenuItem_Click);
			// 
			// RemoveSelectedBugRecordMenuItem
			// 
			this.RemoveSelectedBugRecordMenuItem.Enabled = false;
			this.RemoveSelectedBugRecordMenuItem.Index = 1;
			this.RemoveSelectedBugRecordMenuItem.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;
			this.RemoveSelectedBugRecordMenuItem.Text = "&Delete";
			this.RemoveSelectedBugRecordMenuItem.Click += new System.EventHandler(this.RemoveSelectedBugRecordMenuItem_Click);
			// 
			// DatabaseMenuItem
			// 
			this.DatabaseMenuItem.Index = 3;
			this.DatabaseMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.SynchronizeMenuItem});
			this.DatabaseMenuItem.Text = "&Database";
			// 
			// SynchronizeMenuItem
			// 
			this.SynchronizeMenuItem.Index = 0;
			this.SynchronizeMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.SynchronizeMenuItem.Text = "&Synchronize";
			this.SynchronizeMenuItem.Click += new System.EventHandler(this.SynchronizeMenuItem_Click);
			// 
			// ToolsMenuItem
			// 
			this.ToolsMenuItem.Index = 4;
			this.ToolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.OptionsMenuItem});
			this.ToolsMenuItem.Text = "&Tools";
			// 
			// OptionsMenuItem
			// 
			this.OptionsMenuItem.Index = 0;
			this.OptionsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.OptionsMenuItem.Text = "&Options...";
			this.OptionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItem_Click);
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.Index = 5;
			this.HelpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.AboutMenuItem});
			this.HelpMenuItem.Text = "&Help";
			// 
			// AboutMenuItem
			// 
			this.AboutMenuItem.Index = 0;
			this.AboutMenuItem.Text = "&About...";
			this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
			// 
			// MainToolBar
			// 
			this.MainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.MainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.AddBugRecordButton,
				this.RemoveBugRecordButton,
				this.SynchronizeButton,
				this.OptionsButton});
			this.MainToolBar.DropDownArrows = true;
			this.MainToolBar.ImageList = this.MainToolBarImageList;
			this.MainToolBar.Location = new System.Drawing.Point(0, 0);
			this.MainToolBar.Name = "MainToolBar";
			this.MainToolBar.ShowToolTips = true;
			this.MainToolBar.Size = new System.Drawing.Size(672, 42);
			this.MainToolBar.TabIndex = 0;
			this.MainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.MainToolBar_ButtonClick);
			// 
			// AddBugRecordButton
			// 
			this.AddBugRecordButton.ImageIndex = 1;
			this.AddBugRecordButton.Tag = "NewBugRecord";
			this.AddBugRecordButton.Text = "Add";
			this.AddBugRecordButton.ToolTipText = "Add new bug (Ctrl+N)";
			// 
			// RemoveBugRecordButton
			// 
			this.RemoveBugRecordButton.Enabled = false;
			this.RemoveBugRecordButton.ImageIndex = 2;
			this.RemoveBugRecordButton.Tag = "RemoveBugRecord";
			this.RemoveBugRecordButton.Text = "Delete";
			this.RemoveBugRecordButton.ToolTipText = "Delete Selected Bug(s) (Shift+Del)";
			// 
			// SynchronizeButton
			// 
			this.SynchronizeButton.ImageIndex = 3;
			this.SynchronizeButton.Tag = "Synchronize";
			this.SynchronizeButton.Text = "Synchronize";
			this.SynchronizeButton.ToolTipText = "Synchronize (Ctrl+S)";
			// 
			// OptionsButton
			// 
			this.OptionsButton.ImageIndex = 0;
			this.OptionsButton.Tag = "Options";
			this.OptionsButton.Text = "Options";
			this.OptionsButton.ToolTipText = "Options (Ctrl+P)";
			// 
			// MainToolBarImageList
			// 
			this.MainToolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.MainToolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.MainToolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainToolBarImageList.ImageStream")));
			this.MainToolBarImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// MainStatusBar
			// 
			this.MainStatusBar.Location = new System.Drawing.Point(0, 457);
			this.MainStatusBar.Name = "MainStatusBar";
			this.MainStatusBar.Size = new System.Drawing.Size(672, 16);
			this.MainStatusBar.TabIndex = 1;
			this.MainStatusBar.Text = "Ready";
			// 
			// ModuleFiltersPanel
			// 
			this.ModuleFiltersPanel.Controls.Add(this.ModulesGridControl);
			this.ModuleFiltersPanel.Controls.Add(this.ModulesHeaderPanel);
			this.ModuleFiltersPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.ModuleFiltersPanel.Location = new System.Drawing.Point(0, 42);
			this.ModuleFiltersPanel.Name = "ModuleFiltersPanel";
			this.ModuleFiltersPanel.Size = new System.Drawing.Size(160, 415);
			this.ModuleFiltersPanel.TabIndex = 2;
			// 
			// ModulesGridControl
			// 
			this.ModulesGridControl.CellStyles.AddRange(new CellStyle[] {
				this.groupRowCellStyle1,
				this.textCellStyle2});
			this.ModulesGridControl.Columns.AddRange(new Column[] {
				this.ModuleColumn});
			this.ModulesGridControl.ContextMenu = this.MainContextMenu;
			this.ModulesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModulesGridControl.FocusedCell = null;
			this.ModulesGridControl.HeaderVisible = false;
			this.ModulesGridControl.HorizontalScrollBarEnabled = false;
			this.ModulesGridControl.HorizontalScrollBarHeight = -1;
			this.ModulesGridControl.HorizontalScrollBarLargeChange = 156;
			this.ModulesGridControl.HorizontalScrollBarMaximum = 100;
			this.ModulesGridControl.HorizontalScrollBarSmallChange = 1;
			this.ModulesGridControl.HorizontalScrollBarValue = 0;
			this.ModulesGridControl.HorizontalScrollBarVisible = false;
			this.ModulesGridControl.ImageList = this.ModulesGridImageList;
			this.ModulesGridControl.Location = new System.Drawing.Point(0, 18);
			this.ModulesGridControl.MultipleSelection = false;
			this.ModulesGridControl.Name = "ModulesGridControl";
			this.ModulesGridControl.ShowHorizontalScrollBarButtons = true;
			this.ModulesGridControl.ShowSelectionAlways = true;
			this.ModulesGridControl.ShowSelectionOnFocusedCells = true;
			this.ModulesGridControl.ShowVerticalScrollBarButtons = true;
			this.ModulesGridControl.Size = new System.Drawing.Size(160, 397);
			this.ModulesGridControl.TabIndex = 1;
			this.ModulesGridControl.UseTabToTraverseCells = false;
			this.ModulesGridControl.VerticalScrollBarEnabled = false;
			this.ModulesGridControl.VerticalScrollBarLargeChange = 1;
			this.ModulesGridControl.VerticalScrollBarMaximum = 0;
			this.ModulesGridControl.VerticalScrollBarSmallChange = 1;
			this.ModulesGridControl.VerticalScrollBarValue = 0;
			this.ModulesGridControl.VerticalScrollBarVisible = false;
			this.ModulesGridControl.VerticalScrollBarWidth = -1;
			this.ModulesGridControl.Resize += new System.EventHandler(this.ModulesGridControl_Resize);
			this.ModulesGridControl.FocusedRowIndexChanged += new System.EventHandler(this.ModulesGridControl_FocusedRowIndexChanged);
			this.ModulesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModulesGridControl_KeyDown);
			// 
			// groupRowCellStyle1
			// 
			this.groupRowCellStyle1.AllowExpandOrCollapse = false;
			this.groupRowCellStyle1.ExpandButtonVisible = false;
			this.groupRowCellStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// textCellStyle2
			// 
			this.textCellStyle2.AllowEdit = false;
			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle2.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// ModuleColumn
			// 
			this.ModuleColumn.DataPropertyName = null;
			this.ModuleColumn.HeaderText = null;
			this.ModuleColumn.MappingDisplayDataMember = null;
			this.ModuleColumn.MappingValueDataMember = null;
			// 
			// MainContextMenu
			// 
			this.MainContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.AddBugRecordContextMenuItem,
				this.RemoveSelectedBugRecordContextMenuItem});
			// 
			// AddBugRecordContextMenuItem
			// 
			this.AddBugRecordContextMenuItem.Index = 0;
			this.AddBugRecordContextMenuItem.Text = "&Add New Bug";
			this.AddBugRecordContextMenuItem.Click += new System.EventHandler(this.AddBugRecordContextMenuItem_Click);
			// 
			// RemoveSelectedBugRecordContextMenuItem
			// 
			this.RemoveSelectedBugRecordContextMenuItem.Enabled = false;
			this.RemoveSelectedBugRecordContextMenuItem.Index = 1;
			this.RemoveSelectedBugRecordContextMenuItem.Text = "&Delete Selected Bug(s)";
			this.RemoveSelectedBugRecordContextMenuItem.Click += new System.EventHandler(this.RemoveSelectedBugRecordContextMenuItem_Click);
			// 
			// ModulesGridImageList
			// 
			this.ModulesGridImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ModulesGridImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.ModulesGridImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ModulesGridImageList.ImageStream")));
			this.ModulesGridImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// ModulesHeaderPanel
			// 
			this.ModulesHeaderPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ModulesHeaderPanel.Controls.Add(this.label1);
			this.ModulesHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.ModulesHeaderPanel.Location = new System.Drawing.Point(0, 0);
			this.ModulesHeaderPanel.Name = "ModulesHeaderPanel";
			this.ModulesHeaderPanel.Size = new System.Drawing.Size(160, 18);
			this.ModulesHeaderPanel.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(0, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Filters";
			// 
			// ModuleFiltersPanelSplitter
			// 
			this.ModuleFiltersPanelSplitter.Location = new System.Drawing.Point(160, 42);
			this.ModuleFiltersPanelSplitter.Name = "ModuleFiltersPanelSplitter";
			this.ModuleFiltersPanelSplitter.Size = new System.Drawing.Size(3, 415);
			this.ModuleFiltersPanelSplitter.TabIndex = 3;
			this.ModuleFiltersPanelSplitter.TabStop = false;
			// 
			// BugRecordsGridControl
			// 
			this.BugRecordsGridControl.CellStyles.AddRange(new CellStyle[] {
				this.textCellStyle1,
				this.comboBoxCellStyle1,
				this.numericCellStyle2});
			this.BugRecordsGridControl.Columns.AddRange(new Column[] {
				this.DescriptionColumn,
				this.BugTypeColumn,
				this.SeverityColumn,
				this.BugModuleColumn});
			this.BugRecordsGridControl.ContextMenu = this.MainContextMenu;
			this.BugRecordsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.BugRecordsGridControl.DataMember = null;
			this.BugRecordsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BugRecordsGridControl.FocusedCell = null;
			this.BugRecordsGridControl.GroupByBoxVisible = true;
			this.BugRecordsGridControl.HorizontalScrollBarEnabled = false;
			this.BugRecordsGridControl.HorizontalScrollBarHeight = -1;
			this.BugRecordsGridControl.HorizontalScrollBarLargeChange = 505;
			this.BugRecordsGridControl.HorizontalScrollBarMaximum = 500;
			this.BugRecordsGridControl.HorizontalScrollBarSmallChange = 1;
			this.BugRecordsGridControl.HorizontalScrollBarValue = 0;
			this.BugRecordsGridControl.HorizontalScrollBarVisible = false;
			this.BugRecordsGridControl.Location = new System.Drawing.Point(163, 42);
			this.BugRecordsGridControl.Name = "BugRecordsGridControl";
			this.BugRecordsGridControl.ShowHorizontalScrollBarButtons = true;
			this.BugRecordsGridControl.ShowSelectionAlways = true;
			this.BugRecordsGridControl.ShowVerticalScrollBarButtons = true;
			this.BugRecordsGridControl.Size = new System.Drawing.Size(509, 315);
			this.BugRecordsGridControl.TabIndex = 2;
			this.BugRecordsGridControl.UseTabToTraverseCells = false;
			this.BugRecordsGridControl.VerticalScrollBarEnabled = false;
			this.BugRecordsGridControl.VerticalScrollBarLargeChange = 1;
			this.BugRecordsGridControl.VerticalScrollBarMaximum = 1;
			this.BugRecordsGridControl.VerticalScrollBarSmallChange = 1;
			this.BugRecordsGridControl.VerticalScrollBarValue = 0;
			this.BugRecordsGridControl.VerticalScrollBarVisible = false;
			this.BugRecordsGridControl.VerticalScrollBarWidth = -1;
			this.BugRecordsGridControl.SelectionChanged += new System.EventHandler(this.BugRecordsGridControl_SelectedItemChanged);
			this.BugRecordsGridControl.ModifyCellStyle += new ModifyCellStyleEventHandler(this.BugRecordsGridControl_ModifyCellStyle);
			this.BugRecordsGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BugRecordsGridControl_KeyDown);
			this.BugRecordsGridControl.CellEditCommitted += new CellEventHandler(this.BugRecordsGridControl_CellEditCommitted);
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// comboBoxCellStyle1
			// 
			this.comboBoxCellStyle1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.comboBoxCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// numericCellStyle2
			// 
			this.numericCellStyle2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.numericCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// DescriptionColumn
			// 
			this.DescriptionColumn.DataPropertyName = "Description";
			this.DescriptionColumn.HeaderText = "Description";
			this.DescriptionColumn.MappingDisplayDataMember = null;
			this.DescriptionColumn.MappingValueDataMember = null;
			this.DescriptionColumn.Width = 200;
			// 
			// BugTypeColumn
			// 
			this.BugTypeColumn.CellStyles.AddRange(new CellStyle[] {
				this.comboBoxCellStyle2});
			this.BugTypeColumn.CellType = typeof(ComboBoxCell);
			this.BugTypeColumn.DataPropertyName = "TypeId";
			this.BugTypeColumn.HeaderText = "Type";
			this.BugTypeColumn.MappingDisplayDataMember = null;
			this.BugTypeColumn.MappingValueDataMember = null;
			// 
			// comboBoxCellStyle2
			// 
			this.comboBoxCellStyle2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// SeverityColumn
			// 
			this.SeverityColumn.CellStyles.AddRange(new CellStyle[] {
				this.numericCellStyle1});
			this.SeverityColumn.CellType = typeof(NumericCell);
			this.SeverityColumn.DataPropertyName = "Severity";
			this.SeverityColumn.HeaderText = "Severity";
			this.SeverityColumn.MappingDisplayDataMember = null;
			this.SeverityColumn.MappingValueDataMember = null;
			// 
			// numericCellStyle1
			// 
			this.numericCellStyle1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericCellStyle1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// BugModuleColumn
			// 
			this.BugModuleColumn.CellStyles.AddRange(new CellStyle[] {
				this.comboBoxCellStyle3});
			this.BugModuleColumn.CellType = typeof(ComboBoxCell);
			this.BugModuleColumn.DataPropertyName = "ModuleId";
			this.BugModuleColumn.HeaderText = "Module";
			this.BugModuleColumn.MappingDisplayDataMember = null;
			this.BugModuleColumn.MappingValueDataMember = null;
			// 
			// comboBoxCellStyle3
			// 
			this.comboBoxCellStyle3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCellStyle3.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// BugRecordsDataAdapter
			// 
			this.BugRecordsDataAdapter.DeleteCommand = this.oleDbDeleteCommand1;
			this.BugRecordsDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.BugRecordsDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.BugRecordsDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "BugRecords", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("Id", "Id"),
					new System.Data.Common.DataColumnMapping("Description", "Description"),
					new System.Data.Common.DataColumnMapping("TypeId", "TypeId"),
					new System.Data.Common.DataColumnMapping("Severity", "Severity"),
					new System.Data.Common.DataColumnMapping("ModuleId", "ModuleId")})});
			this.BugRecordsDataAdapter.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM BugRecords WHERE (Id = ?) AND (ModuleId = ?) AND (Severity = ?) AND (TypeId = ?)";
			this.oleDbDeleteCommand1.Connection = this.DbConnection;
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "ModuleId", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Severity", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Severity", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "TypeId", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO BugRecords(Id, Description, TypeId, Severity, ModuleId) VALUES (?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, "TypeId"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Severity", System.Data.OleDb.OleDbType.Integer, 0, "Severity"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, "ModuleId"));
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT Id, Description, TypeId, Severity, ModuleId FROM BugRecords";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = "UPDATE BugRecords SET Id = ?, Description = ?, TypeId = ?, Severity = ?, ModuleId = ? WHERE (Id = ?) AND (ModuleId = ?) AND (Severity = ?) AND (TypeId = ?)";
			this.oleDbUpdateCommand1.Connection = this.DbConnection;
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, "TypeId"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Severity", System.Data.OleDb.OleDbType.Integer, 0, "Severity"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, "ModuleId"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "ModuleId", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Severity", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Severity", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "TypeId", System.Data.DataRowVersion.Original, null));
			// 
			// BugTypesDataAdapter
			// 
			this.BugTypesDataAdapter.DeleteCommand = this.oleDbDeleteCommand2;
			this.BugTypesDataAdapter.InsertCommand = this.oleDbInsertCommand2;
			this.BugTypesDataAdapter.SelectCommand = this.oleDbSelectCommand2;
			this.BugTypesDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "BugTypes", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("Id", "Id"),
					new System.Data.Common.DataColumnMapping("Description", "Description")})});
			this.BugTypesDataAdapter.UpdateCommand = this.oleDbUpdateCommand2;
			// 
			// oleDbDeleteCommand2
			// 
			this.oleDbDeleteCommand2.CommandText = "DELETE FROM BugTypes WHERE (Id = ?)";
			this.oleDbDeleteCommand2.Connection = this.DbConnection;
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand2
			// 
			this.oleDbInsertCommand2.CommandText = "INSERT INTO BugTypes(Id, Description) VALUES (?, ?)";
			this.oleDbInsertCommand2.Connection = this.DbConnection;
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			// 
			// oleDbSelectCommand2
			// 
			this.oleDbSelectCommand2.CommandText = "SELECT Id, Description FROM BugTypes";
			this.oleDbSelectCommand2.Connection = this.DbConnection;
			// 
			// oleDbUpdateCommand2
			// 
			this.oleDbUpdateCommand2.CommandText = "UPDATE BugTypes SET Id = ?, Description = ? WHERE (Id = ?)";
			this.oleDbUpdateCommand2.Connection = this.DbConnection;
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			// 
			// ModulesDataAdapter
			// 
			this.ModulesDataAdapter.DeleteCommand = this.oleDbDeleteCommand3;
			this.ModulesDataAdapter.InsertCommand = this.oleDbInsertCommand3;
			this.ModulesDataAdapter.SelectCommand = this.oleDbSelectCommand3;
			this.ModulesDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "Modules", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("Id", "Id"),
					new System.Data.Common.DataColumnMapping("Description", "Description")})});
			this.ModulesDataAdapter.UpdateCommand = this.oleDbUpdateCommand3;
			// 
			// oleDbDeleteCommand3
			// 
			this.oleDbDeleteCommand3.CommandText = "DELETE FROM Modules WHERE (Id = ?)";
			this.oleDbDeleteCommand3.Connection = this.DbConnection;
			this.oleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand3
			// 
			this.oleDbInsertCommand3.CommandText = "INSERT INTO Modules(Id, Description) VALUES (?, ?)";
			this.oleDbInsertCommand3.Connection = this.DbConnection;
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			// 
			// oleDbSelectCommand3
			// 
			this.oleDbSelectCommand3.CommandText = "SELECT Id, Description FROM Modules";
			this.oleDbSelectCommand3.Connection = this.DbConnection;
			// 
			// oleDbUpdateCommand3
			// 
			this.oleDbUpdateCommand3.CommandText = "UPDATE Modules SET Id = ?, Description = ? WHERE (Id = ?)";
			this.oleDbUpdateCommand3.Connection = this.DbConnection;
			this.oleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, 0, 0, "Id", System.Data.DataRowVersion.Original, null));
			// 
			// BugDescriptionTextBox
			// 
			this.BugDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BugDescriptionTextBox.Enabled = false;
			this.BugDescriptionTextBox.Location = new System.Drawing.Point(0, 18);
			this.BugDescriptionTextBox.Multiline = true;
			this.BugDescriptionTextBox.Name = "BugDescriptionTextBox";
			this.BugDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.BugDescriptionTextBox.Size = new System.Drawing.Size(509, 82);
			this.BugDescriptionTextBox.TabIndex = 3;
			this.BugDescriptionTextBox.Text = "";
			this.BugDescriptionTextBox.TextChanged += new System.EventHandler(this.BugDescriptionTextBox_TextChanged);
			this.BugDescriptionTextBox.Leave += new System.EventHandler(this.BugDescriptionTextBox_Leave);
			this.BugDescriptionTextBox.Enter += new System.EventHandler(this.BugDescriptionTextBox_Enter);
			// 
			// BugDescriptionPanelSplitter
			// 
			this.BugDescriptionPanelSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BugDescriptionPanelSplitter.Location = new System.Drawing.Point(163, 354);
			this.BugDescriptionPanelSplitter.Name = "BugDescriptionPanelSplitter";
			this.BugDescriptionPanelSplitter.Size = new System.Drawing.Size(509, 3);
			this.BugDescriptionPanelSplitter.TabIndex = 6;
			this.BugDescriptionPanelSplitter.TabStop = false;
			// 
			// BugDescriptionPanel
			// 
			this.BugDescriptionPanel.Controls.Add(this.BugDescriptionTextBox);
			this.BugDescriptionPanel.Controls.Add(this.BugDescriptionHeaderPanel);
			this.BugDescriptionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BugDescriptionPanel.Location = new System.Drawing.Point(163, 357);
			this.BugDescriptionPanel.Name = "BugDescriptionPanel";
			this.BugDescriptionPanel.Size = new System.Drawing.Size(509, 100);
			this.BugDescriptionPanel.TabIndex = 7;
			// 
			// BugDescriptionHeaderPanel
			// 
			this.BugDescriptionHeaderPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BugDescriptionHeaderPanel.Controls.Add(this.BugDescriptionLabel);
			this.BugDescriptionHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.BugDescriptionHeaderPanel.Location = new System.Drawing.Point(0, 0);
			this.BugDescriptionHeaderPanel.Name = "BugDescriptionHeaderPanel";
			this.BugDescriptionHeaderPanel.Size = new System.Drawing.Size(509, 18);
			this.BugDescriptionHeaderPanel.TabIndex = 6;
			// 
			// BugDescriptionLabel
			// 
			this.BugDescriptionLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.BugDescriptionLabel.Location = new System.Drawing.Point(0, 3);
			this.BugDescriptionLabel.Name = "BugDescriptionLabel";
			this.BugDescriptionLabel.Size = new System.Drawing.Size(128, 23);
			this.BugDescriptionLabel.TabIndex = 0;
			this.BugDescriptionLabel.Text = "Bug Description";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(672, 473);
			this.Controls.Add(this.BugDescriptionPanelSplitter);
			this.Controls.Add(this.BugRecordsGridControl);
			this.Controls.Add(this.BugDescriptionPanel);
			this.Controls.Add(this.ModuleFiltersPanelSplitter);
			this.Controls.Add(this.ModuleFiltersPanel);
			this.Controls.Add(this.MainStatusBar);
			this.Controls.Add(this.MainToolBar);
			this.Menu = this.MainMenu;
			this.Name = "MainForm";
			this.Text = "Elegant Bug Tracker Sample";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ModuleFiltersPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ModulesGridControl)).EndInit();
			this.ModulesHeaderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BugRecordsGridControl)).EndInit();
			this.BugDescriptionPanel.ResumeLayout(false);
			this.BugDescriptionHeaderPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region User layout Profile

		// User layout persisting related section and entries
		private const string _UserLayoutSectionName = "MainFormUserLayout";
		/// <summary>
		/// Keys of the "MainFormUserLayout" section. PersistMainFrameUserLayout writes them and
		/// RestoreMainFrameUserLayout reads them, so both must use the same names. A pane size of 0
		/// means the pane is hidden.
		/// </summary>
		private const string _IsMaximizedEntryName = "IsMaximized";
		private const string _ModuleFiltersPanelSizeEntryName = "ModuleFiltersPanelSize";
		private const string _BugDecriptionPanelSizeEntryName = "BugDecriptionPanelSize";
		private const string _MainFormWidthEntryName = "MainFormWidth";
		private const string _MainFormHeightEntryName = "MainFormHeight";

		// Database connection string entry name
		private const string _ConnectionStringEntryName = "ConnectionString";

		// Database connection string related persiting profile strings
		private const string _DbConnnectionSectionName = "DbConnection";

		/// <summary>
		/// Assigned by the constructor before InitializeComponent. It is used when the layout is
		/// saved and when it is restored.
		/// </summary>
		private Profile _userLayoutPersistingProfile = null;

		/// <summary>
		/// Names the XML profile after the executing assembly's file without its extension, so
		/// BugTracker.exe gives "BugTracker.config".
		/// </summary>
		private void CreateUserLayoutPersistingProfile()
		{
      // Determining the name of the user layout persisting config file 

      Assembly assembly			= Assembly.GetExecutingAssembly();
			string	assemblyFileName	= assembly.Location;
			string	assemblyName = Path.GetFileNameWithoutExtension(assemblyFileName);

      _userLayoutPersistingProfile = new AMS.Profile.Xml(assemblyName + ".config");						
		}
		
		#endregion

		#region Singleton section

		/// <summary>
		/// Assigned only after the MainForm constructor returns, so Instance is null while the
		/// constructor and its FillDataSetFromDb call run.
		/// </summary>
		private static MainForm _instance;

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Visual styles are enabled before the form and its controls are created.
			Application.EnableVisualStyles();
			Application.DoEvents();

			Application.Run(_instance = new MainForm());
		}
		
		/// <summary>
		/// Access to the one and only <see cref="MainForm"/> instance.
		/// </summary>
		public static MainForm Instance
		{
			get { return _instance; }
		}

		#endregion

		#region Menu items command handlers
		
		private void ExitMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		#endregion

		#region Main toolbar handling

		/// <summary>
		/// Dispatches on the button's Tag string. A button with any other Tag, or a Tag that is not
		/// a string, matches no case and does nothing.
		/// </summary>
		private void MainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (e.Button.Tag as string)
			{
				case "Options":
					OnOptionsCommand();
					break;

				case "NewBugRecord":
					OnAddNewBugRecordCommand();
					break;

				case "RemoveBugRecord":
					OnRemoveBugRecordCommand();
					break;

				case "Synchronize":
					OnSynchronizeCommand();
					break;
			}
		}
		
		/// <summary>
		/// Writes pending changes first and then re-reads every table. SaveDataSetToDb returns
		/// early on failure, but the refill still runs. The finally block restores the cursor and
		/// resumes the grid even if an exception escapes.
		/// </summary>
		private void OnSynchronizeCommand()
		{
            Cursor savedCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

			BugRecordsGridControl.BeginUpdate();
            BugRecordsGridControl.SuspendBinding();

            try
            {
                // Backup data from the grid to the database
                SaveDataSetToDb();

                // Read new data from database to the DataSet
                FillDataSetFromDb();
            }
            finally
            {
                BugRecordsGridControl.ResumeBinding();
                BugRecordsGridControl.EndUpdate();

                ModulesGridControl.ResetFocus();

                this.Cursor = savedCursor;
            }
		}

		/// <summary>
		/// Acts only when the bug grid has focus and no cell is being edited, so Shift+Del typed
		/// elsewhere or during an edit removes nothing. It reads the selection cached by
		/// OnSelectedBugRecordsChanged, which is null before the first selection event.
		/// </summary>
		private void OnRemoveBugRecordCommand()
		{
			if (!BugRecordsGridControl.Focused)
				return;

			if (BugRecordsGridControl.FocusedCell != null && BugRecordsGridControl.FocusedCell.Editing)
				return;

			object[] selectedBugRecords = _SelectedBugRecordsCache;
			if (null == selectedBugRecords)
				return;

			int selectedCount = selectedBugRecords.Length;

			if (selectedCount <= 0)
				return;

			// Only an explicit No stops the command. A YesNo box returns either Yes or No.
			DialogResult result = MessageBox.Show(this, "Are you sure you want to delete selected bug records?", "Elegant Bug Tracker", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (DialogResult.No == result)
				return; // User doesn't want to delete these rows

			// Mark selected rows as deleted
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			BugRecordsGridControl.BeginUpdate();
			BugRecordsGridControl.SuspendBinding();

			try
			{
				// Delete marks existing rows as Deleted, and rows added since the last
				// AcceptChanges are removed outright. The database changes only at the next
				// SaveDataSetToDb. Items that are not BugRecordsRow views are skipped.
				for (int i = 0; i < selectedCount; i++)
				{
					DataRowView dataRowView = selectedBugRecords[i] as DataRowView;
					if (null == dataRowView)
						continue; // Skip non-supported rows


					ElegantBugTrackerDataSet.BugRecordsRow bugRecordsRow = dataRowView.Row as ElegantBugTrackerDataSet.BugRecordsRow;
					if (null == bugRecordsRow)
						continue; // Skip non-supported rows

					// Mark the row as deleted
					bugRecordsRow.Delete();
				}
			}
			finally
			{
				BugRecordsGridControl.ResumeBinding();
				BugRecordsGridControl.EndUpdate();

				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// A new record needs a bug type Id and a module Id, so the command does nothing unless
		/// each table has at least one current row. The module comes from the active filter when
		/// that module still exists, and from the first module otherwise. For example, with "All
		/// Modules" focused, the filter is empty and the record goes to the first module. The
		/// record starts with a fresh GUID Id, the first bug type and severity 0, which lies in the
		/// Severity column's 0..10 range.
		/// </summary>
		private void OnAddNewBugRecordCommand()
		{
			// CurrentRows leaves out rows marked Deleted, so neither a deleted module nor a
			// deleted bug type can be picked.
			DataView modulesDataView = new DataView(this.DataSet.Modules, "", "", DataViewRowState.CurrentRows);
			DataView bugTypesDataView = new DataView(this.DataSet.BugTypes, "", "", DataViewRowState.CurrentRows);

			// Check whether we have at least one module and 
			// at least one bug type in the database
			if (modulesDataView.Count <= 0 || bugTypesDataView.Count <= 0)
				return;

			ElegantBugTrackerDataSet.ModulesRow addedBugModuleRow = null;

			// Make the SelectedFilterModuleId as ModuleId for the new bug
			if (null != _SelectedFilterModuleId && _SelectedFilterModuleId.Length > 0)
			{
				// A linear search over current modules for the Id that the module filter holds.
				bool currentModuleFound = false;
				for (int i = 0; i < modulesDataView.Count; i++)
				{
					addedBugModuleRow = (ElegantBugTrackerDataSet.ModulesRow) modulesDataView[i].Row;
					if (addedBugModuleRow.Id == _SelectedFilterModuleId)
					{
						currentModuleFound = true;
						break;
					}
				}

				if (!currentModuleFound)
					addedBugModuleRow = (ElegantBugTrackerDataSet.ModulesRow) modulesDataView[0].Row;
			}
			else
				addedBugModuleRow = (ElegantBugTrackerDataSet.ModulesRow) modulesDataView[0].Row;
											
											 
			// The first current bug type is always used, since the checks above prove at least one
			// exists.
			ElegantBugTrackerDataSet.BugTypesRow addedBugBugTypeRow = (ElegantBugTrackerDataSet.BugTypesRow)bugTypesDataView[0].Row;
											 
			// The focused bug module row should not be null
			DataSet.BugRecords.AddBugRecordsRow(
				Guid.NewGuid().ToString(),
				"New bug record",		// Description
				addedBugBugTypeRow.Id,	// TypeId
				0,						// Severity
				addedBugModuleRow.Id	// ModuleId
			);

			// And start editing immediately; an empty (filtered) grid has no focused cell
			if (BugRecordsGridControl.FocusedCell != null)
				BugRecordsGridControl.FocusedCell.StartEdit();
		}
		
		protected override void OnClosing( CancelEventArgs e ) 
		{
			// The layout is read before the form is hidden, which would make the panes report
			// Visible as false. Pending changes are written on every close, before the base class
			// raises Closing.
			PersistMainFrameUserLayout();
			// A failed save shows its own message box and closing carries on.
			SaveDataSetToDb();

			// Make the main form or any controls on it invisible before the form begins the closing process.
			// Thus, we disable flickering while closing the form and improve the user visual experience which is mostly important.
			Visible = false;

			base.OnClosing( e );
		}

		/// <summary>
		/// Shows the options dialog modally. Nothing is read back from it here.
		/// </summary>
		private void OnOptionsCommand()
		{
			OptionsForm optionsForm = new OptionsForm();
			optionsForm.ShowDialog();
		}

		#endregion

		/// <summary>
		/// Null until the constructor assigns it after InitializeComponent, which is why
		/// BugRecordsGridControl_ModifyCellStyle checks for null.
		/// </summary>
		public ElegantBugTrackerDataSet DataSet
		{
			get	{ return _DataSet; }
		}
		private ElegantBugTrackerDataSet _DataSet;

		#region Load / Save Data Set

		/// <summary>
		/// Fills the two lookup tables before the records that refer to them. Each Fill opens and
		/// closes DbConnection itself. Any exception shows the message and leaves the tables as far
		/// as they got. RefreshModules still runs, so the add commands follow whatever was loaded.
		/// </summary>
		private void FillDataSetFromDb()
		{
			try
			{
				BugTypesDataAdapter.Fill(DataSet.BugTypes);
				ModulesDataAdapter.Fill(DataSet.Modules);
				BugRecordsDataAdapter.Fill(DataSet.BugRecords);
			}
			catch (Exception)
			{
				MessageBox.Show("Cannot establish connection to database. Probably connection string is incorrect.", "Database connection problem", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Rebuilds the modules grid and re-enables or disables the add commands to match the
			// data just loaded.
			RefreshModules();
		}

		/// <summary>
		/// Update sends added, changed and deleted rows through each adapter's commands. The
		/// BugRecords update and delete commands match on the original Id, ModuleId, Severity and
		/// TypeId values. A row changed in the database since the fill therefore affects nothing
		/// and raises a DBConcurrencyException, which is caught by the same handler.
		/// </summary>
		public void SaveDataSetToDb()
		{
			try
			{
				BugTypesDataAdapter.Update(DataSet.BugTypes);
				ModulesDataAdapter.Update(DataSet.Modules);
				BugRecordsDataAdapter.Update(DataSet.BugRecords);
			}
			catch (Exception)
			{
				MessageBox.Show("Cannot establish connection to database. Probably connection string is incorrect.", "Database connection problem", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Rows written before the failure were already accepted by Update. The rest stay
				// pending and are sent again at the next save.
				return;
			}

			// AcceptChanges runs only when the updates above succeeded. Afterwards every row
			// is Unchanged and deleted rows are gone, so a later Update sends nothing for them.
			try
			{
				// AcceptChanges drops deleted rows from the tables and so changes the bound view.
				// The grid is kept in update mode and its binding suspended while this happens.
				BugRecordsGridControl.BeginUpdate();
				BugRecordsGridControl.SuspendBinding();

				// After updating DataSet from database one should clear all "changed" flags in this DataSet
				DataSet.AcceptChanges();
			}
			finally
			{
				BugRecordsGridControl.ResumeBinding();
				BugRecordsGridControl.EndUpdate();
			}
		}
		#endregion

		#region Main Frame Layout related members

		/// <summary>
		/// Order matters here. The layout is restored after auto-scaling, then the grid is bound,
		/// and only then is focus reset on the modules grid.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			RestoreMainFrameUserLayout();

			BindBugRecordsGridControl();

			if (ModulesGridControl.Rows.Count > 0)
				ModulesGridControl.ResetFocus();
		}

		/// <summary>
		/// Binds to BugRecords.DefaultView, which is the DataView whose RowFilter the
		/// SelectedFilterModuleId setter changes. The TypeId and ModuleId columns are then mapped
		/// to their lookup tables, so each combo stores an Id and shows the Description. If a
		/// column is not found by its DataPropertyName, it is left unmapped without any error.
		/// </summary>
		private void BindBugRecordsGridControl()
		{
			BugRecordsGridControl.BeginUpdate();

			try
			{		
				BugRecordsGridControl.SetDataBinding(DataSet.BugRecords.DefaultView, "");

				BugRecordsGridControl.SuspendBinding();
				try
				{
					// Set mappings for the bug type column
					Column bugRecordsTypeColumn = BugRecordsGridControl.Columns.FindByDataPropertyName("TypeId");
					if (null != bugRecordsTypeColumn)
					{
						bugRecordsTypeColumn.MappingDataSource = DataSet.BugTypes;
						bugRecordsTypeColumn.MappingValueDataMember = "Id";
						bugRecordsTypeColumn.MappingDisplayDataMember = "Description";
					}

					// Set mappings for the modules column
					bugRecordsTypeColumn = BugRecordsGridControl.Columns.FindByDataPropertyName("ModuleId");
					// The variable is reused here for the module column.
					if (null != bugRecordsTypeColumn)
					{
						bugRecordsTypeColumn.MappingDataSource = DataSet.Modules;
						bugRecordsTypeColumn.MappingValueDataMember = "Id";
						bugRecordsTypeColumn.MappingDisplayDataMember = "Description";
					}
				}
				finally
				{
					BugRecordsGridControl.ResumeBinding();
				}
			}
			finally
			{
				BugRecordsGridControl.EndUpdate();
				BugRecordsGridControl.Refresh();
			}
		}

		/// <summary>
		/// Persist the state of the main frame to the user layout persisting profile
		/// </summary>
		private void PersistMainFrameUserLayout()
		{
			// The whole section is dropped first, so entries not written in this call disappear.
			// For example, closing while maximized stores IsMaximized true and the pane sizes but
			// no width or height, and the next start keeps the default form size.
			if (_userLayoutPersistingProfile.HasSection(_UserLayoutSectionName))
				_userLayoutPersistingProfile.RemoveSection(_UserLayoutSectionName);

			bool isMaximized = (FormWindowState.Maximized == WindowState);
			_userLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _IsMaximizedEntryName, isMaximized);

			// A hidden pane is stored as 0 whatever its width. A visible 200-pixel filters pane is
			// stored as 200.
			int moduleFilterPanelSize = (ModuleFiltersPanel.Visible ? ModuleFiltersPanel.Width : 0);
			_userLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName, moduleFilterPanelSize);

			int bugDescriptionPanelSize = (BugDescriptionPanel.Visible ? BugDescriptionPanel.Height : 0);
			_userLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName, bugDescriptionPanelSize);

			// Persist the size of the main form only if it has normal state/size 
			// We have to ignore any maximized or minimized sizes
			if (FormWindowState.Normal == WindowState)
			{
				_userLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _MainFormWidthEntryName, Width);
				_userLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _MainFormHeightEntryName, Height);
			}
		}

		/// <summary>
		/// Restore the state of the main frame from the user layout persisting profile
		/// </summary>
		private void RestoreMainFrameUserLayout()
		{
			// Every entry is optional. Values come back as strings and are parsed with bool.Parse
			// or int.Parse, so malformed text throws out of Load. A stored 0 hides the pane and
			// unchecks its menu item, and any other value shows the pane at that size.
			if (!_userLayoutPersistingProfile.HasSection(_UserLayoutSectionName))
				return;

			if (_userLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _IsMaximizedEntryName))
			{
				string isMaximizedString = _userLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _IsMaximizedEntryName) as string;
				bool isMaximized = bool.Parse(isMaximizedString);

				WindowState = (isMaximized ? FormWindowState.Maximized : FormWindowState.Normal);
			}

			if (_userLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName))
			{
				string moduleFilterPanelSizeString = _userLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName) as string;
				int moduleFilterPanelSize = int.Parse(moduleFilterPanelSizeString);

				if (0 == moduleFilterPanelSize)
				{
					ShowModuleFiltersPaneMenuItem.Checked = false;
					ModuleFiltersPanel.Visible = false;
					ModuleFiltersPanelSplitter.Visible = false;
				}
				else
				{
					ShowModuleFiltersPaneMenuItem.Checked = true;
					ModuleFiltersPanel.Visible = true;
					ModuleFiltersPanelSplitter.Visible = true;

					ModuleFiltersPanel.Width = moduleFilterPanelSize;
				}
			}

			if (_userLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName))
			{
				string bugDescriptionPanelSizeString = _userLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName) as string;
				int bugDescriptionPanelSize = int.Parse(bugDescriptionPanelSizeString);

				if (0 == bugDescriptionPanelSize)
				{
					ShowBugDescriptionPaneMenuItem.Checked = false;
					BugDescriptionPanel.Visible = false;
					BugDescriptionPanelSplitter.Visible = false;
				}
				else
				{
					ShowBugDescriptionPaneMenuItem.Checked = true;
					BugDescriptionPanel.Visible = true;
					BugDescriptionPanelSplitter.Visible = true;

					BugDescriptionPanel.Height = bugDescriptionPanelSize;
				}
			}
				
			// main form width and height
			if (_userLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _MainFormWidthEntryName))
			{
				string widthString = _userLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _MainFormWidthEntryName) as string;
				int width = int.Parse(widthString);
				Width = width;
			}

			if (_userLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _MainFormHeightEntryName))
			{
				string heightString = _userLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _MainFormHeightEntryName) as string;
				int height = int.Parse(heightString);
				Height = height;
			}
		}
		#endregion

		#region Bug Records grid section

		/// <summary>
		/// A snapshot of the grid's selected data source items, replaced on each selection change
		/// and read by OnRemoveBugRecordCommand.
		/// </summary>
		private object[] _SelectedBugRecordsCache = null;

		/// <summary>
		/// With zero selected items, the three delete commands are disabled. With exactly one
		/// BugRecordsRow, they are enabled and the description box is loaded. With two or more, the
		/// delete commands keep their previous state while the box is cleared and disabled. For
		/// example, selecting one row and then extending the selection to three leaves Delete
		/// enabled.
		/// </summary>
		private void OnSelectedBugRecordsChanged()
		{
			_SelectedBugRecordsCache = BugRecordsGridControl.SelectedDataSourceItems;

			// If we have one or more selected items than enable Remove Selected Bug(s) button.
			// Do nothing for multi-selection (bug descripion must be disabled here)
			if (0 == _SelectedBugRecordsCache.Length)
			{
				RemoveBugRecordButton.Enabled = false;
				RemoveSelectedBugRecordContextMenuItem.Enabled = false;
				RemoveSelectedBugRecordMenuItem.Enabled = false;
			}

			if (1 == _SelectedBugRecordsCache.Length)
			{
				DataRowView dataRowView = _SelectedBugRecordsCache[0] as DataRowView;

				if (null != dataRowView)
				{
					ElegantBugTrackerDataSet.BugRecordsRow bugRecordsRow = dataRowView.Row as ElegantBugTrackerDataSet.BugRecordsRow;
					if (null != bugRecordsRow)
					{
						BugDescriptionTextBox.Enabled = true;
						// Tag is cleared before Text is set, so BugDescriptionTextBox_TextChanged
						// finds no row and does not write the loaded text straight back. Tag is
						// set again afterwards.
						BugDescriptionTextBox.Tag = null;
						BugDescriptionTextBox.Text = bugRecordsRow.Description;
						BugDescriptionTextBox.Tag = bugRecordsRow;					

						RemoveBugRecordButton.Enabled = true;
						RemoveSelectedBugRecordContextMenuItem.Enabled = true;
						RemoveSelectedBugRecordMenuItem.Enabled = true;
						return;
					}
				}
			}

			// Clearing Tag first keeps the text reset from reaching any row.
			BugDescriptionTextBox.Tag = null;
			BugDescriptionTextBox.Text = "";
			BugDescriptionTextBox.Enabled = false;
		}

		private void BugRecordsGridControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		#endregion

		#region Main menu

		private void AddBugRecordMenuItem_Click(object sender, System.EventArgs e)
		{
			OnAddNewBugRecordCommand();
		}

		private void RemoveSelectedBugRecordMenuItem_Click(object sender, System.EventArgs e)
		{
			OnRemoveBugRecordCommand();
		}

		private void OptionsMenuItem_Click(object sender, System.EventArgs e)
		{
			OnOptionsCommand();
		}

		private void AboutMenuItem_Click(object sender, System.EventArgs e)
		{
            // Shows the version of the assembly that contains GridControlBase.
            new SamplesAboutForm(
                "Bug Tracker Sample",
                "Elegant Grid " + (typeof(GridControlBase).Assembly.GetName().Version)
            ).ShowDialog(this);
		}

		#endregion

		#region Modules grid section

		/// <summary>
		/// Call this method every time after any operation with database modules.
		/// </summary>
		public void RefreshModules()
		{
			// Adding a record needs both lookup tables to be non-empty, so both counts gate the
			// add commands.
			int modulesCount = DataSet.Modules.Count;
			int bugTypeCount = DataSet.BugTypes.Count;

			bool condition = (modulesCount > 0 && bugTypeCount > 0);

			AddBugRecordMenuItem.Enabled = condition;
			AddBugRecordButton.Enabled = condition;

			UpdateModulesGridControl();
		}

		/// <summary>
		/// Rebuilds every row. The first row, "All Modules", carries Tag "" for no filter, and each
		/// module row carries its Id as Tag. Focus goes back to the row matching the current
		/// filter. If none matches, for example because that module is gone, the header row is
		/// focused and the filter is reset to "", so all bug records show.
		/// </summary>
		private void UpdateModulesGridControl()
		{
            try
            {
                ModulesGridControl.BeginUpdate();

                ModulesGridControl.Rows.Clear();

                Column moduleNameColumn = ModulesGridControl.Columns[0];
                // This is the same width rule as in ModulesGridControl_Resize, and the two must
                // stay in step.
                moduleNameColumn.Width = ModulesGridControl.Width - 4;

                // Fill the first row manually
                DataRow headerRow = ModulesGridControl.NewDataRow();

                TextCell firstCell = headerRow.AddNewCell(typeof(TextCell), moduleNameColumn) as TextCell;
                firstCell.DataValue = "All Modules";
                firstCell.Style.LeftImageIndex = 1;
                headerRow.Tag = "";

                ModulesGridControl.Rows.Add(headerRow);

                // Fill the rest rows manually
                for (int i = 0; i < DataSet.Modules.Count; i++)
                {
                    ElegantBugTrackerDataSet.ModulesRow row = DataSet.Modules[i];

                    // Deleted rows remain in the table until AcceptChanges, and reading their
                    // Description or Id would throw.
                    if (row.RowState == DataRowState.Deleted)
                        continue; // skip deleted rows

                    DataRow dataRow = ModulesGridControl.NewDataRow();

                    TextCell cell = dataRow.AddNewCell(typeof(TextCell), moduleNameColumn) as TextCell;
                    cell.DisplayValue = row.Description;
                    cell.Style.LeftImageIndex = 0;
                    dataRow.Tag = row.Id;

                    ModulesGridControl.Rows.Add(dataRow);

                    if (((string)dataRow.Tag) == SelectedFilterModuleId)
                    {
                        ModulesGridControl.FocusedRow = dataRow;
                        ModulesGridControl.ResetSelectionToFocus();
                    }
                }

                if (null == ModulesGridControl.FocusedRow)
                {
                    ModulesGridControl.FocusedRow = headerRow;
                    ModulesGridControl.ResetSelectionToFocus();

                    SelectedFilterModuleId = "";
                }
            }
            finally
            {
                ModulesGridControl.EndUpdate();
            }
		}

		/// <summary>
		/// Null before the first assignment. "" stands for all modules, and any other value is a
		/// module Id.
		/// </summary>
		private string _SelectedFilterModuleId = null;

		/// <summary>
		/// Assigning the same value does nothing. A new value is stored at once, but the RowFilter
		/// changes only when the grid already has an underlying list. Single quotes are doubled for
		/// the DataView expression syntax, so the Id ab'c becomes ModuleId = 'ab''c'. The selection
		/// is then recomputed, because the filter changes which rows are visible.
		/// </summary>
		private string SelectedFilterModuleId
		{
			get 
			{
				return _SelectedFilterModuleId;
			}
			set
			{
				// Do nothing if values are same
				if (_SelectedFilterModuleId == value)
					return;

				_SelectedFilterModuleId = value;

				// Get the native data view
				IList dataViewIList = BugRecordsGridControl.DataSourceUnderlyingList;
				if (null == dataViewIList)
					return;

				// Adjust the native data view filter according to the ModuleIdAsFilter property value
				if ("" != _SelectedFilterModuleId)
					((DataView)dataViewIList).RowFilter = "ModuleId = '" + SelectedFilterModuleId.Replace("'", "''") + "'";
				else
					((DataView)BugRecordsGridControl.DataSourceUnderlyingList).RowFilter = "";

				// Focus is reset inside the newly filtered rows and scrolled into view before the
				// selection cache is refreshed.
				BugRecordsGridControl.ResetFocus();
				BugRecordsGridControl.EnsureVisibleVertically(BugRecordsGridControl.FocusedRowIndex);

				OnSelectedBugRecordsChanged();

				BugRecordsGridControl.Refresh();
			}
		}
		#endregion

		#region Synchronize command

		private void SynchronizeMenuItem_Click(object sender, System.EventArgs e)
		{
			OnSynchronizeCommand();
		}
		#endregion

		#region Modules Grid Control Resize handling

		/// <summary>
		/// Keeps the single module column as wide as the grid and lays the rows out again.
		/// </summary>
		private void ModulesGridControl_Resize(object sender, System.EventArgs e)
		{
			Column moduleNameColumn = ModulesGridControl.Columns[0];
			moduleNameColumn.Width = ModulesGridControl.Width - 4;

			ModulesGridControl.RelayoutRows();
		}
		#endregion

		#region Enabling/disabling showing panes

		/// <summary>
		/// The menu check mark holds the current state. The panel and its splitter are shown or
		/// hidden together, and PersistMainFrameUserLayout later reads the panel's Visible value.
		/// </summary>
		private void ShowModuleFiltersPane_Click(object sender, System.EventArgs e)
		{
			bool currentState = ShowModuleFiltersPaneMenuItem.Checked;
			ModuleFiltersPanelSplitter.Visible = !currentState;
			ModuleFiltersPanel.Visible = !currentState;
			ShowModuleFiltersPaneMenuItem.Checked = !currentState;
		}

		private void ShowBugDescriptionPaneMenuItem_Click(object sender, System.EventArgs e)
		{
			bool currentState = ShowBugDescriptionPaneMenuItem.Checked;
			BugDescriptionPanel.Visible = !currentState;
			BugDescriptionPanelSplitter.Visible = !currentState;
			ShowBugDescriptionPaneMenuItem.Checked = !currentState;
		}
		#endregion

		#region Bug Description section

		/// <summary>
		/// Set only while BugRecordsGridControl_CellEditCommitted copies committed text into the
		/// box, so BugDescriptionTextBox_TextChanged does not write that text back to the row.
		/// </summary>
		private bool _TextBoxTextChangedEventHandlingLocked = false;
		private bool TextBoxTextChangedEventHandlingLocked
		{
			get { return _TextBoxTextChangedEventHandlingLocked; }
			set { _TextBoxTextChangedEventHandlingLocked = value; }
		}

		/// <summary>
		/// Every keystroke is written into the row held in Tag, inside BeginEdit and EndEdit, which
		/// marks the row as modified for the next save. With no row in Tag, nothing is written.
		/// </summary>
		private void BugDescriptionTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (TextBoxTextChangedEventHandlingLocked)
				return;

			ElegantBugTrackerDataSet.BugRecordsRow bugRecordsRow = BugDescriptionTextBox.Tag as ElegantBugTrackerDataSet.BugRecordsRow;

			if (null != bugRecordsRow)
			{
				// Editing
				bugRecordsRow.BeginEdit();

				try
				{
					bugRecordsRow.Description = BugDescriptionTextBox.Text;
				}
				finally
				{
					bugRecordsRow.EndEdit();
				}
			}
		}
		#endregion

		#region Modules grid control handling

		private void ModulesGridControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		#endregion

		#region Modules and Bug Records grid context menu handling

		private void AddBugRecordContextMenuItem_Click(object sender, System.EventArgs e)
		{
			OnAddNewBugRecordCommand();	
		}

		private void RemoveSelectedBugRecordContextMenuItem_Click(object sender, System.EventArgs e)
		{
			OnRemoveBugRecordCommand();
		}
		#endregion

		#region Event handling

		private void BugRecordsGridControl_SelectedItemChanged(object sender, EventArgs e)
		{
			OnSelectedBugRecordsChanged();
		}

		/// <summary>
		/// The focused row's Tag becomes the filter. The header row's "" shows all modules.
		/// </summary>
		private void ModulesGridControl_FocusedRowIndexChanged(object sender, EventArgs e)
		{
			Row focusedRow = ModulesGridControl.FocusedRow;
			if (null != focusedRow)
				SelectedFilterModuleId = focusedRow.Tag as string;
		}

		/// <summary>
		/// Mirrors only Description edits committed in the grid into the box, with the lock set so
		/// the text is not written back.
		/// </summary>
		private void BugRecordsGridControl_CellEditCommitted(object sender, CellEventArgs e)
		{
			if (e.Cell.Column != DescriptionColumn)
				return;

			TextBoxTextChangedEventHandlingLocked = true;
			BugDescriptionTextBox.Text = e.Cell.DisplayValue.ToString();
			TextBoxTextChangedEventHandlingLocked = false;
		}

		/// <summary>
		/// Binding stays suspended while the box has focus. BugDescriptionTextBox_Leave resumes it,
		/// so the two calls always come in pairs.
		/// </summary>
		private void BugDescriptionTextBox_Enter(object sender, EventArgs e)
		{
			BugRecordsGridControl.SuspendBinding();
		}

		private void BugDescriptionTextBox_Leave(object sender, EventArgs e)
		{
			BugRecordsGridControl.ResumeBinding();
		}

		/// <summary>
		/// Makes a combo cell read-only when its lookup table has no rows to choose from. The null
		/// check covers calls made before the constructor assigns the DataSet.
		/// </summary>
		private void BugRecordsGridControl_ModifyCellStyle(object sender, ModifyCellStyleEventArgs e)
		{
            if (DataSet == null)
                return; 

			if (e.Cell.Column == BugTypeColumn)
			{
				if (DataSet.BugTypes.Count <= 0)
					e.Style.AllowEdit = false;
			}		
			else
			{
				if (e.Cell.Column == BugModuleColumn)
				{
					if (DataSet.Modules.Count <= 0)
						e.Style.AllowEdit = false;
				}
			}
		}		
		#endregion
    }
}
