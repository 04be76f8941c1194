/*
 * Paints the bottom edge of a form frame straight onto a device context. It uses the window visual
 * style when a theme handle exists, otherwise classic GDI fills and lines in system colors.
 * Nothing is drawn unless the control is a FormFrameBottomBorder. The Active flag, true by
 * default, picks the active or inactive look in both paths.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class FormFrameBottomBorderGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, IntPtr hdc, Rectangle bounds) {
			FormFrameBottomBorder formFrameBottomBorder = control as FormFrameBottomBorder;

			if (formFrameBottomBorder == null) {
				return;
			}

			IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
			if (windowThemeHandle != IntPtr.Zero) {
				WinApi.RECT rcBounds = new WinApi.RECT(bounds);
				// The themed part is widened by the side border widths, so 100-pixel bounds with
				// 4-pixel side borders become 108 wide and cover the bottom corners.
				rcBounds.left -= formFrameBottomBorder.FormFrame.LeftBorder.Width;
				rcBounds.right += formFrameBottomBorder.FormFrame.RightBorder.Width;
				UxThemeUtilities.DrawThemeBackground(windowThemeHandle, hdc, (int)UxThemePart.BottomBorder,
					(int)(Active ? UxThemeState.Active : UxThemeState.Inactive), ref rcBounds, ref rcBounds);
			} else {
				WinApi.RECT rc = new WinApi.RECT(bounds);

				IntPtr brush = WinApi.CreateSolidBrush(GdiUtilities.ColorToRgb(Active ? SystemColors.ActiveBorder : SystemColors.InactiveBorder));
				WinApi.FillRect(hdc, ref rc, brush);
				WinApi.DeleteObject(brush);

				// Out-parameter for MoveToEx; the previous position it receives is not read.
				WinApi.POINT point = new WinApi.POINT();

				// Two shadow lines along the bottom rows, darkest on the last row. Each created
				// pen is deleted when swapped out, and the original pen is reselected last.
				IntPtr oldPen = WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDarkDark)));
				WinApi.MoveToEx(hdc, bounds.Left, bounds.Bottom - 1, ref point);
				WinApi.LineTo(hdc, bounds.Right, bounds.Bottom - 1);

				WinApi.DeleteObject(WinApi.SelectObject(hdc, WinApi.CreatePen(WinApi.PenStyles.PS_SOLID, 0, GdiUtilities.ColorToRgb(SystemColors.ControlDark))));
				WinApi.MoveToEx(hdc, bounds.Left, bounds.Bottom - 2, ref point);
				WinApi.LineTo(hdc, bounds.Right, bounds.Bottom - 2);
				WinApi.DeleteObject(WinApi.SelectObject(hdc, oldPen));

				if (FormFrameTitleBarGlyph.Border3DFrame(formFrameBottomBorder.FormFrame)) {
					// For 3D frames a sunken edge one Border3DSize tall is drawn along the top of
					// the bounds, reaching one 3D border width past each side.
					rc.bottom = rc.top + SystemInformation.Border3DSize.Height;
					rc.left -= SystemInformation.Border3DSize.Width;
					rc.right += SystemInformation.Border3DSize.Width;
					WinApi.DrawEdge(hdc, ref rc, WinApi.EdgeDraw.BDR_SUNKENOUTER | WinApi.EdgeDraw.BDR_SUNKENINNER, WinApi.EdgeEnds.BF_LEFT | WinApi.EdgeEnds.BF_RIGHT | WinApi.EdgeEnds.BF_BOTTOM);
				}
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
