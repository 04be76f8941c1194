using System.Data;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for IDataPageRetriever.
	/// </summary>
	public interface IDataPageRetriever
	{
        /// <summary>
        /// Returns a page of rows starting at the given lower boundary.
        /// </summary>
        DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage);
	}
}
