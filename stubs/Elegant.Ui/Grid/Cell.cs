// Stand-in for the control library's grid (Elegant.Ui.Grid): cells. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Elegant.Ui.Grid
{
    /// <summary>
    /// Builds the grid's cells. A base Cell reads and writes its value through the grid from the
    /// row's data item, or keeps the value itself when the row has none. Its style is created on
    /// first use with its column's and grid's styles as parent. It measures and paints through the
    /// grid's content viewer when there is one, and through its own content code otherwise.
    /// Subclasses change the style type, formatting, painting and the WinForms editor for each kind
    /// of value, and CellsManager picks a cell type from a data type after unwrapping Nullable.
    /// </summary>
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

        /// <summary>The shown value: the data value through the lookup list, then the grid's ModifyCellDisplayValue.</summary>
        public object DisplayValue
        {
            get { return GridControl.GetDisplayValue(this); }
            set { DataValue = GridControl.ParseDisplayValue(this, value); }
        }

        // The lookup list that maps a data value to the shown one: the column's, unless the cell has its own.
        internal virtual object LookupSource { get { return Column.MappingDataSource; } }
        internal virtual string LookupValueMember { get { return Column.MappingValueDataMember; } }
        internal virtual string LookupDisplayMember { get { return Column.MappingDisplayDataMember; } }

        public override Rectangle Bounds
        {
            get
            {
                Rectangle row = Row.Bounds;
                return new Rectangle(Column.Left - GridControl.HorizontalOffset, row.Top, Column.ActualWidth, row.Height);
            }
        }

        /// <summary>The cell's bounds less the style's padding.</summary>
        public Rectangle ContentRectangle
        {
            get
            {
                Rectangle bounds = Bounds;
                var style = GetInheritedStyleClone() as TextCellStyle;
                Elegant.Auxilary.Padding padding = style != null ? style.CellPadding : new Elegant.Auxilary.Padding(3, 2, 3, 2);
                return Rectangle.FromLTRB(bounds.Left + padding.Left, bounds.Top + padding.Top, bounds.Right - padding.Right, bounds.Bottom - padding.Bottom);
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
        protected internal virtual System.Windows.Forms.Control CreateEditor(CellStyle style)
        {
            return new System.Windows.Forms.TextBox { Text = FormatDisplayValue(DisplayValue, style), BorderStyle = BorderStyle.FixedSingle };
        }

        /// <summary>Takes the edited value from the editor into the cell.</summary>
        protected internal virtual void CommitEditor(System.Windows.Forms.Control editor)
        {
            DisplayValue = editor.Text;
        }

        /// <summary>Changes the value in place, as a check box does, instead of opening an editor; false for other cells.</summary>
        protected internal virtual bool ToggleValue()
        {
            return false;
        }

        public void Invalidate()
        {
            if (GridControl != null && Row.GridControl != null)
                GridControl.Invalidate(Bounds);
        }

        /// <summary>The size the cell wants: the content's, with the style's least or fixed height.</summary>
        internal Size Measure(Graphics graphics, CellStyle style)
        {
            var text = style as TextCellStyle;
            if (text != null && text.FixedHeight > 0)
                return new Size(0, text.FixedHeight);
            ICellContentViewer viewer = GridControl.GetContentViewer(style);
            Size size = viewer != null ? viewer.Measure(this, graphics) : MeasureContent(graphics, style);
            return new Size(size.Width, Math.Max(size.Height, style.MinimalHeight));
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
            var text = style as TextCellStyle;
            Font font = (text != null ? text.TextFont : null) ?? GridControl.Font;
            Elegant.Auxilary.Padding padding = text != null ? text.CellPadding : new Elegant.Auxilary.Padding(3, 2, 3, 2);
            return new Size(0, font.Height + 4 + padding.Top + padding.Bottom);
        }

        /// <summary>The text the cell shows now.</summary>
        internal string DisplayText
        {
            get { return FormatDisplayValue(DisplayValue, GridControl.GetPaintStyle(this)); }
        }

        /// <summary>The text the cell shows.</summary>
        protected virtual string FormatDisplayValue(object value, CellStyle style)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        protected internal virtual void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            var textStyle = style as TextCellStyle;
            Rectangle content = PaintImages(graphics, style, ContentRectangle);
            if (textStyle == null)
                return;
            GridControlBase.DrawText(graphics, FormatDisplayValue(DisplayValue, style), textStyle.TextFont ?? GridControl.Font,
                textColor, content, textStyle.TextAlignment, textStyle.TextTrimming);
        }

        /// <summary>Draws the style's left and right icons from the grid's ImageList; returns the room left between them.</summary>
        protected Rectangle PaintImages(Graphics graphics, CellStyle style, Rectangle content)
        {
            ImageList images = GridControl.ImageList;
            if (images == null)
                return content;
            Size size = images.ImageSize;
            if (style.LeftImageIndex >= 0 && style.LeftImageIndex < images.Images.Count)
            {
                graphics.DrawImage(images.Images[style.LeftImageIndex], content.Left, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                content = Rectangle.FromLTRB(content.Left + size.Width + 3, content.Top, content.Right, content.Bottom);
            }
            if (style.RightImageIndex >= 0 && style.RightImageIndex < images.Images.Count)
            {
                graphics.DrawImage(images.Images[style.RightImageIndex], content.Right - size.Width, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                content = Rectangle.FromLTRB(content.Left, content.Top, content.Right - size.Width - 3, content.Bottom);
            }
            return content;
        }
    }

    public class TextCell : Cell
    {
        /// <summary>The colour of the cell's text, from its inherited style.</summary>
        public Color TextColor
        {
            get { return ((TextCellStyle)GetInheritedStyleClone()).TextColor; }
        }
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

        protected override string FormatDisplayValue(object value, CellStyle style)
        {
            var numeric = (NumericCellStyle)style;
            if (value == null || value == DBNull.Value || !(value is IConvertible) || value is string)
                return base.FormatDisplayValue(value, style);
            decimal number = Convert.ToDecimal(value);
            return numeric.Hexadecimal ? ((long)number).ToString("X") : number.ToString("F" + numeric.DecimalPlaces);
        }

        protected internal override System.Windows.Forms.Control CreateEditor(CellStyle style)
        {
            var numericStyle = (NumericCellStyle)style;
            var editor = new NumericUpDown
            {
                Minimum = numericStyle.Minimum,
                Maximum = numericStyle.Maximum,
                DecimalPlaces = numericStyle.DecimalPlaces,
                Hexadecimal = numericStyle.Hexadecimal,
            };
            object value = DataValue;
            if (value != null && value != DBNull.Value)
                editor.Value = Math.Max(editor.Minimum, Math.Min(editor.Maximum, Convert.ToDecimal(value)));
            return editor;
        }

        protected internal override void CommitEditor(System.Windows.Forms.Control editor)
        {
            // Mono's box may not count a first typed digit as an edit, so the shown text is committed.
            var box = (NumericUpDown)editor;
            decimal shown;
            DataValue = !box.Hexadecimal && decimal.TryParse(box.Text, out shown) ? Math.Max(box.Minimum, Math.Min(box.Maximum, shown)) : box.Value;
        }
    }

    /// <summary>A value chosen from a list: the lookup list (shown by its display member) or the values of an enum.</summary>
    public class ComboBoxCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(ComboBoxCellStyle); }
        }

        /// <summary>The cell's own lookup list, used instead of the column's; "[-1]" names the item itself.</summary>
        public object MappingDataSource { get; set; }
        public string MappingValueDataMember { get; set; }
        public string MappingDisplayDataMember { get; set; }

        internal override object LookupSource { get { return MappingDataSource ?? base.LookupSource; } }
        internal override string LookupValueMember { get { return MappingDataSource != null ? MappingValueDataMember : base.LookupValueMember; } }
        internal override string LookupDisplayMember { get { return MappingDataSource != null ? MappingDisplayDataMember : base.LookupDisplayMember; } }

        protected internal override System.Windows.Forms.Control CreateEditor(CellStyle style)
        {
            var editor = new System.Windows.Forms.ComboBox();
            var comboStyle = (ComboBoxCellStyle)style;
            editor.DropDownStyle = comboStyle.DropDownStyle == ComboBoxStyle.DropDownList
                ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
            if (comboStyle.DropDownWidth > 0)
                editor.DropDownWidth = comboStyle.DropDownWidth;
            object value = DataValue;
            if (LookupSource != null)
            {
                foreach (object item in (IList)ListBindingHelper.GetList(LookupSource, ""))
                    editor.Items.Add(GridControlBase.GetMember(item, LookupDisplayMember));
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

        protected internal override void CommitEditor(System.Windows.Forms.Control editor)
        {
            var comboBox = (System.Windows.Forms.ComboBox)editor;
            if (LookupSource == null && DataValue is Enum)
                DataValue = comboBox.SelectedItem;
            else
                DisplayValue = comboBox.SelectedItem ?? comboBox.Text;
        }
    }

    /// <summary>A date, shown in the style's format and edited with a date picker.</summary>
    public class DateTimeCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(DateTimeCellStyle); }
        }

        protected override string FormatDisplayValue(object value, CellStyle style)
        {
            if (!(value is DateTime))
                return base.FormatDisplayValue(value, style);
            var date = (DateTime)value;
            switch (((DateTimeCellStyle)style).Format)
            {
                case DateTimePickerFormat.Short: return date.ToShortDateString();
                case DateTimePickerFormat.Time: return date.ToLongTimeString();
                default: return date.ToLongDateString();
            }
        }

        protected internal override System.Windows.Forms.Control CreateEditor(CellStyle style)
        {
            var editor = new DateTimePicker { Format = (System.Windows.Forms.DateTimePickerFormat)((DateTimeCellStyle)style).Format };
            if (DataValue is DateTime)
                editor.Value = (DateTime)DataValue;
            return editor;
        }

        protected internal override void CommitEditor(System.Windows.Forms.Control editor)
        {
            DataValue = ((DateTimePicker)editor).Value;
        }
    }

    /// <summary>A true/false value shown as a check box; editing it toggles it.</summary>
    public class CheckBoxCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(CheckBoxCellStyle); }
        }

        protected internal override bool ToggleValue()
        {
            object value = DataValue;
            DataValue = !(value is bool && (bool)value);
            return true;
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            Rectangle content = ContentRectangle;
            const int size = 13;
            var box = new Rectangle(content.Left + (content.Width - size) / 2, content.Top + (content.Height - size) / 2, size, size);
            object value = DataValue;
            ControlPaint.DrawCheckBox(graphics, box, value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal);
        }
    }

    /// <summary>A colour, shown as a swatch with its name and chosen from the named colours.</summary>
    public class ColorCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(ColorCellStyle); }
        }

        protected override string FormatDisplayValue(object value, CellStyle style)
        {
            if (!(value is Color))
                return base.FormatDisplayValue(value, style);
            var color = (Color)value;
            return color.IsNamedColor ? color.Name : color.R + ", " + color.G + ", " + color.B;
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            Rectangle content = ContentRectangle;
            object value = DataValue;
            if (value is Color)
            {
                var swatch = new Rectangle(content.Left, content.Top + 1, Math.Min(20, content.Width), Math.Max(0, content.Height - 2));
                using (var brush = new SolidBrush((Color)value))
                    graphics.FillRectangle(brush, swatch);
                graphics.DrawRectangle(Pens.Black, swatch);
                content = Rectangle.FromLTRB(swatch.Right + 4, content.Top, content.Right, content.Bottom);
            }
            var textStyle = (TextCellStyle)style;
            GridControlBase.DrawText(graphics, FormatDisplayValue(value, style), textStyle.TextFont ?? GridControl.Font, textColor,
                content, textStyle.TextAlignment, textStyle.TextTrimming);
        }

        protected internal override System.Windows.Forms.Control CreateEditor(CellStyle style)
        {
            var editor = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            foreach (PropertyInfo property in typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static))
                editor.Items.Add(property.Name);
            string current = FormatDisplayValue(DataValue, style);
            if (!editor.Items.Contains(current))
                editor.Items.Insert(0, current);
            editor.SelectedItem = current;
            return editor;
        }

        protected internal override void CommitEditor(System.Windows.Forms.Control editor)
        {
            Color color = Color.FromName((string)((System.Windows.Forms.ComboBox)editor).SelectedItem);
            if (color.IsKnownColor)
                DataValue = color;
        }
    }

    /// <summary>An image, from an Image or the bytes of an image file, drawn to fit the cell.</summary>
    public class ImageCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(ImageCellStyle); }
        }

        private Image LoadImage(out bool owned)
        {
            object value = DataValue;
            owned = value is byte[];
            if (owned)
            {
                try
                {
                    return Image.FromStream(new MemoryStream((byte[])value));
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            return value as Image;
        }

        protected internal override Size MeasureContent(Graphics graphics, CellStyle style)
        {
            bool owned;
            Image image = LoadImage(out owned);
            if (image == null)
                return base.MeasureContent(graphics, style);
            Size size = new Size(image.Width + 4, image.Height + 4);
            if (owned)
                image.Dispose();
            return size;
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            bool owned;
            Image image = LoadImage(out owned);
            if (image == null)
                return;
            Rectangle content = Rectangle.Inflate(Bounds, -2, -2);
            float scale = Math.Min(1f, Math.Min((float)content.Width / image.Width, (float)content.Height / image.Height));
            var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            graphics.DrawImage(image, new Rectangle(content.Left + (content.Width - size.Width) / 2, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height));
            if (owned)
                image.Dispose();
        }
    }

    /// <summary>A number drawn as a bar from 0 to the style's Maximum, with the number as text.</summary>
    public class ProgressBarCell : Cell
    {
        public new ProgressBarCellStyle Style
        {
            get { return (ProgressBarCellStyle)base.Style; }
        }

        protected internal override Type StyleType
        {
            get { return typeof(ProgressBarCellStyle); }
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            var bar = (ProgressBarCellStyle)style;
            Rectangle content = ContentRectangle;
            object value = DataValue;
            decimal number = value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
            decimal fraction = bar.Maximum <= 0 ? 0 : Math.Max(0, Math.Min(1, number / bar.Maximum));
            var filled = new Rectangle(content.Left, content.Top, (int)(content.Width * fraction), content.Height);
            graphics.DrawRectangle(SystemPens.ControlDark, content.Left, content.Top, content.Width - 1, content.Height - 1);
            if (filled.Width > 0 && filled.Height > 0)
            {
                using (Brush brush = CreateBrush(bar, content))
                    graphics.FillRectangle(brush, filled);
            }
            if (bar.DisplayText)
            {
                string text = bar.ShowValueInPercents ? (int)(fraction * 100) + "%" : number.ToString();
                GridControlBase.DrawText(graphics, text, bar.TextFont ?? GridControl.Font, textColor, content, ContentAlignment.MiddleCenter, StringTrimming.None);
            }
        }

        private static Brush CreateBrush(ProgressBarCellStyle bar, Rectangle bounds)
        {
            switch (bar.ProgressBarBrushType)
            {
                case ProgressBarBrushType.Hatch:
                    return new HatchBrush(bar.HatchStyle, bar.ProgressBarColor1, bar.ProgressBarColor2);
                case ProgressBarBrushType.Linear:
                    return new LinearGradientBrush(bounds, bar.ProgressBarColor1, bar.ProgressBarColor2, bar.LinearGradientMode);
                case ProgressBarBrushType.PathGradient:
                    var path = new PathGradientBrush(new[] { bounds.Location, new Point(bounds.Right, bounds.Top), new Point(bounds.Right, bounds.Bottom), new Point(bounds.Left, bounds.Bottom) });
                    path.SurroundColors = new[] { bar.ProgressBarColor1, bar.ProgressBarColor2, bar.ProgressBarColor3, bar.ProgressBarColor4 };
                    path.CenterColor = bar.ProgressBarPathGradientCenterColor;
                    return path;
                default:
                    return new SolidBrush(bar.ProgressBarColor1);
            }
        }
    }

    /// <summary>The one cell of a group row: its text across the row, with the expand button.</summary>
    public class GroupRowCell : Cell
    {
        public new GroupRowCellStyle Style
        {
            get { return (GroupRowCellStyle)base.Style; }
        }

        protected internal override Type StyleType
        {
            get { return typeof(GroupRowCellStyle); }
        }

        public override Rectangle Bounds
        {
            get { return Row.Bounds; }
        }

        /// <summary>Where the expand button is drawn, at the row's left.</summary>
        internal Rectangle ExpandButtonBounds
        {
            get
            {
                Rectangle bounds = Bounds;
                return new Rectangle(bounds.Left + 4 + ((GroupRow)Row).Level * 16, bounds.Top + (bounds.Height - 9) / 2, 9, 9);
            }
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            var group = (GroupRowCellStyle)style;
            var row = (GroupRow)Row;
            Rectangle content = ContentRectangle;
            if (group.ExpandButtonVisible)
            {
                Rectangle button = ExpandButtonBounds;
                graphics.FillRectangle(SystemBrushes.Window, button);
                graphics.DrawRectangle(SystemPens.ControlDark, button);
                graphics.DrawLine(SystemPens.ControlText, button.Left + 2, button.Top + 4, button.Right - 2, button.Top + 4);
                if (!row.Expanded)
                    graphics.DrawLine(SystemPens.ControlText, button.Left + 4, button.Top + 2, button.Left + 4, button.Bottom - 2);
                content = Rectangle.FromLTRB(button.Right + 6, content.Top, content.Right, content.Bottom);
            }
            else
            {
                content = Rectangle.FromLTRB(content.Left + row.Level * 16, content.Top, content.Right, content.Bottom);
            }
            content = PaintImages(graphics, style, content);
            GridControlBase.DrawText(graphics, row.Text ?? "", group.TextFont ?? GridControl.Font, textColor, content, ContentAlignment.MiddleLeft, group.TextTrimming);
        }
    }

    /// <summary>A row's cell in the row header column: icons and the focus marker.</summary>
    public class RowHeaderCell : Cell
    {
        protected internal override Type StyleType
        {
            get { return typeof(RowHeaderCellStyle); }
        }

        protected internal override void PaintContent(Graphics graphics, CellStyle style, Color textColor)
        {
            Rectangle content = Rectangle.Inflate(Bounds, -2, -2);
            ControlPaint.DrawBorder3D(graphics, Bounds, Border3DStyle.RaisedInner);
            content = PaintImages(graphics, style, content);
            if (GridControl.FocusedRow != Row)
                return;
            var header = (RowHeaderCellStyle)style;
            int x = header.RowFocusMarkerHorizontalAlignment == HorizontalAlignment.Left ? content.Left
                : header.RowFocusMarkerHorizontalAlignment == HorizontalAlignment.Center ? content.Left + content.Width / 2 - 2 : content.Right - 5;
            int y = content.Top + content.Height / 2;
            graphics.FillPolygon(SystemBrushes.ControlText, Editing || GridControl.EditingCell != null && GridControl.EditingCell.Row == Row
                ? new[] { new Point(x, y - 4), new Point(x + 4, y - 4), new Point(x + 4, y + 4), new Point(x, y + 4) }
                : new[] { new Point(x, y - 4), new Point(x + 4, y), new Point(x, y + 4) });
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
            dataType = Nullable.GetUnderlyingType(dataType) ?? dataType;
            if (dataType.IsEnum)
                return typeof(ComboBoxCell);
            if (dataType == typeof(bool))
                return typeof(CheckBoxCell);
            if (dataType == typeof(DateTime))
                return typeof(DateTimeCell);
            if (dataType == typeof(Color))
                return typeof(ColorCell);
            if (dataType == typeof(byte[]) || typeof(Image).IsAssignableFrom(dataType))
                return typeof(ImageCell);
            switch (Type.GetTypeCode(dataType))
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
