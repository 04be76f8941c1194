// Stand-in for the control library's grid (Elegant.Ui.Grid): cells. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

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

        /// <summary>Whether the cell's editor is open.</summary>
        public bool Editing
        {
            get { return GridControl != null && GridControl.EditingCell == this; }
        }

        /// <summary>Opens an editor fitting the cell over it, unless its style forbids editing.</summary>
        public void StartEdit()
        {
            GridControl.StartEdit(this);
        }

        /// <summary>Writes the editor's value to the data and closes the editor.</summary>
        public void CommitEdit()
        {
            if (Editing)
                GridControl.CommitEdit();
        }

        public void CancelEdit()
        {
            if (Editing)
                GridControl.CancelEdit();
        }

        /// <summary>The WinForms control that edits this cell, holding its value.</summary>
        protected internal virtual Control CreateEditor(CellStyle style)
        {
            object value = DisplayValue;
            return new TextBox { Text = value == null ? "" : value.ToString(), BorderStyle = BorderStyle.FixedSingle };
        }

        /// <summary>Takes the edited value from the editor into the cell.</summary>
        protected internal virtual void CommitEditor(Control editor)
        {
            DisplayValue = editor.Text;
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

        /// <summary>The text the cell shows.</summary>
        protected virtual string FormatDisplayValue(object value, CellStyle style)
        {
            return value == null ? "" : value.ToString();
        }

        protected internal virtual void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            TextCellStyle textStyle = (TextCellStyle)style;
            Rectangle content = PaintImages(graphics, style, ContentRectangle);
            GridControlBase.DrawText(graphics, FormatDisplayValue(DisplayValue, style), textStyle.TextFont ?? GridControl.Font,
                textColor, content, textStyle.TextAlignment, textStyle.TextTrimming);
        }

        /// <summary>Draws the style's left and right icons from the grid's ImageList; returns the room left between them.</summary>
        protected Rectangle PaintImages(Graphics graphics, CellStyle style, Rectangle content)
        {
            ImageList images = GridControl.ImageList;
            if (images == null)
                return content;
            if (style.LeftImageIndex >= 0 && style.LeftImageIndex < images.Images.Count)
            {
                Size size = images.ImageSize;
                graphics.DrawImage(images.Images[style.LeftImageIndex], content.Left, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                content = Rectangle.FromLTRB(content.Left + size.Width + 3, content.Top, content.Right, content.Bottom);
            }
            if (style.RightImageIndex >= 0 && style.RightImageIndex < images.Images.Count)
            {
                Size size = images.ImageSize;
                graphics.DrawImage(images.Images[style.RightImageIndex], content.Right - size.Width, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                content = Rectangle.FromLTRB(content.Left, content.Top, content.Right - size.Width - 3, content.Bottom);
            }
            return content;
        }
    }

    public class TextCell : Cell
    {
    }

    /// <summary>A number, edited with an up-down box within the style's Minimum and Maximum.</summary>
    public class NumericCell : Cell
    {
        public new NumericCellStyle Style
        {
            get { return (NumericCellStyle)base.Style; }
        }

        protected internal override Type StyleType
        {
            get { return typeof(NumericCellStyle); }
        }

        protected internal override Control CreateEditor(CellStyle style)
        {
            var numericStyle = (NumericCellStyle)style;
            var editor = new NumericUpDown { Minimum = numericStyle.Minimum, Maximum = numericStyle.Maximum };
            object value = DataValue;
            if (value != null && value != DBNull.Value)
                editor.Value = Math.Max(editor.Minimum, Math.Min(editor.Maximum, Convert.ToDecimal(value)));
            return editor;
        }

        protected internal override void CommitEditor(Control editor)
        {
            DataValue = ((NumericUpDown)editor).Value;
        }
    }

    /// <summary>A value chosen from a list: the column's lookup list (shown by its display member) or the values of an enum.</summary>
    public class ComboBoxCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(ComboBoxCellStyle); }
        }

        protected internal override Control CreateEditor(CellStyle style)
        {
            var editor = new ComboBox();
            editor.DropDownStyle = ((ComboBoxCellStyle)style).DropDownStyle == ComboBoxStyle.DropDownList
                ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
            object value = DataValue;
            if (Column.MappingDataSource != null)
            {
                foreach (object item in (IList)ListBindingHelper.GetList(Column.MappingDataSource, ""))
                    editor.Items.Add(GridControlBase.GetMember(item, Column.MappingDisplayDataMember));
                editor.SelectedItem = DisplayValue;
            }
            else if (value is Enum)
            {
                foreach (object item in Enum.GetValues(value.GetType()))
                    editor.Items.Add(item);
                editor.SelectedItem = value;
            }
            else
            {
                editor.Text = value == null ? "" : value.ToString();
            }
            return editor;
        }

        protected internal override void CommitEditor(Control editor)
        {
            var comboBox = (ComboBox)editor;
            if (DataValue is Enum)
                DataValue = comboBox.SelectedItem;
            else
                DisplayValue = comboBox.SelectedItem ?? comboBox.Text;
        }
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
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(dataType) ?? dataType))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return typeof(NumericCell);
            }
            return typeof(TextCell);
        }
    }
}
