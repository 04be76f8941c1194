// Stand-in for the control library's grid (Elegant.Ui.Grid): columns. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Elegant.Ui.Grid
{
    public enum ColumnAutoSizeMode
    {
        None,
        Fill,
        DisplayedCells,
        FillToRight,
        // The old grid's name for filling the width in proportion to FillWeight.
        ProportionalFill = Fill,
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Column : Component
    {
        private string _dataPropertyName;
        private string _headerText;
        private int _width = 100;
        private float _fillWeight = 100;
        private Type _cellType;
        private bool _visible = true;

        public Column()
        {
            CellStyles = new CellStyleCollection(this);
        }

        [Browsable(false)]
        public GridControlBase GridControl { get; internal set; }

        public CellStyleCollection CellStyles { get; private set; }

        public string DataPropertyName
        {
            get { return _dataPropertyName; }
            set { _dataPropertyName = value; Changed(true); }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; Changed(false); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(false); }
        }

        public float FillWeight
        {
            get { return _fillWeight; }
            set { _fillWeight = value; Changed(false); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(false); }
        }

        /// <summary>The cell type of this column's cells; null picks one by the data value's type.</summary>
        public Type CellType
        {
            get { return _cellType; }
            set { _cellType = value; Changed(true); }
        }

        /// <summary>Optional lookup list: a data value is shown as the MappingDisplayDataMember of the
        /// item whose MappingValueDataMember equals it.</summary>
        public object MappingDataSource { get; set; }
        public string MappingValueDataMember { get; set; }
        public string MappingDisplayDataMember { get; set; }

        /// <summary>Left edge and width in the grid's unscrolled coordinates, set by the layout.</summary>
        internal int Left { get; set; }
        internal int ActualWidth { get; set; }

        private void Changed(bool cells)
        {
            if (GridControl != null)
                GridControl.OnColumnsChanged(cells);
        }
    }

    public class ColumnCollection : Collection<Column>
    {
        internal ColumnCollection(GridControlBase gridControl)
        {
            GridControl = gridControl;
        }

        public GridControlBase GridControl { get; private set; }

        public void AddRange(Column[] columns)
        {
            foreach (Column column in columns)
                Add(column);
        }

        public Column FindByDataPropertyName(string dataPropertyName)
        {
            foreach (Column column in this)
                if (string.Equals(column.DataPropertyName, dataPropertyName, StringComparison.OrdinalIgnoreCase))
                    return column;
            return null;
        }

        protected override void InsertItem(int index, Column item)
        {
            base.InsertItem(index, item);
            item.GridControl = GridControl;
            GridControl.OnColumnsChanged(true);
        }

        protected override void SetItem(int index, Column item)
        {
            this[index].GridControl = null;
            base.SetItem(index, item);
            item.GridControl = GridControl;
            GridControl.OnColumnsChanged(true);
        }

        protected override void RemoveItem(int index)
        {
            this[index].GridControl = null;
            base.RemoveItem(index);
            GridControl.OnColumnsChanged(true);
        }

        protected override void ClearItems()
        {
            foreach (Column column in this)
                column.GridControl = null;
            base.ClearItems();
            GridControl.OnColumnsChanged(true);
        }
    }

    /// <summary>The column at the rows' left that shows the focus marker and the row icons.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RowHeaderColumn : Column
    {
        public RowHeaderColumn()
        {
            Visible = false;
            Width = 20;
        }
    }
}
