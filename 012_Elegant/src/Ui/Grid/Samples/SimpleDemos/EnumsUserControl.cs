/*
 * On load, fills a two-column grid with one row per enum type found in the assemblies loaded into
 * the current application domain. InitializeRows walks every type and skips non-enums, enums whose
 * values cannot be read, and empty enums. For each remaining enum it adds a row holding the type's
 * full name and a drop-down list bound to that enum's values, with the first value preselected.
 * All rows are added between BeginUpdate and EndUpdate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
   public class EnumsUserControl : System.Windows.Forms.UserControl
   {
      private UnboundGridControl EnumGridControl;
      private Elegant.Ui.Grid.Column EnumNameColumn;
      private Elegant.Ui.Grid.TextCellStyle textCellStyle1;
      private Elegant.Ui.Grid.Column EnumValueColumn;
      private Elegant.Ui.Grid.ComboBoxCellStyle comboBoxCellStyle1;
      private System.ComponentModel.Container components = null;

      public EnumsUserControl()
      {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
        base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
         this.EnumGridControl = new Elegant.Ui.Grid.UnboundGridControl();
         this.EnumNameColumn = new Elegant.Ui.Grid.Column();
         this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
         this.EnumValueColumn = new Elegant.Ui.Grid.Column();
         this.comboBoxCellStyle1 = new Elegant.Ui.Grid.ComboBoxCellStyle();
         ((System.ComponentModel.ISupportInitialize)(this.EnumGridControl)).BeginInit();
         this.SuspendLayout();
         // 
         // EnumGridControl
         // 
         this.EnumGridControl.AllowColumnResizing = false;
         this.EnumGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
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
         // EnumNameColumn
         // 
         this.EnumNameColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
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
         this.EnumValueColumn.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
                                                                                     this.comboBoxCellStyle1});
         this.EnumValueColumn.CellType = typeof(Elegant.Ui.Grid.ComboBoxCell);
         this.EnumValueColumn.DataPropertyName = null;
         this.EnumValueColumn.HeaderText = "Enum Value";
         this.EnumValueColumn.MappingDisplayDataMember = null;
         this.EnumValueColumn.MappingValueDataMember = null;
         this.EnumValueColumn.Width = 250;
         // 
         // comboBoxCellStyle1
         // 
         this.comboBoxCellStyle1.DropDownStyle = Elegant.Ui.Grid.ComboBoxStyle.DropDownList;
         this.comboBoxCellStyle1.TextColor = System.Drawing.SystemColors.WindowText;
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
         Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
         // EndUpdate sits in the finally block so the grid leaves update mode even if GetTypes or
         // a cell call throws partway through the loop.
         EnumGridControl.BeginUpdate();
         try
         {
            foreach(Assembly asm in asms)
            {
               Type[] ts = asm.GetTypes();
               foreach(Type t in ts)
               {
                  if(t.IsEnum == false)
                     continue; 
                  Array values;
                  try
                  {
                     values = Enum.GetValues(t);
                  }
                  catch(Exception)
                  {
                     continue;
                  }

                  // An empty enum would make GetValue(0) below throw, so such types get no row.
                  if(values.Length == 0)
                     continue;

                  DataRow row = EnumGridControl.NewDataRow();
                  EnumGridControl.Rows.Add(row);

                  TextCell cell = row.AddNewCell(typeof(TextCell), this.EnumNameColumn) as TextCell;
                  cell.DataValue = t.FullName;
                  ComboBoxCell comboBoxCell = row.AddNewCell(typeof(ComboBoxCell), 
                                                             this.EnumValueColumn) as ComboBoxCell;
                  // The values array serves both as the item list and as the mapping source. The
                  // same member string is used for display and for value, so the shown item and
                  // the stored value come from the same element.
                  comboBoxCell.MappingDataSource = values;
                  comboBoxCell.MappingDisplayDataMember = "[-1]";
                  comboBoxCell.MappingValueDataMember = "[-1]";                     
                  comboBoxCell.DataValue = values.GetValue(0);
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
