// Stand-in for the control library's grid (Elegant.Ui.Grid): cells. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;

namespace Elegant.Ui.Grid
{
    public abstract class ObjectAssociatedWithGrid
    {
        public abstract GridControlBase GridControl { get; }
    }

    /// <summary>Anything the grid paints and hit-tests: rows and cells.</summary>
    public abstract class Renderable : ObjectAssociatedWithGrid
    {
        public abstract Rectangle Bounds { get; }
    }

    public class Cell : Renderable
    {
        private object _value;
        private CellStyle _style;

        public Row Row { get; internal set; }
        public Column Column { get; internal set; }

        public override GridControlBase GridControl
        {
            get { return Row != null ? Row.GridControl : null; }
        }

        /// <summary>The style type this kind of cell paints with.</summary>
        protected internal virtual Type StyleType
        {
            get { return typeof(TextCellStyle); }
        }

        /// <summary>The cell's own style; values it does not set come from its column's and grid's styles.</summary>
        public CellStyle Style
        {
            get
            {
                if (_style == null)
                {
                    _style = (CellStyle)Activator.CreateInstance(StyleType);
                    _style.Parent = () => GridControl != null ? GridControl.GetInheritedStyle(Column, StyleType, null) : null;
                }
                return _style;
            }
        }

        /// <summary>A flat copy of the style the cell paints with.</summary>
        public CellStyle GetInheritedStyleClone()
        {
            return GridControl.GetInheritedStyle(Column, StyleType, _style);
        }

        /// <summary>The value in the data: the row's item's member named by the column, or the cell's own.</summary>
        public object DataValue
        {
            get
            {
                DataRow row = Row as DataRow;
                return row != null && row.Data != null ? GridControl.GetItemValue(row.Data, Column) : _value;
            }
            set
            {
                DataRow row = Row as DataRow;
                if (row != null && row.Data != null)
                    GridControl.SetItemValue(row.Data, Column, value);
                else
                    _value = value;
                Invalidate();
            }
        }

        /// <summary>The shown value: the data value through the column's lookup list, then
        /// the grid's ModifyCellDisplayValue.</summary>
        public object DisplayValue
        {
            get { return GridControl.GetDisplayValue(this); }
            set { DataValue = GridControl.ParseDisplayValue(this, value); }
        }

        public override Rectangle Bounds
        {
            get
            {
                Rectangle row = Row.Bounds;
                return new Rectangle(Column.Left - GridControl.HorizontalOffset, row.Top, Column.ActualWidth, row.Height);
            }
        }

        public Rectangle ContentRectangle
        {
            get
            {
                Rectangle bounds = Bounds;
                bounds.Inflate(-3, -2);
                return bounds;
            }
        }

        public void Invalidate()
        {
            if (GridControl != null && Row.GridControl != null)
                GridControl.Invalidate(Bounds);
        }

        /// <summary>Measures the content; the grid makes each row as high as its highest cell.</summary>
        internal Size Measure(Graphics graphics, CellStyle style)
        {
            ICellContentViewer viewer = GridControl.GetContentViewer(style);
            return viewer != null ? viewer.Measure(this, graphics) : MeasureContent(graphics, style);
        }

        internal void Paint(Graphics graphics, CellStyle style, Color textColor)
        {
            ICellContentViewer viewer = GridControl.GetContentViewer(style);
            if (viewer != null)
                viewer.Paint(this, graphics);
            else
                PaintContent(graphics, style, textColor);
        }

        protected internal virtual Size MeasureContent(Graphics graphics, CellStyle style)
        {
            Font font = ((TextCellStyle)style).TextFont ?? GridControl.Font;
            return new Size(0, font.Height + 8);
        }

        protected internal virtual void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            TextCellStyle textStyle = (TextCellStyle)style;
            object value = DisplayValue;
            GridControlBase.DrawText(graphics, value == null ? "" : value.ToString(), textStyle.TextFont ?? GridControl.Font,
                textColor, ContentRectangle, textStyle.TextAlignment, textStyle.TextTrimming);
        }
    }

    public class TextCell : Cell
    {
    }

    /// <summary>A column's header, painted in the header row.</summary>
    public class ColumnHeaderCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(ColumnHeaderCellStyle); }
        }
    }

    public static class CellsManager
    {
        /// <summary>The cell type that shows values of the given data type.</summary>
        public static Type GetCellTypeByDataType(Type dataType)
        {
            return typeof(TextCell);
        }
    }
}
