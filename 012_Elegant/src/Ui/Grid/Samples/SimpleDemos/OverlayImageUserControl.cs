/*
 * Fills the Contact table of a data set through an OleDb adapter and shows it in a grid painted
 * with an overlay image. Controls in the bottom panel drive the overlay: radio buttons pick an
 * embedded picture by their text, the slider sets opacity and the combo box sets the draw method.
 * Each handler writes one grid property and repaints.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class OverlayImageUserControl : System.Windows.Forms.UserControl
	{
		#region auto-generated code

		private AdventureWorks AdventureWorksDataSet;
		private System.Data.OleDb.OleDbConnection DbConnection;
		private BoundGridControl OverlayImageGridControl;
		private System.Data.OleDb.OleDbDataAdapter OverlayImageDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private Column ContactIDColumn;
		private Column TitleColumn;
		private Column FirstNameColumn;
		private Column LastNameColumn;
		private Column EmailAddressColumn;
		private Elegant.Ui.Panel panel1;
		private Elegant.Ui.ComboBox OverlayImageDrawMethod;
		private Elegant.Ui.Label label1;
		private Elegant.Ui.Slider OverlayImageOpacitySlider;
		private SampleGroupBox OverlayImagesGroupBox;
		private Elegant.Ui.RadioButton CoffeeBeanRadioButton;
		private Elegant.Ui.RadioButton PurpleFlowerRadioButton;
		private Elegant.Ui.Label label2;
		private Elegant.Ui.Label label3;
		private Elegant.Ui.RadioButton AutumnRadioButton;
		private Column PhoneColumn;

		public OverlayImageUserControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region  {auto-generated code}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlayImageUserControl));
			this.OverlayImageGridControl = new BoundGridControl();
			this.ContactIDColumn = new Column();
			this.TitleColumn = new Column();
			this.FirstNameColumn = new Column();
			this.LastNameColumn = new Column();
			this.EmailAddressColumn = new Column();
			this.PhoneColumn = new Column();
			this.AdventureWorksDataSet = new Elegant.Ui.Grid.Samples.SimpleDemos.AdventureWorks();
			this.OverlayImageDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.panel1 = new Elegant.Ui.Panel();
			this.label3 = new Elegant.Ui.Label();
			this.label2 = new Elegant.Ui.Label();
			this.OverlayImagesGroupBox = new Elegant.Ui.Grid.Samples.SimpleDemos.SampleGroupBox();
			this.AutumnRadioButton = new Elegant.Ui.RadioButton();
			this.CoffeeBeanRadioButton = new Elegant.Ui.RadioButton();
			this.PurpleFlowerRadioButton = new Elegant.Ui.RadioButton();
			this.OverlayImageDrawMethod = new Elegant.Ui.ComboBox();
			this.label1 = new Elegant.Ui.Label();
			this.OverlayImageOpacitySlider = new Elegant.Ui.Slider();
			((System.ComponentModel.ISupportInitialize)(this.OverlayImageGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).BeginInit();
			this.panel1.SuspendLayout();
			this.OverlayImagesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// OverlayImageGridControl
			// 
			this.OverlayImageGridControl.Columns.AddRange(new Column[] {
																		   this.ContactIDColumn,
																		   this.TitleColumn,
																		   this.FirstNameColumn,
																		   this.LastNameColumn,
																		   this.EmailAddressColumn,
																		   this.PhoneColumn});
			this.OverlayImageGridControl.DataMember = "Contact";
			this.OverlayImageGridControl.DataRowIndent = 0;
			this.OverlayImageGridControl.DataSource = this.AdventureWorksDataSet;
			this.OverlayImageGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OverlayImageGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OverlayImageGridControl.HorizontalScrollBarEnabled = false;
			this.OverlayImageGridControl.HorizontalScrollBarVisible = false;
			this.OverlayImageGridControl.Id = "0f9d5a54-df89-463a-9eca-98fc20488c10";
			this.OverlayImageGridControl.Location = new System.Drawing.Point(0, 0);
			this.OverlayImageGridControl.Name = "OverlayImageGridControl";
			this.OverlayImageGridControl.RowHeaderColumn.Visible = true;
			this.OverlayImageGridControl.ShowSelectionAlways = true;
			this.OverlayImageGridControl.Size = new System.Drawing.Size(616, 430);
			this.OverlayImageGridControl.TabIndex = 0;
			this.OverlayImageGridControl.UseTabToTraverseCells = false;
			this.OverlayImageGridControl.VerticalScrollBarEnabled = false;
			this.OverlayImageGridControl.VerticalScrollBarVisible = false;
			// 
			// ContactIDColumn
			// 
			this.ContactIDColumn.CellType = typeof(Elegant.Ui.Grid.NumericCell);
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
			this.AdventureWorksDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
			this.oleDbInsertCommand1.CommandText = resources.GetString("oleDbInsertCommand1.CommandText");
			this.oleDbInsertCommand1.Connection = this.DbConnection;
			this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									new System.Data.OleDb.OleDbParameter("AdditionalContactInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "AdditionalContactInfo"),
																									new System.Data.OleDb.OleDbParameter("ContactID", System.Data.OleDb.OleDbType.Integer, 0, "ContactID"),
																									new System.Data.OleDb.OleDbParameter("EmailAddress", System.Data.OleDb.OleDbType.VarWChar, 50, "EmailAddress"),
																									new System.Data.OleDb.OleDbParameter("EmailPromotion", System.Data.OleDb.OleDbType.Integer, 0, "EmailPromotion"),
																									new System.Data.OleDb.OleDbParameter("FirstName", System.Data.OleDb.OleDbType.VarWChar, 50, "FirstName"),
																									new System.Data.OleDb.OleDbParameter("LastName", System.Data.OleDb.OleDbType.VarWChar, 50, "LastName"),
																									new System.Data.OleDb.OleDbParameter("MiddleName", System.Data.OleDb.OleDbType.VarWChar, 50, "MiddleName"),
																									new System.Data.OleDb.OleDbParameter("ModifiedDate", System.Data.OleDb.OleDbType.DBDate, 0, "ModifiedDate"),
																									new System.Data.OleDb.OleDbParameter("NameStyle", System.Data.OleDb.OleDbType.Boolean, 2, "NameStyle"),
																									new System.Data.OleDb.OleDbParameter("PasswordHash", System.Data.OleDb.OleDbType.VarWChar, 40, "PasswordHash"),
																									new System.Data.OleDb.OleDbParameter("PasswordSalt", System.Data.OleDb.OleDbType.VarWChar, 10, "PasswordSalt"),
																									new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 25, "Phone"),
																									new System.Data.OleDb.OleDbParameter("rowguid", System.Data.OleDb.OleDbType.Guid, 0, "rowguid"),
																									new System.Data.OleDb.OleDbParameter("Suffix", System.Data.OleDb.OleDbType.VarWChar, 10, "Suffix"),
																									new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 8, "Title")});
			// 
			// DbConnection
			// 
			this.DbConnection.ConnectionString = resources.GetString("DbConnection.ConnectionString");
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT AdditionalContactInfo, ContactID, EmailAddress, EmailPromotion, FirstName" +
				", LastName, MiddleName, ModifiedDate, NameStyle, PasswordHash, PasswordSalt, Ph" +
				"one, rowguid, Suffix, Title FROM Contact";
			this.oleDbSelectCommand1.Connection = this.DbConnection;
			// 
			// panel1
			// 
			this.panel1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.OverlayImagesGroupBox);
			this.panel1.Controls.Add(this.OverlayImageDrawMethod);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.OverlayImageOpacitySlider);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 430);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(616, 106);
			this.panel1.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(421, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "100";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(95, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "0";
			// 
			// OverlayImagesGroupBox
			// 
			this.OverlayImagesGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.OverlayImagesGroupBox.Controls.Add(this.AutumnRadioButton);
			this.OverlayImagesGroupBox.Controls.Add(this.CoffeeBeanRadioButton);
			this.OverlayImagesGroupBox.Controls.Add(this.PurpleFlowerRadioButton);
			this.OverlayImagesGroupBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(30)), ((System.Byte)(59)), ((System.Byte)(91)));
			this.OverlayImagesGroupBox.Location = new System.Drawing.Point(20, 51);
			this.OverlayImagesGroupBox.Name = "OverlayImagesGroupBox";
			this.OverlayImagesGroupBox.Size = new System.Drawing.Size(572, 48);
			this.OverlayImagesGroupBox.TabIndex = 6;
			this.OverlayImagesGroupBox.TabStop = false;
			this.OverlayImagesGroupBox.Text = "Images";
			// 
			// AutumnRadioButton
			// 
			this.AutumnRadioButton.Id = "d5ba38c9-5b32-452a-a81a-70a37aec2697";
			this.AutumnRadioButton.Location = new System.Drawing.Point(232, 22);
			this.AutumnRadioButton.Name = "AutumnRadioButton";
			this.AutumnRadioButton.RadioGroupName = "1";
			this.AutumnRadioButton.Size = new System.Drawing.Size(104, 16);
			this.AutumnRadioButton.TabIndex = 9;
			this.AutumnRadioButton.Text = "Autumn";
			this.AutumnRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// CoffeeBeanRadioButton
			// 
			this.CoffeeBeanRadioButton.Id = "4feaad2b-11cc-45e5-bb64-f6b8576a571f";
			this.CoffeeBeanRadioButton.Location = new System.Drawing.Point(408, 22);
			this.CoffeeBeanRadioButton.Name = "CoffeeBeanRadioButton";
			this.CoffeeBeanRadioButton.RadioGroupName = "1";
			this.CoffeeBeanRadioButton.Size = new System.Drawing.Size(120, 16);
			this.CoffeeBeanRadioButton.TabIndex = 8;
			this.CoffeeBeanRadioButton.Text = "Coffee Bean";
			this.CoffeeBeanRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// PurpleFlowerRadioButton
			// 
			this.PurpleFlowerRadioButton.Id = "99af5055-00aa-47a7-9b8c-81533b918ddc";
			this.PurpleFlowerRadioButton.Location = new System.Drawing.Point(48, 22);
			this.PurpleFlowerRadioButton.Name = "PurpleFlowerRadioButton";
			this.PurpleFlowerRadioButton.RadioGroupName = "1";
			this.PurpleFlowerRadioButton.Size = new System.Drawing.Size(120, 16);
			this.PurpleFlowerRadioButton.TabIndex = 7;
			this.PurpleFlowerRadioButton.Text = "Purple Flower";
			this.PurpleFlowerRadioButton.CheckedChanged += new System.EventHandler(this.OverlayImageRadioButton_CheckedChanged);
			// 
			// OverlayImageDrawMethod
			// 
			this.OverlayImageDrawMethod.Editable = false;
			this.OverlayImageDrawMethod.FormattingEnabled = false;
			this.OverlayImageDrawMethod.Id = "30bc48b8-9af6-408c-9ebb-dabda9198c71";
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
			// OverlayImageOpacitySlider
			// 
			this.OverlayImageOpacitySlider.AutoSize = false;
			this.OverlayImageOpacitySlider.Id = "1a9ac1b6-47f6-4c4a-b40e-6e4bfab109bf";
			this.OverlayImageOpacitySlider.Location = new System.Drawing.Point(72, 10);
			this.OverlayImageOpacitySlider.Maximum = 100;
			this.OverlayImageOpacitySlider.Name = "OverlayImageOpacitySlider";
			this.OverlayImageOpacitySlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.OverlayImageOpacitySlider.ShowMinMaxTicks = false;
			this.OverlayImageOpacitySlider.Size = new System.Drawing.Size(384, 23);
			this.OverlayImageOpacitySlider.SmallChange = 5;
			this.OverlayImageOpacitySlider.TabIndex = 3;
			this.OverlayImageOpacitySlider.TickFrequency = 50;
			this.OverlayImageOpacitySlider.Value = 50;
			this.OverlayImageOpacitySlider.ValueChanged += new Elegant.Ui.SliderValueChangedEventHandler(this.OverlayImageOpacityTrackBar_ValueChanged);
			// 
			// OverlayImageUserControl
			// 
			this.Controls.Add(this.OverlayImageGridControl);
			this.Controls.Add(this.panel1);
			this.Name = "OverlayImageUserControl";
			this.Size = new System.Drawing.Size(616, 536);
			this.Load += new System.EventHandler(this.OverlayImageUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.OverlayImageGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdventureWorksDataSet)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.OverlayImagesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		private void OverlayImageUserControl_Load(object sender, System.EventArgs e)
		{
			// Checking a radio button runs its CheckedChanged handler, so an overlay image is
			// loaded before the data is filled.
			this.PurpleFlowerRadioButton.Checked = true;

			// The adapter's table mapping renames Table to Contact, the DataMember the grid is
			// bound to.
			this.OverlayImageDataAdapter.Fill(this.AdventureWorksDataSet);

			this.OverlayImageDrawMethod.DataSource = Enum.GetValues(typeof(ImageDrawMethod));
			// Attached after the list is filled; the next line then selects the grid's own current
			// method so the combo starts in step with the grid.
			this.OverlayImageDrawMethod.SelectedValueChanged += new EventHandler(this.OverlayImageDrawMethod_SelectedValueChanged);
			this.OverlayImageDrawMethod.SelectedItem = this.OverlayImageGridControl.OverlayImageDrawMethod;

		}

		private void OverlayImageOpacityTrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Reduces to Value / 100: a value of 50 gives 1 - 0.5 = 0.5, and the maximum of 100
			// gives full opacity 1.0.
			this.OverlayImageGridControl.OverlayImageOpacity = 1d - ((100-this.OverlayImageOpacitySlider.Value) / 100.0d);
			this.OverlayImageGridControl.Invalidate();
		}

		private void OverlayImageDrawMethod_SelectedValueChanged(object sender, EventArgs e)
		{
			this.OverlayImageGridControl.OverlayImageDrawMethod = (ImageDrawMethod) this.OverlayImageDrawMethod.SelectedItem;
			this.OverlayImageGridControl.Invalidate();
		}

		private void OverlayImageRadioButton_CheckedChanged(object sender, EventArgs e)
		{

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The event also fires for the button being cleared; only the newly checked one
				// loads an image, but both paths refresh.
				if(((Elegant.Ui.RadioButton)sender).Checked)
				{
					this.OverlayImageGridControl.OverlayImage = LoadOverlayImage(((System.Windows.Forms.Control)sender).Text);
				}

				this.OverlayImageGridControl.Refresh();
			}
			finally
			{
				// Restored even if loading the image throws.
				Cursor.Current = Cursors.Default;
			}
		
		}

		private System.Drawing.Image LoadOverlayImage(string name)
		{
			// The button text is used verbatim, so Coffee Bean maps to a resource ending in
			// OverlayImages.Coffee Bean.jpg.
			string path = "Elegant.Ui.Grid.Samples.SimpleDemos.OverlayImageDemo.OverlayImages."+name+".jpg";
			System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
			return System.Drawing.Image.FromStream(stream);
		}

	}

}
