/*
 * Paints the caption strip of a custom form frame for a FormFrameCaption control. When a theme
 * handle exists it uses the maximized or normal WINDOW caption theme part. Without one it falls
 * back to a classic look: it fills with the border color, blends the active or inactive caption
 * colors over the area inside the side borders, and draws 3D side lines unless the form is
 * maximized. Border3DFrame reads the form's window style values and is shared with the right
 * border glyph, so both add sunken edges for the same forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class FormFrameTitleBarGlyph : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
    {
      FormFrameCaption caption = control as FormFrameCaption;
      if (caption == null)
      {
        return;
      }

      // A maximized form gets the maximized caption part in themed mode, and no side insets or
      // side lines in classic mode.
      bool maximized = caption.FormFrame.Form.WindowState == FormWindowState.Maximized;

      IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
      if (windowThemeHandle != IntPtr.Zero)
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        // Extends the rectangle upward by the top border's height. FormFrameTopBorderGlyph does
        // the matching step, extending its own rectangle downward by the caption height.
        rtc.top -= caption.FormFrame.TopBorder.Height;
        UxThemeUtilities.DrawThemeBackground(windowThemeHandle, hdc, Convert.ToInt32(maximized ? UxThemePart.WindowMaxCaption : UxThemePart.WindowCaption), Convert.ToInt32(_Active ? UxThemeState.Active : UxThemeState.Inactive), ref rtc, ref rtc);
      }
      else
      {
        WinApi.RECT rtc = new WinApi.RECT(bounds);
        IntPtr hBrush = WinApi.CreateSolidBrush(GdiUtilities.ColorToRgb(_Active ? SystemColors.ActiveBorder : SystemColors.InactiveBorder));
        WinApi.FillRect(hdc, ref rtc, hBrush);
        WinApi.DeleteObject(hBrush);

        int leftBorderWidth = !maximized ? caption.FormFrame.LeftBorder.PreferredSize.Width : 0;
        int rightBorderWidth = !maximized ? caption.FormFrame.RightBorder.PreferredSize.Width : 0;

        Rectangle deflatedBounds = bounds;
        // The bottom row is kept out of the gradient. For example, a normal form with bounds 200
        // wide and 24 high and 4-pixel side borders gets a gradient at X+4 that is 192 wide and 23
        // high.
        deflatedBounds.Height -= 1;
        if (Border3DFrame(caption.FormFrame))
        {
          // On a 3D-frame form the side insets use the fixed frame border width instead of the
          // side borders' preferred sizes. The sunken strip's height is also taken off the bottom.
          if (!maximized)
          {
            deflatedBounds.X += SystemInformation.FixedFrameBorderSize.Width;
            deflatedBounds.Width -= 2 * SystemInformation.FixedFrameBorderSize.Width;
          }

          deflatedBounds.Height -= SystemInformation.Border3DSize.Height;
        }
        else
        {
          deflatedBounds.X += leftBorderWidth;
          deflatedBounds.Width -= leftBorderWidth + rightBorderWidth;
        }

        // The first vertex gives the top-left corner and first color, and the second gives the
        // bottom-right corner and second color. The single GRADIENT_RECT joins vertex 0 to vertex
        // 1.
        WinApi.TRIVERTEX[] vertexes = new WinApi.TRIVERTEX[] {
				    new WinApi.TRIVERTEX(deflatedBounds.X, deflatedBounds.Y, _Active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption),
				    new WinApi.TRIVERTEX(deflatedBounds.Right, deflatedBounds.Bottom, _Active ? SystemColors.GradientActiveCaption : SystemColors.GradientInactiveCaption)
				  };
        WinApi.GRADIENT_RECT[] gradRect = new WinApi.GRADIENT_RECT[] { new WinApi.GRADIENT_RECT(0, 1) };
        WinApi.GradientFill(hdc, vertexes, vertexes.Length, gradRect, gradRect.Length, 0);

        if (!maximized)
        {
          WinApi.POINT line = new WinApi.POINT();
          // Draws four full-height lines from outside to inside: Control and ControlLightLight in
          // the two left columns, then ControlDarkDark and ControlDark in the two right columns.
          // Each DeleteObject(SelectObject(...)) frees the pen being replaced, and the original
          // pen is restored at the end.
          IntPtr hOldPen = WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.Control)));
          WinApi.MoveToEx(hdc, bounds.Left, bounds.Bottom, ref line);
          WinApi.LineTo(hdc, bounds.Left, bounds.Top - 1);
          WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlLightLight))));
          WinApi.MoveToEx(hdc, bounds.Left + 1, bounds.Bottom, ref line);
          WinApi.LineTo(hdc, bounds.Left + 1, bounds.Top - 1);
          WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDarkDark))));
          WinApi.MoveToEx(hdc, bounds.Right - 1, bounds.Bottom, ref line);
          WinApi.LineTo(hdc, bounds.Right - 1, bounds.Top - 1);
          WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDark))));
          WinApi.MoveToEx(hdc, bounds.Right - 2, bounds.Bottom, ref line);
          WinApi.LineTo(hdc, bounds.Right - 2, bounds.Top - 1);
          WinApi.DeleteObject(WinApi.SelectObject(hdc, hOldPen));
        }

        if (Border3DFrame(caption.FormFrame))
        {
          // In classic mode this sunken strip spans only the gradient's width along the bottom of
          // the bounds.
          WinApi.RECT shadowRect = rtc;
          shadowRect.top = shadowRect.bottom - SystemInformation.Border3DSize.Height;
          shadowRect.left = deflatedBounds.Left;
          shadowRect.right = deflatedBounds.Right;
          WinApi.DrawEdge(hdc, ref shadowRect, (uint)WinApi.Edges.EDGE_SUNKEN, (uint)(WinApi.BorderFlags.BF_LEFT | WinApi.BorderFlags.BF_TOP | WinApi.BorderFlags.BF_RIGHT));
        }
      }

      if (Border3DFrame(caption.FormFrame))
      {
        // Drawn in both modes: a sunken edge of Border3DSize height along the bottom of the
        // bounds, inset by the fixed frame border width on each side. It has left, top and right
        // sides but no bottom.
        WinApi.RECT border3DRect = new WinApi.RECT(bounds);
        border3DRect.top = border3DRect.bottom - SystemInformation.Border3DSize.Height;
        border3DRect.left += SystemInformation.FixedFrameBorderSize.Width;
        border3DRect.right -= SystemInformation.FixedFrameBorderSize.Width;
        WinApi.DrawEdge(hdc, ref border3DRect, (uint)WinApi.Edges.EDGE_SUNKEN, (uint)(WinApi.BorderFlags.BF_LEFT | WinApi.BorderFlags.BF_TOP | WinApi.BorderFlags.BF_RIGHT));
      }
    }

    internal static bool Border3DFrame(FormFrame formFrame)
    {
      // Without a created handle there is no style to read, so the result is false. Otherwise it
      // is true only when the value read at index -16 lacks the 0x40000 bit and the value read at
      // index -20 has both 0x300 bits set.
      if (formFrame.Form.IsHandleCreated)
      {
        int style = (int)WinApi.GetWindowLong(formFrame.Form.Handle, -16);
        if ((style & 0x40000) != 0x40000)
        {
          int styleEx = (int)WinApi.GetWindowLong(formFrame.Form.Handle, -20);
          if ((styleEx & 0x300) == 0x300)
          {
            return true;
          }
        }
      }
      return false;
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
    /// Defaults to true, so the active caption colors and theme state are used until Active is set
    /// to false.
    /// </summary>
    private bool _Active = true;
  }
}
