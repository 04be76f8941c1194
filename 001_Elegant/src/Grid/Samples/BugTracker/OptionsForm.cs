/*
 * A modal options dialog that edits the Modules and BugTypes tables of the data set held by
 * MainForm.Instance, one grid per tab. On load each grid is bound to its table, so Add, Remove,
 * Edit and the Delete key change the shared data set at once. OK saves that data set to the
 * database through MainForm and refreshes the module list. Cancel rolls back pending changes in
 * both tables. With the control box hidden, these two buttons are the dialog's way out.
 */
using System;
using Elegant.Auxilary;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.BugTracker {
	public class OptionsForm : System.Windows.Forms.Form {
		private System.Windows.Forms.Panel ModalButtonsPanel;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button RejectButton;
		private Elegant.Grid.BoundGridControl ModulesGridControl;
		private Elegant.Grid.BoundGridControl BugTypesGridControl;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage ModulesTabPage;
		private System.Windows.Forms.TabPage BugTypesTabPage;
		private System.Windows.Forms.Panel ModulesButtonsPanel;
		private System.Windows.Forms.Button AddNewModuleButton;
		private System.Windows.Forms.Button RemoveSelectedModuleButton;
		private System.Windows.Forms.Button EditSelectedModuleButton;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button AddNewTypeButton;
		private System.Windows.Forms.Button RemoveSelectedTypeButton;
		private System.Windows.Forms.Button EditSelectedTypeButton;
		private System.Windows.Forms.ImageList GridsImageList;
		private Elegant.Grid.Column ModuleDescritpionColumn;
		private Elegant.Grid.Column BugTypeDescriptionColumn;
		private Elegant.Grid.TextCellStyle textCellStyle1;
		private Elegant.Grid.TextCellStyle textCellStyle2;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public OptionsForm() {
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsForm));
			this.ModalButtonsPanel = new System.Windows.Forms.Panel();
			this.RejectButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.BugTypesGridControl = new Elegant.Grid.BoundGridControl();
			this.BugTypeDescriptionColumn = new Elegant.Grid.Column();
			this.BugTypeDescriptionColumn = new Elegant.Grid.Column();
			this.textCellStyle2 = new Elegant.Grid.TextCellStyle();
			this.GridsImageList = new System.Windows.Forms.ImageList(this.components);
			this.ModulesGridControl = new Elegant.Grid.BoundGridControl();
			this.ModuleDescritpionColumn = new Elegant.Grid.Column();
			this.textCellStyle1 = new Elegant.Grid.TextCellStyle();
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
			this.BugTypesGridControl.BeginInit();
			this.ModulesGridControl.BeginInit();
			this.TabControl.SuspendLayout();
			this.ModulesTabPage.SuspendLayout();
			this.ModulesButtonsPanel.SuspendLayout();
			this.BugTypesTabPage.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ModalButtonsPanel
			// 
			this.ModalButtonsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.RejectButton,
																							this.OkButton});
			this.ModalButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ModalButtonsPanel.Location = new System.Drawing.Point(0, 344);
			this.ModalButtonsPanel.Name = "ModalButtonsPanel";
			this.ModalButtonsPanel.Size = new System.Drawing.Size(458, 40);
			this.ModalButtonsPanel.TabIndex = 0;
			// 
			// RejectButton
			// 
			this.RejectButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.RejectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RejectButton.Location = new System.Drawing.Point(376, 8);
			this.RejectButton.Name = "RejectButton";
			this.RejectButton.TabIndex = 1;
			this.RejectButton.Text = "Cancel";
			this.RejectButton.Click += new System.EventHandler(this.RejectButton_Click);
			// 
			// OkButton
			// 
			this.OkButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OkButton.Location = new System.Drawing.Point(296, 8);
			this.OkButton.Name = "OkButton";
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// BugTypesGridControl
			// 
			this.BugTypesGridControl.AutoHideVerticalScrollBar = false;
			this.BugTypesGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						  this.textCellStyle2});
			this.BugTypesGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
																					this.BugTypeDescriptionColumn});
			this.BugTypesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.BugTypesGridControl.DataMember = null;
			this.BugTypesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BugTypesGridControl.DockRepositionExpected = false;
			this.BugTypesGridControl.FocusedCell = null;
			this.BugTypesGridControl.HeaderBackgroundCustomGlyphName = null;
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
			this.BugTypesGridControl.Location = new System.Drawing.Point(0, 0);
			this.BugTypesGridControl.MultipleSelection = false;
			this.BugTypesGridControl.Name = "BugTypesGridControl";
			this.BugTypesGridControl.ShowHorizontalScrollBarButtons = true;
			this.BugTypesGridControl.ShowVerticalScrollBarButtons = true;
			this.BugTypesGridControl.Size = new System.Drawing.Size(306, 318);
			this.BugTypesGridControl.TabIndex = 2;
			this.BugTypesGridControl.VerticalScrollBarEnabled = false;
			this.BugTypesGridControl.VerticalScrollBarLargeChange = 1;
			this.BugTypesGridControl.VerticalScrollBarMaximum = 0;
			this.BugTypesGridControl.VerticalScrollBarSmallChange = 1;
			this.BugTypesGridControl.VerticalScrollBarValue = 0;
			this.BugTypesGridControl.VerticalScrollBarVisible = false;
			this.BugTypesGridControl.VerticalScrollBarWidth = -1;
			this.BugTypesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BugTypesGridControl_KeyDown);
			// 
			// BugTypeDescriptionColumn
			// 
			this.BugTypeDescriptionColumn.DataPropertyName = "Description";
			this.BugTypeDescriptionColumn.HeaderText = "Description";
			this.BugTypeDescriptionColumn.MappingDisplayDataMember = null;
			this.BugTypeDescriptionColumn.MappingValueDataMember = null;
			this.BugTypeDescriptionColumn.Width = 285;
			// 
			// textCellStyle2
			// 
			this.textCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
			this.textCellStyle2.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// GridsImageList
			// 
			this.GridsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.GridsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.GridsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GridsImageList.ImageStream")));
			this.GridsImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// ModulesGridControl
			// 
			this.ModulesGridControl.AutoHideVerticalScrollBar = false;
			this.ModulesGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
																						 this.textCellStyle1});
			this.ModulesGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
																				   this.ModuleDescritpionColumn});
			this.ModulesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.ModulesGridControl.DataMember = null;
			this.ModulesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModulesGridControl.DockRepositionExpected = false;
			this.ModulesGridControl.FocusedCell = null;
			this.ModulesGridControl.HeaderBackgroundCustomGlyphName = null;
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
			this.ModulesGridControl.Location = new System.Drawing.Point(0, 0);
			this.ModulesGridControl.MultipleSelection = false;
			this.ModulesGridControl.Name = "ModulesGridControl";
			this.ModulesGridControl.ShowHorizontalScrollBarButtons = true;
			this.ModulesGridControl.ShowVerticalScrollBarButtons = true;
			this.ModulesGridControl.Size = new System.Drawing.Size(306, 318);
			this.ModulesGridControl.TabIndex = 1;
			this.ModulesGridControl.VerticalScrollBarEnabled = false;
			this.ModulesGridControl.VerticalScrollBarLargeChange = 1;
			this.ModulesGridControl.VerticalScrollBarMaximum = 0;
			this.ModulesGridControl.VerticalScrollBarSmallChange = 1;
			this.ModulesGridControl.VerticalScrollBarValue = 0;
			this.ModulesGridControl.VerticalScrollBarVisible = false;
			this.ModulesGridControl.VerticalScrollBarWidth = -1;
			this.ModulesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModulesGridControl_KeyDown);
			// 
			// ModuleDescritpionColumn
			// 
			this.ModuleDescritpionColumn.DataPropertyName = "Description";
			this.ModuleDescritpionColumn.HeaderText = null;
			this.ModuleDescritpionColumn.MappingDisplayDataMember = null;
			this.ModuleDescritpionColumn.MappingValueDataMember = null;
			this.ModuleDescritpionColumn.Width = 285;
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// TabControl
			// 
			this.TabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ModulesTabPage,
																					 this.BugTypesTabPage});
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.Location = new System.Drawing.Point(0, 0);
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Size = new System.Drawing.Size(458, 344);
			this.TabControl.TabIndex = 4;
			// 
			// ModulesTabPage
			// 
			this.ModulesTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.ModulesGridControl,
																						 this.ModulesButtonsPanel});
			this.ModulesTabPage.Location = new System.Drawing.Point(4, 22);
			this.ModulesTabPage.Name = "ModulesTabPage";
			this.ModulesTabPage.Size = new System.Drawing.Size(450, 318);
			this.ModulesTabPage.TabIndex = 0;
			this.ModulesTabPage.Text = "Modules";
			// 
			// ModulesButtonsPanel
			// 
			this.ModulesButtonsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.AddNewModuleButton,
																							   this.RemoveSelectedModuleButton,
																							   this.EditSelectedModuleButton});
			this.ModulesButtonsPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.ModulesButtonsPanel.Location = new System.Drawing.Point(306, 0);
			this.ModulesButtonsPanel.Name = "ModulesButtonsPanel";
			this.ModulesButtonsPanel.Size = new System.Drawing.Size(144, 318);
			this.ModulesButtonsPanel.TabIndex = 2;
			// 
			// AddNewModuleButton
			// 
			this.AddNewModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddNewModuleButton.Location = new System.Drawing.Point(16, 8);
			this.AddNewModuleButton.Name = "AddNewModuleButton";
			this.AddNewModuleButton.Size = new System.Drawing.Size(120, 35);
			this.AddNewModuleButton.TabIndex = 0;
			this.AddNewModuleButton.Text = "Add";
			this.AddNewModuleButton.Click += new System.EventHandler(this.AddNewModuleButton_Click);
			// 
			// RemoveSelectedModuleButton
			// 
			this.RemoveSelectedModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveSelectedModuleButton.Location = new System.Drawing.Point(16, 48);
			this.RemoveSelectedModuleButton.Name = "RemoveSelectedModuleButton";
			this.RemoveSelectedModuleButton.Size = new System.Drawing.Size(120, 35);
			this.RemoveSelectedModuleButton.TabIndex = 0;
			this.RemoveSelectedModuleButton.Text = "Remove";
			this.RemoveSelectedModuleButton.Click += new System.EventHandler(this.RemoveSelectedModuleButton_Click);
			// 
			// EditSelectedModuleButton
			// 
			this.EditSelectedModuleButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EditSelectedModuleButton.Location = new System.Drawing.Point(16, 88);
			this.EditSelectedModuleButton.Name = "EditSelectedModuleButton";
			this.EditSelectedModuleButton.Size = new System.Drawing.Size(120, 35);
			this.EditSelectedModuleButton.TabIndex = 0;
			this.EditSelectedModuleButton.Text = "Edit";
			this.EditSelectedModuleButton.Click += new System.EventHandler(this.EditSelectedModuleButton_Click);
			// 
			// BugTypesTabPage
			// 
			this.BugTypesTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.BugTypesGridControl,
																						  this.panel1});
			this.BugTypesTabPage.Location = new System.Drawing.Point(4, 22);
			this.BugTypesTabPage.Name = "BugTypesTabPage";
			this.BugTypesTabPage.Size = new System.Drawing.Size(450, 318);
			this.BugTypesTabPage.TabIndex = 1;
			this.BugTypesTabPage.Text = "Bug Types";
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.AddNewTypeButton,
																				 this.RemoveSelectedTypeButton,
																				 this.EditSelectedTypeButton});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(306, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(144, 318);
			this.panel1.TabIndex = 3;
			// 
			// AddNewTypeButton
			// 
			this.AddNewTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddNewTypeButton.Location = new System.Drawing.Point(16, 8);
			this.AddNewTypeButton.Name = "AddNewTypeButton";
			this.AddNewTypeButton.Size = new System.Drawing.Size(120, 35);
			this.AddNewTypeButton.TabIndex = 0;
			this.AddNewTypeButton.Text = "Add";
			this.AddNewTypeButton.Click += new System.EventHandler(this.AddNewTypeButton_Click);
			// 
			// RemoveSelectedTypeButton
			// 
			this.RemoveSelectedTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveSelectedTypeButton.Location = new System.Drawing.Point(16, 48);
			this.RemoveSelectedTypeButton.Name = "RemoveSelectedTypeButton";
			this.RemoveSelectedTypeButton.Size = new System.Drawing.Size(120, 35);
			this.RemoveSelectedTypeButton.TabIndex = 0;
			this.RemoveSelectedTypeButton.Text = "Remove";
			this.RemoveSelectedTypeButton.Click += new System.EventHandler(this.RemoveSelectedTypeButton_Click);
			// 
			// EditSelectedTypeButton
			// 
			this.EditSelectedTypeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EditSelectedTypeButton.Location = new System.Drawing.Point(16, 88);
			this.EditSelectedTypeButton.Name = "EditSelectedTypeButton";
			this.EditSelectedTypeButton.Size = new System.Drawing.Size(120, 35);
			this.EditSelectedTypeButton.TabIndex = 0;
			this.EditSelectedTypeButton.Text = "Edit";
			this.EditSelectedTypeButton.Click += new System.EventHandler(this.EditSelectedTypeButton_Click);
			// 
			// OptionsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 384);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.TabControl,
																		  this.ModalButtonsPanel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			this.ModalButtonsPanel.ResumeLayout(false);
			this.BugTypesGridControl.EndInit();
			this.ModulesGridControl.EndInit();
			this.TabControl.ResumeLayout(false);
			this.ModulesTabPage.ResumeLayout(false);
			this.ModulesButtonsPanel.ResumeLayout(false);
			this.BugTypesTabPage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void OkButton_Click(object sender, System.EventArgs e) {
			// Saving runs first, so RefreshModules sees the data after the pending changes are
			// written.
			MainForm.Instance.SaveDataSetToDb();
			MainForm.Instance.RefreshModules();
			this.Close();
		}

		private void RejectButton_Click(object sender, System.EventArgs e) {
			// Redraw is suspended on both grids while RejectChanges may add, remove or revert many
			// bound rows at once. The finally block ends the updates and restores the cursor even
			// if rejecting throws.
			ModulesGridControl.BeginUpdate();
			BugTypesGridControl.BeginUpdate();
			Cursor.Current = Cursors.WaitCursor;
			try {
				// RejectChanges drops rows added since the last accept, restores deleted ones and
				// reverts edited values.
				MainForm.Instance.DataSet.BugTypes.RejectChanges();
				MainForm.Instance.DataSet.Modules.RejectChanges();
			} finally {
				ModulesGridControl.EndUpdate(false, false);
				BugTypesGridControl.EndUpdate(false, false);
				Cursor.Current = Cursors.Default;
			}
			this.Close();
		}

		private void OptionsForm_Load(object sender, System.EventArgs e) {
			// The grids show the live tables rather than copies, so every edit in this dialog
			// lands directly in MainForm's data set.
			ModulesGridControl.SetDataBinding(MainForm.Instance.DataSet, "Modules");
			BugTypesGridControl.SetDataBinding(MainForm.Instance.DataSet, "BugTypes");
		}

		/// <summary>
		/// Shortcut to the data set shared with MainForm.
		/// </summary>
		private ElegantBugTrackerDataSet DataSet {
			get { return MainForm.Instance.DataSet; }
		}

		private void AddNewModuleButton_Click(object sender, System.EventArgs e) {
			// Each new row gets a fresh GUID string as its first value and placeholder text, and
			// it appears in the grid through the binding.
			DataSet.Modules.AddModulesRow(Guid.NewGuid().ToString(), "New module");
		}

		private void RemoveSelectedModuleButton_Click(object sender, System.EventArgs e) {
			OnRemoveSelectedModule();
		}

		private void OnRemoveSelectedModule() {
			// When nothing is focused, or the focused item is not a typed Modules row, both casts
			// fail and nothing happens. Delete on a row added since the last accept removes it
			// outright; otherwise the row is only marked deleted until it is saved or rejected.
			DataRowView dataRowView = ModulesGridControl.FocusedDataSourceItem as DataRowView;
			if (dataRowView != null) {
				ElegantBugTrackerDataSet.ModulesRow moduleRow = dataRowView.Row as ElegantBugTrackerDataSet.ModulesRow;
                if (moduleRow != null) moduleRow.Delete();
			}
		}

		private void EditSelectedModuleButton_Click(object sender, System.EventArgs e) {
			// Starts in-place editing of the focused cell; it does nothing when no cell has focus.
			Cell instanceCell = ModulesGridControl.FocusedCell;
			if (instanceCell != null) {
				instanceCell.StartEdit();
			}
		}

		/// <summary>
		/// Same as adding a module, but for the BugTypes table.
		/// </summary>
		private void AddNewTypeButton_Click(object sender, System.EventArgs e) {
			DataSet.BugTypes.AddBugTypesRow(Guid.NewGuid().ToString(), "New type");
		}

		private void RemoveSelectedTypeButton_Click(object sender, System.EventArgs e) {
			OnRemoveSelectedTypeCommand();
		}

		/// <summary>
		/// Mirrors OnRemoveSelectedModule for the BugTypes grid and table.
		/// </summary>
		private void OnRemoveSelectedTypeCommand() {
			DataRowView dataRowView = BugTypesGridControl.FocusedDataSourceItem as DataRowView;
			if (dataRowView != null) {
				ElegantBugTrackerDataSet.BugTypesRow bugTypeRow = dataRowView.Row as ElegantBugTrackerDataSet.BugTypesRow;
                if (bugTypeRow != null) bugTypeRow.Delete();
			}
		}

		private void EditSelectedTypeButton_Click(object sender, System.EventArgs e) {
			Cell instanceCell = BugTypesGridControl.FocusedCell;
			if (instanceCell != null) {
				instanceCell.StartEdit();
			}
		}

		private void ModulesGridControl_KeyDown(object sender, KeyEventArgs e) {
			// The Delete key uses the same removal path as the Remove button.
			if (e.KeyCode == Keys.Delete) OnRemoveSelectedModule();
		}

		private void BugTypesGridControl_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) OnRemoveSelectedTypeCommand();
		}
	}
}
