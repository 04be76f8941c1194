/*
 * Base for caption button glyphs that paint from the host control's FormFrameCaptionButtonState.
 * Subclasses only pick the classic CaptionButton kind and the WINDOW theme part. Render maps the
 * state through one of two private tables, depending on whether theme data is available.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public abstract class TitleBarButtonGlyphBase : Glyph
  {
    protected abstract CaptionButton CaptionButtonType { get; }

    protected abstract UxThemePart ThemePart { get; }

    /// <summary>
    /// The WINDOW theme's caption button in the host's state, or the classic caption button without
    /// theme data.
    /// </summary>
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      FormFrameCaptionButtonState state = (FormFrameCaptionButtonState)((Control)control).State;
      IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
      if (themeHandle != IntPtr.Zero)
        UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(ThemePart), Convert.ToInt32(GetThemeState(state)), Control.RectangleToWindowfulParent(control, bounds));
      else
        ControlPaint.DrawCaptionButton(g, bounds, CaptionButtonType, GetButtonState(state));
    }

    private static ButtonState GetButtonState(FormFrameCaptionButtonState state)
    {
      // Inactive-window states draw like their active counterparts. Pressed becomes Pushed, and
      // any unlisted state falls through to Inactive.
      switch (state)
      {
        case FormFrameCaptionButtonState.Normal:
        case FormFrameCaptionButtonState.Hot:
        case FormFrameCaptionButtonState.InactiveNormal:
        case FormFrameCaptionButtonState.InactiveHot:
          return ButtonState.Normal;
        case FormFrameCaptionButtonState.Pressed:
          return ButtonState.Pushed;
      }
      return ButtonState.Inactive;
    }

    private static UxThemeState GetThemeState(FormFrameCaptionButtonState state)
    {
      // Hot and InactiveHot both map to Hot, and the two normal states map to Normal. Any unlisted
      // state is drawn as Disabled.
      switch (state)
      {
        case FormFrameCaptionButtonState.Normal:
        case FormFrameCaptionButtonState.InactiveNormal:
          return UxThemeState.Normal;
        case FormFrameCaptionButtonState.Hot:
        case FormFrameCaptionButtonState.InactiveHot:
          return UxThemeState.Hot;
        case FormFrameCaptionButtonState.Pressed:
          return UxThemeState.Pressed;
      }
      return UxThemeState.Disabled;
    }
  }
}
