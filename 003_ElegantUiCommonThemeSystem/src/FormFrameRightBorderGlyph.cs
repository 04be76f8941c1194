/*
 * Paints the right edge of a custom form frame. When a theme handle exists it uses the WINDOW
 * visual-style right-frame part; otherwise it uses a flat system border color with two dark lines
 * along the right and bottom edges. Rendering does nothing unless the control is a
 * FormFrameRightBorder, because the glyph reads the frame's bottom border and caption through it.
 * When FormFrameTitleBarGlyph.Border3DFrame reports the 3D frame style for the form, a sunken edge
 * is added over either kind of painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class FormFrameRightBorderGlyph : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
    {
      FormFrameRightBorder rightBorder = control as FormFrameRightBorder;
      if (rightBorder == null)
      {
        return;
      }

      IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
      if (windowThemeHandle != IntPtr.Zero)
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        // The themed part stops above the bottom border. It also starts below the caption when the
        // caption is not drawn in the non-client area.
        rtc.bottom -= rightBorder.FormFrame.BottomBorder.Height;
        if (!rightBorder.FormFrame.Caption.IncludeInNonClientArea)
        {
          rtc.top += rightBorder.FormFrame.Caption.Height;
        }
        UxThemeUtilities.DrawThemeBackground(windowThemeHandle, hdc, Convert.ToInt32(UxThemePart.WindowFrameRight), Convert.ToInt32(_Active ? UxThemeState.Active : UxThemeState.Inactive), ref rtc, ref rtc);
      }
      else
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        IntPtr hBrush = WinApi.CreateSolidBrush(GdiUtilities.ColorToRgb(_Active ? SystemColors.ActiveBorder : SystemColors.InactiveBorder));
        WinApi.FillRect(hdc, ref rtc, hBrush);
        WinApi.DeleteObject(hBrush);

        WinApi.POINT line = new WinApi.POINT();
        // Pens are swapped by selecting each new pen and deleting the one that selection returns.
        // The last call restores the original pen and frees the final created one. LineTo leaves
        // out its end point, so the vertical lines run through Top and the horizontal lines
        // through Left.
        IntPtr hOldPen = WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDarkDark)));
        WinApi.MoveToEx(hdc, bounds.Right - 1, bounds.Bottom - 2, ref line);
        WinApi.LineTo(hdc, bounds.Right - 1, bounds.Top - 1);
        WinApi.MoveToEx(hdc, bounds.Right, bounds.Bottom - 1, ref line);
        WinApi.LineTo(hdc, bounds.Left - 1, bounds.Bottom - 1);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDark))));
        WinApi.MoveToEx(hdc, bounds.Right - 2, bounds.Bottom - 3, ref line);
        WinApi.LineTo(hdc, bounds.Right - 2, bounds.Top - 1);
        WinApi.MoveToEx(hdc, bounds.Right - 2, bounds.Bottom - 2, ref line);
        WinApi.LineTo(hdc, bounds.Left - 1, bounds.Bottom - 2);
        WinApi.DeleteObject(WinApi.SelectObject(hdc, hOldPen));
      }

      if (FormFrameTitleBarGlyph.Border3DFrame(rightBorder.FormFrame))
      {
        WinApi.RECT shadowRect = new WinApi.RECT(bounds);
        // The sunken strip is only Border3DSize.Width wide at the left of the bounds. It stops one
        // fixed-frame border height above the bottom.
        shadowRect.right = shadowRect.left + SystemInformation.Border3DSize.Width;
        shadowRect.bottom -= SystemInformation.FixedFrameBorderSize.Height;
        WinApi.DrawEdge(hdc, ref shadowRect, (uint)WinApi.Edges.EDGE_SUNKEN, (uint)(WinApi.BorderFlags.BF_RIGHT | WinApi.BorderFlags.BF_BOTTOM));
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
    /// Defaults to true, so a new glyph paints active-window colors and theme states until a caller
    /// sets Active to false.
    /// </summary>
    private bool _Active = true;
  }
}
