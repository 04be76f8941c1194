// Stand-in for the control library's grid (Elegant.Ui.Grid): cell styles. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Elegant.Ui.Grid
{
    /// <summary>
    /// A style holds only the values set on it. A cell's style is inherited: the grid's styles, then
    /// its column's, then the cell's own, each from the base style type to the cell's style type.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class CellStyle : Component
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal CellStyleCollection Collection { get; set; }

        /// <summary>Gives the style whose values this one reads where it has none of its own.</summary>
        internal Func<CellStyle> Parent { get; set; }

        protected T Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            object value;
            return TryGet(name, out value) ? (T)value : defaultValue;
        }

        private bool TryGet(string name, out object value)
        {
            if (_values.TryGetValue(name, out value))
                return true;
            CellStyle parent = Parent != null ? Parent() : null;
            return parent != null && parent.TryGet(name, out value);
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            _values[name] = value;
            if (Collection != null && Collection.GridControl != null)
                Collection.GridControl.Invalidate();
        }

        internal void MergeFrom(CellStyle style)
        {
            foreach (KeyValuePair<string, object> value in style._values)
                _values[value.Key] = value.Value;
        }

        public bool AllowEdit { get { return Get(true); } set { Set(value); } }
        public Color BackgroundColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color SelectedBackgroundColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color InactiveSelectedBackgroundColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color HoveredBackgroundColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color SelectedHoveredBackgroundColor { get { return Get(Color.Empty); } set { Set(value); } }

        /// <summary>Index into the grid's ImageList of the icon drawn at the cell's left or right, or -1.</summary>
        public int LeftImageIndex { get { return Get(-1); } set { Set(value); } }
        public int RightImageIndex { get { return Get(-1); } set { Set(value); } }

        // Names of custom glyphs of the grid's CustomGlyphs, a designer setting this stand-in keeps.
        public string CustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }
        public string HoveredCustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }
        public string InactiveSelectedCustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }
        public string PressedCustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }
        public string SelectedCustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }
        public string SelectedHoveredCustomBackgroundGlyphName { get { return Get<string>(null); } set { Set(value); } }

        /// <summary>The least height of the cell's row.</summary>
        public int MinimalHeight { get { return Get(0); } set { Set(value); } }

        /// <summary>An ICellEditor type: the grid creates one and lets it edit the cell, opened by its ActivateByKey keys.</summary>
        public Type CustomEditorType { get { return Get<Type>(null); } set { Set(value); } }

        /// <summary>An ICellContentViewer type: the grid creates one and lets it measure and paint the cell.</summary>
        public Type CustomContentViewerType { get { return Get<Type>(null); } set { Set(value); } }
    }

    public class TextCellStyle : CellStyle
    {
        public ContentAlignment TextAlignment { get { return Get(ContentAlignment.MiddleLeft); } set { Set(value); } }
        public Color TextColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Font TextFont { get { return Get<Font>(null); } set { Set(value); } }
        public Color SelectedTextColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color InactiveSelectedTextColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color HoveredTextColor { get { return Get(Color.Empty); } set { Set(value); } }
        public Color SelectedHoveredTextColor { get { return Get(Color.Empty); } set { Set(value); } }
        public StringTrimming TextTrimming { get { return Get(StringTrimming.EllipsisCharacter); } set { Set(value); } }

        /// <summary>The room between the cell's edges and its content.</summary>
        public Elegant.Auxilary.Padding CellPadding { get { return Get(new Elegant.Auxilary.Padding(3, 2, 3, 2)); } set { Set(value); } }

        /// <summary>The row's height when above 0, whatever the content.</summary>
        public int FixedHeight { get { return Get(0); } set { Set(value); } }
    }

    public class ColumnHeaderCellStyle : TextCellStyle
    {
    }

    public enum ComboBoxStyle
    {
        DropDown,
        DropDownList,
    }

    public class ComboBoxCellStyle : TextCellStyle
    {
        public ComboBoxStyle DropDownStyle { get { return Get(ComboBoxStyle.DropDownList); } set { Set(value); } }
        public int DropDownWidth { get { return Get(0); } set { Set(value); } }
    }

    public class NumericCellStyle : TextCellStyle
    {
        public decimal Minimum { get { return Get(0m); } set { Set(value); } }
        public decimal Maximum { get { return Get(100m); } set { Set(value); } }
        public int DecimalPlaces { get { return Get(0); } set { Set(value); } }
        public bool Hexadecimal { get { return Get(false); } set { Set(value); } }
    }

    public class GroupRowCellStyle : TextCellStyle
    {
        public bool AllowExpandOrCollapse { get { return Get(true); } set { Set(value); } }
        public bool ExpandButtonVisible { get { return Get(true); } set { Set(value); } }
        public bool RenderBorders { get { return Get(true); } set { Set(value); } }
    }

    /// <summary>The styles of a grid, column or cell, at most one of each type.</summary>
    public class CellStyleCollection : IEnumerable
    {
        private readonly List<CellStyle> _styles = new List<CellStyle>();
        private readonly object _owner;

        internal CellStyleCollection(object owner)
        {
            _owner = owner;
        }

        internal GridControlBase GridControl
        {
            get
            {
                if (_owner is GridControlBase)
                    return (GridControlBase)_owner;
                if (_owner is Column)
                    return ((Column)_owner).GridControl;
                return _owner is Cell ? ((Cell)_owner).GridControl : null;
            }
        }

        public int Count { get { return _styles.Count; } }

        /// <summary>The style of exactly this type, created and added when there is none.</summary>
        public CellStyle this[Type styleType]
        {
            get
            {
                CellStyle style = Find(styleType);
                if (style == null)
                {
                    style = (CellStyle)Activator.CreateInstance(styleType);
                    Add(style);
                }
                return style;
            }
        }

        internal CellStyle Find(Type styleType)
        {
            return _styles.Find(style => style.GetType() == styleType);
        }

        public void Add(CellStyle style)
        {
            CellStyle existing = Find(style.GetType());
            if (existing != null)
                _styles.Remove(existing);
            style.Collection = this;
            _styles.Add(style);
            if (GridControl != null)
                GridControl.Invalidate();
        }

        public void AddRange(CellStyle[] styles)
        {
            foreach (CellStyle style in styles)
                Add(style);
        }

        public IEnumerator GetEnumerator()
        {
            return _styles.GetEnumerator();
        }
    }

    public class DateTimeCellStyle : TextCellStyle
    {
        public DateTimePickerFormat Format { get { return Get(DateTimePickerFormat.Long); } set { Set(value); } }
    }

    public class CheckBoxCellStyle : CellStyle
    {
    }

    public class ColorCellStyle : TextCellStyle
    {
    }

    public class ImageCellStyle : CellStyle
    {
    }

    public enum ProgressBarBrushType
    {
        Solid,
        Hatch,
        Linear,
        PathGradient,
    }

    /// <summary>A bar for a number from 0 to Maximum, filled with the brush type's colours, with the number as text.</summary>
    public class ProgressBarCellStyle : TextCellStyle
    {
        public bool DisplayText { get { return Get(true); } set { Set(value); } }
        public bool ShowValueInPercents { get { return Get(true); } set { Set(value); } }
        public decimal Maximum { get { return Get(100m); } set { Set(value); } }
        public ProgressBarBrushType ProgressBarBrushType { get { return Get(ProgressBarBrushType.Solid); } set { Set(value); } }
        public Color ProgressBarColor1 { get { return Get(SystemColors.Highlight); } set { Set(value); } }
        public Color ProgressBarColor2 { get { return Get(SystemColors.HighlightText); } set { Set(value); } }
        public Color ProgressBarColor3 { get { return Get(SystemColors.Highlight); } set { Set(value); } }
        public Color ProgressBarColor4 { get { return Get(SystemColors.HighlightText); } set { Set(value); } }
        public Color ProgressBarPathGradientCenterColor { get { return Get(Color.White); } set { Set(value); } }
        public HatchStyle HatchStyle { get { return Get(HatchStyle.Percent50); } set { Set(value); } }
        public LinearGradientMode LinearGradientMode { get { return Get(LinearGradientMode.Horizontal); } set { Set(value); } }
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>The cells of the row header column: the focus and editing markers and the icons.</summary>
    public class RowHeaderCellStyle : CellStyle
    {
        public HorizontalAlignment RowFocusMarkerHorizontalAlignment { get { return Get(HorizontalAlignment.Right); } set { Set(value); } }
        public HorizontalAlignment RowCellEditingMarkerHorizontalAlignment { get { return Get(HorizontalAlignment.Right); } set { Set(value); } }
    }
}
