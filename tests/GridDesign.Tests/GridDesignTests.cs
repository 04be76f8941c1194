/*
 * Tests the grid's design-time support inside the DesignerHostExample host, driven through
 * Designed. Each test gets a grid bound to a table with Name, Price and Stock columns. The tests
 * cover the retrieve-columns verb and its confirmation, naming columns from data names that are
 * not identifiers, and destroying the grid together with the components it owns. They also check
 * which clicks the designer passes to the grid, and that the columns editor repaints once.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DesignerHostExample;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GridDesign.Tests
{
    public class GridDesignTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts from its own host and
        /// grid.
        /// </summary>
        private readonly Designed _designed = Designed.Create();

        private string[] Columns()
        {
            // Gives site name, data property, header and cell type, for example
            // "PriceColumn:Price:Price:NumericCell".
            return _designed.Grid.Columns.Cast<Column>().Select(c => c.Site.Name + ":" + c.DataPropertyName + ":" + c.HeaderText + ":" + c.CellType.Name).ToArray();
        }

        [Fact]
        public void TheVerbMakesAColumnPerDataColumnAndAsksBeforeReplacingColumns()
        {
            _designed.RetrieveColumns();
            string[] expected = { "NameColumn:Name:Name:TextCell", "PriceColumn:Price:Price:NumericCell", "StockColumn:Stock:Stock:NumericCell" };
            Assert.Equal(expected, Columns());

            Column first = _designed.Grid.Columns[0];
            // Answers the first confirmation No and the second Yes. The first rerun keeps the
            // existing column objects. The second replaces them, and the old columns lose their
            // site.
            using (var answers = new ModalAnswers().Answer("Confirmation", DialogResult.No).Answer("Confirmation", DialogResult.Yes))
            {
                _designed.RetrieveColumns();
                Assert.Same(first, _designed.Grid.Columns[0]);
                _designed.RetrieveColumns();
                Assert.Equal(2, answers.Seen.Count);
            }
            Assert.NotSame(first, _designed.Grid.Columns[0]);
            Assert.Null(first.Site);
            Assert.Equal(expected, Columns());
        }

        [Fact]
        public void ADataColumnNameThatIsNoIdentifierStillGivesAColumn()
        {
            ((DataTable)_designed.Grid.DataSource).Columns.Add("2nd Price", typeof(decimal));
            // Run aside, so that a name search that never ends fails the test instead of hanging it.
            var verb = new Thread(_designed.RetrieveColumns) { IsBackground = true };
            // Waits up to 10 seconds. "2nd Price" gives "_2nd_PriceColumn": the space becomes an
            // underscore, and a leading underscore is added because an identifier cannot start
            // with a digit.
            verb.Start();
            Assert.True(verb.Join(10000));
            Assert.Equal("_2nd_PriceColumn:2nd Price:2nd Price:NumericCell", Columns()[3]);
        }

        [Fact]
        public void RemovingTheGridDestroysItsColumnsStylesAndSortRules()
        {
            _designed.RetrieveColumns();
            var style = (CellStyle)_designed.Host.CreateComponent(typeof(TextCellStyle), "gridStyle");
            var columnStyle = (CellStyle)_designed.Host.CreateComponent(typeof(NumericCellStyle), "priceStyle");
            var sortRule = (SortRule)_designed.Host.CreateComponent(typeof(SortRule), "byName");
            _designed.Grid.CellStyles.Add(style);
            _designed.Grid.Columns[1].CellStyles.Add(columnStyle);
            _designed.Grid.SortRules.Add(sortRule);
            Column[] columns = _designed.Grid.Columns.Cast<Column>().ToArray();

            // Destroying the grid must also unsite its columns, cell styles and sort rules, which
            // leaves a single component in the container.
            _designed.Host.DestroyComponent(_designed.Grid);

            Assert.All(columns, c => Assert.Null(c.Site));
            Assert.Null(style.Site);
            Assert.Null(columnStyle.Site);
            Assert.Null(sortRule.Site);
            Assert.Single(_designed.Host.Container.Components);
        }

        [Fact]
        public void TheHeaderGroupByBoxAndScrollBarTakeClicksInTheDesigner()
        {
            _designed.Grid.GroupByBoxVisible = true;
            _designed.Grid.CreateControl();
            // With the group-by box shown, a click in the rows area is not taken, while clicks
            // near the top and in the header are.
            Assert.False(_designed.TakesClick(new Point(20, 190)));
            Assert.True(_designed.TakesClick(new Point(20, 3)));
            Assert.True(_designed.TakesClick(new Point(20, _designed.Grid.Header.Bounds.Top + 3)));
            // The one hit test after a header or scroll-bar click passes too, then rows do not.
            Assert.True(_designed.TakesClick(new Point(20, 190)));
            Assert.False(_designed.TakesClick(new Point(20, 190)));

            // A grid with more rows than fit shows its vertical scroll bar.
            var products = (System.Data.DataTable)_designed.Grid.DataSource;
            // Thirty more rows than fit. Relayout and Refresh are needed before the scroll bar has
            // bounds.
            for (int i = 0; i < 30; i++)
                products.Rows.Add("Item " + i, 1m, i);
            _designed.Grid.RelayoutRows();
            _designed.Grid.Refresh();
            Rectangle scrollBar = _designed.Grid.VerticalScrollBar.Bounds;
            Assert.False(scrollBar.IsEmpty);
            Assert.False(_designed.TakesClick(new Point(20, 190)));
            Assert.True(_designed.TakesClick(new Point(scrollBar.Left + 2, scrollBar.Bottom - 5)));
        }

        [Fact]
        public void TheColumnsEditorAppliesItsEditsInOneUpdate()
        {
            _designed.RetrieveColumns();
            // Reading Handle creates the window, so Invalidated can fire.
            Assert.NotEqual(System.IntPtr.Zero, _designed.Grid.Handle);
            int invalidated = 0;
            _designed.Grid.Invalidated += delegate { invalidated++; };
            // Applies a list of columns 2 and 0, which leaves only those two in that order, with a
            // single invalidation for all the edits.
            new ColumnEdits().Apply(_designed.Grid.Columns, new object[] { _designed.Grid.Columns[2], _designed.Grid.Columns[0] });
            Assert.Equal(new[] { "Stock", "Name" }, _designed.Grid.Columns.Cast<Column>().Select(c => c.HeaderText));
            Assert.Equal(1, invalidated);
        }
    }
}
