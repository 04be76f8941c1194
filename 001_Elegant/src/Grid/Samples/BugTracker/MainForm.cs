/*
 * Runs a small bug tracker window. It loads bug types, modules and bug records from a database
 * through three OLE DB adapters into one typed dataset. Bug records appear in a bound grid, and a
 * separate unbound grid lists modules as filters. The constructor reads the connection string from
 * an XML profile before InitializeComponent, then fills the dataset and restores the saved layout;
 * the grid is bound later, in Load. Focusing a module row sets SelectedFilterModuleId, which
 * filters the bound DataView and rebuilds the cached selection that the delete command and the
 * description box use. Synchronize and closing write changes back, and closing also saves the
 * layout.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Elegant.Grid;
using Elegant.Grid.Samples.BugTracker;

namespace Elegant.Grid.Samples.BugTracker
{
	/// <summary>
	/// MainForm class is an entry point of the sample bug tracker application. Window UI gives
	/// user various instruments to operate bug database. Data is taken from database using ADO.NET technology.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The order of these steps matters. The profile must exist before the connection string
		/// and layout are read, and DbConnection exists only after InitializeComponent.
		/// FillDataSetFromDb needs _DataSet and ends in RefreshModules, which needs the grid
		/// controls.
		/// </summary>
		public MainForm()
		{
			CreateUserLayoutPersistingProfile();

			// If the stored value is not a string, the as cast yields null and the designer
			// connection string stays in effect.
			if (_UserLayoutPersistingProfile.HasEntry(_DbConnnectionSectionName, _ConnectionStringEntryName))
			{
				_ConnectionString = _UserLayoutPersistingProfile.GetValue(_DbConnnectionSectionName, _ConnectionStringEntryName) as string;
			}
			
			InitializeComponent();
			// This replaces the connection string set in InitializeComponent. If the profile has
			// no entry, _ConnectionString is still null here and the designer value is kept.
			if (_ConnectionString != null)
			{
				DbConnection.ConnectionString = _ConnectionString;
			}

			// The dataset is filled here but not yet bound to the bug grid; MainForm_Load does the
			// binding.
			_DataSet = new ElegantBugTrackerDataSet();
			
			FillDataSetFromDb();
			// The layout is restored before the form is first shown, so the window opens with the
			// saved size, state and pane visibility.
			RestoreMainFrameUserLayout();
		}

		private void CreateUserLayoutPersistingProfile()
		{
			// The profile file name comes from the executing assembly: a location ending in
			// BugTracker.exe gives the bare name BugTracker.config, passed without any directory
			// part.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			if (assembly != null)
			{
				string location = assembly.Location;
				string fileName = System.IO.Path.GetFileNameWithoutExtension(location);
				_UserLayoutPersistingProfile = new AMS.Profile.Xml(fileName + ".config");
			}
		}

		/// <summary>
		/// The lookup tables are filled before the bug records. Any exception stops the remaining
		/// fills and shows the message box. RefreshModules still runs, so the add commands and the
		/// filter list match whatever did load.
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
				MessageBox.Show("Cannot establish connection to database. Probably connection string is incorrect.", "Database connection problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			RefreshModules();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Forms initialization stuff

		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.ToolBar MainToolBar;
		private System.Windows.Forms.StatusBar MainStatusBar;
		private System.Windows.Forms.MenuItem FileMenuItem;
		private System.Windows.Forms.MenuItem ExitMenuItem;
		private System.Windows.Forms.Panel ModuleFiltersPanel;
		private System.Windows.Forms.Splitter ModuleFiltersPanelSplitter;
		private System.Windows.Forms.ToolBarButton OptionsButton;
		private System.Windows.Forms.ImageList MainToolBarImageList;
		/// <summary>
		/// The three adapters share DbConnection. Their select, insert, update and delete commands
		/// map the BugRecords, BugTypes and Modules tables of _DataSet.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter BugRecordsDataAdapter;
		private System.Data.OleDb.OleDbDataAdapter BugTypesDataAdapter;
		private System.Data.OleDb.OleDbDataAdapter ModulesDataAdapter;
		private System.Windows.Forms.ToolBarButton AddBugRecordButton;
		private System.Windows.Forms.ToolBarButton RemoveBugRecordButton;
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
		/// <summary>
		/// The bug grid is bound to the DefaultView of the BugRecords table; SelectedFilterModuleId
		/// filters it through that view.
		/// </summary>
		private Elegant.Grid.BoundGridControl BugRecordsGridControl;
		/// <summary>
		/// The module grid is filled by hand in UpdateModulesGridControl. Each row's Tag holds a
		/// module Id, or "" for the all-modules row.
		/// </summary>
		private Elegant.Grid.UnboundGridControl ModulesGridControl;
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
		/// <summary>
		/// All twelve adapter commands use this connection, so replacing its ConnectionString in
		/// the constructor redirects every fill and update.
		/// </summary>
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
		private global::Elegant.Grid.Column DescriptionColumn;
		private global::Elegant.Grid.Column ModuleColumn;
		private global::Elegant.Grid.Column BugTypeColumn;
		private global::Elegant.Grid.Column SeverityColumn;
		private global::Elegant.Grid.Column BugModuleColumn;
		private TextCellStyle textCellStyle1;
		private ComboBoxCellStyle comboBoxCellStyle1;
		private ComboBoxCellStyle comboBoxCellStyle2;
		private ComboBoxCellStyle comboBoxCellStyle3;
		private NumericCellStyle numericCellStyle1;
		private NumericCellStyle numericCellStyle2;
		private GroupRowCellStyle groupRowCellStyle1;
		private TextCellStyle textCellStyle2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initializes window layout.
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
			this.ModuleColumn = new global::Elegant.Grid.Column();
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
			this.DescriptionColumn = new global::Elegant.Grid.Column();
			this.BugTypeColumn = new global::Elegant.Grid.Column();
			this.comboBoxCellStyle2 = new ComboBoxCellStyle();
			this.SeverityColumn = new global::Elegant.Grid.Column();
			this.numericCellStyle1 = new NumericCellStyle();
			this.BugModuleColumn = new global::Elegant.Grid.Column();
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
			this.ModulesGridControl.CellStyles.AddRange(new global::Elegant.Grid.CellStyle[] {
            this.groupRowCellStyle1,
            this.textCellStyle2});
			this.ModulesGridControl.Columns.AddRange(new global::Elegant.Grid.Column[] {
            this.ModuleColumn});
			this.ModulesGridControl.ContextMenu = this.MainContextMenu;
			this.ModulesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModulesGridControl.DockRepositionExpected = false;
			this.ModulesGridControl.FocusedCell = null;
			this.ModulesGridControl.HeaderBackgroundCustomGlyphName = null;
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
			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle2.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.textCellStyle2.AllowEdit = false;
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
			this.BugRecordsGridControl.CellStyles.AddRange(new global::Elegant.Grid.CellStyle[] {
            this.textCellStyle1,
            this.comboBoxCellStyle1,
            this.numericCellStyle2});
			this.BugRecordsGridControl.Columns.AddRange(new global::Elegant.Grid.Column[] {
            this.DescriptionColumn,
            this.BugTypeColumn,
            this.SeverityColumn,
            this.BugModuleColumn});
			this.BugRecordsGridControl.ContextMenu = this.MainContextMenu;
			this.BugRecordsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.BugRecordsGridControl.DataMember = null;
			this.BugRecordsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BugRecordsGridControl.DockRepositionExpected = false;
			this.BugRecordsGridControl.FocusedCell = null;
			this.BugRecordsGridControl.GroupByBoxVisible = true;
			this.BugRecordsGridControl.HeaderBackgroundCustomGlyphName = null;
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
			this.BugTypeColumn.CellStyles.AddRange(new global::Elegant.Grid.CellStyle[] {
            this.comboBoxCellStyle2});
			this.BugTypeColumn.CellType = typeof(Elegant.Grid.ComboBoxCell);
			this.BugTypeColumn.DataPropertyName = "TypeId";
			this.BugTypeColumn.HeaderText = "Type";
			this.BugTypeColumn.MappingDisplayDataMember = null;
			this.BugTypeColumn.MappingValueDataMember = null;
			// 
			// comboBoxCellStyle2
			// 
			this.comboBoxCellStyle2.DropDownStyle = Elegant.Grid.ComboBoxStyle.DropDownList;
			this.comboBoxCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// SeverityColumn
			// 
			this.SeverityColumn.CellStyles.AddRange(new global::Elegant.Grid.CellStyle[] {
            this.numericCellStyle1});
			this.SeverityColumn.CellType = typeof(Elegant.Grid.NumericCell);
			this.SeverityColumn.DataPropertyName = "Severity";
			this.SeverityColumn.HeaderText = "Severity";
			this.SeverityColumn.MappingDisplayDataMember = null;
			this.SeverityColumn.MappingValueDataMember = null;
			// 
			// numericCellStyle1
			// 
			this.numericCellStyle1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericCellStyle1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
			// 
			// BugModuleColumn
			// 
			this.BugModuleColumn.CellStyles.AddRange(new global::Elegant.Grid.CellStyle[] {
            this.comboBoxCellStyle3});
			this.BugModuleColumn.CellType = typeof(Elegant.Grid.ComboBoxCell);
			this.BugModuleColumn.DataPropertyName = "ModuleId";
			this.BugModuleColumn.HeaderText = "Module";
			this.BugModuleColumn.MappingDisplayDataMember = null;
			this.BugModuleColumn.MappingValueDataMember = null;
			// 
			// comboBoxCellStyle3
			// 
			this.comboBoxCellStyle3.DropDownStyle = Elegant.Grid.ComboBoxStyle.DropDownList;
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
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM BugRecords WHERE (Id = ?) AND (ModuleId = ?) AND (Severity = ?) AND (" +
				"TypeId = ?)";
			this.oleDbDeleteCommand1.Connection = this.DbConnection;
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ModuleId", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Severity", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Severity", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TypeId", System.Data.DataRowVersion.Original, null));
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = "Password=<password>;Persist Security Info=False;User ID=<user>;Provider=\"Microsoft Jet" +
				" 3.51 OLE DB Service Provider\";Data Source=C:\\Projects\\BugTracker\\Release\\Bugtr" +
				"acker-db\\ElegantBugTracker.mdb";
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO BugRecords(Id, Description, TypeId, Severity, ModuleId) VALUES (?, ?," +
				" ?, ?, ?)";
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
			this.oleDbUpdateCommand1.CommandText = "UPDATE BugRecords SET Id = ?, Description = ?, TypeId = ?, Severity = ?, ModuleId " +
				"= ? WHERE (Id = ?) AND (ModuleId = ?) AND (Severity = ?) AND (TypeId = ?)";
			this.oleDbUpdateCommand1.Connection = this.DbConnection;
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.VarWChar, 64, "Id"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, "TypeId"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Severity", System.Data.OleDb.OleDbType.Integer, 0, "Severity"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, "ModuleId"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ModuleId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ModuleId", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Severity", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Severity", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TypeId", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TypeId", System.Data.DataRowVersion.Original, null));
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
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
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
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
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
			this.oleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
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
			this.oleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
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

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// _Instance is assigned only after the constructor returns, so Instance is still null
			// for code the constructor runs, such as FillDataSetFromDb and RefreshModules.
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(_Instance = new MainForm());
		}
		#endregion

		/// <summary>
		/// Returns the form created in Main, or null before that form's constructor has finished.
		/// </summary>
		public static MainForm Instance
		{
			get
			{
				return _Instance;
			}
		}

		#region Main menu event handlers

		private void ExitMenuItem_Click(object sender, System.EventArgs e)
		{
			// Closing goes through OnClosing, which saves the layout and the pending data changes.
			Close();
		}

		#endregion

		#region Main toolbar event handlers

		/// <summary>
		/// Commands are chosen by the button's Tag string, which InitializeComponent sets to
		/// "NewBugRecord", "RemoveBugRecord", "Synchronize" or "Options". Any other or null tag
		/// does nothing, so a renamed tag must change in both places.
		/// </summary>
		private void MainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			string commandName = e.Button.Tag as string;

			switch (commandName)
			{
				case "NewBugRecord":
					OnAddNewBugRecordCommand();
					break;
				case "RemoveBugRecord":
					OnRemoveBugRecordCommand();
					break;
				case "Options":
					OnOptionsCommand();
					break;
				case "Synchronize":
					OnSynchronizeCommand();
					break;
			}
		}

		#endregion

		private static MainForm _Instance;

		private ElegantBugTrackerDataSet _DataSet;

		/// <summary>
		/// Gets the default Window data source.
		/// </summary>
		public ElegantBugTrackerDataSet DataSet
		{
			get
			{
				return _DataSet;
			}
		}

		/// <summary>
		/// Handles synchronize toolbar command. Saves changes to the database and refreshes data from it.
		/// </summary>
		private void OnSynchronizeCommand()
		{
			// Saves pending changes and then reloads all three tables. Grid drawing and binding
			// stay suspended across both steps, and the finally block restores them and the cursor
			// even if an exception escapes.
			Cursor prevCursor = Cursor;
			Cursor = Cursors.WaitCursor;
			BugRecordsGridControl.BeginUpdate();
			BugRecordsGridControl.SuspendBinding();
			try
			{
				SaveDataSetToDb();
				FillDataSetFromDb();
			}
			finally
			{
				BugRecordsGridControl.ResumeBinding();
				BugRecordsGridControl.EndUpdate();
				ModulesGridControl.ResetFocus();
				Cursor = prevCursor;
			}
		}

		/// <summary>
		/// Handles the remove bug record(s) from data source and UI command. Prompts before operation.
		/// </summary>
		private void OnRemoveBugRecordCommand()
		{
			// Deletion runs only while the bug grid has focus and its focused cell is not being
			// edited. Shift+Del typed inside a cell editor therefore never removes rows.
			if (!BugRecordsGridControl.Focused || BugRecordsGridControl.FocusedCell.Editing)
			{
				return;
			}

			// Uses the selection cached by OnSelectedBugRecordsChanged rather than querying the
			// grid again.
			object[] selectedBugs = _SelectedBugRecordsCache;

			if (selectedBugs == null)
			{
				return;
			}

			int selectedBugsCount = selectedBugs.Length;

			if (selectedBugsCount <= 0)
			{
				return;
			}

			DialogResult confirmation = MessageBox.Show(this, "Are you sure you want to delete selected bug records?", "Elegant Bug Tracker", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

			if (confirmation == DialogResult.No)
			{
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			BugRecordsGridControl.BeginUpdate();
			BugRecordsGridControl.SuspendBinding();

			try
			{
				for (int i = 0; i < selectedBugsCount; ++i)
				{
					DataRowView dataRowView = selectedBugs[i] as DataRowView;

					if (dataRowView != null)
					{
						ElegantBugTrackerDataSet.BugRecordsRow bugRecord = dataRowView.Row as ElegantBugTrackerDataSet.BugRecordsRow;

						if (bugRecord != null)
						{
							// For a row loaded from the database, Delete only marks it as deleted,
							// which hides it from the current-rows view; the database row goes on
							// the next SaveDataSetToDb. A row added since the last save is removed
							// at once.
							bugRecord.Delete();
						}
					}
				}
			}
			finally
			{
				BugRecordsGridControl.ResumeBinding();
				BugRecordsGridControl.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Adds a new bug to underlying data source.
		/// </summary>
		private void OnAddNewBugRecordCommand()
		{
			// Views over current rows leave out rows marked deleted. Pending deletions therefore
			// do not count toward the two checks below.
			DataView modulesList = new DataView(DataSet.Modules, "", "", DataViewRowState.CurrentRows);
			DataView bugTypesList = new DataView(DataSet.BugTypes, "", "", DataViewRowState.CurrentRows);

			if (modulesList.Count <= 0 || bugTypesList.Count <= 0)
			{
				return;
			}

			ElegantBugTrackerDataSet.ModulesRow moduleRecord = null;

			// The new record goes into the filtered module when that module still exists, and
			// otherwise into the first module. With filter "M2" and modules M1 and M2, it goes
			// into M2. When no match is found, the loop leaves moduleRecord on the last row, so it
			// is reset to the first row.
			if (SelectedFilterModuleId != null && SelectedFilterModuleId.Length > 0)
			{
				bool found = false;

				for (int i = 0; i < modulesList.Count; ++i)
				{
					moduleRecord = modulesList[i].Row as ElegantBugTrackerDataSet.ModulesRow;

					if (moduleRecord.Id == SelectedFilterModuleId)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					moduleRecord = modulesList[0].Row as ElegantBugTrackerDataSet.ModulesRow;
				}
			}
			else
			{
				moduleRecord = modulesList[0].Row as ElegantBugTrackerDataSet.ModulesRow;
			}

			// A new record always takes the first bug type in the view.
			ElegantBugTrackerDataSet.BugTypesRow bugTypeRecord = bugTypesList[0].Row as ElegantBugTrackerDataSet.BugTypesRow;
			// The Guid string is the primary identifier. Severity starts at 0, which lies in the 0
			// to 10 range of the severity cell style. Because ModuleId equals the active filter
			// when that module exists, the new row stays visible in the filtered view.
			DataSet.BugRecords.AddBugRecordsRow(
				Guid.NewGuid().ToString(), // generated unique identifier
				"New bug record",
				bugTypeRecord.Id,
				0,
				moduleRecord.Id);
			// Starts editing whichever cell the bug grid has focused once the row has been added.
			BugRecordsGridControl.FocusedCell.StartEdit();
		}

		/// <summary>
		/// Saves window layout to persist UI between the sessions and saves changed data to database.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The layout is stored first. A failed save shows its message but does not stop the
			// form from closing.
			PersistMainFrameUserLayout();
			SaveDataSetToDb();
			Visible = false;

			base.OnClosing (e);
		}

		/// <summary>
		/// Opens modal dialog that lets the user set working options in instance of the modal dialog.
		/// </summary>
		private void OnOptionsCommand()
		{
			OptionsForm modalDialog = new OptionsForm();
			// Blocks until the dialog closes; nothing is read back from it here.
			modalDialog.ShowDialog();
		}

		/// <summary>
		/// Saves changes in the dataset to database immediately.
		/// </summary>
		public void SaveDataSetToDb()
		{
			// The lookup tables are written before the bug records, so new types and modules are
			// inserted before records that refer to them. Update and delete match on the original
			// Id, ModuleId, Severity and TypeId, but not on Description. If a row changed in the
			// database since it was loaded, no row matches, and the adapter throws a concurrency
			// exception that lands in this same catch.
			try
			{
				// Rows that an adapter has already written are accepted by that adapter. If a
				// later table fails, the earlier tables keep no pending changes, while the failed
				// table keeps its own.
				BugTypesDataAdapter.Update(DataSet.BugTypes);
				ModulesDataAdapter.Update(DataSet.Modules);
				BugRecordsDataAdapter.Update(DataSet.BugRecords);
			}
			catch (Exception)
			{
				MessageBox.Show("Cannot establish connection to database. Probably connection string is incorrect.", "Database connection problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// AcceptChanges runs only when the updates above succeeded. After it, no row
			// counts as changed, and rows marked deleted are removed from the tables.
			try
			{
				BugRecordsGridControl.BeginUpdate();
				BugRecordsGridControl.SuspendBinding();
				DataSet.AcceptChanges();
			}
			finally
			{
				BugRecordsGridControl.ResumeBinding();
				BugRecordsGridControl.EndUpdate();
			}
		}

		/// <summary>
		/// Binds grid control to the underlying data source.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Binding happens here rather than in the constructor. A filter value stored during
			// the constructor's fill therefore had no view to act on until now.
			BindBugRecordsGridControl();

			// Focusing the first module row makes the filter match the focused module row.
			if (ModulesGridControl.Rows.Count > 0)
			{
				ModulesGridControl.ResetFocus();
			}
		}

		/// <summary>
		/// Binds the bug records grid control to the data source and lookup tables. Type and module
		/// columns are mapped to the lookup tables to display descriptions from those tables.
		/// </summary>
		private void BindBugRecordsGridControl()
		{
			// Binds to the table's DefaultView, the same DataView that SelectedFilterModuleId
			// later filters through DataSourceUnderlyingList.
			BugRecordsGridControl.BeginUpdate();
			try
			{
				// Set binding data source and disable dynamic binding
				BugRecordsGridControl.SetDataBinding(DataSet.BugRecords.DefaultView, "");
				// Binding is suspended while the lookup mappings are set and resumed in the inner
				// finally block, before EndUpdate and Refresh.
				BugRecordsGridControl.SuspendBinding();
				
				try
				{
					// Set mapping and lookup tables for dynamic columns
					Column mappingColumn = BugRecordsGridControl.Columns.FindByDataPropertyName("TypeId");

					if (mappingColumn != null)
					{
						// Cells store the TypeId but show the matching Description. A record with
						// TypeId "T1" shows the Description of the BugTypes row whose Id is "T1",
						// and the combo box lists every type.
						mappingColumn.MappingDataSource = DataSet.BugTypes;
						mappingColumn.MappingValueDataMember = "Id";
						mappingColumn.MappingDisplayDataMember = "Description";
					}

					mappingColumn = BugRecordsGridControl.Columns.FindByDataPropertyName("ModuleId");

					if (mappingColumn != null)
					{
						mappingColumn.MappingDataSource = DataSet.Modules;
						mappingColumn.MappingValueDataMember = "Id";
						mappingColumn.MappingDisplayDataMember = "Description";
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

		#region State persistence stuff

		#region Constants

		/// <summary>
		/// These are the section and entry names in the profile file. Changing any of them leaves
		/// values saved under the old name unread.
		/// </summary>
		private const string _UserLayoutSectionName = "MainFormUserLayout";
		private const string _IsMaximizedEntryName = "IsMaximized";
		private const string _ModuleFiltersPanelSizeEntryName = "ModuleFiltersPanelSize";
		private const string _BugDecriptionPanelSizeEntryName = "BugDecriptionPanelSize";
		private const string _MainFormWidthEntryName = "MainFormWidth";
		private const string _MainFormHeightEntryName = "MainFormHeight";
		private const string _ConnectionStringEntryName = "ConnectionString";
		private const string _DbConnnectionSectionName = "DbConnection";

		#endregion

		/// <summary>
		/// Stays null unless the profile has a connection string entry, and in that case the
		/// designer value is kept.
		/// </summary>
		private string _ConnectionString;

		/// <summary>
		/// Stored the indication, whether change events are explicitly locked (suspended) by us.
		/// </summary>
		private bool _TextBoxTextChangedEventHandlingLocked = false;

		/// <summary>
		/// Gets or sets value indicating, whether event handlers should ignore the change notifications
		/// when the text inside text box is changed by us, but not by user.
		/// </summary>
		private bool TextBoxTextChangedEventHandlingLocked
		{
			set
			{
				_TextBoxTextChangedEventHandlingLocked = value;
			}
			get
			{
				return _TextBoxTextChangedEventHandlingLocked;
			}
		}

		/// <summary>
		/// Stores user layout and database connection configuration.
		/// </summary>
		AMS.Profile.Profile _UserLayoutPersistingProfile = null;

		/// <summary>
		/// Persists the main frame user layout like persistent and frequently used controls sizes and visibilities,
		/// and window state and left layoyut panel views, if needed.
		/// </summary>
		private void PersistMainFrameUserLayout()
		{
			// The whole section is removed and written again, so entries not written this time
			// disappear. When the window is maximized, no width or height is saved, and the next
			// start keeps the designer size before maximizing.
			if (_UserLayoutPersistingProfile.HasSection(_UserLayoutSectionName))
			{
				_UserLayoutPersistingProfile.RemoveSection(_UserLayoutSectionName);
			}

			bool isMaximized = WindowState == FormWindowState.Maximized;
			_UserLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _IsMaximizedEntryName, isMaximized);

			// A hidden pane is saved as 0, which RestoreMainFrameUserLayout reads back as hidden.
			// A visible pane 160 pixels wide is saved as 160.
			int moduleFiltersPanelWidth = ModuleFiltersPanel.Visible ? ModuleFiltersPanel.Width : 0;
			_UserLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName, moduleFiltersPanelWidth);

			int bugDescriptionPanelHeight = BugDescriptionPanel.Visible ? BugDescriptionPanel.Height : 0;
			_UserLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName, bugDescriptionPanelHeight);

			// The size is saved only for a normal window, never for a maximized or minimized one.
			if (WindowState == FormWindowState.Normal)
			{
				_UserLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _MainFormWidthEntryName, Width);
				_UserLayoutPersistingProfile.SetValue(_UserLayoutSectionName, _MainFormHeightEntryName, Height);
			}
		}

		/// <summary>
		/// Restores main frame user layout.
		/// </summary>
		private void RestoreMainFrameUserLayout()
		{
			// Values come back as strings and are parsed with bool.Parse and int.Parse. Each entry
			// must therefore be in the form PersistMainFrameUserLayout writes, and a missing entry
			// leaves that setting at its current value.
			if (!_UserLayoutPersistingProfile.HasSection(_UserLayoutSectionName))
			{
				return;
			}

			// If form was maximized in last session, do the same at the start
			if (_UserLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _IsMaximizedEntryName))
			{
				bool maximized = bool.Parse(_UserLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _IsMaximizedEntryName) as string);
				WindowState = maximized ? FormWindowState.Maximized : FormWindowState.Normal;
			}
			
			if (_UserLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName))
			{
				int panelWidth = int.Parse(_UserLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _ModuleFiltersPanelSizeEntryName) as string);

				// 0 means the pane was hidden, so the pane, its splitter and the View menu check
				// are all turned off together. Any other value shows them and applies the size.
				if (panelWidth == 0)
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
					ModuleFiltersPanel.Width = panelWidth;
				}
			}

			if (_UserLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName))
			{
				int panelHeight = int.Parse(_UserLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _BugDecriptionPanelSizeEntryName) as string);

				if (panelHeight == 0)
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
					BugDescriptionPanel.Height = panelHeight;
				}
			}

			if (_UserLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _MainFormWidthEntryName))
			{
				Width = int.Parse(_UserLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _MainFormWidthEntryName) as string);
			}

			if (_UserLayoutPersistingProfile.HasEntry(_UserLayoutSectionName, _MainFormHeightEntryName))
			{
				Height = int.Parse(_UserLayoutPersistingProfile.GetValue(_UserLayoutSectionName, _MainFormHeightEntryName) as string);
			}
		}

		#endregion

		#region Event handling stuff

		/// <summary>
		/// Selected bug records cache, for performance improvements.
		/// </summary>
		private object[] _SelectedBugRecordsCache = null;

		/// <summary>
		/// Notifies the window that selected bug records were changed. Updates Remove toolbar and menu commands
		/// availability and selected bug record(s) description field state in accordance with the selection.
		/// Description field is populated only when one bug record is selected.
		/// </summary>
		private void OnSelectedBugRecordsChanged()
		{
			// The cache is refreshed on every selection change and is what
			// OnRemoveBugRecordCommand deletes. With two or more items selected, the remove
			// commands keep their previous enabled state, and the description box is cleared and
			// disabled.
			_SelectedBugRecordsCache = BugRecordsGridControl.SelectedDataSourceItems;

			if (_SelectedBugRecordsCache.Length == 0)
			{
				RemoveBugRecordButton.Enabled = false;
				RemoveSelectedBugRecordContextMenuItem.Enabled = false;
				RemoveSelectedBugRecordMenuItem.Enabled = false;
			}

			if (_SelectedBugRecordsCache.Length == 1)
			{
				DataRowView boundItem = _SelectedBugRecordsCache[0] as DataRowView;

				if (boundItem != null)
				{
					ElegantBugTrackerDataSet.BugRecordsRow bugRecord = boundItem.Row as ElegantBugTrackerDataSet.BugRecordsRow;

					if (bugRecord != null)
					{
						BugDescriptionTextBox.Enabled = true;
						// The Tag is cleared before the Text is set. Otherwise
						// BugDescriptionTextBox_TextChanged would write the new row's description
						// into the previously shown row; the Tag is set again only afterwards.
						BugDescriptionTextBox.Tag = null;
						BugDescriptionTextBox.Text = bugRecord.Description;
						BugDescriptionTextBox.Tag = bugRecord;
						RemoveBugRecordButton.Enabled = true;
						RemoveSelectedBugRecordContextMenuItem.Enabled = true;
						RemoveSelectedBugRecordMenuItem.Enabled = true;

						return;
					}
				}
			}

			// As above, the Tag is cleared before the Text, so emptying the box writes no
			// description into any row.
			BugDescriptionTextBox.Tag = null;
			BugDescriptionTextBox.Text = "";
			BugDescriptionTextBox.Enabled = false;
		}

		private void BugRecordsGridControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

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
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog(this);
		}

		/// <summary>
		/// Add is enabled only when both the Modules and BugTypes tables hold at least one row;
		/// these counts include rows marked deleted. The context-menu add item is not changed here.
		/// </summary>
		public void RefreshModules()
		{
			int modulesCount = DataSet.Modules.Count;
			int bugTypesCount = DataSet.BugTypes.Count;
			bool availability = modulesCount > 0 && bugTypesCount > 0;
			AddBugRecordMenuItem.Enabled = availability;
			AddBugRecordButton.Enabled = availability;

			UpdateModulesGridControl();
		}

		/// <summary>
		/// Rebuilds modules grid control according to the current module list data.
		/// </summary>
		private void UpdateModulesGridControl()
		{
			// Rebuilds the list from the table. The first row reads All Modules and carries the
			// tag "", and each module not marked deleted follows with its Id as the tag. The
			// single column is 4 pixels narrower than the grid: a grid 160 wide gives a column 156
			// wide.
			try
			{
				ModulesGridControl.BeginUpdate();
				ModulesGridControl.Rows.Clear();		

				Column onlyColumn = ModulesGridControl.Columns[0];
				onlyColumn.Width = ModulesGridControl.Width - 4;

				DataRow allRow = ModulesGridControl.NewDataRow();
				Cell allCell = allRow.AddNewCell(typeof(TextCell), onlyColumn);
				allCell.DataValue = "All Modules";
				// Image index 1 of ModulesGridImageList marks the all-modules row, and image index
				// 0 marks each module row.
				allCell.Style.LeftImageIndex = 1;
				allRow.Tag = "";

				ModulesGridControl.Rows.Add(allRow);

				for (int i = 0; i < DataSet.Modules.Count; ++i)
				{
					ElegantBugTrackerDataSet.ModulesRow moduleRecord = DataSet.Modules[i];

					if (moduleRecord.RowState != DataRowState.Deleted)
					{
						DataRow row = ModulesGridControl.NewDataRow();
						TextCell cell = row.AddNewCell(typeof(TextCell), onlyColumn) as TextCell;
						cell.DisplayValue = moduleRecord.Description;
						cell.Style.LeftImageIndex = 0;
						row.Tag = moduleRecord.Id;

						ModulesGridControl.Rows.Add(row);

						// The module row whose Id equals the current filter is focused again after
						// the rebuild. While the filter is still null, no module row matches.
						if ((string)row.Tag == SelectedFilterModuleId)
						{
							ModulesGridControl.FocusedRow = row;
							ModulesGridControl.ResetSelectionToFocus();
						}
					}
				}

				// When no module row was focused above, the all-modules row is focused and the
				// filter is reset to "". This is the path taken during the constructor's first
				// fill.
				if (ModulesGridControl.FocusedRow == null)
				{
					ModulesGridControl.FocusedRow = allRow;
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
		/// Null until the first UpdateModulesGridControl sets it; "" means every module is shown.
		/// </summary>
		private string _SelectedFilterModuleId = null;

		/// <summary>
		/// Gets or sets the currently selected module id for filter, or empty string if all modules selected.
		/// </summary>
		private string SelectedFilterModuleId
		{
			// Acts only when the value changes, and a change from null to "" counts. If the grid
			// is not yet bound, the value is only stored. A non-empty Id becomes a RowFilter with
			// single quotes doubled, so O'Neil gives ModuleId = 'O''Neil'. "" clears the filter.
			set
			{
				if (_SelectedFilterModuleId != value)
				{
					_SelectedFilterModuleId = value;
					IList bugRecordsDataView = BugRecordsGridControl.DataSourceUnderlyingList;

					if (bugRecordsDataView != null)
					{
						if (_SelectedFilterModuleId != "")
						{
							(bugRecordsDataView as DataView).RowFilter = "ModuleId = '" + (SelectedFilterModuleId == null ? null : SelectedFilterModuleId.Replace("'", "''")) + "'";
						}
						else
						{
							(BugRecordsGridControl.DataSourceUnderlyingList as DataView).RowFilter = "";
						}

						// The filter changes which rows are visible, so focus, scrolling, the
						// selection cache and the description box are all updated here.
						BugRecordsGridControl.ResetFocus();
						BugRecordsGridControl.EnsureVisibleVertically(BugRecordsGridControl.FocusedRowIndex);
						OnSelectedBugRecordsChanged();
						BugRecordsGridControl.Refresh();
					}
				}
			}
			get
			{
				return _SelectedFilterModuleId;
			}
		}

		private void SynchronizeMenuItem_Click(object sender, System.EventArgs e)
		{
			OnSynchronizeCommand();
		}

		private void ModulesGridControl_Resize(object sender, System.EventArgs e)
		{
			Column onlyColumn = ModulesGridControl.Columns[0];
			onlyColumn.Width = ModulesGridControl.Width - 4;
			ModulesGridControl.RelayoutRows();
		}

		private void ShowModuleFiltersPane_Click(object sender, System.EventArgs e)
		{
			// Toggles the pane, its splitter and the menu check from the menu item's current
			// Checked state.
			bool shown = ShowModuleFiltersPaneMenuItem.Checked;
			ModuleFiltersPanelSplitter.Visible = !shown;
			ModuleFiltersPanel.Visible = !shown;
			ShowModuleFiltersPaneMenuItem.Checked = !shown;
		}

		private void ShowBugDescriptionPaneMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles the description pane, its splitter and the menu check from the menu item's
			// current Checked state.
			bool shown = ShowBugDescriptionPaneMenuItem.Checked;
			BugDescriptionPanel.Visible = !shown;
			BugDescriptionPanelSplitter.Visible = !shown;
			ShowBugDescriptionPaneMenuItem.Checked = !shown;
		}

		private void BugDescriptionTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Set only while BugRecordsGridControl_CellEditCommitted mirrors a grid edit into the
			// box, so that text is not written back to the row.
			if (TextBoxTextChangedEventHandlingLocked)
			{
				return;
			}

			// The Tag holds a row only while exactly one bug record is selected. Otherwise nothing
			// is written.
			ElegantBugTrackerDataSet.BugRecordsRow currentBugRecord = BugDescriptionTextBox.Tag as ElegantBugTrackerDataSet.BugRecordsRow;

			if (currentBugRecord != null)
			{
				// Each text change becomes one BeginEdit and EndEdit pair on the row, so every
				// keystroke updates the Description column.
				currentBugRecord.BeginEdit();
				
				try
				{
					currentBugRecord.Description = BugDescriptionTextBox.Text;
				}
				finally
				{
					currentBugRecord.EndEdit();
				}
			}

		}

		private void ModulesGridControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void AddBugRecordContextMenuItem_Click(object sender, System.EventArgs e)
		{
			OnAddNewBugRecordCommand();
		}

		private void RemoveSelectedBugRecordContextMenuItem_Click(object sender, System.EventArgs e)
		{
			OnRemoveBugRecordCommand();
		}

		private void BugRecordsGridControl_SelectedItemChanged(object sender, System.EventArgs e)
		{
			OnSelectedBugRecordsChanged();
		}

		private void ModulesGridControl_FocusedRowIndexChanged(object sender, System.EventArgs e)
		{
			if (ModulesGridControl.FocusedRow != null)
			{
				// The tag is "" for the all-modules row or a module Id, and assigning it applies
				// the filter.
				SelectedFilterModuleId = ModulesGridControl.FocusedRow.Tag as string;
			}
		}

		private void BugRecordsGridControl_CellEditCommitted(object sender, CellEventArgs e)
		{
			// Only edits in the description column are mirrored into the description box.
			if (e.Cell.Column != DescriptionColumn)
			{
				return;
			}

			// The lock keeps BugDescriptionTextBox_TextChanged from writing the same text back
			// into the row.
			TextBoxTextChangedEventHandlingLocked = true;
			BugDescriptionTextBox.Text = e.Cell.DisplayValue.ToString();
			TextBoxTextChangedEventHandlingLocked = false;
		}

		private void BugDescriptionTextBox_Enter(object sender, System.EventArgs e)
		{
			// Binding stays suspended for as long as the description box has focus, so
			// per-keystroke row writes do not make the grid rebind. The Leave handler resumes it.
			BugRecordsGridControl.SuspendBinding();
		}

		private void BugDescriptionTextBox_Leave(object sender, System.EventArgs e)
		{
			BugRecordsGridControl.ResumeBinding();
		}


		private void BugRecordsGridControl_ModifyCellStyle(object sender, ModifyCellStyleEventArgs e)
		{
			// With an empty lookup table, a combo cell has nothing to choose, so type and module
			// cells become read-only. The counts include rows marked deleted.
			if (e.Cell.Column == BugTypeColumn)
			{
				if (DataSet.BugTypes.Count <= 0)
				{
					e.Style.AllowEdit = false;
				}
			}
			else if (e.Cell.Column == BugModuleColumn)
			{
				if (DataSet.Modules.Count <= 0)
				{
					e.Style.AllowEdit = false;
				}
			}
		}

		#endregion
	}
}
