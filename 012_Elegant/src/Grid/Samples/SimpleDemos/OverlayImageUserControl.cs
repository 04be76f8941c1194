/*
 * Demo control that shows the grid's overlay-image feature over contact data. On load, an OleDb
 * adapter fills the Contact table of the AdventureWorks dataset from an Access file, and the grid
 * is bound to that table. A bottom panel drives the overlay. The track bar sets opacity, the combo
 * box sets the draw method, and the radio buttons choose an embedded JPEG resource. Every change
 * writes a grid property and then repaints the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using Elegant.Auxilary;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class OverlayImageUserControl : System.Windows.Forms.UserControl
	{
		private AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private BoundGridControl OverlayImageGridControl;
		private OleDbDataAdapter OverlayImageDataAdapter;
		private OleDbCommand oleDbSelectCommand1;
		private OleDbCommand oleDbInsertCommand1;
		private Column ContactIDColumn;
		private Column TitleColumn;
		private Column FirstNameColumn;
		private Column LastNameColumn;
		private Column EmailAddressColumn;
		private Panel panel1;
		private ComboBox OverlayImageDrawMethod;
		private Label label1;
		private TrackBar OverlayImageOpacityTrackBar;
		private GroupBox OverlayImagesGroupBox;
		private RadioButton CoffeeBeanRadioButton;
		private RadioButton PurpleFlowerRadioButton;
		private Label label2;
		private Label label3;
		private RadioButton AutumnRadioButton;
		private Column PhoneColumn;

		public OverlayImageUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OverlayImageGridControl = new BoundGridControl();
			this.ContactIDColumn = new Column();
			this.TitleColumn = new Column();
			this.FirstNameColumn = new Column();
			this.LastNameColumn = new Column();
			this.EmailAddressColumn = new Column();
			this.PhoneColumn = new Column();
			this.AdventureWorksDataSet = new AdventureWorks();
			this.OverlayImageDataAdapter = new OleDbDataAdapter();
			this.oleDbInsertCommand1 = new OleDbCommand();
			this.DbConnection = new OleDbConnection();
			this.oleDbSelectCommand1 = new OleDbCommand();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.OverlayImagesGroupBox = new System.Windows.Forms.GroupBox();
			this.AutumnRadioButton = new System.Windows.Forms.RadioButton();
			this.CoffeeBeanRadioButton = new System.Windows.Forms.RadioButton();
			this.PurpleFlowerRadioButton = new System.Windows.Forms.RadioButton();
			this.OverlayImageDrawMethod = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.OverlayImageOpacityTrackBar = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize) (this.OverlayImageGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.AdventureWorksDataSet)).BeginInit();
			this.panel1.SuspendLayout();
			this.OverlayImagesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.OverlayImageOpacityTrackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// OverlayImageGridControl
			// 
			this.OverlayImageGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
																						this.ContactIDColumn,
																						this.TitleColumn,
																						this.FirstNameColumn,
																						this.LastNameColumn,
																						this.EmailAddressColumn,
																						this.PhoneColumn});
			this.OverlayImageGridControl.DataMember = "Contact";
			this.OverlayImageGridControl.DataSource = this.AdventureWorksDataSet;
			this.OverlayImageGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OverlayImageGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.OverlayImageGridControl.HorizontalScrollBarEnabled = false;
			this.OverlayImageGridControl.HorizontalScrollBarVisible = false;
			this.OverlayImageGridControl.Location = new System.Drawing.Point(0, 0);
			this.OverlayImageGridControl.Name = "OverlayImageGridControl";
			this.OverlayImageGridControl.RowHeaderColumn.Visible = true;
			this.OverlayImageGridControl.ShowSelectionAlways = true;
			this.OverlayImageGridControl.Size = new System.Drawing.Size(616, 436);
			this.OverlayImageGridControl.TabIndex = 0;
			this.OverlayImageGridControl.UseTabToTraverseCells = false;
			this.OverlayImageGridControl.VerticalScrollBarEnabled = false;
			this.OverlayImageGridControl.VerticalScrollBarVisible = false;
			// 
			// ContactIDColumn
			// 
			this.ContactIDColumn.CellType = typeof(Elegant.Grid.NumericCell);
			this.ContactIDColumn.DataPropertyName = "ContactID";
			this.ContactIDColumn.HeaderText = "ContactID";
			this.ContactIDColumn.MappingDisplayDataMember = null;
			this.ContactIDColumn.MappingValueDataMember = null;
			// 
			// TitleColumn
			// 
			this.TitleColumn.DataPropertyName = "Title";
			this.TitleColumn.HeaderText = "Title";
			this.TitleColumn.MappingDisplayDataMember = null;
			this.TitleColumn.MappingValueDataMember = null;
			this.TitleColumn.Width = 75;
			// 
			// FirstNameColumn
			// 
			this.FirstNameColumn.DataPropertyName = "FirstName";
			this.FirstNameColumn.HeaderText = "FirstName";
			this.FirstNameColumn.MappingDisplayDataMember = null;
			this.FirstNameColumn.MappingValueDataMember = null;
			// 
			// LastNameColumn
			// 
			this.LastNameColumn.DataPropertyName = "LastName";
			this.LastNameColumn.HeaderText = "LastName";
			this.LastNameColumn.MappingDisplayDataMember = null;
			this.LastNameColumn.MappingValueDataMember = null;
			// 
			// EmailAddressColumn
			// 
			this.EmailAddressColumn.DataPropertyName = "EmailAddress";
			this.EmailAddressColumn.HeaderText = "EmailAddress";
			this.EmailAddressColumn.MappingDisplayDataMember = null;
			this.EmailAddressColumn.MappingValueDataMember = null;
			// 
			// PhoneColumn
			// 
			this.PhoneColumn.DataPropertyName = "Phone";
			this.PhoneColumn.HeaderText = "Phone";
			this.PhoneColumn.MappingDisplayDataMember = null;
			this.PhoneColumn.MappingValueDataMember = null;
			// 
			// AdventureWorksDataSet
			// 
			this.AdventureWorksDataSet.DataSetName = "AdventureWorks";
			this.AdventureWorksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// OverlayImageDataAdapter
			// 
			this.OverlayImageDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.OverlayImageDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.OverlayImageDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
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
				"n, FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, Pass" +
				"wordSalt, Phone, rowguid, Suffix, Title) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?" +
				", ?, ?, ?, ?)";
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
			this.DbConnection.ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\\\..\\\\AdventureWorks.mdb\";Jet OLEDB:Syst" +
				"em database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Microso" +
				"ft.Jet.OLEDB.4.0\";Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:SFP=Fals" +
				"e;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact With" +
				"out Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Properties" +
				"=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Databa" +
				"se Locking Mode=1";
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = @"SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName, LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Phone, rowguid, Suffix, Title FROM Contact";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.OverlayImagesGroupBox);
			this.panel1.Controls.Add(this.OverlayImageDrawMethod);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.OverlayImageOpacityTrackBar);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 436);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(616, 100);
			this.panel1.TabIndex = 1;
			this.panel1.TabStop = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(432, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "100";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "0";
			// 
			// OverlayImagesGroupBox
			// 
			this.OverlayImagesGroupBox.Controls.Add(this.AutumnRadioButton);
			this.OverlayImagesGroupBox.Controls.Add(this.CoffeeBeanRadioButton);
			this.OverlayImagesGroupBox.Controls.Add(this.PurpleFlowerRadioButton);
			this.OverlayImagesGroupBox.Location = new System.Drawing.Point(20, 40);
			this.OverlayImagesGroupBox.Name = "OverlayImagesGroupBox";
			this.OverlayImagesGroupBox.Size = new System.Drawing.Size(572, 48);
			this.OverlayImagesGroupBox.TabIndex = 6;
			this.OverlayImagesGroupBox.TabStop = false;
			this.OverlayImagesGroupBox.Text = "Images";
			// 
			// AutumnRadioButton
			// 
			this.AutumnRadioButton.Location = new System.Drawing.Point(232, 22);
			this.AutumnRadioButton.Name = "AutumnRadioButton";
			this.AutumnRadioButton.Size = new System.Drawing.Size(104, 16);
			this.AutumnRadioButton.TabIndex = 9;
			this.AutumnRadioButton.Text = "Autumn";
			this.AutumnRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// CoffeeBeanRadioButton
			// 
			this.CoffeeBeanRadioButton.Location = new System.Drawing.Point(408, 22);
			this.CoffeeBeanRadioButton.Name = "CoffeeBeanRadioButton";
			this.CoffeeBeanRadioButton.Size = new System.Drawing.Size(120, 16);
			this.CoffeeBeanRadioButton.TabIndex = 8;
			this.CoffeeBeanRadioButton.Text = "Coffee Bean";
			this.CoffeeBeanRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// PurpleFlowerRadioButton
			// 
			this.PurpleFlowerRadioButton.Location = new System.Drawing.Point(48, 22);
			this.PurpleFlowerRadioButton.Name = "PurpleFlowerRadioButton";
			this.PurpleFlowerRadioButton.Size = new System.Drawing.Size(120, 16);
			this.PurpleFlowerRadioButton.TabIndex = 7;
			this.PurpleFlowerRadioButton.Text = "Purple Flower";
			this.PurpleFlowerRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// OverlayImageDrawMethod
			// 
			this.OverlayImageDrawMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OverlayImageDrawMethod.Location = new System.Drawing.Point(472, 8);
			this.OverlayImageDrawMethod.Name = "OverlayImageDrawMethod";
			this.OverlayImageDrawMethod.Size = new System.Drawing.Size(121, 21);
			this.OverlayImageDrawMethod.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "Opacity:";
			// 
			// OverlayImageOpacityTrackBar
			// 
			this.OverlayImageOpacityTrackBar.AutoSize = false;
			this.OverlayImageOpacityTrackBar.Location = new System.Drawing.Point(72, 10);
			this.OverlayImageOpacityTrackBar.Maximum = 100;
			this.OverlayImageOpacityTrackBar.Name = "OverlayImageOpacityTrackBar";
			this.OverlayImageOpacityTrackBar.Size = new System.Drawing.Size(384, 20);
			this.OverlayImageOpacityTrackBar.SmallChange = 5;
			this.OverlayImageOpacityTrackBar.TabIndex = 3;
			this.OverlayImageOpacityTrackBar.TickFrequency = 25;
			this.OverlayImageOpacityTrackBar.Value = 50;
			this.OverlayImageOpacityTrackBar.ValueChanged += new System.EventHandler(this.OverlayImageOpacityTrackBar_ValueChanged);
			// 
			// OverlayImageUserControl
			// 
			this.Controls.Add(this.OverlayImageGridControl);
			this.Controls.Add(this.panel1);
			this.Name = "OverlayImageUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.OverlayImageUserControl_Load);
			((System.ComponentModel.ISupportInitialize) (this.OverlayImageGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.AdventureWorksDataSet)).EndInit();
			this.panel1.ResumeLayout(false);
			this.OverlayImagesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.OverlayImageOpacityTrackBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void OverlayImageUserControl_Load(object sender, System.EventArgs e)
		{
			// This fires CheckedChanged, which loads the first overlay image before the data is
			// filled.
			this.PurpleFlowerRadioButton.Checked = true;
			// The adapter maps its "Table" result to "Contact", which is the grid's DataMember.
			this.OverlayImageDataAdapter.Fill(this.AdventureWorksDataSet);
						
			// The handler is subscribed only after DataSource is bound. Binding selects the first
			// enum value, and an earlier subscription would push that value onto the grid. Setting
			// SelectedItem afterwards shows the grid's current method.
			this.OverlayImageDrawMethod.DataSource = Enum.GetValues( typeof(ImageDrawMethod));
			this.OverlayImageDrawMethod.SelectedValueChanged += new EventHandler(OverlayImageDrawMethod_SelectedValueChanged);
			this.OverlayImageDrawMethod.SelectedItem = this.OverlayImageGridControl.OverlayImageDrawMethod;
		}

		private void OverlayImageOpacityTrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The formula reduces to Value/100, so the 0–100 track bar maps to 0.0–1.0, e.g. 50
			// gives 0.5. Value is set to 50 before this handler is attached, so the grid's opacity
			// changes only on later moves.
			this.OverlayImageGridControl.OverlayImageOpacity = 
				1.0 - ( (100 - this.OverlayImageOpacityTrackBar.Value ) / 100.0d ) ;

			this.OverlayImageGridControl.Invalidate();
		}

		private void OverlayImageDrawMethod_SelectedValueChanged(object sender, EventArgs e)
		{
			this.OverlayImageGridControl.OverlayImageDrawMethod = 
				(ImageDrawMethod) this.OverlayImageDrawMethod.SelectedItem;

			this.OverlayImageGridControl.Invalidate();
		}

		/// <summary>
		/// CheckedChanged fires for both the button losing and the button gaining the check. Only
		/// the checked one loads an image, but both refresh the grid.
		/// </summary>
		private void OverlayImageRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				if( ((RadioButton) sender ).Checked )
				{
					this.OverlayImageGridControl.OverlayImage = 
						LoadOverlayImage( ((RadioButton) sender).Text );
				}

				this.OverlayImageGridControl.Refresh();
			}
			finally
			{
				// The wait cursor is reset even if loading the image throws.
				Cursor.Current = Cursors.Default;
			}

		}

		private Image LoadOverlayImage( string name )
		{
			// The button text becomes part of the resource name, e.g. "Purple Flower" gives
			// "...OverlayImages.Purple Flower.jpg", so the texts must match the embedded names
			// exactly.
			string resourcePath = 
				"Elegant.Grid.Samples.SimpleDemos.OverlayImageDemo.OverlayImages." + 
				name + ".jpg";

			System.IO.Stream imageStream = 
				Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath);

			return Image.FromStream( imageStream );
		}
	}
}
