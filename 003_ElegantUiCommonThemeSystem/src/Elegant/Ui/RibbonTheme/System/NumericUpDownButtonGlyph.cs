/*
 * Draws one half of a spin button, either up or down, for an Elegant.Ui control. When visual
 * styles are on, it picks a Spin element from UpButton and the control's Hovered flag, then may
 * swap it for a Disabled or Pressed element. Without visual styles, ControlPaint draws a classic
 * scroll arrow. Pressed comes from comparing the control's State with
 * NumericUpDownButtonState.Pressed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Control = Elegant.Ui.Control;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Elegant.Ui.RibbonTheme.System
{
  [Serializable()]
  public class NumericUpDownButtonGlyph : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      // The cast requires an Elegant.Ui.Control, and any other control type throws
      // InvalidCastException.
      Control c = ((Control)control);
      bool pressed = c.State.Equals(NumericUpDownButtonState.Pressed);
      if (UxThemeUtilities.IsThemed())
      {
        VisualStyles.VisualStyleRenderer r;
        if (UpButton)
        {
          r = new VisualStyles.VisualStyleRenderer(c.Hovered?
                                                        VisualStyles.VisualStyleElement.Spin.Up.Hot:
                                                        VisualStyles.VisualStyleElement.Spin.Up.Normal);
        }
        else
        {
          r = new VisualStyles.VisualStyleRenderer(c.Hovered?
                                                        VisualStyles.VisualStyleElement.Spin.Down.Hot:
                                                        VisualStyles.VisualStyleElement.Spin.Down.Normal);
        }
        // The order sets precedence: disabled beats pressed, pressed beats hover.
        if (!control.Enabled)
        {
          r.SetParameters(UpButton ? VisualStyles.VisualStyleElement.Spin.Up.Disabled : VisualStyles.VisualStyleElement.Spin.Down.Disabled);
        }
        else if (pressed)
        {
          r.SetParameters(UpButton ? VisualStyles.VisualStyleElement.Spin.Up.Pressed : VisualStyles.VisualStyleElement.Spin.Down.Pressed);
        }
        if (control.RightToLeft==RightToLeft.Yes)
        {
          // The bitmap is created after widening, so it matches the bounds that the TextureGlyph
          // fills.
          bounds.Width+=Control.RtlCorrectionOffset;
          using (Bitmap bmp=new Bitmap(bounds.Width,bounds.Height))
          {
            using (Graphics ng=Graphics.FromImage(bmp))
            {
              r.DrawBackground(ng,new Rectangle(Point.Empty,bounds.Size));
            }
            using (TextureGlyph th=new TextureGlyph("",Padding.Empty,bmp))
            {
              th.GlyphAlignment=DockStyle.Fill;
              th.Render(control,g,bounds);
            }
          }
          // Returning here skips the direct DrawBackground below, so the right-to-left image is
          // not drawn a second time.
          return;
        }
        r.DrawBackground(g,bounds);
      }
      else
      {
        if (UpButton)
        {
          // In the classic path the pushed look is checked before the enabled flag, so a pressed
          // disabled button still draws pushed.
          ControlPaint.DrawScrollButton(g,bounds,ScrollButton.Up,pressed? ButtonState.Pushed:control.Enabled?ButtonState.Normal:ButtonState.Inactive);
        }
        else
        {
          ControlPaint.DrawScrollButton(g,bounds,ScrollButton.Down,pressed? ButtonState.Pushed:control.Enabled?ButtonState.Normal:ButtonState.Inactive);
        }
      }
    }

    /// <summary>
    /// The default is false, so the down arrow is drawn unless UpButton is set.
    /// </summary>
    private bool _UpButton = default(bool);
    public bool UpButton
    {
      get
      {
        return _UpButton;
      }
      set
      {
        _UpButton = value;
      }
    }
  }
}
