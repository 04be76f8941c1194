/*
 * Shows database rows in a virtual grid that asks for each row's data only when it needs it. On
 * load, a VirtualGridDataRetriever built from the connection string supplies the total row count
 * and backs a Cache. The grid's RowDataNeeded handler then passes each requested row index to that
 * cache. If connecting throws an OleDbException, the user is shown a message and the application
 * exits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class VirtualModeUserControl : System.Windows.Forms.UserControl
	{
      private Elegant.Ui.Grid.VirtualGridControl VirtualGridControl;
      private Elegant.Ui.Grid.Column column1;
      private Elegant.Ui.Grid.Column column2;
      private Elegant.Ui.Grid.Column column3;
      private Elegant.Ui.Grid.Column column4;
      private Elegant.Ui.Grid.Column column5;
      private Elegant.Ui.Grid.Column column6;
      private Elegant.Ui.Grid.CellStyle cellStyle1;
		private System.ComponentModel.Container components = null;

      private readonly string ConnectionString;      
      /// <summary>
      /// Stays null until Load succeeds; the RowDataNeeded handler checks for that.
      /// </summary>
      private Cache _MemoryCache;

      public VirtualModeUserControl()
		{
			InitializeComponent();

         ConnectionString = "Jet OLEDB:Registry Path=;Data Source=\"..\\..\\AdventureWorks.mdb\";Jet OLEDB:System database=;Jet OLEDB:Global Bulk Transactions=1;User ID=Admin;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:SFP=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Engine Type=5;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Global Partial Bulk Ops=2;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Create System Database=False;Jet OLEDB:Database Locking Mode=1";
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
         this.VirtualGridControl = new Elegant.Ui.Grid.VirtualGridControl();
         this.cellStyle1 = new Elegant.Ui.Grid.CellStyle();
         this.column1 = new Elegant.Ui.Grid.Column();
         this.column2 = new Elegant.Ui.Grid.Column();
         this.column3 = new Elegant.Ui.Grid.Column();
         this.column4 = new Elegant.Ui.Grid.Column();
         this.column5 = new Elegant.Ui.Grid.Column();
         this.column6 = new Elegant.Ui.Grid.Column();
         ((System.ComponentModel.ISupportInitialize)(this.VirtualGridControl)).BeginInit();
         this.SuspendLayout();
         // 
         // VirtualGridControl
         // 
         this.VirtualGridControl.CellStyles.AddRange(new Elegant.Ui.Grid.CellStyle[] {
                                                                                        this.cellStyle1});
         this.VirtualGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
                                                                                 this.column1,
                                                                                 this.column2,
                                                                                 this.column3,
                                                                                 this.column4,
                                                                                 this.column5,
                                                                                 this.column6});
         this.VirtualGridControl.ColumnsAutoSizeMode = Elegant.Ui.Grid.ColumnAutoSizeMode.DisplayedCells;
         this.VirtualGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.VirtualGridControl.HorizontalScrollBarEnabled = false;
         this.VirtualGridControl.HorizontalScrollBarVisible = false;
         this.VirtualGridControl.Location = new System.Drawing.Point(0, 0);
         this.VirtualGridControl.Name = "VirtualGridControl";
         this.VirtualGridControl.RowCount = 0;
         this.VirtualGridControl.RowHeaderColumn.Visible = true;
         this.VirtualGridControl.Size = new System.Drawing.Size(616, 536);
         this.VirtualGridControl.TabIndex = 0;
         this.VirtualGridControl.VerticalScrollBarEnabled = false;
         this.VirtualGridControl.VerticalScrollBarVisible = false;
         this.VirtualGridControl.RowDataNeeded += new Elegant.Ui.Grid.RowDataNeededEventHandler(this.VirtualGridControl_RowDataNeeded);
         // 
         // cellStyle1
         // 
         this.cellStyle1.AllowEdit = false;
         // 
         // column1
         // 
         this.column1.DataPropertyName = "OrderQty";
         this.column1.HeaderText = null;
         this.column1.MappingDisplayDataMember = null;
         this.column1.MappingValueDataMember = null;
         this.column1.Width = 99;
         // 
         // column2
         // 
         this.column2.DataPropertyName = "StockedQty";
         this.column2.HeaderText = null;
         this.column2.MappingDisplayDataMember = null;
         this.column2.MappingValueDataMember = null;
         this.column2.Width = 99;
         // 
         // column3
         // 
         this.column3.DataPropertyName = "ScrappedQty";
         this.column3.HeaderText = null;
         this.column3.MappingDisplayDataMember = null;
         this.column3.MappingValueDataMember = null;
         this.column3.Width = 99;
         // 
         // column4
         // 
         this.column4.DataPropertyName = "StartDate";
         this.column4.HeaderText = null;
         this.column4.MappingDisplayDataMember = null;
         this.column4.MappingValueDataMember = null;
         this.column4.Width = 99;
         // 
         // column5
         // 
         this.column5.DataPropertyName = "EndDate";
         this.column5.HeaderText = null;
         this.column5.MappingDisplayDataMember = null;
         this.column5.MappingValueDataMember = null;
         this.column5.Width = 99;
         // 
         // column6
         // 
         this.column6.DataPropertyName = "DueDate";
         this.column6.HeaderText = null;
         this.column6.MappingDisplayDataMember = null;
         this.column6.MappingValueDataMember = null;
         this.column6.Width = 99;
         // 
         // VirtualModeUserControl
         // 
         this.Controls.Add(this.VirtualGridControl);
         this.Name = "VirtualModeUserControl";
         this.Size = new System.Drawing.Size(616, 536);
         this.Load += new System.EventHandler(this.ContactUserControl_Load);
         ((System.ComponentModel.ISupportInitialize)(this.VirtualGridControl)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      private void ContactUserControl_Load(object sender, System.EventArgs e)
      {
         try
         {
            VirtualGridDataRetriever retriever = new VirtualGridDataRetriever(this.ConnectionString);
            // The cache is created before RowCount is raised from zero, so rows requested once the
            // grid has a count can already be served.
            _MemoryCache = new Cache(retriever, 50);
            this.VirtualGridControl.RowCount = retriever.RowCount;
         }
         catch(OleDbException)
         {
            MessageBox.Show("Connection could not be established. Verify that the connection string is valid.");
            Application.Exit();
         }
      }
 
      private void VirtualGridControl_RowDataNeeded(object sender, RowDataNeededEventArgs e)
      {
         // A request that arrives before a successful load leaves e.RowData unset instead of
         // failing.
         if(_MemoryCache == null)
            return;
         e.RowData = _MemoryCache.RetrieveElement(e.RowIndex);                           
      }
	}
}
