/*
 * Caption minimize button glyph, drawn through the base with the minimize theme part or the
 * classic minimize button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class TitleBarMinimizeButtonGlyph : TitleBarButtonGlyphBase
  {
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      // Without visual styles the button moves one pixel right, the opposite direction from the
      // close, maximize and restore glyphs. Only the local copy of bounds changes.
      if (!UxThemeUtilities.IsThemed())
      {
        bounds.X += 1;
      }
      base.Render(control, g, bounds, rtlCorrection);
    }

    public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
    {
      if (!UxThemeUtilities.IsThemed())
      {
        bounds.X += 1;
      }
      base.Render(control, hdc, bounds);
    }

    protected override CaptionButton CaptionButtonType
    {
      get
      {
        return CaptionButton.Minimize;
      }
    }

    protected override UxThemePart ThemePart
    {
      get
      {
        return UxThemePart.WindowMinimizeButton;
      }
    }
  }
}
