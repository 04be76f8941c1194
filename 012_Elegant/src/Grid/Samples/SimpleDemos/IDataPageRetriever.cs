/*
 * Contract for fetching one page of rows as a DataTable.
 */
using System.Data;

namespace Elegant.Grid.Samples.SimpleDemos
{
    public interface IDataPageRetriever
    {
        DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage);
    }

}
