// Stand-in for System.Data.OleDb, whose Jet provider does not exist under Mono (Mono's own OleDb classes
// throw NotImplementedException). Compiled into the samples that use it (a type defined in source wins over
// System.Data's; they silence CS0436), it hands every call on to SQLite through Mono.Data.Sqlite. The
// given SQL stays as written; what Jet does differently is done here: the Jet connection string's Data
// Source is the SQLite file (which must exist, as a Jet database must), "SELECT TOP n" reads the first n
// rows, a column named Index is read as a column, and a whole number read by ExecuteScalar is an Int32, as Jet's
// COUNT is.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Each Execute call builds a new SqliteCommand from CommandText and the parameters on the
    /// connection's wrapped SqliteConnection, and Run turns a SqliteException from it into an
    /// OleDbException; the enum holds only a few members, at the values System.Data.OleDb gives
    /// them.
    /// </summary>
    public enum OleDbType
    {
        SmallInt = 2,
        Integer = 3,
        Currency = 6,
        Boolean = 11,
        Guid = 72,
        DBDate = 133,
        VarWChar = 202,
        VarBinary = 204,
    }

    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        private readonly SqliteConnection _connection = new SqliteConnection();
        private string _connectionString;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection SqliteConnection
        {
            get { return _connection; }
        }

        /// <summary>A Jet connection string; its Data Source names the SQLite file, '\' read as '/'.</summary>
        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                // Only Data Source is read; every other key, Provider included, is dropped, while
                // the real class hands them to the OLE DB provider.
                var builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                object dataSource;
                builder.TryGetValue("Data Source", out dataSource);
                _connection.ConnectionString = dataSource == null ? "" :
                    "Data Source=" + ((string)dataSource).Replace('\\', '/') + ";FailIfMissing=True";
            }
        }

        public override string Database { get { return _connection.Database; } }
        public override string DataSource { get { return _connection.DataSource; } }
        public override string ServerVersion { get { return _connection.ServerVersion; } }
        public override ConnectionState State { get { return _connection.State; } }

        public override void Open()
        {
            try
            {
                _connection.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public override void Close()
        {
            _connection.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            _connection.ChangeDatabase(databaseName);
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return _connection.BeginTransaction(isolationLevel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _connection.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        // A column named Index, which SQLite reads as a keyword unless it is bracketed.
        private static readonly Regex IndexColumn = new Regex(@"(?<![\[\w])Index(?![\]\w])");

        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>The SQLite command for this command's text and its positional parameters.</summary>
        private SqliteCommand ToSqlite()
        {
            string text = CommandText;
            // "SELECT TOP 5 * FROM T;" comes out as "SELECT * FROM T LIMIT 5", because the
            // trailing semicolon is cut so that LIMIT lands inside the statement.
            Match top = Top.Match(text);
            if (top.Success)
                text = "SELECT " + top.Groups[2].Value.TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            text = IndexColumn.Replace(text, "[Index]");
            var command = new SqliteCommand(text, Connection.SqliteConnection);
            // Only each parameter's Value is passed, by position, so its OleDbType, Size and
            // Direction are ignored and an output parameter gets nothing back, unlike the real
            // class.
            foreach (OleDbParameter parameter in _parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
            return command;
        }

        private T Run<T>(Func<SqliteCommand, T> run)
        {
            try
            {
                return run(ToSqlite());
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public override int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            object value = Run(command => command.ExecuteScalar());
            // A long of 7 comes back as int 7, and one beyond Int32's range, such as 3000000000,
            // stays a long.
            return value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue ? (object)(int)(long)value : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(command => command.ExecuteReader(behavior));
        }

        /// <summary>
        /// Prepare and Cancel do nothing here, while the real class prepares the command on the
        /// provider or tries to stop it.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string sourceColumn)
            : this()
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
            SourceColumn = sourceColumn;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
            : this(parameterName, dbType, size, srcColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            SourceVersion = srcVersion;
            Value = value;
        }

        public OleDbType OleDbType { get; set; }
        /// <summary>
        /// DbType and OleDbType are kept apart here, while setting either on the real class changes
        /// the other; ResetDbType also does nothing.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _parameters = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter)
        {
            _parameters.Add(parameter);
            return parameter;
        }

        public void AddRange(OleDbParameter[] parameters)
        {
            _parameters.AddRange(parameters);
        }

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return _parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override int Count { get { return _parameters.Count; } }
        public override object SyncRoot { get { return ((ICollection)_parameters).SyncRoot; } }
        public override void Clear() { _parameters.Clear(); }
        public override bool Contains(object value) { return _parameters.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_parameters).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _parameters.GetEnumerator(); }
        public override int IndexOf(object value) { return _parameters.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return _parameters.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { _parameters.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { _parameters.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { _parameters.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _parameters[index]; }
        protected override DbParameter GetParameter(string parameterName) { return _parameters[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _parameters[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _parameters[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}
