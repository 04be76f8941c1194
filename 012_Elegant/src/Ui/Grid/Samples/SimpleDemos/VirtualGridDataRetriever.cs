/*
 * Serves a virtual grid pages of the WorkOrder table over one OLE DB connection, opened in the
 * constructor and left open. Row count, column schema and the joined column list are each queried
 * once, then cached. Every query shares one command object and overwrites its CommandText before
 * running. A page is read with a TOP query ordered by Index, taking rows whose Index is above the
 * given boundary.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
  /// <summary>
  /// Supplies pages of data to a large collection, in this
  /// example an <see cref="OleDbDataAdapter" />.
  /// </summary>
  public class VirtualGridDataRetriever : IDataPageRetriever
  {
    private readonly OleDbDataAdapter _Adapter = new OleDbDataAdapter();
    private OleDbCommand _Command;
    private DataColumnCollection _ColumnsValue;
    private string _CommaSeparatedListOfColumnNamesValue;
    /// <summary>
    /// -1 means the count has not been queried yet.
    /// </summary>
    private int _RowCountValue = -1;

    public VirtualGridDataRetriever(string connectionString)
    {
      var connection = new OleDbConnection(connectionString);
      connection.Open();
      _Command = connection.CreateCommand();
    }

    #region IDataPageRetriever Members

    public int RowCount
    {
      get
      {
        if (_RowCountValue != -1)
          return _RowCountValue;

        _Command.CommandText = "SELECT COUNT(*) FROM WorkOrder";
        _RowCountValue = (int)_Command.ExecuteScalar();

        return _RowCountValue;
      }
    }

    public DataColumnCollection Columns
    {
      get
      {
        if (_ColumnsValue != null)
          return _ColumnsValue;

        _Command.CommandText = "SELECT * FROM WorkOrder";

        // FillSchema reads column definitions from the SELECT * query without loading any rows.
        var adapter = new OleDbDataAdapter();
        adapter.SelectCommand = _Command;
        var schemaTable = new DataTable();
        schemaTable.Locale = CultureInfo.InvariantCulture;
        adapter.FillSchema(schemaTable, SchemaType.Source);
        _ColumnsValue = schemaTable.Columns;

        return _ColumnsValue;
      }
    }

    private string CommaSeparatedListOfColumnNames
    {
      get
      {
        if (_CommaSeparatedListOfColumnNamesValue != null)
          return _CommaSeparatedListOfColumnNamesValue;

        var sb = new StringBuilder();
        var first = true;
        // Reading Columns may run the schema query first. Columns A, B and C give "A, B, C".
        foreach (DataColumn column in Columns)
        {
          if (!first)
            sb.Append(", ");

          sb.Append(column.ColumnName);

          first = false;
        }

        _CommaSeparatedListOfColumnNamesValue = sb.ToString();

        return _CommaSeparatedListOfColumnNamesValue;
      }
    }

    #endregion

    #region IDataPageRetriever Members

    /// <summary>
    /// Returns the rows from the specified range.
    /// </summary>
    /// <param name="lowerPageBoundary">Start of the range.</param>
    /// <param name="rowsPerPage">Maximum number of rows to return.</param>
    /// <returns><see cref="DataTable" /> containing the requested rows.</returns>
    public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
    {
      // The column list is built before the assignment, so any schema query it triggers on the
      // shared command is replaced by the page query. For boundary 200 and 50 rows per page this
      // gives "Select TOP 50 <columns> From WorkOrder WHERE Index > 200 ORDER BY Index", which
      // returns up to 50 rows above Index 200.
      _Command.CommandText = "Select TOP " + rowsPerPage + " " + CommaSeparatedListOfColumnNames +
                             " From WorkOrder WHERE Index > " +
                             lowerPageBoundary + " ORDER BY Index";

      // The one adapter field is reused for every page, and each call fills a new table.
      _Adapter.SelectCommand = _Command;
      var resultTable = new DataTable();
      resultTable.Locale = CultureInfo.InvariantCulture;
      _Adapter.Fill(resultTable);

      return resultTable;
    }

    #endregion
  }
}
