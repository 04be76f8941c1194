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
        public string DisabledBackgroundGlyphName { get; set; }
        public string DisabledForegroundGlyphName { get; set; }
        public string HoveredBackgroundGlyphName { get; set; }
        public string HoveredForegroundGlyphName { get; set; }
        public string NormalBackgroundGlyphName { get; set; }
        public string NormalForegroundGlyphName { get; set; }
        public string PressedBackgroundGlyphName { get; set; }
        public string PressedForegroundGlyphName { get; set; }
    }

    public class ExpandCellButtonStyle : CellButtonStyle
    {
        public string CollapsedDisabledBackgroundGlyphName { get; set; }
        public string CollapsedDisabledForegroundGlyphName { get; set; }
        public string CollapsedHoveredBackgroundGlyphName { get; set; }
        public string CollapsedHoveredForegroundGlyphName { get; set; }
        public string CollapsedNormalBackgroundGlyphName { get; set; }
        public string CollapsedNormalForegroundGlyphName { get; set; }
        public string CollapsedPressedBackgroundGlyphName { get; set; }
        public string CollapsedPressedForegroundGlyphName { get; set; }
        public string ExpandedDisabledBackgroundGlyphName { get; set; }
        public string ExpandedDisabledForegroundGlyphName { get; set; }
        public string ExpandedHoveredBackgroundGlyphName { get; set; }
        public string ExpandedHoveredForegroundGlyphName { get; set; }
        public string ExpandedNormalBackgroundGlyphName { get; set; }
        public string ExpandedNormalForegroundGlyphName { get; set; }
        public string ExpandedPressedBackgroundGlyphName { get; set; }
        public string ExpandedPressedForegroundGlyphName { get; set; }
    }

    public class EllipsisCellButtonStyle : CellButtonStyle
    {
    }

    public class DropDownCellButtonStyle : CellButtonStyle
    {
    }

    public class CheckBoxCellButtonStyle : CellButtonStyle
    {
        public string CheckedDisabledBackgroundGlyphName { get; set; }
        public string CheckedDisabledForegroundGlyphName { get; set; }
        public string CheckedHoveredBackgroundGlyphName { get; set; }
        public string CheckedHoveredForegroundGlyphName { get; set; }
        public string CheckedNormalBackgroundGlyphName { get; set; }
        public string CheckedNormalForegroundGlyphName { get; set; }
        public string CheckedPressedBackgroundGlyphName { get; set; }
        public string CheckedPressedForegroundGlyphName { get; set; }
        public string UncheckedDisabledBackgroundGlyphName { get; set; }
        public string UncheckedDisabledForegroundGlyphName { get; set; }
        public string UncheckedHoveredBackgroundGlyphName { get; set; }
        public string UncheckedHoveredForegroundGlyphName { get; set; }
        public string UncheckedNormalBackgroundGlyphName { get; set; }
        public string UncheckedNormalForegroundGlyphName { get; set; }
        public string UncheckedPressedBackgroundGlyphName { get; set; }
        public string UncheckedPressedForegroundGlyphName { get; set; }
    }

    public class TextCellButtonStyle : CellButtonStyle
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
