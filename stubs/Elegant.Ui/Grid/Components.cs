// Stand-in for the control library's grid (Elegant.Ui.Grid): sort rules, cell button styles and the parts a
// designer hit-tests. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace Elegant.Ui.Grid
{
    public enum SortDirection
    {
        Ascending,
        Descending,
    }

    /// <summary>Sorts a bound grid's rows by a column; the first SortGroupCount rules also group them.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class SortRule : Component
    {
        public SortRule()
        {
        }

        public SortRule(Column column, SortDirection direction)
        {
            Column = column;
            Direction = direction;
        }

        public Column Column { get; set; }
        public SortDirection Direction { get; set; }
    }

    public class SortRuleCollection : Collection<SortRule>
    {
        private readonly GridControlBase _gridControl;

        internal SortRuleCollection(GridControlBase gridControl)
        {
            _gridControl = gridControl;
        }

        public void AddRange(SortRule[] sortRules)
        {
            foreach (SortRule sortRule in sortRules)
                Add(sortRule);
        }

        protected override void InsertItem(int index, SortRule item)
        {
            base.InsertItem(index, item);
            _gridControl.OnSortRulesChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _gridControl.OnSortRulesChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _gridControl.OnSortRulesChanged();
        }
    }

    /// <summary>The style of the buttons a cell may show; kept as a designer setting.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class CellButtonStyle : Component
    {
    }

    public class CellButtonStyleCollection : List<CellButtonStyle>
    {
    }

    /// <summary>A part of the grid (header, scroll bar, group-by box) with its bounds in client coordinates.</summary>
    public class GridControlPart
    {
        private readonly Func<Rectangle> _bounds;

        internal GridControlPart(Func<Rectangle> bounds)
        {
            _bounds = bounds;
        }

        public Rectangle Bounds
        {
            get { return _bounds(); }
        }
    }

    /// <summary>Marks a property that the designer also offers inside a grouped virtual property.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SeparateEditableAttribute : Attribute
    {
        public SeparateEditableAttribute(string virtualPropertyName, string categoryName)
        {
            VirtualPropertyName = virtualPropertyName;
            CategoryName = categoryName;
        }

        public string VirtualPropertyName { get; private set; }
        public string CategoryName { get; private set; }
    }
}
