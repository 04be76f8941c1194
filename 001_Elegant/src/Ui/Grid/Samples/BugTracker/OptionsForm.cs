/*
 * Lets the user edit the Modules and BugTypes tables of the data set held by MainForm.Instance. On
 * load both grids are bound to those tables, and the Add, Remove and Edit buttons and the Delete
 * key change rows of that shared data set directly. OK writes the pending changes to the database
 * and refreshes the main form's modules; Cancel rolls back the uncommitted row changes in both
 * tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Grid.Samples.BugTracker;

namespace Elegant.Ui.Grid.Samples.BugTracker
{
	public class OptionsForm : Form
	{
		private Panel ModalButtonsPanel;
		private Button OkButton;
		private Button RejectButton;
		private BoundGridControl ModulesGridControl;
		private BoundGridControl BugTypesGridControl;
		private TabControl TabControl;
		private TabPage ModulesTabPage;
		private TabPage BugTypesTabPage;
		private Panel ModulesButtonsPanel;
		private Button AddNewModuleButton;
		private Button RemoveSelectedModuleButton;
		private Button EditSelectedModuleButton;
		private Panel panel1;
		private Button AddNewTypeButton;
		private Button RemoveSelectedTypeButton;
		private Button EditSelectedTypeButton;
		private ImageList GridsImageList;
		private Column ModuleDescritpionColumn;
		private Column BugTypeDescriptionColumn;
		private TextCellStyle textCellStyle1;
		private TextCellStyle textCellStyle2;
		private System.ComponentModel.IContainer components;

		public OptionsForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( Elegant.Ui.Grid.Samples.BugTracker.OptionsForm ) );
			this.ModalButtonsPanel = new System.Windows.Forms.Panel();
			this.RejectButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.BugTypesGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.BugTypeDescriptionColumn = new Elegant.Ui.Grid.Column();
			this.textCellStyle2 = new Elegant.Ui.Grid.TextCellStyle();
			this.BugTypeDescriptionColumn = new Elegant.Ui.Grid.Column();
			this.GridsImageList = new System.Windows.Forms.ImageList( this.components );
			this.ModulesGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
			this.ModuleDescritpionColumn = new Elegant.Ui.Grid.Column();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.ModulesTabPage = new System.Windows.Forms.TabPage();
			this.ModulesButtonsPanel = new System.Windows.Forms.Panel();
			this.AddNewModuleButton = new System.Windows.Forms.Button();
			this.RemoveSelectedModuleButton = new System.Windows.Forms.Button();
			this.EditSelectedModuleButton = new System.Windows.Forms.Button();
			this.BugTypesTabPage = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.AddNewTypeButton = new System.Windows.Forms.Button();
			this.RemoveSelectedTypeButton = new System.Windows.Forms.Button();
			this.EditSelectedTypeButton = new System.Windows.Forms.Button();

			this.ModalButtonsPanel.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.BugTypesGridControl ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.ModulesGridControl ) ).BeginInit();
			this.TabControl.SuspendLayout();
			this.ModulesTabPage.SuspendLayout();
			this.ModulesButtonsPanel.SuspendLayout();
			this.BugTypesTabPage.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			this.ModalButtonsPanel.Controls.Add( this.RejectButton );
			this.ModalButtonsPanel.Controls.Add( this.OkButton );
			this.ModalButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ModalButtonsPanel.Location = new System.Drawing.Point( 0, 344 );
			this.ModalButtonsPanel.Name = "ModalButtonsPanel";
			this.ModalButtonsPanel.Size = new System.Drawing.Size( 458, 40 );
			this.ModalButtonsPanel.TabIndex = 0;

			this.RejectButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.RejectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RejectButton.Location = new System.Drawing.Point( 376, 8 );
			this.RejectButton.Name = "RejectButton";
			this.RejectButton.TabIndex = 1;
			this.RejectButton.Text = "Cancel";
			this.RejectButton.Click += new System.EventHandler( this.RejectButton_Click );

			this.OkButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OkButton.Location = new System.Drawing.Point( 296, 8 );
			this.OkButton.Name = "OkButton";
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler( this.OkButton_Click );

			this.BugTypesGridControl.AutoHideVerticalScrollBar = false;
			this.BugTypesGridControl.CellStyles.AddRange( new Elegant.Ui.Grid.CellStyle[] {
                                                                                                this.textCellStyle2} );
			this.BugTypesGridControl.Columns.AddRange( new Elegant.Ui.Grid.Column[] {
                                                                                       this.BugTypeDescriptionColumn} );
			this.BugTypesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.BugTypesGridControl.DataMember = null;
			this.BugTypesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BugTypesGridControl.FocusedCell = null;
			this.BugTypesGridControl.HeaderVisible = false;
			this.BugTypesGridControl.HorizontalScrollBarEnabled = false;
			this.BugTypesGridControl.HorizontalScrollBarHeight = -1;
			this.BugTypesGridControl.HorizontalScrollBarLargeChange = 302;
			this.BugTypesGridControl.HorizontalScrollBarMaximum = 285;
			this.BugTypesGridControl.HorizontalScrollBarSmallChange = 1;
			this.BugTypesGridControl.HorizontalScrollBarValue = 0;
			this.BugTypesGridControl.HorizontalScrollBarVisible = false;
			this.BugTypesGridControl.HorizontalScrollingEnabled = false;
			this.BugTypesGridControl.ImageList = this.GridsImageList;
			this.BugTypesGridControl.Location = new System.Drawing.Point( 0, 0 );
			this.BugTypesGridControl.MultipleSelection = false;
			this.BugTypesGridControl.Name = "BugTypesGridControl";
			this.BugTypesGridControl.ShowHorizontalScrollBarButtons = true;
			this.BugTypesGridControl.ShowVerticalScrollBarButtons = true;
			this.BugTypesGridControl.Size = new System.Drawing.Size( 306, 318 );
			this.BugTypesGridControl.TabIndex = 2;
			this.BugTypesGridControl.VerticalScrollBarEnabled = false;
			this.BugTypesGridControl.VerticalScrollBarLargeChange = 1;
			this.BugTypesGridControl.VerticalScrollBarMaximum = 0;
			this.BugTypesGridControl.VerticalScrollBarSmallChange = 1;
			this.BugTypesGridControl.VerticalScrollBarValue = 0;
			this.BugTypesGridControl.VerticalScrollBarVisible = false;
			this.BugTypesGridControl.VerticalScrollBarWidth = -1;
			this.BugTypesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler( this.BugTypesGridControl_KeyDown );

			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle2.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;

			this.BugTypeDescriptionColumn.DataPropertyName = "Description";
			this.BugTypeDescriptionColumn.HeaderText = "Description";
			this.BugTypeDescriptionColumn.MappingDisplayDataMember = null;
			this.BugTypeDescriptionColumn.MappingValueDataMember = null;
			this.BugTypeDescriptionColumn.Width = 285;

			this.GridsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.GridsImageList.ImageSize = new System.Drawing.Size( 16, 16 );
			this.GridsImageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer ) ( resources.GetObject( "GridsImageList.ImageStream" ) ) );
			this.GridsImageList.TransparentColor = System.Drawing.Color.Fuchsia;

			this.ModulesGridControl.AutoHideVerticalScrollBar = false;
			this.ModulesGridControl.CellStyles.AddRange( new Elegant.Ui.Grid.CellStyle[] {
                                                                                                this.textCellStyle1} );
			this.ModulesGridControl.Columns.AddRange( new Elegant.Ui.Grid.Column[] {
                                                                                       this.ModuleDescritpionColumn} );
			this.ModulesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.ModulesGridControl.DataMember = null;
			this.ModulesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModulesGridControl.FocusedCell = null;
			this.ModulesGridControl.HeaderVisible = false;
			this.ModulesGridControl.HorizontalScrollBarEnabled = false;
			this.ModulesGridControl.HorizontalScrollBarHeight = -1;
			this.ModulesGridControl.HorizontalScrollBarLargeChange = 302;
			this.ModulesGridControl.HorizontalScrollBarMaximum = 285;
			this.ModulesGridControl.HorizontalScrollBarSmallChange = 1;
			this.ModulesGridControl.HorizontalScrollBarValue = 0;
			this.ModulesGridControl.HorizontalScrollBarVisible = false;
			this.ModulesGridControl.HorizontalScrollingEnabled = false;
			this.ModulesGridControl.ImageList = this.GridsImageList;
			this.ModulesGridControl.Location = new System.Drawing.Point( 0, 0 );
			this.ModulesGridControl.MultipleSelection = false;
			this.ModulesGridControl.Name = "ModulesGridControl";
			this.ModulesGridControl.ShowHorizontalScrollBarButtons = true;
			this.ModulesGridControl.ShowVerticalScrollBarButtons = true;
			this.ModulesGridControl.Size = new System.Drawing.Size( 306, 318 );
			this.ModulesGridControl.TabIndex = 1;
			this.ModulesGridControl.VerticalScrollBarEnabled = false;
			this.ModulesGridControl.VerticalScrollBarLargeChange = 1;
			this.ModulesGridControl.VerticalScrollBarMaximum = 0;
			this.ModulesGridControl.VerticalScrollBarSmallChange = 1;
			this.ModulesGridControl.VerticalScrollBarValue = 0;
			this.ModulesGridControl.VerticalScrollBarVisible = false;
			this.ModulesGridControl.VerticalScrollBarWidth = -1;
			this.ModulesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ModulesGridControl_KeyDown );

			this.textCellStyle1.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;

			this.ModuleDescritpionColumn.DataPropertyName = "Description";
			this.ModuleDescritpionColumn.HeaderText = null;
			this.ModuleDescritpionColumn.MappingDisplayDataMember = null;
			this.ModuleDescritpionColumn.MappingValueDataMember = null;
			this.ModuleDescritpionColumn.Width = 285;

			this.TabControl.Controls.Add( this.ModulesTabPage );
			this.TabControl.Controls.Add( this.BugTypesTabPage );
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.Location = new System.Drawing.Point( 0, 0 );
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Size = new System.Drawing.Size( 458, 344 );
			this.TabControl.TabIndex = 4;

			this.ModulesTabPage.Controls.Add( this.ModulesGridControl );
			this.ModulesTabPage.Controls.Add( this.ModulesButtonsPanel );
			this.ModulesTabPage.Location = new System.Drawing.Point( 4, 22 );
			this.ModulesTabPage.Name = "ModulesTabPage";
			this.ModulesTabPage.Size = new System.Drawing.Size( 450, 318 );
			this.ModulesTabPage.TabIndex = 0;
			this.ModulesTabPage.Text = "Modules";

			this.ModulesButtonsPanel.Controls.Add( this.AddNewModuleButton );
			this.ModulesButtonsPanel.Controls.Add( this.RemoveSelectedModuleButton );
			this.ModulesButtonsPanel.Controls.Add( this.EditSelectedModuleButton );
			this.ModulesButtonsPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.ModulesButtonsPanel.Location = new System.Drawing.Point( 306, 0 );
			this.ModulesButtonsPanel.Name = "ModulesButtonsPanel";
			this.ModulesButtonsPanel.Size = new System.Drawing.Size( 144, 318 );
			this.ModulesButtonsPanel.TabIndex = 2;

			this.AddNewModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddNewModuleButton.Location = new System.Drawing.Point( 16, 8 );
			this.AddNewModuleButton.Name = "AddNewModuleButton";
			this.AddNewModuleButton.Size = new System.Drawing.Size( 120, 35 );
			this.AddNewModuleButton.TabIndex = 0;
			this.AddNewModuleButton.Text = "Add";
			this.AddNewModuleButton.Click += new System.EventHandler( this.AddNewModuleButton_Click );

			this.RemoveSelectedModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveSelectedModuleButton.Location = new System.Drawing.Point( 16, 48 );
			this.RemoveSelectedModuleButton.Name = "RemoveSelectedModuleButton";
			this.RemoveSelectedModuleButton.Size = new System.Drawing.Size( 120, 35 );
			this.RemoveSelectedModuleButton.TabIndex = 0;
			this.RemoveSelectedModuleButton.Text = "Remove";
			this.RemoveSelectedModuleButton.Click += new System.EventHandler( this.RemoveSelectedModuleButton_Click );

			this.EditSelectedModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EditSelectedModuleButton.Location = new System.Drawing.Point( 16, 88 );
			this.EditSelectedModuleButton.Name = "EditSelectedModuleButton";
			this.EditSelectedModuleButton.Size = new System.Drawing.Size( 120, 35 );
			this.EditSelectedModuleButton.TabIndex = 0;
			this.EditSelectedModuleButton.Text = "Edit";
			this.EditSelectedModuleButton.Click += new System.EventHandler( this.EditSelectedModuleButton_Click );

			this.BugTypesTabPage.Controls.Add( this.BugTypesGridControl );
			this.BugTypesTabPage.Controls.Add( this.panel1 );
			this.BugTypesTabPage.Location = new System.Drawing.Point( 4, 22 );
			this.BugTypesTabPage.Name = "BugTypesTabPage";
			this.BugTypesTabPage.Size = new System.Drawing.Size( 450, 318 );
			this.BugTypesTabPage.TabIndex = 1;
			this.BugTypesTabPage.Text = "Bug Types";

			this.panel1.Controls.Add( this.AddNewTypeButton );
			this.panel1.Controls.Add( this.RemoveSelectedTypeButton );
			this.panel1.Controls.Add( this.EditSelectedTypeButton );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point( 306, 0 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 144, 318 );
			this.panel1.TabIndex = 3;

			this.AddNewTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddNewTypeButton.Location = new System.Drawing.Point( 16, 8 );
			this.AddNewTypeButton.Name = "AddNewTypeButton";
			this.AddNewTypeButton.Size = new System.Drawing.Size( 120, 35 );
			this.AddNewTypeButton.TabIndex = 0;
			this.AddNewTypeButton.Text = "Add";
			this.AddNewTypeButton.Click += new System.EventHandler( this.AddNewTypeButton_Click );

			this.RemoveSelectedTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveSelectedTypeButton.Location = new System.Drawing.Point( 16, 48 );
			this.RemoveSelectedTypeButton.Name = "RemoveSelectedTypeButton";
			this.RemoveSelectedTypeButton.Size = new System.Drawing.Size( 120, 35 );
			this.RemoveSelectedTypeButton.TabIndex = 0;
			this.RemoveSelectedTypeButton.Text = "Remove";
			this.RemoveSelectedTypeButton.Click += new System.EventHandler( this.RemoveSelectedTypeButton_Click );

			this.EditSelectedTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EditSelectedTypeButton.Location = new System.Drawing.Point( 16, 88 );
			this.EditSelectedTypeButton.Name = "EditSelectedTypeButton";
			this.EditSelectedTypeButton.Size = new System.Drawing.Size( 120, 35 );
			this.EditSelectedTypeButton.TabIndex = 0;
			this.EditSelectedTypeButton.Text = "Edit";
			this.EditSelectedTypeButton.Click += new System.EventHandler( this.EditSelectedTypeButton_Click );

			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 458, 384 );
			this.ControlBox = false;
			this.Controls.Add( this.TabControl );
			this.Controls.Add( this.ModalButtonsPanel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler( this.OptionsForm_Load );

			this.ModalButtonsPanel.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize ) ( this.BugTypesGridControl ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.ModulesGridControl ) ).EndInit();
			this.TabControl.ResumeLayout( false );
			this.ModulesTabPage.ResumeLayout( false );
			this.ModulesButtonsPanel.ResumeLayout( false );
			this.BugTypesTabPage.ResumeLayout( false );
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Edits already live in the shared data set, so OK only persists them; saving comes before
		/// RefreshModules so the main form reloads the rows just written.
		/// </summary>
		private void OkButton_Click( object sender, EventArgs e )
		{
			MainForm.Instance.SaveDataSetToDb();
			MainForm.Instance.RefreshModules();
			Close();
		}

		private void RejectButton_Click( object sender, EventArgs e )
		{
			// Grid updates are suspended while both tables are rolled back; the finally block
			// resumes them and restores the cursor even if RejectChanges throws.
			ModulesGridControl.BeginUpdate();
			BugTypesGridControl.BeginUpdate();
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				MainForm.Instance.DataSet.BugTypes.RejectChanges();
				MainForm.Instance.DataSet.Modules.RejectChanges();
			}
			finally
			{
				ModulesGridControl.EndUpdate( false, false );
				BugTypesGridControl.EndUpdate( false, false );
				Cursor.Current = Cursors.Default;
			}
			Close();
		}

		private void OptionsForm_Load( object sender, EventArgs e )
		{
			// Binding to the main form's tables means edits here change the same rows the main
			// form shows.
			ModulesGridControl.SetDataBinding( MainForm.Instance.DataSet, "Modules" );
			BugTypesGridControl.SetDataBinding( MainForm.Instance.DataSet, "BugTypes" );
		}

		private ElegantBugTrackerDataSet DataSet
		{
			get
			{
				return MainForm.Instance.DataSet;
			}
		}

		private void AddNewModuleButton_Click( object sender, EventArgs e )
		{
			// The new row gets a fresh GUID string and placeholder text, and stays pending until
			// OK saves it or Cancel rejects it.
			this.DataSet.Modules.AddModulesRow( Guid.NewGuid().ToString(), "New module" );
		}

		private void RemoveSelectedModuleButton_Click( object sender, EventArgs e )
		{
			OnRemoveSelectedModule();
		}

		/// <summary>
		/// Shared by the Remove button and the Delete key; does nothing when no row is focused or
		/// the focused item is not a ModulesRow.
		/// </summary>
		private void OnRemoveSelectedModule()
		{
			DataRowView dataRowView = this.ModulesGridControl.FocusedDataSourceItem as DataRowView;
			if( dataRowView != null )
			{
				ElegantBugTrackerDataSet.ModulesRow modulesRow = dataRowView.Row as ElegantBugTrackerDataSet.ModulesRow;
				if( modulesRow != null )
				{
					// A row added since the last accept is removed outright; an existing row is
					// only marked deleted until saved or rejected.
					modulesRow.Delete();
				}
			}
		}

		private void EditSelectedModuleButton_Click( object sender, EventArgs e )
		{
			// Opens an in-place editor on the focused cell, or does nothing if none is focused.
			Cell focusedCell = ModulesGridControl.FocusedCell;
			if( focusedCell != null )
			{
				focusedCell.StartEdit();
			}
		}

		private void AddNewTypeButton_Click( object sender, EventArgs e )
		{
			this.DataSet.BugTypes.AddBugTypesRow( Guid.NewGuid().ToString(), "New type" );
		}

		private void RemoveSelectedTypeButton_Click( object sender, EventArgs e )
		{
			OnRemoveSelectedTypeCommand();
		}

		/// <summary>
		/// Same pattern as module removal, applied to the BugTypes grid.
		/// </summary>
		private void OnRemoveSelectedTypeCommand()
		{
			DataRowView dataRowView = this.BugTypesGridControl.FocusedDataSourceItem as DataRowView;
			if( dataRowView != null )
			{
				ElegantBugTrackerDataSet.BugTypesRow bugTypesRow = dataRowView.Row as ElegantBugTrackerDataSet.BugTypesRow;
				if( bugTypesRow != null )
				{
					bugTypesRow.Delete();
				}
			}
		}

		private void EditSelectedTypeButton_Click( object sender, EventArgs e )
		{
			Cell focusedCell = BugTypesGridControl.FocusedCell;
			if( focusedCell != null )
			{
				focusedCell.StartEdit();
			}
		}

		private void ModulesGridControl_KeyDown( object sender, KeyEventArgs e )
		{
			// Only the Delete key is handled; other keys fall through to the grid.
			if( e.KeyCode == Keys.Delete )
			{
				OnRemoveSelectedModule();
			}
		}

		private void BugTypesGridControl_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Delete )
			{
				OnRemoveSelectedTypeCommand();
			}
		}
	}
}
