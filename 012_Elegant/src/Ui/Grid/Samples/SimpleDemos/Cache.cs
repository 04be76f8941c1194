using System.Data;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Keeps the two most recently used pages of rows that a data page retriever supplies, so that a
	/// virtual grid asks the database for a page only when it shows a row of a page not kept.
	/// </summary>
	public class Cache
	{
		private readonly IDataPageRetriever _DataSupplier;
		private readonly int _RowsPerPage;
		// Two pages: the one used last is kept at index 0.
		private readonly int[] _PageBoundaries = { -1, -1 };
		private readonly DataTable[] _Pages = new DataTable[2];

		public Cache(IDataPageRetriever dataSupplier, int rowsPerPage)
		{
			_DataSupplier = dataSupplier;
			_RowsPerPage = rowsPerPage;
		}

		/// <summary>
		/// The row at the index, as a DataRowView of its page; null past the last row.
		/// </summary>
		public object RetrieveElement(int rowIndex)
		{
			int lowerBoundary = rowIndex / _RowsPerPage * _RowsPerPage;
			if (_PageBoundaries[0] != lowerBoundary)
			{
				if (_PageBoundaries[1] == lowerBoundary)
				{
					// The other kept page becomes the one used last.
					_PageBoundaries[1] = _PageBoundaries[0];
					DataTable page = _Pages[1];
					_Pages[1] = _Pages[0];
					_Pages[0] = page;
				}
				else
				{
					// The page used before last gives way to the page asked for.
					_PageBoundaries[1] = _PageBoundaries[0];
					_Pages[1] = _Pages[0];
					_Pages[0] = _DataSupplier.SupplyPageOfData(lowerBoundary, _RowsPerPage);
				}
				_PageBoundaries[0] = lowerBoundary;
			}
			int offset = rowIndex - lowerBoundary;
			return offset < _Pages[0].Rows.Count ? _Pages[0].DefaultView[offset] : null;
		}
	}
}
