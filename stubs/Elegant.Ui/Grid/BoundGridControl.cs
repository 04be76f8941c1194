// Stand-in for the control library's grid (Elegant.Ui.Grid): the grid bound to a list. Plain but working;
// see stubs/Elegant.Ui/README.md.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Grid
{
    /// <summary>
    /// Shows one row per item of its data source: a DataSet with a table name, a DataTable, a DataView,
    /// an IList or an array. The rows follow the list's changes unless binding is suspended.
    /// </summary>
    [Designer("Elegant.Ui.Grid.Design.BoundGridControlDesigner, Elegant.Ui.Grid.Design")]
    public class BoundGridControl : GridControlBase
    {
        private object _dataSource;
        private string _dataMember;
        private IList _list;
        private List<DataRow> _rows = new List<DataRow>();
        private int _bindingSuspendCount;

        public object DataSource
        {
            get { return _dataSource; }
            set { SetDataBinding(value, _dataMember); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { SetDataBinding(_dataSource, value); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            IBindingList old = _list as IBindingList;
            if (old != null)
                old.ListChanged -= OnListChanged;
            _dataSource = dataSource;
            _dataMember = dataMember;
            _list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember ?? "") as IList;
            IBindingList list = _list as IBindingList;
            if (list != null)
                list.ListChanged += OnListChanged;
            RebuildRows();
        }

        /// <summary>The binding of this grid, as the designer reads it.</summary>
        [Browsable(false)]
        public BoundGridControl DataBindingManager
        {
            get { return this; }
        }

        /// <summary>The list the rows show: the very DataView, list or array that was bound.</summary>
        [Browsable(false)]
        public IList DataSourceUnderlyingList
        {
            get { return _list; }
        }

        [Browsable(false)]
        public object[] SelectedDataSourceItems
        {
            get
            {
                var items = new List<object>();
                foreach (Row row in SelectedRowsInOrder())
                    if (row is DataRow)
                        items.Add(((DataRow)row).Data);
                return items.ToArray();
            }
        }

        [Browsable(false)]
        public object FocusedDataSourceItem
        {
            get { return FocusedRow is DataRow ? ((DataRow)FocusedRow).Data : null; }
        }

        public object GetDataSourceItemByRowIndex(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < _rows.Count ? _rows[rowIndex].Data : null;
        }

        public object GetDataSourceItemFromPoint(Point point)
        {
            Renderable hit = GetRenderableFromPoint(point);
            Row row = hit is Cell ? ((Cell)hit).Row : hit as Row;
            return row is DataRow ? ((DataRow)row).Data : null;
        }

        public void SuspendBinding()
        {
            _bindingSuspendCount++;
        }

        public void ResumeBinding()
        {
            if (_bindingSuspendCount > 0 && --_bindingSuspendCount == 0)
                RebuildRows();
        }

        internal override int DisplayRowCount
        {
            get { return _rows.Count; }
        }

        internal override Row GetDisplayRow(int index)
        {
            return _rows[index];
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (_bindingSuspendCount == 0)
                RebuildRows();
        }

        // A DataView may hand out a new DataRowView for the same row, so rows are matched by their DataRow.
        private static object Key(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item;
        }

        /// <summary>Makes the rows anew from the list, keeping the row (and so focus and selection) of each item still there.</summary>
        private void RebuildRows()
        {
            var old = new Dictionary<object, DataRow>();
            foreach (DataRow row in _rows)
                old[Key(row.Data)] = row;
            var rows = new List<DataRow>();
            if (_list != null)
            {
                foreach (object item in _list)
                {
                    DataRow row;
                    if (old.TryGetValue(Key(item), out row))
                        row.Data = item;
                    else
                        row = new DataRow(this, item);
                    row.Index = rows.Count;
                    rows.Add(row);
                }
            }
            _rows = rows;
            var kept = new HashSet<DataRow>(rows);
            OnRowsChanged(row => row is DataRow && kept.Contains((DataRow)row) ? row : null);
        }
    }
}
