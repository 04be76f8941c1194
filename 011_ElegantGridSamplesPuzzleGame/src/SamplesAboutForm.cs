/*
 * An About dialog whose title and component label are filled from the two constructor arguments
 * after the designer layout is built. Clicking either link label passes that label's own text,
 * with a mail prefix for the e-mail one, to the shell through OpenLink. If no handler can be
 * started, a warning box appears and the dialog stays open.
 */
namespace Elegant.Grid.Samples
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Windows.Forms;

   /// <summary>
   /// Represents the "About" dialog of the sample applications.
   /// </summary>
   public class SamplesAboutForm : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Button CloseButton;
      private System.Windows.Forms.Label ComponentNameLabel;
      private System.Windows.Forms.Label CopyrightLabel;
      private System.Windows.Forms.Label WebSiteLabel;
      private System.Windows.Forms.LinkLabel WebSiteLinkLabel;
      private System.Windows.Forms.Label EMailLabel;
      private System.Windows.Forms.LinkLabel EMailLinkLabel;
      private System.Windows.Forms.PictureBox LogoPictureBox;

      /// <summary>
      /// Contains all the components used by the form.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private Label label1;

      /// <summary>
      /// Initializes new instance of the <see cref="SamplesAboutForm"/> class.
      /// </summary>
      public SamplesAboutForm( string sampleName , string componentName )
      {
         InitializeComponent();
         // InitializeComponent sets a default title, so the title must be set after it or it would
         // be overwritten.
         this.Text = "About " + sampleName;
         this.ComponentNameLabel.Text = componentName; 
      }

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing,
      /// or resetting unmanaged resources.
      /// </summary>
      protected override void Dispose( bool disposing )
		{
         if ( disposing && (components != null) )
            components.Dispose();
			base.Dispose( disposing );
		}

      /// <summary>
      /// This method is required by the Windows Forms Designer.
      /// Do not modify the contents of this method with the code editor.
      /// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SamplesAboutForm));
			this.CloseButton = new System.Windows.Forms.Button();
			this.ComponentNameLabel = new System.Windows.Forms.Label();
			this.CopyrightLabel = new System.Windows.Forms.Label();
			this.WebSiteLabel = new System.Windows.Forms.Label();
			this.WebSiteLinkLabel = new System.Windows.Forms.LinkLabel();
			this.EMailLinkLabel = new System.Windows.Forms.LinkLabel();
			this.EMailLabel = new System.Windows.Forms.Label();
			this.LogoPictureBox = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CloseButton
			// 
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CloseButton.Location = new System.Drawing.Point(208, 344);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.TabIndex = 0;
			this.CloseButton.Text = "OK";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// ComponentNameLabel
			// 
			this.ComponentNameLabel.Location = new System.Drawing.Point(14, 232);
			this.ComponentNameLabel.Name = "ComponentNameLabel";
			this.ComponentNameLabel.Size = new System.Drawing.Size(200, 16);
			this.ComponentNameLabel.TabIndex = 2;
			// 
			// CopyrightLabel
			// 
			this.CopyrightLabel.Location = new System.Drawing.Point(14, 253);
			this.CopyrightLabel.Name = "CopyrightLabel";
			this.CopyrightLabel.Size = new System.Drawing.Size(200, 16);
			this.CopyrightLabel.TabIndex = 2;
			this.CopyrightLabel.Text = "Copyright 2006, Sample Vendor Company";
			// 
			// WebSiteLabel
			// 
			this.WebSiteLabel.Location = new System.Drawing.Point(14, 274);
			this.WebSiteLabel.Name = "WebSiteLabel";
			this.WebSiteLabel.Size = new System.Drawing.Size(58, 16);
			this.WebSiteLabel.TabIndex = 3;
			this.WebSiteLabel.Text = "Website:";
			// 
			// WebSiteLinkLabel
			// 
			this.WebSiteLinkLabel.Location = new System.Drawing.Point(72, 274);
			this.WebSiteLinkLabel.Name = "WebSiteLinkLabel";
			this.WebSiteLinkLabel.Size = new System.Drawing.Size(96, 16);
			this.WebSiteLinkLabel.TabIndex = 4;
			this.WebSiteLinkLabel.TabStop = true;
			this.WebSiteLinkLabel.Text = "www.vendor.example";
			this.WebSiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WebSiteLinkLabel_LinkClicked);
			// 
			// EMailLinkLabel
			// 
			this.EMailLinkLabel.Location = new System.Drawing.Point(72, 295);
			this.EMailLinkLabel.Name = "EMailLinkLabel";
			this.EMailLinkLabel.Size = new System.Drawing.Size(96, 16);
			this.EMailLinkLabel.TabIndex = 6;
			this.EMailLinkLabel.TabStop = true;
			this.EMailLinkLabel.Text = "info@vendor.example";
			this.EMailLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EMailLinkLabel_LinkClicked);
			// 
			// EMailLabel
			// 
			this.EMailLabel.Location = new System.Drawing.Point(14, 295);
			this.EMailLabel.Name = "EMailLabel";
			this.EMailLabel.Size = new System.Drawing.Size(58, 16);
			this.EMailLabel.TabIndex = 5;
			this.EMailLabel.Text = "E-mail:";
			// 
			// LogoPictureBox
			// 
			this.LogoPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
			this.LogoPictureBox.Location = new System.Drawing.Point(0, 0);
			this.LogoPictureBox.Name = "LogoPictureBox";
			this.LogoPictureBox.Size = new System.Drawing.Size(290, 224);
			this.LogoPictureBox.TabIndex = 7;
			this.LogoPictureBox.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 320);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Original graphics by Jane Doe";
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(290, 375);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LogoPictureBox);
			this.Controls.Add(this.EMailLinkLabel);
			this.Controls.Add(this.EMailLabel);
			this.Controls.Add(this.WebSiteLinkLabel);
			this.Controls.Add(this.WebSiteLabel);
			this.Controls.Add(this.CopyrightLabel);
			this.Controls.Add(this.ComponentNameLabel);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About 1";
			this.ResumeLayout(false);
		}

      /// <summary>
      /// With the control box turned off, this button is the visible way to close the dialog.
      /// </summary>
      private void CloseButton_Click(object sender, System.EventArgs e)
      {
         this.Close();
      }

      private void WebSiteLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         // The label's displayed text is the target, so editing the label text also changes where
         // the link goes.
         OpenLink( ( (LinkLabel)sender ).Text );
      }

      private void EMailLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         // The mailto: prefix makes the shell open the mail handler rather than treat the address
         // as a file or web name.
         OpenLink( "mailto:" + ( (LinkLabel)sender ).Text );
      }

      /// <summary>
      /// Hands the link to the system's handler. Where none can be started, a message says so and
      /// the program goes on.
      /// </summary>
      private void OpenLink( string target )
      {
         try
         {
            Process.Start( target );
         }
         catch ( Win32Exception exception )
         {
            // Only Win32Exception is caught here; the warning uses the dialog's own title as its
            // caption.
            MessageBox.Show( this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
         }
      }
   }
}
