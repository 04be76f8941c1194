/*
 * Paints the top edge of a custom form frame for a FormFrameTopBorder control. When a WINDOW theme
 * handle exists, it draws the normal caption part over a rectangle stretched down by the caption
 * height, so the part is laid out across the top border and caption together. Without a handle it
 * fills with the active or inactive border color and draws two-pixel 3D lines on the top, left and
 * right edges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class FormFrameTopBorderGlyph : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
    {
      FormFrameTopBorder topBorder = control as FormFrameTopBorder;
      if (topBorder == null)
      {
        return;
      }

      IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
      if (windowThemeHandle != IntPtr.Zero)
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        rtc.bottom += topBorder.FormFrame.Caption.Height;
        UxThemeUtilities.DrawThemeBackground(windowThemeHandle, hdc, Convert.ToInt32(UxThemePart.WindowCaption), Convert.ToInt32(_Active ? UxThemeState.Active : UxThemeState.Inactive), ref rtc, ref rtc);
      }
      else
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        IntPtr hBrush = WinApi.CreateSolidBrush(GdiUtilities.ColorToRgb(_Active ? SystemColors.ActiveBorder : SystemColors.InactiveBorder));
        WinApi.FillRect(hdc, ref rtc, hBrush);
        WinApi.DeleteObject(hBrush);

        WinApi.POINT line = new WinApi.POINT();
        // The outer ring uses Control on the top and left and ControlDarkDark on the right. The
        // inner ring uses ControlLightLight on the top and left and ControlDark on the right. The
        // bottom is left open toward the caption, and each DeleteObject(SelectObject(...)) frees
        // the pen it replaces.
        IntPtr hOldPen = WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.Control)));
        WinApi.MoveToEx(hdc, bounds.Left, bounds.Top, ref line);
        // LineTo leaves out its end point, so each top line stops one pixel short of the
        // right-hand line of its ring.
        WinApi.LineTo(hdc, bounds.Right - 1, bounds.Top);
        WinApi.MoveToEx(hdc, bounds.Left, bounds.Top, ref line);
        WinApi.LineTo(hdc, bounds.Left, bounds.Bottom);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlLightLight))));
        WinApi.MoveToEx(hdc, bounds.Left + 1, bounds.Top + 1, ref line);
        WinApi.LineTo(hdc, bounds.Right - 2, bounds.Top + 1);
        WinApi.MoveToEx(hdc, bounds.Left + 1, bounds.Top + 1, ref line);
        WinApi.LineTo(hdc, bounds.Left + 1, bounds.Bottom);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDarkDark))));
        WinApi.MoveToEx(hdc, bounds.Right - 1, bounds.Top, ref line);
        WinApi.LineTo(hdc, bounds.Right - 1, bounds.Bottom);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDark))));
        WinApi.MoveToEx(hdc, bounds.Right - 2, bounds.Top + 1, ref line);
        WinApi.LineTo(hdc, bounds.Right - 2, bounds.Bottom);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, hOldPen));
      }
    }

    public bool Active
    {
      get
      {
        return _Active;
      }
      set
      {
        _Active = value;
      }
    }

    /// <summary>
    /// Defaults to true, so the border paints in active colors until Active is set to false.
    /// </summary>
    private bool _Active = true;
  }
}
