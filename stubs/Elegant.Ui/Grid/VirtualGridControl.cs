// Stand-in for the control library's grid (Elegant.Ui.Grid): the grid that asks for each row's item when it
// shows the row. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections.Generic;

namespace Elegant.Ui.Grid
{
    public delegate void RowDataNeededEventHandler(object sender, RowDataNeededEventArgs e);

    public class RowDataNeededEventArgs : EventArgs
    {
        internal RowDataNeededEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        public int RowIndex { get; private set; }

        /// <summary>The item the row shows, set by the handler.</summary>
        public object RowData { get; set; }
    }

    [System.ComponentModel.Designer("Elegant.Ui.Grid.Design.VirtualGridControlDesigner, Elegant.Ui.Grid.Design")]
    public class VirtualGridControl : GridControlBase
    {
        private readonly Dictionary<int, DataRow> _rows = new Dictionary<int, DataRow>();
        private int _rowCount;

        public event RowDataNeededEventHandler RowDataNeeded;

        /// <summary>The number of rows; each row's item is asked for through RowDataNeeded when it is first shown.</summary>
        public int RowCount
        {
            get { return _rowCount; }
            set
            {
                _rowCount = value;
                _rows.Clear();
                OnRowsChanged(row => null);
            }
        }

        internal override int DisplayRowCount
        {
            get { return _rowCount; }
        }

        internal override Row GetDisplayRow(int index)
        {
            DataRow row;
            if (!_rows.TryGetValue(index, out row))
            {
                var e = new RowDataNeededEventArgs(index);
                if (RowDataNeeded != null)
                    RowDataNeeded(this, e);
                row = new DataRow(this, e.RowData) { Index = index, DisplayIndex = index };
                _rows[index] = row;
            }
            return row;
        }
    }
}
