/*
 * Builds the demos' typed DataSet schema in code. The constructor adds five tables, and the Table
 * helper fills each one with columns taken from alternating name and type arguments. CurrencyRate
 * and ProductPhoto use DataTable subclasses whose row factories create typed rows with property
 * accessors, while the other three are plain tables with untyped rows. The second namespace holds
 * the Icons demo's DataSet, which has a single untyped UnitMeasure table built inline and exposed
 * through a property.
 */
using System;
using System.Data;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// The demos' typed DataSet over the AdventureWorks sample database: tables Contact, CurrencyRate,
	/// Employee, ProductPhoto and WorkOrder, with the columns the demos' adapters fill.
	/// </summary>
	public class AdventureWorks : DataSet
	{
		public AdventureWorks()
		{
			DataSetName = "AdventureWorks";
			// The tables are added in the order Contact, CurrencyRate, Employee, ProductPhoto and
			// WorkOrder, and each is found in Tables by the name its DataTable was given.
			Tables.Add(Table(new DataTable("Contact"),
				"AdditionalContactInfo", typeof(string), "ContactID", typeof(int), "EmailAddress", typeof(string),
				"EmailPromotion", typeof(int), "FirstName", typeof(string), "LastName", typeof(string),
				"MiddleName", typeof(string), "ModifiedDate", typeof(DateTime), "NameStyle", typeof(bool),
				"PasswordHash", typeof(string), "PasswordSalt", typeof(string), "Phone", typeof(string),
				"rowguid", typeof(Guid), "Suffix", typeof(string), "Title", typeof(string)));
			Tables.Add(Table(new CurrencyRateDataTable(),
				"AverageRate", typeof(decimal), "CurrencyRateDate", typeof(DateTime), "CurrencyRateID", typeof(int),
				"EndOfDayRate", typeof(decimal), "FromCurrencyCode", typeof(string), "ModifiedDate", typeof(DateTime),
				"ToCurrencyCode", typeof(string)));
			Tables.Add(Table(new DataTable("Employee"),
				"BirthDate", typeof(DateTime), "Expr1", typeof(int), "CurrentFlag", typeof(bool), "EmployeeID", typeof(int),
				"Gender", typeof(string), "HireDate", typeof(DateTime), "LoginID", typeof(string), "ManagerID", typeof(int),
				"MaritalStatus", typeof(string), "Expr2", typeof(DateTime), "NationalIDNumber", typeof(string),
				"Expr3", typeof(Guid), "SalariedFlag", typeof(bool), "SickLeaveHours", typeof(short), "Expr4", typeof(string),
				"VacationHours", typeof(short)));
			Tables.Add(Table(new ProductPhotoDataTable(),
				"LargePhoto", typeof(byte[]), "LargePhotoFileName", typeof(string), "ModifiedDate", typeof(DateTime),
				"ProductPhotoID", typeof(int), "ThumbNailPhoto", typeof(byte[]), "ThumbnailPhotoFileName", typeof(string)));
			Tables.Add(Table(new DataTable("WorkOrder"),
				"DueDate", typeof(DateTime), "EndDate", typeof(DateTime), "ModifiedDate", typeof(DateTime),
				"OrderQty", typeof(int), "ProductID", typeof(int), "ScrappedQty", typeof(short), "ScrapReasonID", typeof(short),
				"StartDate", typeof(DateTime), "StockedQty", typeof(int), "WorkOrderID", typeof(int)));
		}

		/// <summary>
		/// Reads the arguments as pairs. For example, ("Phone", typeof(string), "Title",
		/// typeof(string)) adds two string columns. An odd count makes the last name's type lookup
		/// throw IndexOutOfRangeException, and an item of the wrong kind makes its cast throw
		/// InvalidCastException.
		/// </summary>
		private static DataTable Table(DataTable table, params object[] columns)
		{
			for (int i = 0; i < columns.Length; i += 2)
				table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
			return table;
		}

		/// <summary>
		/// The base constructor's name is the key under which the DataSet's Tables collection finds
		/// this table.
		/// </summary>
		public class CurrencyRateDataTable : DataTable
		{
			public CurrencyRateDataTable()
				: base("CurrencyRate")
			{
			}

			/// <summary>
			/// Together with NewRowFromBuilder, this makes NewRow and Rows.Add produce
			/// CurrencyRateRow instances, so code that casts rows of this table to that type
			/// succeeds.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(CurrencyRateRow);
			}

			protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CurrencyRateRow(builder);
			}
		}

		public class CurrencyRateRow : System.Data.DataRow
		{
			internal CurrencyRateRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			/// <summary>
			/// Only this column gets a typed accessor; the table's other columns are reached
			/// through the indexer by name.
			/// </summary>
			public decimal AverageRate
			{
				// Unboxing to decimal throws InvalidCastException when the cell holds DBNull, so a
				// row whose rate was never filled must be checked with IsNull first.
				get { return (decimal)this["AverageRate"]; }
				set { this["AverageRate"] = value; }
			}
		}

		public class ProductPhotoDataTable : DataTable
		{
			public ProductPhotoDataTable()
				: base("ProductPhoto")
			{
			}

			/// <summary>
			/// Same pattern as CurrencyRateDataTable: rows created by this table are
			/// ProductPhotoRow instances.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ProductPhotoRow);
			}

			protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductPhotoRow(builder);
			}
		}

		public class ProductPhotoRow : System.Data.DataRow
		{
			internal ProductPhotoRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public byte[] ThumbNailPhoto
			{
				// A DBNull photo makes this cast throw InvalidCastException rather than return
				// null.
				get { return (byte[])this["ThumbNailPhoto"]; }
				set { this["ThumbNailPhoto"] = value; }
			}

			public byte[] LargePhoto
			{
				get { return (byte[])this["LargePhoto"]; }
				set { this["LargePhoto"] = value; }
			}

			public string ThumbnailPhotoFileName
			{
				get { return (string)this["ThumbnailPhotoFileName"]; }
				set { this["ThumbnailPhotoFileName"] = value; }
			}

			public string LargePhotoFileName
			{
				get { return (string)this["LargePhotoFileName"]; }
				set { this["LargePhotoFileName"] = value; }
			}
		}
	}
}

namespace Elegant.Ui.Grid.Samples.SimpleDemos.IconsDemo
{
	/// <summary>
	/// The Icons demo's typed DataSet: the UnitMeasure table of the AdventureWorks sample database.
	/// </summary>
	public class AdventureWorksDataSet : DataSet
	{
		public AdventureWorksDataSet()
		{
			DataSetName = "AdventureWorksDataSet";
			// Built directly instead of through Table, and the property is assigned before the
			// table joins Tables, so both refer to the same instance.
			UnitMeasure = new DataTable("UnitMeasure");
			UnitMeasure.Columns.Add("ModifiedDate", typeof(DateTime));
			UnitMeasure.Columns.Add("Name", typeof(string));
			UnitMeasure.Columns.Add("UnitMeasureCode", typeof(string));
			Tables.Add(UnitMeasure);
		}

		public DataTable UnitMeasure { get; private set; }
	}
}
