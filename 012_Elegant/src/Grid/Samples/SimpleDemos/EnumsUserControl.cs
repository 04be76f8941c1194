/*
 * Lists each enum type found in the assemblies loaded into the current application domain. Each
 * enum gets one row in an unbound grid: its full type name goes in a read-only text column, and a
 * drop-down list holds its values. The Load handler calls InitializeRows, which adds all rows
 * between BeginUpdate and EndUpdate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class EnumsUserControl : System.Windows.Forms.UserControl
	{
        private UnboundGridControl EnumGridControl;
        private Column EnumNameColumn;
        private TextCellStyle textCellStyle1;
        private Column EnumValueColumn;
        private ComboBoxCellStyle comboBoxCellStyle1;
        private ComboBoxCellStyle comboBoxCellStyle2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EnumsUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.EnumGridControl = new Elegant.Grid.UnboundGridControl();
            this.comboBoxCellStyle2 = new Elegant.Grid.ComboBoxCellStyle();
            this.EnumNameColumn = new Elegant.Grid.Column();
            this.textCellStyle1 = new Elegant.Grid.TextCellStyle();
            this.EnumValueColumn = new Elegant.Grid.Column();
            this.comboBoxCellStyle1 = new Elegant.Grid.ComboBoxCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this.EnumGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // EnumGridControl
            // 
            this.EnumGridControl.AllowColumnResizing = false;
            this.EnumGridControl.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                      this.comboBoxCellStyle2});
            this.EnumGridControl.Columns.AddRange(new Elegant.Grid.Column[] {
                                                                                this.EnumNameColumn,
                                                                                this.EnumValueColumn});
            this.EnumGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnumGridControl.HorizontalScrollBarEnabled = false;
            this.EnumGridControl.HorizontalScrollBarVisible = false;
            this.EnumGridControl.Location = new System.Drawing.Point(0, 0);
            this.EnumGridControl.Name = "EnumGridControl";
            this.EnumGridControl.RowHeaderColumn.Visible = true;
            this.EnumGridControl.ShowSelectionAlways = true;
            this.EnumGridControl.Size = new System.Drawing.Size(616, 536);
            this.EnumGridControl.TabIndex = 0;
            this.EnumGridControl.VerticalScrollBarEnabled = false;
            this.EnumGridControl.VerticalScrollBarVisible = false;
            // 
            // comboBoxCellStyle2
            // 
            this.comboBoxCellStyle2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.comboBoxCellStyle2.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // EnumNameColumn
            // 
            this.EnumNameColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                     this.textCellStyle1});
            this.EnumNameColumn.DataPropertyName = null;
            this.EnumNameColumn.HeaderText = "Enum Name";
            this.EnumNameColumn.MappingDisplayDataMember = null;
            this.EnumNameColumn.MappingValueDataMember = null;
            this.EnumNameColumn.Width = 300;
            // 
            // textCellStyle1
            // 
            this.textCellStyle1.AllowEdit = false;
            this.textCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            // 
            // EnumValueColumn
            // 
            this.EnumValueColumn.CellStyles.AddRange(new Elegant.Grid.CellStyle[] {
                                                                                      this.comboBoxCellStyle1});
            this.EnumValueColumn.CellType = typeof(Elegant.Grid.ComboBoxCell);
            this.EnumValueColumn.DataPropertyName = null;
            this.EnumValueColumn.HeaderText = "Enum Value";
            this.EnumValueColumn.MappingDisplayDataMember = null;
            this.EnumValueColumn.MappingValueDataMember = null;
            this.EnumValueColumn.Width = 250;
            // 
            // comboBoxCellStyle1
            // 
            this.comboBoxCellStyle1.DropDownStyle = Elegant.Grid.ComboBoxStyle.DropDownList;
            this.comboBoxCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCellStyle1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            // 
            // EnumsUserControl
            // 
            this.Controls.Add(this.EnumGridControl);
            this.Name = "EnumsUserControl";
            this.Size = new System.Drawing.Size(616, 536);
            this.Load += new System.EventHandler(this.EnumUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EnumGridControl)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void EnumUserControl_Load(object sender, System.EventArgs e)
        {
            InitializeRows();
        }

        private void InitializeRows()
        {
            // Only assemblies already loaded when the control loads are scanned. An assembly
            // loaded later adds no rows.
            Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();

            EnumGridControl.BeginUpdate();

            try
            {
                foreach (Assembly asm in asms)
                {
                    // An exception from GetTypes is not caught here. It ends the whole scan, and
                    // the finally block still calls EndUpdate.
                    Type[] types = asm.GetTypes();

                    foreach (Type type in types)
                    {
                        if (type.IsEnum)
                        {
                            // Try to get the enum values using Reflection
                            Array enumMembers;

                            try
                            {
                                // Enum.GetValues can throw for some enum types. Such types are
                                // skipped instead of ending the scan.
                                enumMembers = Enum.GetValues(type);
                            }
                            catch (Exception)
                            {
                                // Not supported enum type
                                continue;
                            }

                            // An enum with no members gets no row, because GetValue(0) below would
                            // throw on an empty array.
                            if (enumMembers.Length > 0)
                            {
                                DataRow dataRow = EnumGridControl.NewDataRow();

                                // The row is added to the grid first, and its two cells are
                                // attached to it afterwards.
                                EnumGridControl.Rows.Add(dataRow);

                                TextCell textCell = dataRow.AddNewCell(typeof( TextCell ), EnumNameColumn) as TextCell;

                                textCell.DataValue = type.FullName;

                                ComboBoxCell comboBoxCell = dataRow.AddNewCell(typeof( ComboBoxCell ), EnumValueColumn) as ComboBoxCell;

                                comboBoxCell.MappingDataSource = enumMembers;
                                // Display and value use the same path, so each list entry is shown
                                // and stored through the same expression over the enum member.
                                comboBoxCell.MappingDisplayDataMember = "[-1]";
                                comboBoxCell.MappingValueDataMember = "[-1]";

                                // The first selected item is the first element GetValues returns.
                                // That array is sorted by underlying value, not by declaration
                                // order, so for an enum declaring A = 2 and then B = 1, B is
                                // selected.
                                comboBoxCell.DataValue = enumMembers.GetValue(0);
                            }
                        }
                    }
                }
            }
            finally
            {
                EnumGridControl.EndUpdate();
            }
        }
	}
}
