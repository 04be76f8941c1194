/*
 * Builds a typed DataSet of three tables, each made through the shared TypedTable base, which adds
 * a string primary key Id of at most 64 characters. Each table overrides GetRowType and
 * NewRowFromBuilder, so the rows it creates are of its own row class and the indexer and AddRow
 * can cast back to it. Rows are added through each table's Add method, which passes its values in
 * column order to Rows.Add.
 */
using System;
using System.Data;

namespace Elegant.Grid.Samples.BugTracker
{
	/// <summary>
	/// The Bug Tracker's typed DataSet: tables BugRecords, BugTypes and Modules, each keyed on Id, with no
	/// relations between them (the grids look types and modules up by Id themselves).
	/// </summary>
	public class ElegantBugTrackerDataSet : DataSet
	{
		public ElegantBugTrackerDataSet()
		{
			DataSetName = "ElegantBugTrackerDataSet";
			Tables.Add(BugRecords = new BugRecordsDataTable());
			Tables.Add(BugTypes = new BugTypesDataTable());
			Tables.Add(Modules = new ModulesDataTable());
		}

		public BugRecordsDataTable BugRecords { get; private set; }
		public BugTypesDataTable BugTypes { get; private set; }
		public ModulesDataTable Modules { get; private set; }

		/// <summary>A table of rows of type TRow, keyed on its string column Id.</summary>
		public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
		{
			protected TypedTable(string tableName)
				: base(tableName)
			{
				// Id is added first, so it is column 0 and AddRow's first value always fills it;
				// as the primary key it must be unique and non-null, so Rows.Add throws on a
				// duplicate or null Id.
				PrimaryKey = new[] { Columns.Add("Id", typeof(string)) };
				Columns["Id"].MaxLength = 64;
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public TRow this[int index]
			{
				get { return (TRow)Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(TRow);
			}

			protected TRow AddRow(params object[] values)
			{
				// Values go to columns by position; for BugRecords that is Id, Description,
				// TypeId, Severity, ModuleId. The cast holds because NewRowFromBuilder builds rows
				// of TRow.
				return (TRow)Rows.Add(values);
			}
		}

		public class BugRecordsDataTable : TypedTable<BugRecordsRow>
		{
			public BugRecordsDataTable()
				: base("BugRecords")
			{
				Columns.Add("Description", typeof(string));
				// TypeId and ModuleId hold the Ids of BugTypes and Modules rows and have the same
				// 64-character limit, but no constraint here checks that such a row exists.
				Columns.Add("TypeId", typeof(string)).MaxLength = 64;
				Columns.Add("Severity", typeof(int));
				Columns.Add("ModuleId", typeof(string)).MaxLength = 64;
			}

			public BugRecordsRow AddBugRecordsRow(string Id, string Description, string TypeId, int Severity, string ModuleId)
			{
				return AddRow(Id, Description, TypeId, Severity, ModuleId);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// The DataTable calls this whenever it creates a row, so every row of this table
				// is a BugRecordsRow.
				return new BugRecordsRow(builder);
			}
		}

		public class BugTypesDataTable : TypedTable<BugTypesRow>
		{
			public BugTypesDataTable()
				: base("BugTypes")
			{
				Columns.Add("Description", typeof(string));
			}

			public BugTypesRow AddBugTypesRow(string Id, string Description)
			{
				return AddRow(Id, Description);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new BugTypesRow(builder);
			}
		}

		public class ModulesDataTable : TypedTable<ModulesRow>
		{
			public ModulesDataTable()
				: base("Modules")
			{
				Columns.Add("Description", typeof(string));
			}

			public ModulesRow AddModulesRow(string Id, string Description)
			{
				return AddRow(Id, Description);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModulesRow(builder);
			}
		}

		/// <summary>A row with an Id and a Description; an empty Description reads as "".</summary>
		public abstract class DescribedRow : DataRow
		{
			protected DescribedRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string Id
			{
				// This is a direct cast: unlike Description, a DBNull here would throw
				// InvalidCastException.
				get { return (string)this["Id"]; }
				set { this["Id"] = value; }
			}

			public string Description
			{
				// DBNull is read as the empty string, so callers get a string even when no
				// description was stored.
				get { return IsNull("Description") ? "" : (string)this["Description"]; }
				set { this["Description"] = value; }
			}
		}

		public class BugRecordsRow : DescribedRow
		{
			internal BugRecordsRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}

		public class BugTypesRow : DescribedRow
		{
			internal BugTypesRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}

		public class ModulesRow : DescribedRow
		{
			internal ModulesRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}
	}
}
