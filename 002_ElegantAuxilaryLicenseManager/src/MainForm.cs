/*
 * Main window that lists installed design-time licenses in a grid and lets the user install or
 * uninstall them. The grid is bound to Licenser.InstalledDesignTimeLicenses on load. It is bound
 * again after an install dialog returns OK and after an uninstall with a non-empty selection. The
 * install button, the context menu item and a grid double-click all lead to OnInstallLicense. Both
 * uninstall entry points lead to OnUninstallLicenses, which asks for confirmation and then acts on
 * the grid's selected data items.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui.Grid;

namespace Elegant.Auxilary.LicenseManager
{
	public class MainForm : System.Windows.Forms.Form
	{
		private Elegant.Ui.Grid.BoundGridControl InstalledLicensesGridControl;
		/// <summary>
		/// The three columns bind by DataPropertyName to the ProductDescription, Version and
		/// LicenseKey properties of the bound items, so those property names must stay in step with
		/// Licenser.License.
		/// </summary>
		private Elegant.Ui.Grid.Column ProductColumn;
		private Elegant.Ui.Grid.Column VersionColumn;
		private Elegant.Ui.Grid.Column LicenseKeyColumn;
		private System.Windows.Forms.Button InstallLicenseButton;
		private System.Windows.Forms.Button UninstallLicensesButton;
		private System.Windows.Forms.Button CloseButton;
		/// <summary>
		/// Its AllowEdit is false, which makes every grid cell read-only.
		/// </summary>
		private Elegant.Ui.Grid.CellStyle InstalledLicensesGridControlGeneralCellStyle;
		private System.Windows.Forms.MenuItem UninstallLicenseMenuItem;
		private System.Windows.Forms.ContextMenu InstalledLicensesGridControlContextMenu;
		private System.Windows.Forms.MenuItem InstallLicenseMenuItem;
		private System.Windows.Forms.Panel ButtonsPanel;
		private System.Windows.Forms.Label InformationLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.InstalledLicensesGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.InstalledLicensesGridControlGeneralCellStyle = new Elegant.Ui.Grid.CellStyle();
			this.ProductColumn = new Elegant.Ui.Grid.Column();
			this.VersionColumn = new Elegant.Ui.Grid.Column();
			this.LicenseKeyColumn = new Elegant.Ui.Grid.Column();
			this.InstalledLicensesGridControlContextMenu = new System.Windows.Forms.ContextMenu();
			this.InstallLicenseMenuItem = new System.Windows.Forms.MenuItem();
			this.UninstallLicenseMenuItem = new System.Windows.Forms.MenuItem();
			this.InstallLicenseButton = new System.Windows.Forms.Button();
			this.UninstallLicensesButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.ButtonsPanel = new System.Windows.Forms.Panel();
			this.InformationLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.InstalledLicensesGridControl)).BeginInit();
			this.ButtonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// InstalledLicensesGridControl
			// 
			this.InstalledLicensesGridControl.AllowColumnSorting = false;
			this.InstalledLicensesGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
																								   this.InstalledLicensesGridControlGeneralCellStyle});
			this.InstalledLicensesGridControl.CellVerticalBorderWidth = 0;
			this.InstalledLicensesGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
																							 this.ProductColumn,
																							 this.VersionColumn,
																							 this.LicenseKeyColumn});
			this.InstalledLicensesGridControl.ColumnsAutoSizeMode = Elegant.Ui.Grid.ColumnAutoSizeMode.ProportionalFill;
			this.InstalledLicensesGridControl.ContextMenu = this.InstalledLicensesGridControlContextMenu;
			this.InstalledLicensesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.InstalledLicensesGridControl.DataMember = null;
			this.InstalledLicensesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InstalledLicensesGridControl.DockRepositionExpected = false;
			this.InstalledLicensesGridControl.FocusedCell = null;
			this.InstalledLicensesGridControl.FullRowFocus = true;
			this.InstalledLicensesGridControl.GroupByBoxInfoTextColor = System.Drawing.SystemColors.ControlDark;
			this.InstalledLicensesGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.InstalledLicensesGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.InstalledLicensesGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.InstalledLicensesGridControl.HeaderRightNormalCustomGlyphName = null;
			this.InstalledLicensesGridControl.HorizontalScrollBarEnabled = false;
			this.InstalledLicensesGridControl.HorizontalScrollBarHeight = -1;
			this.InstalledLicensesGridControl.HorizontalScrollBarLargeChange = 732;
			this.InstalledLicensesGridControl.HorizontalScrollBarMaximum = 732;
			this.InstalledLicensesGridControl.HorizontalScrollBarSmallChange = 1;
			this.InstalledLicensesGridControl.HorizontalScrollBarValue = 0;
			this.InstalledLicensesGridControl.HorizontalScrollBarVisible = false;
			this.InstalledLicensesGridControl.Location = new System.Drawing.Point(0, 56);
			this.InstalledLicensesGridControl.Name = "InstalledLicensesGridControl";
			this.InstalledLicensesGridControl.OverlayImageOpacity = 0.1;
			this.InstalledLicensesGridControl.ShowHorizontalScrollBarButtons = true;
			this.InstalledLicensesGridControl.ShowSelectionAlways = true;
			this.InstalledLicensesGridControl.ShowVerticalScrollBarButtons = true;
			this.InstalledLicensesGridControl.Size = new System.Drawing.Size(736, 295);
			this.InstalledLicensesGridControl.TabIndex = 0;
			this.InstalledLicensesGridControl.VerticalScrollBarEnabled = false;
			this.InstalledLicensesGridControl.VerticalScrollBarLargeChange = 1;
			this.InstalledLicensesGridControl.VerticalScrollBarMaximum = 0;
			this.InstalledLicensesGridControl.VerticalScrollBarSmallChange = 1;
			this.InstalledLicensesGridControl.VerticalScrollBarValue = 0;
			this.InstalledLicensesGridControl.VerticalScrollBarVisible = false;
			this.InstalledLicensesGridControl.VerticalScrollBarWidth = -1;
			this.InstalledLicensesGridControl.DoubleClick += new System.EventHandler(this.InstalledLicensesGridControl_DoubleClick);
			// 
			// InstalledLicensesGridControlGeneralCellStyle
			// 
			this.InstalledLicensesGridControlGeneralCellStyle.AllowEdit = false;
			// 
			// ProductColumn
			// 
			this.ProductColumn.DataPropertyName = "ProductDescription";
			this.ProductColumn.FillWeight = 68.87764F;
			this.ProductColumn.HeaderText = "Product";
			this.ProductColumn.MappingDisplayDataMember = null;
			this.ProductColumn.MappingValueDataMember = null;
			this.ProductColumn.Width = 166;
			// 
			// VersionColumn
			// 
			this.VersionColumn.DataPropertyName = "Version";
			this.VersionColumn.FillWeight = 43.10305F;
			this.VersionColumn.HeaderText = "Version";
			this.VersionColumn.MappingDisplayDataMember = null;
			this.VersionColumn.MappingValueDataMember = null;
			this.VersionColumn.Width = 107;
			// 
			// LicenseKeyColumn
			// 
			this.LicenseKeyColumn.DataPropertyName = "LicenseKey";
			this.LicenseKeyColumn.FillWeight = 198.3714F;
			this.LicenseKeyColumn.HeaderText = "License Key";
			this.LicenseKeyColumn.MappingDisplayDataMember = null;
			this.LicenseKeyColumn.MappingValueDataMember = null;
			this.LicenseKeyColumn.Width = 459;
			// 
			// InstalledLicensesGridControlContextMenu
			// 
			this.InstalledLicensesGridControlContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													 this.InstallLicenseMenuItem,
																													 this.UninstallLicenseMenuItem});
			// 
			// InstallLicenseMenuItem
			// 
			this.InstallLicenseMenuItem.Index = 0;
			this.InstallLicenseMenuItem.Text = "&Install License...";
			this.InstallLicenseMenuItem.Click += new System.EventHandler(this.InstallLicenseMenuItem_Click);
			// 
			// UninstallLicenseMenuItem
			// 
			this.UninstallLicenseMenuItem.Index = 1;
			this.UninstallLicenseMenuItem.Text = "&Uninstall Selected License(s)";
			this.UninstallLicenseMenuItem.Click += new System.EventHandler(this.UninstallLicenseMenuItem_Click);
			// 
			// InstallLicenseButton
			// 
			this.InstallLicenseButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.InstallLicenseButton.BackColor = System.Drawing.Color.White;
			this.InstallLicenseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.InstallLicenseButton.Location = new System.Drawing.Point(5, 14);
			this.InstallLicenseButton.Name = "InstallLicenseButton";
			this.InstallLicenseButton.Size = new System.Drawing.Size(104, 23);
			this.InstallLicenseButton.TabIndex = 1;
			this.InstallLicenseButton.Text = "&Install License...";
			this.InstallLicenseButton.Click += new System.EventHandler(this.InstallLicenseButton_Click);
			// 
			// UninstallLicensesButton
			// 
			this.UninstallLicensesButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.UninstallLicensesButton.BackColor = System.Drawing.Color.White;
			this.UninstallLicensesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UninstallLicensesButton.Location = new System.Drawing.Point(111, 14);
			this.UninstallLicensesButton.Name = "UninstallLicensesButton";
			this.UninstallLicensesButton.Size = new System.Drawing.Size(160, 23);
			this.UninstallLicensesButton.TabIndex = 1;
			this.UninstallLicensesButton.Text = "&Uninstall Selected License(s)";
			this.UninstallLicensesButton.Click += new System.EventHandler(this.UninstallLicensesButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CloseButton.Location = new System.Drawing.Point(658, 14);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.TabIndex = 2;
			this.CloseButton.Text = "&Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Controls.Add(this.UninstallLicensesButton);
			this.ButtonsPanel.Controls.Add(this.InstallLicenseButton);
			this.ButtonsPanel.Controls.Add(this.CloseButton);
			this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonsPanel.Location = new System.Drawing.Point(0, 351);
			this.ButtonsPanel.Name = "ButtonsPanel";
			this.ButtonsPanel.Size = new System.Drawing.Size(736, 40);
			this.ButtonsPanel.TabIndex = 3;
			// 
			// InformationLabel
			// 
			this.InformationLabel.BackColor = System.Drawing.Color.White;
			this.InformationLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.InformationLabel.Location = new System.Drawing.Point(0, 0);
			this.InformationLabel.Name = "InformationLabel";
			this.InformationLabel.Size = new System.Drawing.Size(736, 56);
			this.InformationLabel.TabIndex = 0;
			this.InformationLabel.Text = "License Manager allows you to install and uninstall licenses for installed Elegan" +
				"t components. Having purchased a license for an Elegant component, you get a lic" +
				"ense key. To install the license, click Install License..., type in the license " +
				"key and click OK. To uninstall the license(s), select them in the list and click" +
				" Uninstall Selected License(s).";
			this.InformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(736, 391);
			this.Controls.Add(this.InstalledLicensesGridControl);
			this.Controls.Add(this.InformationLabel);
			this.Controls.Add(this.ButtonsPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Elegant License Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.InstalledLicensesGridControl)).EndInit();
			this.ButtonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			UpdateInstalledLicensesInformation();
		}

        private void UpdateInstalledLicensesInformation()
		{
			// Called after each change. The grid is bound to whatever InstalledDesignTimeLicenses
			// returns at that moment, and the empty data member binds that object directly.
			InstalledLicensesGridControl.SetDataBinding(Licenser.InstalledDesignTimeLicenses, "");
		}

		private void InstallLicenseButton_Click(object sender, System.EventArgs e)
		{
			OnInstallLicense();
		}

		private void OnInstallLicense() 
		{
			InstallLicenseForm installForm = new InstallLicenseForm();
			// InstallLicenseForm returns OK after any attempt, even a rejected key, so the grid is
			// rebound after every attempt and skipped only on Cancel.
			if (installForm.ShowDialog(this) == DialogResult.OK) 
			{
				UpdateInstalledLicensesInformation();
			}
		}

		private void UninstallLicensesButton_Click(object sender, System.EventArgs e)
		{
			OnUninstallLicenses();
		}

		private void OnUninstallLicenses() 
		{
			// These are the bound License objects themselves, which is why the loop below can cast
			// them back.
			ICollection selectedLicenses = InstalledLicensesGridControl.SelectedDataSourceItems;
			if (selectedLicenses.Count == 0) 
			{
				// With nothing selected there is no prompt and no rebind.
				return;
			}
			if (MessageBox.Show(this, "Are you sure you want to uninstall " + selectedLicenses.Count + " license(s)?", "Confirm License(s) Uninstall", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) 
			{
				foreach (object licenseObject in selectedLicenses) 
				{
					 Licenser.UninstallDesignTimeLicense((Licenser.License)licenseObject);
				}
			}
			// Runs whether the user answered Yes or No.
			UpdateInstalledLicensesInformation();
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void UninstallLicenseMenuItem_Click(object sender, System.EventArgs e)
		{
			OnUninstallLicenses();
		}

		private void InstallLicenseMenuItem_Click(object sender, System.EventArgs e)
		{
			OnInstallLicense();
		}

		/// <summary>
		/// A double-click anywhere on the grid, including on a row, opens the install dialog rather
		/// than acting on that row.
		/// </summary>
		private void InstalledLicensesGridControl_DoubleClick(object sender, System.EventArgs e)
		{
			OnInstallLicense();
		}
	}
}
