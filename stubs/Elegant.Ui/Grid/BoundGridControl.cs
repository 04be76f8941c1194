// Stand-in for the control library's grid (Elegant.Ui.Grid): the grid bound to a list. Plain but working;
// see stubs/Elegant.Ui/README.md.
using System;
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
        private List<Row> _displayRows = new List<Row>();
        private readonly Dictionary<string, GroupRow> _groupRows = new Dictionary<string, GroupRow>();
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

        /// <summary>The item of the row at the index among the data rows in their sorted order; null outside them.</summary>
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
            get { return _displayRows.Count; }
        }

        internal override Row GetDisplayRow(int index)
        {
            return _displayRows[index];
        }

        internal override void OnSortRulesChanged()
        {
            RebuildRows();
        }

        internal override void OnGroupExpandedChanged()
        {
            RebuildRows();
        }

        internal override string GroupByBoxInfoText
        {
            get
            {
                var grouped = new List<string>();
                for (int i = 0; i < SortGroupCount && i < SortRules.Count; i++)
                    if (SortRules[i].Column != null)
                        grouped.Add(SortRules[i].Column.HeaderText);
                return grouped.Count > 0 ? "Grouped by: " + string.Join(", ", grouped.ToArray()) : base.GroupByBoxInfoText;
            }
        }

        /// <summary>The rows sorted by the sort rules, compared by their data values.</summary>
        private void Sort(List<DataRow> rows)
        {
            var rules = new List<SortRule>();
            foreach (SortRule rule in SortRules)
                if (rule.Column != null)
                    rules.Add(rule);
            if (rules.Count == 0)
                return;
            var order = new Dictionary<DataRow, int>();
            for (int i = 0; i < rows.Count; i++)
                order[rows[i]] = i;
            rows.Sort((a, b) =>
            {
                foreach (SortRule rule in rules)
                {
                    int result = Comparer<object>.Default.Compare(Comparable(GetItemValue(a.Data, rule.Column)), Comparable(GetItemValue(b.Data, rule.Column)));
                    if (result != 0)
                        return rule.Direction == SortDirection.Ascending ? result : -result;
                }
                return order[a].CompareTo(order[b]);
            });
        }

        private static object Comparable(object value)
        {
            return value == DBNull.Value ? null : value is IComparable ? value : value == null ? null : value.ToString();
        }

        /// <summary>The rows as shown: under a group row per value of each grouping rule, unless the group is collapsed.</summary>
        private void AddDisplayRows(List<DataRow> rows, int level, string path)
        {
            if (level >= SortGroupCount || level >= SortRules.Count || SortRules[level].Column == null)
            {
                foreach (DataRow row in rows)
                {
                    row.DisplayIndex = _displayRows.Count;
                    _displayRows.Add(row);
                }
                return;
            }
            Column column = SortRules[level].Column;
            int start = 0;
            while (start < rows.Count)
            {
                object value = GetItemValue(rows[start].Data, column);
                int end = start;
                while (end < rows.Count && Equals(GetItemValue(rows[end].Data, column), value))
                    end++;
                string key = path + "\n" + value;
                GroupRow group;
                if (!_groupRows.TryGetValue(key, out group))
                    _groupRows[key] = group = new GroupRow(this) { Level = level };
                group.Text = column.HeaderText + ": " + value + " (" + (end - start) + ")";
                group.DisplayIndex = group.Index = _displayRows.Count;
                _displayRows.Add(group);
                if (group.Expanded)
                    AddDisplayRows(rows.GetRange(start, end - start), level + 1, key);
                start = end;
            }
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
                    rows.Add(row);
                }
            }
            Sort(rows);
            for (int i = 0; i < rows.Count; i++)
                rows[i].Index = i;
            _rows = rows;
            _displayRows = new List<Row>();
            AddDisplayRows(rows, 0, "");
            var kept = new HashSet<Row>(_displayRows);
            OnRowsChanged(row => kept.Contains(row) ? row : null);
        }
    }
}
