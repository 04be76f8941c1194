/*
 * Caption help button glyph using the base rendering unchanged. Unlike the close, maximize,
 * minimize and restore glyphs, it gets no pixel shift in classic mode.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class TitleBarHelpButtonGlyph : TitleBarButtonGlyphBase
  {
    protected override CaptionButton CaptionButtonType
    {
      get
      {
        return CaptionButton.Help;
      }
    }

    protected override UxThemePart ThemePart
    {
      get
      {
        return UxThemePart.WindowHelpButton;
      }
    }
  }
}
