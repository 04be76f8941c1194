/*
 * Shows WorkOrder rows from an AdventureWorks dataset in a docked grid with three numeric and
 * three date columns. The grid has two ascending sort rules, due date first and then order
 * quantity. An OLE DB adapter fills the dataset when the control loads.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
  /// <summary>
  /// UserControl for the WorkOrder Overview.
  /// </summary>
  public class WorkOrderUserControl : UserControl
  {
    private DataSet _dataSet;
    private BoundGridControl _boundGridControl;
    private OleDbConnection _dbConnection;
    private OleDbDataAdapter _dataAdapter;
    private OleDbCommand _oleDbSelectCommand;
    private OleDbCommand _oleDbInsertCommand;
    private Column _orderQtyColumn;
    private Column _stockedQtyColumn;
    private Column _scrappedQtyColumn;
    private Column _startDateColumn;
    private Column _endDateColumn;
    private Column _dueDateColumn;
    private SortRule _sortRule1;
    private SortRule _sortRule2;
    private Container components;

    public WorkOrderUserControl()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof (WorkOrderUserControl));
      _boundGridControl = new BoundGridControl();
      _orderQtyColumn = new Column();
      _stockedQtyColumn = new Column();
      _scrappedQtyColumn = new Column();
      _startDateColumn = new Column();
      _endDateColumn = new Column();
      _dueDateColumn = new Column();
      _sortRule2 = new SortRule(_dueDateColumn, SortDirection.Ascending);
      _sortRule1 = new SortRule(_orderQtyColumn, SortDirection.Ascending);
      _dataSet = new AdventureWorks();
      _dataAdapter = new OleDbDataAdapter();
      _oleDbInsertCommand = new OleDbCommand();
      _dbConnection = new OleDbConnection();
      _oleDbSelectCommand = new OleDbCommand();
      ((ISupportInitialize) (_boundGridControl)).BeginInit();
      ((ISupportInitialize) (_dataSet)).BeginInit();
      SuspendLayout();
      // 
      // boundGridControl
      // 
      _boundGridControl.Columns.AddRange(new Column[]
                                           {
                                             _orderQtyColumn,
                                             _stockedQtyColumn,
                                             _scrappedQtyColumn,
                                             _startDateColumn,
                                             _endDateColumn,
                                             _dueDateColumn
                                           });
      _boundGridControl.DataMember = "WorkOrder";
      _boundGridControl.DataRowIndent = 0;
      _boundGridControl.DataSource = _dataSet;
      _boundGridControl.Dock = DockStyle.Fill;
      _boundGridControl.GroupByBoxInfoTextColor = SystemColors.ControlDark;
      _boundGridControl.GroupByBoxVisible = true;
      _boundGridControl.HorizontalScrollBarEnabled = false;
      _boundGridControl.HorizontalScrollBarVisible = false;
      _boundGridControl.Id = "a893cca7-3e24-4313-bfa4-f3aea373bbd8";
      _boundGridControl.Location = new Point(0, 0);
      _boundGridControl.Name = "WorkOrderGridControl";
      _boundGridControl.ShowSelectionAlways = true;
      _boundGridControl.Size = new Size(616, 536);
      _boundGridControl.SortGroupCount = 2;
      _boundGridControl.SortRules.AddRange(new[]
                                             {
                                               _sortRule2,
                                               _sortRule1
                                             });
      _boundGridControl.TabIndex = 0;
      _boundGridControl.VerticalScrollBarEnabled = false;
      _boundGridControl.VerticalScrollBarVisible = false;
      // 
      // orderQtyColumn
      // 
      _orderQtyColumn.CellType = typeof (NumericCell);
      _orderQtyColumn.DataPropertyName = "OrderQty";
      _orderQtyColumn.HeaderText = "Order Qty";
      _orderQtyColumn.MappingDisplayDataMember = null;
      _orderQtyColumn.MappingValueDataMember = null;
      _orderQtyColumn.Width = 90;
      // 
      // stockedQtyColumn
      // 
      _stockedQtyColumn.CellType = typeof (NumericCell);
      _stockedQtyColumn.DataPropertyName = "StockedQty";
      _stockedQtyColumn.HeaderText = "Stocked Qty";
      _stockedQtyColumn.MappingDisplayDataMember = null;
      _stockedQtyColumn.MappingValueDataMember = null;
      _stockedQtyColumn.Width = 90;
      // 
      // scrappedQtyColumn
      // 
      _scrappedQtyColumn.CellType = typeof (NumericCell);
      _scrappedQtyColumn.DataPropertyName = "ScrappedQty";
      _scrappedQtyColumn.HeaderText = "Scrapped Qty";
      _scrappedQtyColumn.MappingDisplayDataMember = null;
      _scrappedQtyColumn.MappingValueDataMember = null;
      _scrappedQtyColumn.Width = 90;
      // 
      // startDateColumn
      // 
      _startDateColumn.CellType = typeof (DateTimeCell);
      _startDateColumn.DataPropertyName = "StartDate";
      _startDateColumn.HeaderText = "Start Date";
      _startDateColumn.MappingDisplayDataMember = null;
      _startDateColumn.MappingValueDataMember = null;
      // 
      // endDateColumn
      // 
      _endDateColumn.CellType = typeof (DateTimeCell);
      _endDateColumn.DataPropertyName = "EndDate";
      _endDateColumn.HeaderText = "End Date";
      _endDateColumn.MappingDisplayDataMember = null;
      _endDateColumn.MappingValueDataMember = null;
      // 
      // dueDateColumn
      // 
      _dueDateColumn.CellType = typeof (DateTimeCell);
      _dueDateColumn.DataPropertyName = "DueDate";
      _dueDateColumn.HeaderText = "Due Date";
      _dueDateColumn.MappingDisplayDataMember = null;
      _dueDateColumn.MappingValueDataMember = null;
      // 
      // sortRule2
      // 
      _sortRule2.Column = _dueDateColumn;
      _sortRule2.Direction = SortDirection.Ascending;
      // 
      // sortRule1
      // 
      _sortRule1.Column = _orderQtyColumn;
      _sortRule1.Direction = SortDirection.Ascending;
      // 
      // dataSet
      // 
      _dataSet.DataSetName = "AdventureWorks";
      _dataSet.Locale = new CultureInfo("en-US");
      _dataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      // 
      // dataAdapter
      // 
      _dataAdapter.InsertCommand = _oleDbInsertCommand;
      _dataAdapter.SelectCommand = _oleDbSelectCommand;
      _dataAdapter.TableMappings.AddRange(new DataTableMapping[]
                                            {
                                              new DataTableMapping("Table", "WorkOrder", new DataColumnMapping[]
                                                                                           {
                                                                                             new DataColumnMapping(
                                                                                               "DueDate", "DueDate"),
                                                                                             new DataColumnMapping(
                                                                                               "EndDate", "EndDate"),
                                                                                             new DataColumnMapping(
                                                                                               "ModifiedDate",
                                                                                               "ModifiedDate"),
                                                                                             new DataColumnMapping(
                                                                                               "OrderQty", "OrderQty"),
                                                                                             new DataColumnMapping(
                                                                                               "ProductID", "ProductID"),
                                                                                             new DataColumnMapping(
                                                                                               "ScrappedQty",
                                                                                               "ScrappedQty"),
                                                                                             new DataColumnMapping(
                                                                                               "ScrapReasonID",
                                                                                               "ScrapReasonID"),
                                                                                             new DataColumnMapping(
                                                                                               "StartDate", "StartDate"),
                                                                                             new DataColumnMapping(
                                                                                               "StockedQty",
                                                                                               "StockedQty"),
                                                                                             new DataColumnMapping(
                                                                                               "WorkOrderID",
                                                                                               "WorkOrderID")
                                                                                           })
                                            });
      // 
      // oleDbInsertCommand1
      // 
      _oleDbInsertCommand.CommandText =
        "INSERT INTO WorkOrder(DueDate, EndDate, ModifiedDate, OrderQty, ProductID, ScrappedQty, ScrapReasonID, StartD" +
        "ate, StockedQty, WorkOrderID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
      _oleDbInsertCommand.Connection = _dbConnection;
      _oleDbInsertCommand.Parameters.AddRange(new[]
                                                {
                                                  new OleDbParameter("DueDate", OleDbType.DBDate, 0, "DueDate"),
                                                  new OleDbParameter("EndDate", OleDbType.DBDate, 0, "EndDate"),
                                                  new OleDbParameter("ModifiedDate", OleDbType.DBDate, 0, "ModifiedDate"),
                                                  new OleDbParameter("OrderQty", OleDbType.Integer, 0, "OrderQty"),
                                                  new OleDbParameter("ProductID", OleDbType.Integer, 0, "ProductID"),
                                                  new OleDbParameter("ScrappedQty", OleDbType.SmallInt, 0, "ScrappedQty"),
                                                  new OleDbParameter("ScrapReasonID", OleDbType.SmallInt, 0,
                                                                     "ScrapReasonID"),
                                                  new OleDbParameter("StartDate", OleDbType.DBDate, 0, "StartDate"),
                                                  new OleDbParameter("StockedQty", OleDbType.Integer, 0, "StockedQty"),
                                                  new OleDbParameter("WorkOrderID", OleDbType.Integer, 0, "WorkOrderID")
                                                });
      // 
      // oleDbConnection1
      // 
      _dbConnection.ConnectionString = resources.GetString("DbConnection.ConnectionString");
      // 
      // oleDbSelectCommand1
      // 
      _oleDbSelectCommand.CommandText =
        "SELECT DueDate, EndDate, ModifiedDate, OrderQty, ProductID, ScrappedQty, ScrapReasonID, StartDate, StockedQty" +
        ", WorkOrderID FROM WorkOrder";
      _oleDbSelectCommand.Connection = _dbConnection;
      // 
      // WorkOrderUserControl
      // 
      Controls.Add(_boundGridControl);
      Name = "WorkOrderUserControl";
      Size = new Size(616, 536);
      Load += ContactUserControl_Load;
      ((ISupportInitialize) (_boundGridControl)).EndInit();
      ((ISupportInitialize) (_dataSet)).EndInit();
      ResumeLayout(false);
    }

    private void ContactUserControl_Load(object sender, EventArgs e)
    {
      // The "Table" mapping puts the rows into "WorkOrder", the table the grid's DataMember names.
      // Fill opens and closes the connection itself.
      _dataAdapter.Fill(_dataSet);
    }
  }
}
