/*
 * Modal dialog that takes a license key and installs it through Licenser.InstallDesignTimeLicense.
 * OK stays disabled until the trimmed key is non-empty. Clicking OK passes the trimmed key on and
 * reports the outcome in a message box: a null result means an invalid key,
 * ProductIsAlreadyLicensedException means an existing license, and any other result shows the
 * installed product and version. Cancel or Escape closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elegant.Auxilary.LicenseManager
{
	public class InstallLicenseForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label LicenseKeyLabel;
		private System.Windows.Forms.TextBox LicenseKeyTextBox;
		/// <summary>
		/// Disabled in the designer code; LicenseKeyTextBox_TextChanged is the only place that
		/// enables it.
		/// </summary>
		private System.Windows.Forms.Button OkButton;
		/// <summary>
		/// Assigned to the form's CancelButton property, so Escape clicks it, and its
		/// DialogResult.Cancel closes the dialog.
		/// </summary>
		private System.Windows.Forms.Button CancelButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public InstallLicenseForm()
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
			this.LicenseKeyLabel = new System.Windows.Forms.Label();
			this.LicenseKeyTextBox = new System.Windows.Forms.TextBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LicenseKeyLabel
			// 
			this.LicenseKeyLabel.Location = new System.Drawing.Point(8, 16);
			this.LicenseKeyLabel.Name = "LicenseKeyLabel";
			this.LicenseKeyLabel.Size = new System.Drawing.Size(72, 16);
			this.LicenseKeyLabel.TabIndex = 0;
			this.LicenseKeyLabel.Text = "License Key:";
			// 
			// LicenseKeyTextBox
			// 
			this.LicenseKeyTextBox.Location = new System.Drawing.Point(80, 13);
			this.LicenseKeyTextBox.Name = "LicenseKeyTextBox";
			this.LicenseKeyTextBox.Size = new System.Drawing.Size(232, 20);
			this.LicenseKeyTextBox.TabIndex = 1;
			this.LicenseKeyTextBox.Text = "";
			this.LicenseKeyTextBox.TextChanged += new System.EventHandler(this.LicenseKeyTextBox_TextChanged);
			// 
			// OkButton
			// 
			this.OkButton.Enabled = false;
			this.OkButton.Location = new System.Drawing.Point(160, 48);
			this.OkButton.Name = "OkButton";
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(237, 48);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.TabIndex = 4;
			this.CancelButton1.Text = "Cancel";
			// 
			// InstallLicenseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(320, 79);
			this.ControlBox = false;
			this.Controls.Add(this.CancelButton1);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.LicenseKeyTextBox);
			this.Controls.Add(this.LicenseKeyLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "InstallLicenseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Install License";
			this.ResumeLayout(false);

		}
		#endregion

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// A null return is treated as a rejected key; only
				// ProductIsAlreadyLicensedException is caught below.
				Licenser.License license = Licenser.InstallDesignTimeLicense(LicenseKeyTextBox.Text.Trim());
				if (license == null) 
				{
					MessageBox.Show(this, "The license key you entered is not valid.", "Invalid License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} 
				else 
				{
					MessageBox.Show(this, "The license is successfully installed.\nProduct: " + license.ProductDescription + "\nVersion: " + license.Version, "The license is installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Licenser.ProductIsAlreadyLicensedException exc) 
			{
				MessageBox.Show(this, "The license for this product is already installed.\nProduct: " + exc.ExistingLicense.ProductDescription + "\nVersion: " + exc.ExistingLicense.Version, "The license is already installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// Set after every handled outcome, including a rejected key, so the owner always
			// receives OK from this path.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void LicenseKeyTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace-only input counts as empty, which matches the Trim applied before
			// installing.
			OkButton.Enabled = LicenseKeyTextBox.Text.Trim().Length > 0;
		}
	}
}
