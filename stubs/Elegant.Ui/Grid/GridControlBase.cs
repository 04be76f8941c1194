// Stand-in for the control library's grid (Elegant.Ui.Grid): the control. Plain but working: it lays
// out, paints, scrolls, focuses and selects; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Elegant.Ui.Grid
{
    public delegate void CellDataEventHandler(object sender, CellDataEventArgs e);
    public delegate void ModifyCellStyleEventHandler(object sender, ModifyCellStyleEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CellStyleEventHandler(object sender, CellStyleEventArgs e);

    public class CellStyleEventArgs : EventArgs
    {
        internal CellStyleEventArgs(Cell cell, CellStyle style)
        {
            Cell = cell;
            Style = style;
        }

        public Cell Cell { get; private set; }

        /// <summary>The style the cell paints with, which the handler may change.</summary>
        public CellStyle Style { get; private set; }
    }

    /// <summary>An editor of the program's own, named by a style's CustomEditorType.</summary>
    public interface ICellEditor
    {
        System.Windows.Forms.Control Control { get; }
        void Activate(Cell cell);
        void Deactivate();
        object Value { get; set; }
        event EventHandler ValueChanged;
    }

    /// <summary>A key that opens a custom cell editor on the focused cell.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ActivateByKeyAttribute : Attribute
    {
        public ActivateByKeyAttribute(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>How the overlay image is drawn over the rows.</summary>
    public enum ImageDrawMethod
    {
        Center,
        Stretch,
        Tile,
    }

    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }

    public class CellDataEventArgs : EventArgs
    {
        internal CellDataEventArgs(Cell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public Cell Cell { get; private set; }

        /// <summary>The value to show; starts as the value the grid would show.</summary>
        public object NewValue { get; set; }
    }

    public class ModifyCellStyleEventArgs : EventArgs
    {
        internal ModifyCellStyleEventArgs(Cell cell, CellStyle style)
        {
            Cell = cell;
            Style = style;
        }

        public Cell Cell { get; private set; }

        /// <summary>A copy of the cell's style for this paint only.</summary>
        public CellStyle Style { get; private set; }
    }

    [Designer("Elegant.Ui.Grid.Design.GridControlDesigner, Elegant.Ui.Grid.Design")]
    public abstract partial class GridControlBase : Elegant.Ui.Control, ISupportInitialize
    {
        private static readonly Graphics MeasuringGraphics = Graphics.FromImage(new Bitmap(1, 1));

        private readonly VScrollBar _verticalScrollBar = new VScrollBar();
        private readonly HeaderRow _headerRow;
        // Replaced, never changed, by the layout: other threads may read them while the grid paints.
        private List<Row> _visibleRows = new List<Row>();
        private Dictionary<Row, Rectangle> _rowBounds = new Dictionary<Row, Rectangle>();
        private readonly HashSet<Row> _selectedRows = new HashSet<Row>();
        private readonly Dictionary<Column, Cell> _headerCells = new Dictionary<Column, Cell>();
        private Row _focusedRow;
        private Row _hoveredRow;
        private Column _focusedColumn;
        private Row _selectionAnchor;
        private int _firstVisibleRowIndex;
        private int _updateCount;
        private bool _layoutNeeded = true;
        private bool _headerVisible = true;
        private int _cellVerticalBorderWidth = 1;
        private int _cellHorizontalBorderHeight = 1;
        private ColumnAutoSizeMode _columnsAutoSizeMode;
        private readonly Dictionary<Type, ICellContentViewer> _contentViewers = new Dictionary<Type, ICellContentViewer>();
        private Cell _editingCell;
        private System.Windows.Forms.Control _editor;
        private readonly Dictionary<Type, ICellEditor> _customEditors = new Dictionary<Type, ICellEditor>();
        private ICellEditor _customEditor;
        private bool _customEditorValueChanged;
        private Image _overlayImage;
        private double _overlayImageOpacity = 0.5;
        private ImageDrawMethod _overlayImageDrawMethod = ImageDrawMethod.Center;

        protected GridControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new ColumnCollection(this);
            CellStyles = new CellStyleCollection(this);
            SortRules = new SortRuleCollection(this);
            CellButtonStyles = new CellButtonStyleCollection();
            _headerRow = new HeaderRow(this);
            RowHeaderColumn = new RowHeaderColumn { GridControl = this };
            _verticalScrollBar.Dock = DockStyle.Right;
            _verticalScrollBar.Visible = false;
            _verticalScrollBar.ValueChanged += delegate
            {
                _firstVisibleRowIndex = _verticalScrollBar.Value;
                LayoutNeeded();
                OnVerticalScrollBarValueChanged(EventArgs.Empty);
            };
            Controls.Add(_verticalScrollBar);
            ShowFocusRectangle = true;
            MultipleSelection = true;
        }

        public event EventHandler SelectionChanged;
        public event EventHandler FocusedRowIndexChanged;
        public event EventHandler VerticalScrollBarValueChanged;
        public event CellEventHandler CellEditCommitted;
        public event CellStyleEventHandler CellStyleCreated;
        public event CellDataEventHandler ModifyCellDisplayValue;
        public event ModifyCellStyleEventHandler ModifyCellStyle;

        [Editor("Elegant.Ui.Grid.Design.ColumnCollectionEditor, Elegant.Ui.Grid.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColumnCollection Columns { get; private set; }
        public CellStyleCollection CellStyles { get; private set; }
        public SortRuleCollection SortRules { get; private set; }
        public CellButtonStyleCollection CellButtonStyles { get; private set; }

        /// <summary>The parts of the grid a designer lets clicks through to.</summary>
        [Browsable(false)]
        public Row Header
        {
            get { return _headerRow; }
        }

        [Browsable(false)]
        public GridControlPart VerticalScrollBar
        {
            get { return new GridControlPart(() => _verticalScrollBar.Visible ? _verticalScrollBar.Bounds : Rectangle.Empty); }
        }

        /// <summary>The grid scrolls vertically only, so it shows no horizontal scroll bar.</summary>
        [Browsable(false)]
        public GridControlPart HorizontalScrollBar
        {
            get { return new GridControlPart(() => Rectangle.Empty); }
        }

        [Browsable(false)]
        public GridControlPart GroupByBoxControl
        {
            get { return new GridControlPart(() => new Rectangle(0, 0, ContentArea.Width, GroupByBoxHeight)); }
        }

        public ColumnAutoSizeMode ColumnsAutoSizeMode
        {
            get { return _columnsAutoSizeMode; }
            set { _columnsAutoSizeMode = value; LayoutNeeded(); }
        }

        public bool HeaderVisible
        {
            get { return _headerVisible; }
            set { _headerVisible = value; LayoutNeeded(); }
        }

        public int CellVerticalBorderWidth
        {
            get { return _cellVerticalBorderWidth; }
            set { _cellVerticalBorderWidth = value; LayoutNeeded(); }
        }

        public int CellHorizontalBorderHeight
        {
            get { return _cellHorizontalBorderHeight; }
            set { _cellHorizontalBorderHeight = value; LayoutNeeded(); }
        }

        public Color CellVerticalBorderColor { get; set; } = SystemColors.ControlLight;
        public Color CellHorizontalBorderColor { get; set; } = SystemColors.ControlLight;
        public bool MultipleSelection { get; set; }

        /// <summary>Icons for the cells' LeftImageIndex and RightImageIndex.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Shows the strip above the header that names the grouping.</summary>
        public bool GroupByBoxVisible
        {
            get { return _groupByBoxVisible; }
            set { _groupByBoxVisible = value; LayoutNeeded(); }
        }
        private bool _groupByBoxVisible;
        public bool AllowColumnSorting { get; set; } = true;
        public bool FullRowFocus { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool ShowSelectionAlways { get; set; }

        // Settings of the designer that this stand-in keeps but does not act on.
        public BorderStyle BorderStyle { get; set; }
        public List<Elegant.Auxilary.TextureGlyph> CustomGlyphs { get; } = new List<Elegant.Auxilary.TextureGlyph>();
        public bool AutoHideVerticalScrollBar { get; set; }
        public bool HorizontalScrollingEnabled { get; set; }
        public bool ShowSelectionOnFocusedCells { get; set; }
        public bool UseTabToTraverseCells { get; set; }
        public bool DockRepositionExpected { get; set; }
        public Color GroupByBoxInfoTextColor { get; set; }
        public Font GroupByBoxInfoTextFont { get; set; }
        public string HeaderLeftHoveredCustomGlyphName { get; set; }
        public string HeaderLeftNormalCustomGlyphName { get; set; }
        public string HeaderRightHoveredCustomGlyphName { get; set; }
        public string HeaderRightNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarTrackDisabledCustomGlyphName { get; set; }
        public string VerticalScrollBarTrackHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarTrackNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarTrackPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarTrackScrollBarHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonArrowDisabledCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonArrowHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonArrowNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonArrowPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonDisabledCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarNextButtonPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonArrowDisabledCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonArrowHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonArrowNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonArrowPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonDisabledCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarPreviousButtonPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbGripperHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbGripperNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbGripperPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarThumbPressedCustomGlyphName { get; set; }
        public string HorizontalScrollBarTrackDisabledCustomGlyphName { get; set; }
        public string HorizontalScrollBarTrackHoveredCustomGlyphName { get; set; }
        public string HorizontalScrollBarTrackNormalCustomGlyphName { get; set; }
        public string HorizontalScrollBarTrackPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonArrowDisabledCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonArrowHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonArrowNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonArrowPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonDisabledCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarNextButtonPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonArrowDisabledCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonArrowHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonArrowNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonArrowPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonDisabledCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarPreviousButtonPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbGripperHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbGripperNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbGripperPressedCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbHoveredCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbNormalCustomGlyphName { get; set; }
        public string VerticalScrollBarThumbPressedCustomGlyphName { get; set; }
        public int GroupRowIndent { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarVisible { get; set; }
        public int HorizontalScrollBarHeight { get; set; }
        public int HorizontalScrollBarLargeChange { get; set; }
        public int HorizontalScrollBarMaximum { get; set; }
        public int HorizontalScrollBarSmallChange { get; set; }
        public int HorizontalScrollBarValue { get; set; }
        public bool ShowHorizontalScrollBarButtons { get; set; }
        public bool ShowVerticalScrollBarButtons { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool VerticalScrollBarVisible { get; set; }
        public int VerticalScrollBarLargeChange { get; set; }
        public int VerticalScrollBarMaximum { get; set; }
        public int VerticalScrollBarSmallChange { get; set; }
        public int VerticalScrollBarValue { get; set; }
        public int VerticalScrollBarWidth { get; set; }
        public bool AllowColumnReordering { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AllowDraggingOffColumns { get; set; }
        public int DataRowIndent { get; set; }
        public string Id { get; set; }
        public Color RowIndentAreaColor { get; set; }

        /// <summary>The column at the rows' left with the focus marker and row icons; hidden unless made visible.</summary>
        [Browsable(false)]
        public RowHeaderColumn RowHeaderColumn { get; private set; }

        /// <summary>An image drawn over the rows, as transparent as OverlayImageOpacity (0 to 1) makes it.</summary>
        public Image OverlayImage
        {
            get { return _overlayImage; }
            set { _overlayImage = value; Invalidate(); }
        }

        public double OverlayImageOpacity
        {
            get { return _overlayImageOpacity; }
            set { _overlayImageOpacity = value; Invalidate(); }
        }

        public ImageDrawMethod OverlayImageDrawMethod
        {
            get { return _overlayImageDrawMethod; }
            set { _overlayImageDrawMethod = value; Invalidate(); }
        }

        /// <summary>How many of the first sort rules also group the rows (bound grids).</summary>
        public int SortGroupCount
        {
            get { return _sortGroupCount; }
            set { _sortGroupCount = value; OnSortRulesChanged(); }
        }
        private int _sortGroupCount;

        /// <summary>The focused cell; setting it focuses its row and column.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell FocusedCell
        {
            get
            {
                DataRow row = _focusedRow as DataRow;
                Column column = _focusedColumn ?? FirstVisibleColumn();
                return row != null && column != null ? row.Cells[column] : null;
            }
            set
            {
                if (value == null)
                    SetFocus(null, null);
                else
                    SetFocus(value.Row, value.Column);
            }
        }

        [Browsable(false)]
        public Row FocusedRow
        {
            get { return _focusedRow; }
            set { SetFocus(value, _focusedColumn); }
        }

        [Browsable(false)]
        public int FocusedRowIndex
        {
            get { return _focusedRow != null ? _focusedRow.DisplayIndex : -1; }
        }

        // ---------------------------------------------------------------- rows, supplied by the kind of grid

        /// <summary>The number of rows as shown.</summary>
        internal abstract int DisplayRowCount { get; }

        /// <summary>The row shown at the index.</summary>
        internal abstract Row GetDisplayRow(int index);

        /// <summary>Whether a row gets a cell for a column when the cell is first asked for.</summary>
        internal virtual bool AutoCreatesCells
        {
            get { return true; }
        }

        internal IEnumerable<Row> SelectedRowsInOrder()
        {
            var rows = new List<Row>(_selectedRows);
            rows.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return rows;
        }

        /// <summary>Called after the rows changed: keeps focus and selection on rows still shown.</summary>
        internal void OnRowsChanged(Func<Row, Row> findNewRow)
        {
            Row focused = _focusedRow != null ? findNewRow(_focusedRow) : null;
            var selected = new List<Row>();
            foreach (Row row in _selectedRows)
            {
                Row newRow = findNewRow(row);
                if (newRow != null)
                    selected.Add(newRow);
            }
            bool selectionChanged = selected.Count != _selectedRows.Count;
            bool focusChanged = focused != _focusedRow;
            _selectedRows.Clear();
            _selectedRows.UnionWith(selected);
            _focusedRow = focused;
            _selectionAnchor = focused;
            _firstVisibleRowIndex = Math.Max(0, Math.Min(_firstVisibleRowIndex, DisplayRowCount - 1));
            LayoutNeeded();
            if (selectionChanged)
                OnSelectionChanged(EventArgs.Empty);
            if (focusChanged)
                OnFocusedRowIndexChanged(EventArgs.Empty);
        }

        // ---------------------------------------------------------------- values and styles

        internal object GetItemValue(object item, Column column)
        {
            string member = column.DataPropertyName;
            if (string.IsNullOrEmpty(member))
                return null;
            if (member.StartsWith("[") && member.EndsWith("]"))
                return ((IList)item)[int.Parse(member.Substring(1, member.Length - 2))];
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : null;
        }

        internal void SetItemValue(object item, Column column, object value)
        {
            string member = column.DataPropertyName;
            if (member.StartsWith("[") && member.EndsWith("]"))
            {
                ((IList)item)[int.Parse(member.Substring(1, member.Length - 2))] = value;
                return;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            if (value != null && value != DBNull.Value && !property.PropertyType.IsInstanceOfType(value))
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                value = Convert.ChangeType(value, type);
            }
            property.SetValue(item, value ?? DBNull.Value);
        }

        internal Type GetCellType(DataRow row, Column column)
        {
            if (column is RowHeaderColumn)
                return typeof(RowHeaderCell);
            if (column.CellType != null)
                return column.CellType;
            object value = row.Data != null ? GetItemValue(row.Data, column) : null;
            return CellsManager.GetCellTypeByDataType(value != null ? value.GetType() : typeof(string));
        }

        internal virtual object GetDisplayValue(Cell cell)
        {
            object value = cell.DataValue;
            if (cell.Column != null && cell.LookupSource != null && !string.IsNullOrEmpty(cell.LookupValueMember))
                value = MapValue(cell.LookupSource, value, cell.LookupValueMember, cell.LookupDisplayMember);
            var e = new CellDataEventArgs(cell, value);
            OnModifyCellDisplayValue(e);
            return e.NewValue;
        }

        internal virtual object ParseDisplayValue(Cell cell, object displayValue)
        {
            if (cell.LookupSource != null && !string.IsNullOrEmpty(cell.LookupValueMember))
                return MapValue(cell.LookupSource, displayValue, cell.LookupDisplayMember, cell.LookupValueMember);
            return displayValue;
        }

        /// <summary>Finds the lookup item whose fromMember equals the value and returns its toMember.</summary>
        private static object MapValue(object source, object value, string fromMember, string toMember)
        {
            IList list = ListBindingHelper.GetList(source, "") as IList;
            if (list == null)
                return value;
            foreach (object item in list)
            {
                if (SameValue(GetMember(item, fromMember), value))
                    return GetMember(item, toMember);
            }
            return null;
        }

        /// <summary>Whether two values are the same: equal, the same text, or an enum and its number.</summary>
        private static bool SameValue(object a, object b)
        {
            if (Equals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            if ((a is Enum || b is Enum) && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                return Convert.ToInt64(a) == Convert.ToInt64(b);
            return a.ToString() == b.ToString();
        }

        internal static object GetMember(object item, string member)
        {
            if (string.IsNullOrEmpty(member))
                return item;
            if (member.StartsWith("[") && member.EndsWith("]"))
            {
                int index = int.Parse(member.Substring(1, member.Length - 2));
                IList list = item as IList;
                // "[-1]" of an item that is no list is the item itself.
                if (list == null && index == -1)
                    return item;
                return list[index < 0 ? list.Count + index : index];
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : null;
        }

        /// <summary>A flat style of the given type from the grid's styles, the column's and the cell's own.</summary>
        internal CellStyle GetInheritedStyle(Column column, Type styleType, CellStyle own)
        {
            var chain = new List<Type>();
            for (Type type = styleType; type != typeof(Component) && type != null; type = type.BaseType)
                chain.Insert(0, type);
            var style = (CellStyle)Activator.CreateInstance(styleType);
            foreach (CellStyleCollection styles in new[] { CellStyles, column != null ? column.CellStyles : null })
            {
                if (styles == null)
                    continue;
                foreach (Type type in chain)
                {
                    CellStyle layer = styles.Find(type);
                    if (layer != null)
                        style.MergeFrom(layer);
                }
            }
            if (own != null)
                style.MergeFrom(own);
            // Where no style sets them, text takes the grid's font and colour.
            var text = style as TextCellStyle;
            if (text != null && text.TextFont == null)
                text.TextFont = Font;
            if (text != null && text.TextColor.IsEmpty)
                text.TextColor = ForeColor;
            return style;
        }

        /// <summary>The style a cell paints with this time: its inherited style, then ModifyCellStyle.</summary>
        internal CellStyle GetPaintStyle(Cell cell)
        {
            CellStyle style = cell.GetInheritedStyleClone();
            // The events are raised for the rows' cells, not for the column headers.
            if (cell is ColumnHeaderCell)
                return style;
            if (CellStyleCreated != null)
                CellStyleCreated(this, new CellStyleEventArgs(cell, style));
            var e = new ModifyCellStyleEventArgs(cell, style);
            OnModifyCellStyle(e);
            return e.Style;
        }

        /// <summary>The content viewer the style names, one instance per viewer type.</summary>
        internal ICellContentViewer GetContentViewer(CellStyle style)
        {
            Type type = style.CustomContentViewerType;
            if (type == null)
                return null;
            ICellContentViewer viewer;
            if (!_contentViewers.TryGetValue(type, out viewer))
                _contentViewers[type] = viewer = (ICellContentViewer)Activator.CreateInstance(type);
            return viewer;
        }

        protected virtual void OnModifyCellDisplayValue(CellDataEventArgs e)
        {
            if (ModifyCellDisplayValue != null)
                ModifyCellDisplayValue(this, e);
        }

        protected virtual void OnModifyCellStyle(ModifyCellStyleEventArgs e)
        {
            if (ModifyCellStyle != null)
                ModifyCellStyle(this, e);
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        protected virtual void OnVerticalScrollBarValueChanged(EventArgs e)
        {
            if (VerticalScrollBarValueChanged != null)
                VerticalScrollBarValueChanged(this, e);
        }

        protected virtual void OnFocusedRowIndexChanged(EventArgs e)
        {
            if (FocusedRowIndexChanged != null)
                FocusedRowIndexChanged(this, e);
        }

        protected virtual void OnCellEditCommitted(CellEventArgs e)
        {
            if (CellEditCommitted != null)
                CellEditCommitted(this, e);
        }

        // ---------------------------------------------------------------- updates

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            EndUpdate(true, true);
        }

        public void EndUpdate(bool relayout, bool invalidate)
        {
            if (_updateCount > 0)
                _updateCount--;
            if (_updateCount == 0)
                LayoutNeeded();
        }

        /// <summary>Lays the rows out anew.</summary>
        public void RelayoutRows()
        {
            LayoutNeeded();
        }

        internal virtual void OnSortRulesChanged()
        {
            LayoutNeeded();
        }

        internal void OnColumnsChanged(bool cells)
        {
            _headerCells.Clear();
            LayoutNeeded();
        }

        internal void LayoutNeeded()
        {
            _layoutNeeded = true;
            if (_updateCount == 0)
                Invalidate();
        }

        // ---------------------------------------------------------------- layout

        internal int HorizontalOffset
        {
            get { return 0; }
        }

        private int GroupByBoxHeight
        {
            get { return GroupByBoxVisible ? Font.Height * 2 + 10 : 0; }
        }

        /// <summary>The bottom of the header, where the rows begin.</summary>
        private int HeaderHeight
        {
            get { return GroupByBoxHeight + (HeaderVisible ? Font.Height + 10 : 0); }
        }

        /// <summary>The area the header and rows are drawn in: the client area less the scroll bar.</summary>
        [Browsable(false)]
        public Rectangle RenderingRectangle
        {
            get { return ContentArea; }
        }

        private Rectangle ContentArea
        {
            get
            {
                Rectangle area = ClientRectangle;
                if (_verticalScrollBar.Visible)
                    area.Width -= _verticalScrollBar.Width;
                return area;
            }
        }

        private Column FirstVisibleColumn()
        {
            foreach (Column column in Columns)
                if (column.Visible)
                    return column;
            return null;
        }

        private List<Column> VisibleColumns()
        {
            var columns = new List<Column>();
            foreach (Column column in Columns)
                if (column.Visible)
                    columns.Add(column);
            return columns;
        }

        private int MeasureRowHeight(Row row)
        {
            int height = Font.Height + 8;
            if (row is GroupRow)
                return Math.Max(height, ((GroupRow)row).GroupRowCell.Measure(MeasuringGraphics, GetPaintStyle(((GroupRow)row).GroupRowCell)).Height);
            DataRow dataRow = row as DataRow;
            if (dataRow == null)
                return height;
            foreach (Column column in VisibleColumns())
            {
                Cell cell = dataRow.Cells[column];
                if (cell != null)
                    height = Math.Max(height, cell.Measure(MeasuringGraphics, GetPaintStyle(cell)).Height);
            }
            return height;
        }

        internal void EnsureLayout()
        {
            // Only the grid's own thread lays it out; other threads see the last layout.
            if (!_layoutNeeded || InvokeRequired)
                return;
            _layoutNeeded = false;
            int count = DisplayRowCount;
            _firstVisibleRowIndex = Math.Max(0, Math.Min(_firstVisibleRowIndex, count - 1));

            // Rows from the first visible one down to the bottom edge.
            var visibleRows = new List<Row>();
            var rowBounds = new Dictionary<Row, Rectangle>();
            int top = HeaderHeight;
            int fullyVisible = 0;
            for (int index = _firstVisibleRowIndex; index < count && top < ClientSize.Height; index++)
            {
                Row row = GetDisplayRow(index);
                row.DisplayIndex = index;
                int height = MeasureRowHeight(row);
                visibleRows.Add(row);
                rowBounds[row] = new Rectangle(0, top, 0, height);
                top += height + CellHorizontalBorderHeight;
                if (top <= ClientSize.Height)
                    fullyVisible++;
            }

            bool scroll = count > 0 && (_firstVisibleRowIndex > 0 || fullyVisible < count - _firstVisibleRowIndex);
            if (scroll)
            {
                _verticalScrollBar.Maximum = count - 1;
                _verticalScrollBar.LargeChange = Math.Max(1, fullyVisible);
                _verticalScrollBar.SmallChange = 1;
                _verticalScrollBar.Value = _firstVisibleRowIndex;
            }
            _verticalScrollBar.Visible = scroll;

            // Column widths across the content area.
            List<Column> columns = VisibleColumns();
            RowHeaderColumn.Left = 0;
            RowHeaderColumn.ActualWidth = RowHeaderColumn.Visible ? RowHeaderColumn.Width : 0;
            int left = RowHeaderColumn.ActualWidth;
            int width = ContentArea.Width - left;
            float weights = 0;
            foreach (Column column in columns)
                weights += Math.Max(column.FillWeight, 0.01f);
            for (int i = 0; i < columns.Count; i++)
            {
                Column column = columns[i];
                int columnWidth = column.Width;
                if (ColumnsAutoSizeMode == ColumnAutoSizeMode.Fill)
                    columnWidth = i == columns.Count - 1 ? ContentArea.Width - left : (int)(width * Math.Max(column.FillWeight, 0.01f) / weights);
                else if (ColumnsAutoSizeMode == ColumnAutoSizeMode.FillToRight && i == columns.Count - 1)
                    columnWidth = Math.Max(column.Width, ContentArea.Width - left);
                column.Left = left;
                column.ActualWidth = Math.Max(0, columnWidth);
                left += column.ActualWidth;
            }
            foreach (Row row in visibleRows)
            {
                Rectangle bounds = rowBounds[row];
                rowBounds[row] = new Rectangle(0, bounds.Top, Math.Max(left, 0) - HorizontalOffset, bounds.Height);
            }
            _rowBounds = rowBounds;
            _visibleRows = visibleRows;
        }

        internal Rectangle GetRowBounds(Row row)
        {
            EnsureLayout();
            if (row is HeaderRow)
                return new Rectangle(0, GroupByBoxHeight, ContentArea.Width, HeaderHeight - GroupByBoxHeight);
            Rectangle bounds;
            return _rowBounds.TryGetValue(row, out bounds) ? bounds : new Rectangle(0, -10000, 0, 0);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _layoutNeeded = true;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutNeeded();
        }

        // ---------------------------------------------------------------- visible rows and hit testing

        /// <summary>The number of rows shown in the grid now.</summary>
        [Browsable(false)]
        public int VisibleItemCount
        {
            get
            {
                EnsureLayout();
                return _visibleRows.Count;
            }
        }

        /// <summary>
        /// Invalidates the area; called from another thread, as Windows allows, it is passed to the grid's
        /// thread, because Mono's Invalidate is not safe off it.
        /// </summary>
        public new void Invalidate(Rectangle rc)
        {
            if (!InvokeRequired)
                base.Invalidate(rc);
            else if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action<Rectangle>(base.Invalidate), rc);
        }

        /// <summary>The index-th row shown from the top.</summary>
        public Row GetVisibleRow(int index)
        {
            EnsureLayout();
            List<Row> rows = _visibleRows;
            return index >= 0 && index < rows.Count ? rows[index] : null;
        }

        /// <summary>Scrolls so that the row at the index is fully shown.</summary>
        public void EnsureVisibleVertically(int rowIndex)
        {
            EnsureLayout();
            if (rowIndex < 0 || rowIndex >= DisplayRowCount)
                return;
            if (rowIndex < _firstVisibleRowIndex)
            {
                _firstVisibleRowIndex = rowIndex;
            }
            else
            {
                Rectangle bounds;
                if (_rowBounds.TryGetValue(GetDisplayRow(rowIndex), out bounds) && bounds.Bottom <= ClientSize.Height)
                    return;
                // Walk up from the row until the rows above it no longer fit.
                int space = ClientSize.Height - HeaderHeight;
                int first = rowIndex;
                space -= MeasureRowHeight(GetDisplayRow(rowIndex)) + CellHorizontalBorderHeight;
                while (first > 0)
                {
                    int height = MeasureRowHeight(GetDisplayRow(first - 1)) + CellHorizontalBorderHeight;
                    if (height > space)
                        break;
                    space -= height;
                    first--;
                }
                _firstVisibleRowIndex = first;
            }
            LayoutNeeded();
            EnsureLayout();
        }

        /// <summary>The row or cell at the point (client coordinates), or null.</summary>
        public Renderable GetRenderableFromPoint(Point point)
        {
            EnsureLayout();
            if (!ContentArea.Contains(point))
                return null;
            if (point.Y < GroupByBoxHeight)
                return null;
            Row row = null;
            if (point.Y < HeaderHeight)
                row = _headerRow;
            foreach (Row visibleRow in _visibleRows)
                if (point.Y >= _rowBounds[visibleRow].Top && point.Y < _rowBounds[visibleRow].Bottom + CellHorizontalBorderHeight)
                    row = visibleRow;
            if (row == null)
                return null;
            Column column = GetColumnAt(point.X);
            if (column == null)
                return row;
            if (row is HeaderRow)
                return column is RowHeaderColumn ? row : (Renderable)GetHeaderCell(column);
            if (row is GroupRow)
                return ((GroupRow)row).GroupRowCell;
            DataRow dataRow = row as DataRow;
            return dataRow != null ? (Renderable)dataRow.Cells[column] ?? row : row;
        }

        private Column GetColumnAt(int x)
        {
            if (x < RowHeaderColumn.ActualWidth)
                return RowHeaderColumn;
            foreach (Column column in VisibleColumns())
                if (x >= column.Left - HorizontalOffset && x < column.Left - HorizontalOffset + column.ActualWidth)
                    return column;
            return null;
        }

        private Cell GetHeaderCell(Column column)
        {
            Cell cell;
            if (!_headerCells.TryGetValue(column, out cell))
            {
                cell = new ColumnHeaderCell { Row = _headerRow, Column = column };
                _headerCells[column] = cell;
            }
            return cell;
        }

        // ---------------------------------------------------------------- focus and selection

        internal bool IsSelected(Row row)
        {
            return _selectedRows.Contains(row);
        }

        private void SetFocus(Row row, Column column)
        {
            if (_editingCell != null && (_editingCell.Row != row || _editingCell.Column != column))
                CommitEdit();
            bool changed = row != _focusedRow;
            _focusedRow = row;
            _focusedColumn = column;
            if (row != null)
                EnsureVisibleVertically(row.DisplayIndex);
            Invalidate();
            if (changed)
                OnFocusedRowIndexChanged(EventArgs.Empty);
        }

        /// <summary>Focuses and selects the first row, or nothing when there are no rows.</summary>
        public void ResetFocus()
        {
            SetFocus(DisplayRowCount > 0 ? GetDisplayRow(0) : null, FirstVisibleColumn());
            ResetSelectionToFocus();
        }

        /// <summary>Selects only the focused row.</summary>
        public void ResetSelectionToFocus()
        {
            _selectedRows.Clear();
            if (_focusedRow != null)
                _selectedRows.Add(_focusedRow);
            Invalidate();
            OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>Focuses the row at the index the way a click or a key does.</summary>
        private void MoveFocus(int index, Column column, Keys modifiers)
        {
            int count = DisplayRowCount;
            if (count == 0)
                return;
            Row row = GetDisplayRow(Math.Max(0, Math.Min(index, count - 1)));
            SetFocus(row, column ?? _focusedColumn);
            if (MultipleSelection && (modifiers & Keys.Shift) != 0 && _selectionAnchor != null)
            {
                _selectedRows.Clear();
                int from = Math.Min(_selectionAnchor.DisplayIndex, row.DisplayIndex), to = Math.Max(_selectionAnchor.DisplayIndex, row.DisplayIndex);
                for (int i = from; i <= to; i++)
                    _selectedRows.Add(GetDisplayRow(i));
            }
            else if (MultipleSelection && (modifiers & Keys.Control) != 0)
            {
                if (!_selectedRows.Remove(row))
                    _selectedRows.Add(row);
                _selectionAnchor = row;
            }
            else
            {
                _selectedRows.Clear();
                _selectedRows.Add(row);
                _selectionAnchor = row;
            }
            Invalidate();
            OnSelectionChanged(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                Renderable hit = GetRenderableFromPoint(e.Location);
                Row row = hit is Cell ? ((Cell)hit).Row : hit as Row;
                var groupCell = hit as GroupRowCell;
                if (groupCell != null && e.Button == MouseButtons.Left && groupCell.ExpandButtonBounds.Contains(e.Location))
                {
                    var groupStyle = (GroupRowCellStyle)GetPaintStyle(groupCell);
                    if (groupStyle.ExpandButtonVisible && groupStyle.AllowExpandOrCollapse)
                    {
                        ((GroupRow)row).Expanded = !((GroupRow)row).Expanded;
                        OnGroupExpandedChanged();
                        base.OnMouseDown(e);
                        return;
                    }
                }
                if (hit is ColumnHeaderCell && e.Button == MouseButtons.Left && AllowColumnSorting)
                    SortByColumn(((Cell)hit).Column);
                // A click on the cell that already has the focus opens its editor.
                bool focusedCellClicked = hit is Cell && hit == FocusedCell && e.Button == MouseButtons.Left && ModifierKeys == Keys.None;
                if (row != null && !(row is HeaderRow) && (e.Button == MouseButtons.Left || !IsSelected(row)))
                    MoveFocus(row.DisplayIndex, hit is Cell && !(((Cell)hit).Column is RowHeaderColumn) ? ((Cell)hit).Column : null, ModifierKeys);
                if (focusedCellClicked)
                    StartEdit((Cell)hit);
            }
            base.OnMouseDown(e);
        }

        /// <summary>Sorts by the column after the grouping rules; a second click on it reverses the order.</summary>
        private void SortByColumn(Column column)
        {
            int groups = Math.Min(SortGroupCount, SortRules.Count);
            SortRule last = SortRules.Count > groups ? SortRules[groups] : null;
            SortDirection direction = last != null && last.Column == column && last.Direction == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
            while (SortRules.Count > groups)
                SortRules.RemoveAt(groups);
            SortRules.Add(new SortRule(column, direction));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Renderable hit = GetRenderableFromPoint(e.Location);
            SetHoveredRow(hit is Cell ? ((Cell)hit).Row : hit as Row);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoveredRow(null);
        }

        private void SetHoveredRow(Row row)
        {
            if (row == _hoveredRow)
                return;
            _hoveredRow = row;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_verticalScrollBar.Visible)
            {
                int value = _verticalScrollBar.Value - Math.Sign(e.Delta) * 3;
                _verticalScrollBar.Value = Math.Max(0, Math.Min(value, _verticalScrollBar.Maximum - _verticalScrollBar.LargeChange + 1));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            Cell focusedCell = FocusedCell;
            if (focusedCell != null && _editingCell == null)
            {
                Type editorType = GetPaintStyle(focusedCell).CustomEditorType;
                if (editorType != null && Attribute.GetCustomAttributes(editorType, typeof(ActivateByKeyAttribute)).Any(a => ((ActivateByKeyAttribute)a).Key == e.KeyCode))
                {
                    StartEdit(focusedCell);
                    e.Handled = true;
                    return;
                }
            }
            int focused = FocusedRowIndex;
            int page = Math.Max(1, VisibleItemCount - 1);
            switch (e.KeyCode)
            {
                case Keys.Up: MoveFocus(focused - 1, null, e.Modifiers); break;
                case Keys.Down: MoveFocus(focused + 1, null, e.Modifiers); break;
                case Keys.PageUp: MoveFocus(focused - page, null, e.Modifiers); break;
                case Keys.PageDown: MoveFocus(focused + page, null, e.Modifiers); break;
                case Keys.Home: MoveFocus(0, null, e.Modifiers); break;
                case Keys.End: MoveFocus(DisplayRowCount - 1, null, e.Modifiers); break;
                case Keys.Left:
                case Keys.Right:
                    List<Column> columns = VisibleColumns();
                    int column = Math.Max(0, columns.IndexOf(_focusedColumn) + (e.KeyCode == Keys.Left ? -1 : 1));
                    if (columns.Count > 0)
                        SetFocus(_focusedRow, columns[Math.Min(column, columns.Count - 1)]);
                    break;
                case Keys.F2:
                case Keys.Enter:
                case Keys.Space:
                    if (focusedCell != null && (e.KeyCode != Keys.Space || focusedCell is CheckBoxCell))
                        StartEdit(focusedCell);
                    break;
                case Keys.A:
                    if (e.Control && MultipleSelection)
                    {
                        for (int i = 0; i < DisplayRowCount; i++)
                            _selectedRows.Add(GetDisplayRow(i));
                        Invalidate();
                        OnSelectionChanged(EventArgs.Empty);
                    }
                    return;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        // ---------------------------------------------------------------- editing

        internal Cell EditingCell
        {
            get { return _editingCell; }
        }

        internal void StartEdit(Cell cell)
        {
            if (_editingCell != null)
                CommitEdit();
            CellStyle style = GetPaintStyle(cell);
            if (!style.AllowEdit)
                return;
            SetFocus(cell.Row, cell.Column);
            EnsureLayout();
            if (cell.ToggleValue())
            {
                OnCellEditCommitted(new CellEventArgs(cell));
                return;
            }
            if (style.CustomEditorType != null)
            {
                ICellEditor customEditor;
                if (!_customEditors.TryGetValue(style.CustomEditorType, out customEditor))
                {
                    _customEditors[style.CustomEditorType] = customEditor = (ICellEditor)Activator.CreateInstance(style.CustomEditorType);
                    customEditor.ValueChanged += delegate { _customEditorValueChanged = true; };
                }
                _customEditor = customEditor;
                _editingCell = cell;
                customEditor.Value = cell.DataValue;
                _customEditorValueChanged = false;
                customEditor.Activate(cell);
                return;
            }
            _editor = cell.CreateEditor(style);
            _editingCell = cell;
            _editor.Font = Font;
            _editor.Bounds = cell.Bounds;
            _editor.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    CommitEdit();
                else if (e.KeyCode == Keys.Escape)
                    CancelEdit();
            };
            _editor.Leave += delegate { CommitEdit(); };
            Controls.Add(_editor);
            _editor.Focus();
            // A number opens selected, so that what is typed replaces it.
            if (_editor is UpDownBase)
                ((UpDownBase)_editor).Select(0, _editor.Text.Length);
        }

        internal void CommitEdit()
        {
            if (_customEditor != null)
            {
                // A custom editor's value is written when it told the grid that it changed.
                Cell edited = _editingCell;
                ICellEditor customEditor = _customEditor;
                _editingCell = null;
                _customEditor = null;
                if (_customEditorValueChanged)
                    edited.DataValue = customEditor.Value;
                customEditor.Deactivate();
                Focus();
                OnCellEditCommitted(new CellEventArgs(edited));
                Invalidate();
                return;
            }
            Cell cell = _editingCell;
            System.Windows.Forms.Control editor = _editor;
            if (cell == null || !EndEditing())
                return;
            try
            {
                cell.CommitEditor(editor);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException)
            {
                // A value the data cannot hold is dropped, as on cancel.
                return;
            }
            finally
            {
                editor.Dispose();
            }
            OnCellEditCommitted(new CellEventArgs(cell));
            Invalidate();
        }

        internal void CancelEdit()
        {
            if (_customEditor != null)
            {
                ICellEditor customEditor = _customEditor;
                _editingCell = null;
                _customEditor = null;
                customEditor.Deactivate();
                Focus();
                Invalidate();
                return;
            }
            System.Windows.Forms.Control editor = _editor;
            if (EndEditing())
                editor.Dispose();
        }

        private bool EndEditing()
        {
            if (_editingCell == null)
                return false;
            System.Windows.Forms.Control editor = _editor;
            bool hadFocus = editor.Focused;
            _editingCell = null;
            _editor = null;
            Controls.Remove(editor);
            if (hadFocus)
                Focus();
            return true;
        }

        // ---------------------------------------------------------------- painting

        internal static void DrawText(Graphics graphics, string text, Font font, Color color, Rectangle bounds,
            ContentAlignment alignment, StringTrimming trimming)
        {
            using (var format = new StringFormat(StringFormatFlags.NoWrap))
            using (var brush = new SolidBrush(color))
            {
                format.Trimming = trimming;
                int value = (int)alignment;
                format.Alignment = (value & 0x111) != 0 ? StringAlignment.Near : (value & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = value < 0x10 ? StringAlignment.Near : value < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                graphics.DrawString(text, font, brush, bounds, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics graphics = e.Graphics;
            Rectangle area = ContentArea;
            graphics.SetClip(area);
            List<Column> columns = VisibleColumns();
            if (GroupByBoxVisible)
                PaintGroupByBox(graphics, new Rectangle(0, 0, area.Width, GroupByBoxHeight));
            if (HeaderVisible)
                PaintHeader(graphics, columns);
            foreach (Row row in _visibleRows)
                PaintRow(graphics, row, columns);
            if (_overlayImage != null)
                PaintOverlayImage(graphics, Rectangle.FromLTRB(area.Left, HeaderHeight, area.Right, area.Bottom));
            graphics.ResetClip();
            base.OnPaint(e);
        }

        private Image _translucentOverlay;
        private Image _translucentOverlaySource;
        private double _translucentOverlayOpacity;

        /// <summary>
        /// The overlay image with its opacity in each pixel's alpha (libgdiplus darkens rather than blends an
        /// image drawn through a colour matrix), made again when the image or the opacity changes.
        /// </summary>
        private Image TranslucentOverlay()
        {
            double opacity = Math.Max(0, Math.Min(1, _overlayImageOpacity));
            if (_translucentOverlay != null && _translucentOverlaySource == _overlayImage && _translucentOverlayOpacity == opacity)
                return _translucentOverlay;
            var bitmap = new Bitmap(_overlayImage.Width, _overlayImage.Height, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.DrawImage(_overlayImage, 0, 0, _overlayImage.Width, _overlayImage.Height);
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            var pixels = new byte[data.Stride * data.Height];
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            for (int i = 3; i < pixels.Length; i += 4)
                pixels[i] = (byte)(pixels[i] * opacity);
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bitmap.UnlockBits(data);
            if (_translucentOverlay != null)
                _translucentOverlay.Dispose();
            _translucentOverlay = bitmap;
            _translucentOverlaySource = _overlayImage;
            _translucentOverlayOpacity = opacity;
            return bitmap;
        }

        private void PaintOverlayImage(Graphics graphics, Rectangle bounds)
        {
            Image image = TranslucentOverlay();
            Size size = image.Size;
            if (_overlayImageDrawMethod == ImageDrawMethod.Stretch)
            {
                graphics.DrawImage(image, bounds);
            }
            else if (_overlayImageDrawMethod == ImageDrawMethod.Tile)
            {
                for (int y = bounds.Top; y < bounds.Bottom; y += size.Height)
                    for (int x = bounds.Left; x < bounds.Right; x += size.Width)
                        graphics.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
            }
            else
            {
                graphics.DrawImage(image, new Rectangle(bounds.Left + (bounds.Width - size.Width) / 2, bounds.Top + (bounds.Height - size.Height) / 2, size.Width, size.Height));
            }
        }

        private void PaintGroupByBox(Graphics graphics, Rectangle bounds)
        {
            graphics.FillRectangle(SystemBrushes.Control, bounds);
            Color color = GroupByBoxInfoTextColor.IsEmpty ? SystemColors.ControlText : GroupByBoxInfoTextColor;
            bounds.Inflate(-6, 0);
            DrawText(graphics, GroupByBoxInfoText, GroupByBoxInfoTextFont ?? Font, color, bounds, ContentAlignment.MiddleLeft, StringTrimming.EllipsisCharacter);
        }

        /// <summary>The text in the group-by box.</summary>
        internal virtual string GroupByBoxInfoText
        {
            get { return "Drag a column header here to group by that column"; }
        }

        private void PaintHeader(Graphics graphics, List<Column> columns)
        {
            Rectangle bounds = _headerRow.Bounds;
            graphics.FillRectangle(SystemBrushes.Control, bounds);
            if (RowHeaderColumn.ActualWidth > 0)
                ControlPaint.DrawBorder3D(graphics, new Rectangle(0, bounds.Top, RowHeaderColumn.ActualWidth, bounds.Height), Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            foreach (Column column in columns)
            {
                Cell cell = GetHeaderCell(column);
                Rectangle cellBounds = cell.Bounds;
                var style = (TextCellStyle)GetPaintStyle(cell);
                ControlPaint.DrawBorder3D(graphics, cellBounds, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                Color color = style.TextColor.IsEmpty ? SystemColors.ControlText : style.TextColor;
                DrawText(graphics, column.HeaderText ?? "", style.TextFont ?? Font, color, cell.ContentRectangle,
                    style.TextAlignment, style.TextTrimming);
            }
        }

        private void PaintRow(Graphics graphics, Row row, List<Column> columns)
        {
            bool selected = IsSelected(row) && (Focused || ShowSelectionAlways);
            bool hovered = row == _hoveredRow;
            DataRow dataRow = row as DataRow;
            GroupRow groupRow = row as GroupRow;
            if (groupRow != null)
            {
                PaintCell(graphics, groupRow.GroupRowCell, selected, hovered, SystemColors.ControlLight);
            }
            else if (dataRow != null)
            {
                if (RowHeaderColumn.ActualWidth > 0)
                    PaintCell(graphics, dataRow.Cells[RowHeaderColumn], false, false, SystemColors.Control);
                foreach (Column column in columns)
                {
                    Cell cell = dataRow.Cells[column];
                    if (cell == null)
                        continue;
                    PaintCell(graphics, cell, selected, hovered, BackColor);
                    Rectangle bounds = cell.Bounds;
                    if (CellVerticalBorderWidth > 0)
                        using (var border = new SolidBrush(CellVerticalBorderColor))
                            graphics.FillRectangle(border, bounds.Right - CellVerticalBorderWidth, bounds.Top, CellVerticalBorderWidth, bounds.Height);
                }
            }
            Rectangle rowBounds = row.Bounds;
            if (CellHorizontalBorderHeight > 0)
                using (var border = new SolidBrush(CellHorizontalBorderColor))
                    graphics.FillRectangle(border, rowBounds.Left, rowBounds.Bottom, rowBounds.Width, CellHorizontalBorderHeight);
            if (row == _focusedRow && Focused && ShowFocusRectangle)
            {
                Rectangle focus = FullRowFocus || _focusedColumn == null || dataRow == null ? rowBounds : dataRow.Cells[_focusedColumn].Bounds;
                ControlPaint.DrawFocusRectangle(graphics, focus);
            }
        }

        /// <summary>Paints a cell's background in its state's colour, then its content.</summary>
        private void PaintCell(Graphics graphics, Cell cell, bool selected, bool hovered, Color defaultBackground)
        {
            CellStyle style = GetPaintStyle(cell);
            TextCellStyle textStyle = style as TextCellStyle;
            Color background = style.BackgroundColor.IsEmpty ? defaultBackground : style.BackgroundColor;
            Color text = textStyle != null && !textStyle.TextColor.IsEmpty ? textStyle.TextColor : ForeColor;
            if (hovered && !selected && !style.HoveredBackgroundColor.IsEmpty)
                background = style.HoveredBackgroundColor;
            if (hovered && !selected && textStyle != null && !textStyle.HoveredTextColor.IsEmpty)
                text = textStyle.HoveredTextColor;
            if (selected && hovered && Focused && !style.SelectedHoveredBackgroundColor.IsEmpty)
            {
                background = style.SelectedHoveredBackgroundColor;
                text = textStyle != null && !textStyle.SelectedHoveredTextColor.IsEmpty ? textStyle.SelectedHoveredTextColor : SystemColors.HighlightText;
            }
            else if (selected && Focused)
            {
                background = style.SelectedBackgroundColor.IsEmpty ? SystemColors.Highlight : style.SelectedBackgroundColor;
                text = textStyle != null && !textStyle.SelectedTextColor.IsEmpty ? textStyle.SelectedTextColor : SystemColors.HighlightText;
            }
            else if (selected)
            {
                background = style.InactiveSelectedBackgroundColor.IsEmpty ? SystemColors.Control : style.InactiveSelectedBackgroundColor;
                if (textStyle != null && !textStyle.InactiveSelectedTextColor.IsEmpty)
                    text = textStyle.InactiveSelectedTextColor;
            }
            using (var brush = new SolidBrush(background))
                graphics.FillRectangle(brush, cell.Bounds);
            cell.Paint(graphics, style, text);
        }

        /// <summary>Called when a group row was expanded or collapsed.</summary>
        internal virtual void OnGroupExpandedChanged()
        {
            LayoutNeeded();
        }
    }
}
