/*
 * A borderless, topmost wait window that, on its first paint, runs the installer engine on a
 * background thread and closes itself when the engine returns. The engine reports back through the
 * public methods, which append log lines and move the progress bar on the window's thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Elegant.Auxilary.ToolboxComponentInstaller
{
	public class InformationForm : Form
	{
#region Controls
		private System.Windows.Forms.Label InformationLabel;
		private System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.ProgressBar OperationProgressBar;
		private System.Windows.Forms.TextBox OperationLogTextBox;
		private System.ComponentModel.Container components = null;
#endregion

#region Construction
		public InformationForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.InformationLabel = new System.Windows.Forms.Label();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.OperationLogTextBox = new System.Windows.Forms.TextBox();
			this.OperationProgressBar = new System.Windows.Forms.ProgressBar();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// InformationLabel
			// 
			this.InformationLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.InformationLabel.Location = new System.Drawing.Point(0, 0);
			this.InformationLabel.Name = "InformationLabel";
			this.InformationLabel.Size = new System.Drawing.Size(336, 40);
			this.InformationLabel.TabIndex = 0;
			this.InformationLabel.Text = "Please wait while performing Microsoft Visual Studio integration tasks. This may" +
    " take several minutes.";
			this.InformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.OperationLogTextBox);
			this.MainPanel.Controls.Add(this.OperationProgressBar);
			this.MainPanel.Controls.Add(this.InformationLabel);
			this.MainPanel.Location = new System.Drawing.Point(8, 8);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(336, 136);
			this.MainPanel.TabIndex = 1;
			// 
			// OperationLogTextBox
			// 
			this.OperationLogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OperationLogTextBox.Location = new System.Drawing.Point(0, 40);
			this.OperationLogTextBox.Multiline = true;
			this.OperationLogTextBox.Name = "OperationLogTextBox";
			this.OperationLogTextBox.ReadOnly = true;
			this.OperationLogTextBox.Size = new System.Drawing.Size(336, 73);
			this.OperationLogTextBox.TabIndex = 3;
			this.OperationLogTextBox.Text = "";
			// 
			// OperationProgressBar
			// 
			this.OperationProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.OperationProgressBar.Location = new System.Drawing.Point(0, 113);
			this.OperationProgressBar.Name = "OperationProgressBar";
			this.OperationProgressBar.Size = new System.Drawing.Size(336, 23);
			this.OperationProgressBar.TabIndex = 2;
			// 
			// InformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 152);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	 this.MainPanel});
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "InformationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InformationForm";
			this.TopMost = true;
			this.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
#endregion

#region Overrides
		private void StartEngine()
		{
			try
			{
				ToolboxComponentInstallerEngine.Start(this);
				
				// Keeps the window open one more second after the engine returns, with its last
				// log lines still shown.
				Thread.Sleep(1000);
			}
			finally
			{
				// Close must run on the window's thread. Being in finally, it also runs when the
				// engine throws.
				Invoke(new MethodInvoker(Close));
			}
		}
		
		private bool _AlreadyHasBeenPainted;
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Only the first paint starts the worker, so later repaints never start a second
			// engine run.
			if (!_AlreadyHasBeenPainted)
			{
				Thread thread = new Thread(new ThreadStart(this.StartEngine));
				thread.Start();

				_AlreadyHasBeenPainted = true;
			}
		}

		protected override CreateParams CreateParams 
		{ 
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 1;
				return cp;
			}
		}
#endregion

#region Public methods
		// The engine calls these from its worker thread; each runs on the window's thread.
		public void AddOperationLogEntry(string message)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action<string>(AddOperationLogEntry), message);
				return;
			}
			// Adds a CRLF only before entries after the first, so the log never starts with a
			// blank line.
			if (OperationLogTextBox.Text.Length == 0)
				OperationLogTextBox.Text = message;
			else
				OperationLogTextBox.Text += "\r\n" + message;
			
			// Moves the caret to the end and scrolls there, so the newest entry is visible.
			OperationLogTextBox.Select(OperationLogTextBox.Text.Length, 0);
			OperationLogTextBox.ScrollToCaret();
		}
		
		public void IncreaseOperationProgess(int percentageDelta)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action<int>(IncreaseOperationProgess), percentageDelta);
				return;
			}
			// The bar keeps its default range of 0 to 100, so a total past it throws, for example
			// 90 plus 20.
			OperationProgressBar.Value += percentageDelta;
		}
		
		public void SetOperationProgess(int percentage)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action<int>(SetOperationProgess), percentage);
				return;
			}
			OperationProgressBar.Value = percentage;
		}
#endregion
	}
}
