// Stand-in for the control library's grid (Elegant.Ui.Grid): the grid whose rows the program adds. Plain but
// working; see stubs/Elegant.Ui/README.md.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Elegant.Ui.Grid
{
    [Designer("Elegant.Ui.Grid.Design.UnboundGridControlDesigner, Elegant.Ui.Grid.Design")]
    public class UnboundGridControl : GridControlBase
    {
        public UnboundGridControl()
        {
            Rows = new RowCollection(this);
            AutoCreateCells = true;
        }

        [Browsable(false)]
        public RowCollection Rows { get; private set; }

        /// <summary>Whether a row gets an empty cell for a column that it has none for.</summary>
        public bool AutoCreateCells { get; set; }

        /// <summary>A new row of this grid, to fill with cells and add to Rows.</summary>
        public DataRow NewDataRow()
        {
            return new DataRow(this, null);
        }

        /// <summary>A new row whose cells hold the values, in the order of the columns.</summary>
        public DataRow NewDataRow(object[] values)
        {
            DataRow row = NewDataRow();
            for (int i = 0; i < values.Length && i < Columns.Count; i++)
                row.AddNewCell(GetCellType(row, Columns[i]), Columns[i]).DataValue = values[i];
            return row;
        }

        /// <summary>A new row showing a text across the grid, to add to Rows.</summary>
        public GroupRow NewGroupRow()
        {
            return new GroupRow(this);
        }

        internal override bool AutoCreatesCells
        {
            get { return AutoCreateCells; }
        }

        internal override int DisplayRowCount
        {
            get { return Rows.Count; }
        }

        internal override Row GetDisplayRow(int index)
        {
            return Rows[index];
        }
    }

    public class RowCollection : Collection<Row>
    {
        private readonly GridControlBase _gridControl;

        internal RowCollection(GridControlBase gridControl)
        {
            _gridControl = gridControl;
        }

        private void Changed()
        {
            for (int i = 0; i < Count; i++)
                this[i].Index = this[i].DisplayIndex = i;
            _gridControl.OnRowsChanged(row => row.Index >= 0 && row.Index < Count && this[row.Index] == row ? row : null);
        }

        protected override void InsertItem(int index, Row item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, Row item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Index = -1;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Row row in this)
                row.Index = -1;
            base.ClearItems();
            Changed();
        }
    }
}
