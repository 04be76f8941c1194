/*
 * Paints the left edge of a form frame onto a device context, with the window visual style when a
 * theme handle exists and with classic GDI lines in system colors otherwise. Rendering stops at
 * once unless the control is a FormFrameLeftBorder. Active, true by default, selects the active or
 * inactive state and border color. A sunken 3D edge is added afterwards in either path when the
 * frame has a 3D border.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class FormFrameLeftBorderGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, IntPtr hdc, Rectangle bounds) {
			FormFrameLeftBorder formFrameLeftBorder = control as FormFrameLeftBorder;

			if (formFrameLeftBorder == null) {
				return;
			}

			IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
			if (windowThemeHandle != IntPtr.Zero) {
				WinApi.RECT rcBounds = new WinApi.RECT(bounds);
				// The themed rectangle stops above the bottom border's height, which that border
				// paints itself, and starts below the caption when the caption is not part of the
				// non-client area.
				rcBounds.bottom -= formFrameLeftBorder.FormFrame.BottomBorder.Height;
				if (!formFrameLeftBorder.FormFrame.Caption.IncludeInNonClientArea) {
					rcBounds.top += formFrameLeftBorder.FormFrame.Caption.Height;
				}
				UxThemeUtilities.DrawThemeBackground(windowThemeHandle, hdc, (int)UxThemePart.LeftBorder,
					(int)(Active ? UxThemeState.Active : UxThemeState.Inactive), ref rcBounds, ref rcBounds);
			} else {
				WinApi.RECT rc = new WinApi.RECT(bounds);

				IntPtr brush = WinApi.CreateSolidBrush(GdiUtilities.ColorToRgb(Active ? SystemColors.ActiveBorder : SystemColors.InactiveBorder));
				WinApi.FillRect(hdc, ref rc, brush);
				WinApi.DeleteObject(brush);

				WinApi.POINT point = new WinApi.POINT();

				// Classic look: two vertical highlight lines up the left edge, the second one
				// pixel in, then two shadow lines along the bottom rows. The vertical lines end at
				// Top - 1 because LineTo leaves out its end point, so row Top still gets painted.
				IntPtr oldPen = WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.Control)));
				WinApi.MoveToEx(hdc, bounds.Left, bounds.Bottom - 2, ref point);
				WinApi.LineTo(hdc, bounds.Left, bounds.Top - 1);

				WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlLightLight))));
				WinApi.MoveToEx(hdc, bounds.Left + 1, bounds.Bottom - 3, ref point);
				WinApi.LineTo(hdc, bounds.Left + 1, bounds.Top - 1);

				WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDarkDark))));
				WinApi.MoveToEx(hdc, bounds.Left, bounds.Bottom - 1, ref point);
				WinApi.LineTo(hdc, bounds.Right, bounds.Bottom - 1);

				WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDark))));
				WinApi.MoveToEx(hdc, bounds.Left + 1, bounds.Bottom - 2, ref point);
				WinApi.LineTo(hdc, bounds.Right, bounds.Bottom - 2);

				// Reselecting the saved pen hands back the last created pen, which is deleted
				// here.
				WinApi.DeleteObject(WinApi.SelectObject(hdc, oldPen));
			}

			// Drawn after both paths, so themed frames get it too: a strip one Border3DSize wide
			// at the right side of the bounds, shortened at the bottom by the fixed frame border
			// height.
			if (FormFrameTitleBarGlyph.Border3DFrame(formFrameLeftBorder.FormFrame)) {
				WinApi.RECT rc = new WinApi.RECT(bounds);
				rc.left = rc.right - SystemInformation.Border3DSize.Width;
				rc.bottom -= SystemInformation.FixedFrameBorderSize.Height;
				WinApi.DrawEdge(hdc, ref rc, WinApi.EdgeDraw.BDR_SUNKENOUTER | WinApi.EdgeDraw.BDR_SUNKENINNER, WinApi.EdgeEnds.BF_LEFT | WinApi.EdgeEnds.BF_BOTTOM);
			}
		}

		public bool Active {
			get { return _Active; }
			set { _Active = value; }
		}
		private bool _Active = true;
		#endregion
	}
}
