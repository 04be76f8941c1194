/*
 * Supplies colors, paddings, fixed image-column sizes and glyphs for a date-time picker shown
 * inside a popup menu. Each glyph is created on first request, kept in a private field and
 * returned again on every later call. The up and down buttons keep separate instances that differ
 * only in their UpButton flag. DrawSelection and DrawImageBox paint the menu-style highlight and
 * image column with glyphs cached the same way.
 */
using System.Drawing;
using System.Windows.Forms;

using Elegant.Ui.CommonFiles;
using Elegant.Ui.RibbonTheme.System;

namespace Elegant.Ui.Common.Theme.System
{
  public class PopupMenuDateTimePickerPaintManager : DateTimePickerPaintManagerBase, IPopupMenuDateTimePickerPaintManager
  {
    protected override Glyph GetDropDownButtonGlyph(DropDown dropDown)
    {
      if (_dropDownButtonGlyph == null)
      {
        _dropDownButtonGlyph = new ComboBoxDropDownGlyph();
      }
      return _dropDownButtonGlyph;
    }

    protected override Image GetDropDownArrow(DropDown dropDown)
    {
      // Returns null, so no separate arrow image is supplied for the drop-down. The up-down
      // buttons below do the same.
      return null;
    }

    protected override Glyph GetUpDownButtonGlyph(DateTimePickerUpDownButton button)
    {
      if (button.IsUpButton)
      {
        if (_upButtonGlyph == null)
        {
          _upButtonGlyph = new NumericUpDownButtonGlyph();
          _upButtonGlyph.UpButton = true;
        }
        return _upButtonGlyph;
      }
      if (_downButtonGlyph == null)
      {
        _downButtonGlyph = new NumericUpDownButtonGlyph();
        _downButtonGlyph.UpButton = false;
      }
      return _downButtonGlyph;
    }

    protected override Image GetUpDownButtonArrow(DateTimePickerUpDownButton button)
    {
      return null;
    }

    public override Color GetEditorAreaBackColor(InputControlWithLabel control)
    {
      // Only the Disabled state changes the editor background, to the control color. Every other
      // state uses the window color.
      DateTimePickerState state = (DateTimePickerState)control.State;
      if (state == DateTimePickerState.Disabled)
      {
        return SystemColors.Control;
      }
      return SystemColors.Window;
    }

    public override Color GetTextColor(global::System.Windows.Forms.Control control)
    {
      DateTimePickerState state = (DateTimePickerState)((Control)control).State;
      if (state == DateTimePickerState.Disabled)
      {
        // Disabled text uses a fixed gray rather than a system color. Every other state uses
        // ControlText.
        return Color.FromArgb(141, 141, 141);
      }
      return SystemColors.ControlText;
    }

    public override Glyph GetBorderGlyph(InputControlWithLabel control)
    {
      if (_borderGlyph == null)
      {
        _borderGlyph = new TextBoxBorderGlyph();
      }
      return _borderGlyph;
    }

    public override Padding GetEditorAreaSpace(InputControlWithLabel control)
    {
      // Leaves one pixel on the left and right and two on the top and bottom.
      return new Padding(1, 2, 1, 2);
    }

    /// <summary>
    /// Fixed sizes for the menu image column: 25 pixels wide, with the margin and right spacing
    /// given by the next two properties.
    /// </summary>
    public int DefaultImageBoxWidth
    {
      get
      {
        return 25;
      }
    }

    public Padding ImageMargin
    {
      get
      {
        return new Padding(2, 2, 7, 1);
      }
    }

    public int ImageBoxRightMargin
    {
      get
      {
        return 9;
      }
    }

    public override Padding GetPadding(global::System.Windows.Forms.Control control)
    {
      return new Padding(9, 1, 3, 0);
    }

    public void DrawSelection(Control control, PaintEventArgs e)
    {
      if (_selectionGlyph == null)
      {
        _selectionGlyph = new PopupMenuItemSelectionGlyph();
      }
      Rectangle bounds = control.ClientRectangle;
      // The highlight skips the top pixel row of the client area. For example, a 100x22 client
      // rectangle gives bounds at Y 1 with height 21.
      bounds.Y += 1;
      bounds.Height -= 1;
      _selectionGlyph.Render(control, e.Graphics, bounds);
    }

    public void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds)
    {
      if (_imageBoxGlyph == null)
      {
        _imageBoxGlyph = new PopupMenuImageBoxGlyph();
      }
      _imageBoxGlyph.Render(control, e.Graphics, bounds);
    }

    /// <summary>
    /// Lazily created glyph caches. Each stays null until its getter or draw method first runs.
    /// </summary>
    private Glyph _borderGlyph;
    private Glyph _dropDownButtonGlyph;
    private NumericUpDownButtonGlyph _upButtonGlyph;
    private NumericUpDownButtonGlyph _downButtonGlyph;
    private Glyph _selectionGlyph;
    private Glyph _imageBoxGlyph;
  }
}
