/*
 * Turns a slider into the in-place editor for progress bar cells. Activate parents it to the grid,
 * lays it over the cell's content area in the cell style's first bar colour, then shows and
 * focuses it. Deactivate hides it and forgets the cell. While a cell is held, Escape cancels the
 * edit, Return commits it, and losing focus cancels it.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
  [ActivateByKey(Keys.F2)]
  [ActivateByKey(Keys.Return)]
  [ActivateByKey(Keys.F10)]
  public class ProgressBarCustomEditor : Slider, ICellEditor
  {
    private ProgressBarCell _editingCell;

    public ProgressBarCustomEditor()
    {
      Minimum = 0;
      Maximum = 100;
      AutoSize = false;
      // The grid hears the slider's changes through ICellEditor.ValueChanged.
      base.ValueChanged += delegate { if (ValueChanged != null) ValueChanged(this, EventArgs.Empty); };
      Hide();
    }

    public override bool ShouldCreateHandle
    {
      get { return true; }
    }

    #region ICellEditor Members

    /// <summary>
    /// Gets the control representing the editor.
    /// </summary>
    public System.Windows.Forms.Control Control
    {
      get { return this; }
    }

    public void Activate(Cell cell)
    {
      // Any other cell type leaves the editor hidden with no cell held, so the key and focus
      // handlers do nothing.
      _editingCell = cell as ProgressBarCell;

      if (_editingCell == null)
        return;

      // Bounds is relative to the parent, so the grid must become the parent before the content
      // rectangle is applied.
      Parent = cell.GridControl;
      BackColor = ((ProgressBarCellStyle)_editingCell.GetInheritedStyleClone()).ProgressBarColor1;
      Bounds = _editingCell.ContentRectangle;
      TickStyle = TickStyle.None;
      Style = SliderStyle.Professional;
      Show();
      Focus();
    }

    public void Deactivate()
    {
      Hide();
      // With no cell held, the key and focus handlers do nothing until the next Activate.
      _editingCell = null;
    }

    public object Value
    {
      get { return base.Value; }
      // Any value Convert.ToInt32 accepts works, so a boxed number or numeric string is fine, and
      // null becomes 0.
      set { base.Value = Convert.ToInt32(value); }
    }

    public event EventHandler ValueChanged;

    #endregion

    protected override void OnKeyDown(KeyEventArgs e)
    {
      // The slider handles the key first, so arrow keys still move it before commit or cancel is
      // checked.
      base.OnKeyDown(e);

      if (_editingCell == null)
        return;

      if (e.KeyCode == Keys.Escape)
      {
        _editingCell.CancelEdit();
        return;
      }

      if (e.KeyCode == Keys.Return)
        _editingCell.CommitEdit();
    }

    protected override void OnLostFocus(EventArgs e)
    {
      // Clicking elsewhere discards the value being dragged rather than committing it.
      base.OnLostFocus(e);

      if (_editingCell != null)
        _editingCell.CancelEdit();
    }
  }
}
