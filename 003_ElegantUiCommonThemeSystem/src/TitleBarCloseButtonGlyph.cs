/*
 * Caption close button glyph: it draws the close theme part or the classic close button. When
 * visual styles are off, both render overloads move it one pixel left first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class TitleBarCloseButtonGlyph : TitleBarButtonGlyphBase
  {
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      // Only the classic path is shifted. Rectangle is a value type, so the caller's bounds are
      // unchanged.
      if (!UxThemeUtilities.IsThemed())
      {
        bounds.X -= 1;
      }
      base.Render(control, g, bounds, rtlCorrection);
    }

    public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
    {
      if (!UxThemeUtilities.IsThemed())
      {
        bounds.X -= 1;
      }
      base.Render(control, hdc, bounds);
    }

    protected override CaptionButton CaptionButtonType
    {
      get
      {
        return CaptionButton.Close;
      }
    }

    protected override UxThemePart ThemePart
    {
      get
      {
        return UxThemePart.WindowCloseButton;
      }
    }
  }
}
