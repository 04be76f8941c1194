// Stand-in for the control library's grid (Elegant.Ui.Grid): rows. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Elegant.Ui.Grid
{
    public abstract class Row : Renderable
    {
        private GridControlBase _gridControl;

        public override GridControlBase GridControl
        {
            get { return _gridControl; }
        }

        internal void SetGridControl(GridControlBase gridControl)
        {
            _gridControl = gridControl;
        }

        /// <summary>The row's place: among the data items in their order (bound and virtual grids) or in Rows.</summary>
        public int Index { get; internal set; }

        /// <summary>The row's place among the rows as shown, group rows included.</summary>
        internal int DisplayIndex { get; set; }

        public object Tag { get; set; }

        public override Rectangle Bounds
        {
            get { return GridControl.GetRowBounds(this); }
        }
    }

    /// <summary>A row of cells, showing one data item (bound and virtual grids) or values of its own.</summary>
    public class DataRow : Row
    {
        internal DataRow(GridControlBase gridControl, object data)
        {
            SetGridControl(gridControl);
            Data = data;
            Cells = new DataRowCellCollection(this);
        }

        public object Data { get; internal set; }

        public DataRowCellCollection Cells { get; private set; }

        public Cell AddNewCell(Type cellType, Column column)
        {
            return Cells.Add(cellType, column);
        }
    }

    /// <summary>A row heading a group: its text across the row; in a bound grid it holds the group's rows.</summary>
    public class GroupRow : Row
    {
        internal GroupRow(GridControlBase gridControl)
        {
            SetGridControl(gridControl);
            GroupRowCell = new GroupRowCell { Row = this };
            Rows = new List<Row>();
            Expanded = true;
        }

        public string Text { get; set; }
        public GroupRowCell GroupRowCell { get; private set; }

        /// <summary>Whether the group's rows are shown.</summary>
        public bool Expanded { get; set; }

        internal List<Row> Rows { get; private set; }
        internal int Level { get; set; }
    }

    /// <summary>The row of column headers.</summary>
    public class HeaderRow : Row
    {
        internal HeaderRow(GridControlBase gridControl)
        {
            SetGridControl(gridControl);
            Index = -1;
        }
    }

    public class DataRowCellCollection : IEnumerable
    {
        private readonly DataRow _row;
        private readonly Dictionary<Column, Cell> _cells = new Dictionary<Column, Cell>();

        internal DataRowCellCollection(DataRow row)
        {
            _row = row;
        }

        /// <summary>The column's cell; created by the column's cell type unless the grid adds cells itself only.</summary>
        public Cell this[Column column]
        {
            get
            {
                Cell cell;
                if (!_cells.TryGetValue(column, out cell) && (_row.GridControl.AutoCreatesCells || column is RowHeaderColumn))
                    cell = Add(_row.GridControl.GetCellType(_row, column), column);
                return cell;
            }
        }

        public int Count { get { return _cells.Count; } }

        internal Cell Add(Type cellType, Column column)
        {
            Cell cell = (Cell)Activator.CreateInstance(cellType);
            cell.Row = _row;
            cell.Column = column;
            _cells[column] = cell;
            return cell;
        }

        public IEnumerator GetEnumerator()
        {
            return _cells.Values.GetEnumerator();
        }
    }
}
