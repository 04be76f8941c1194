/*
 * Paints a gallery popup's background and frame with the menu visual style when a menu theme
 * handle exists, or with a virtual fallback otherwise.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryPopupBackgroundGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			IntPtr menuThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (menuThemeHandle != IntPtr.Zero) {
				// The fill goes first so the border part draws over it. Both parts use state 0 and
				// bounds mapped to the windowed parent.
				UxThemeUtilities.DrawThemeBackground(menuThemeHandle, g, (int)UxThemePart.PopupBackground, 0, Elegant.Ui.Control.RectangleToWindowfulParent(control, bounds));
				UxThemeUtilities.DrawThemeBackground(menuThemeHandle, g, (int)UxThemePart.PopupBorders, 0, Elegant.Ui.Control.RectangleToWindowfulParent(control, bounds));
			} else {
				RenderNonThemed(control, g, bounds);
			}
		}

		protected virtual void RenderNonThemed(Control control, Graphics g, Rectangle bounds) {
			// With themes on, the fallback is a flat window fill with a dark outline. With themes
			// off it is a control-colored fill with a raised 3D border. The outline rectangle
			// shrinks by one because DrawRectangle covers Width + 1 by Height + 1 pixels.
			if (UxThemeUtilities.IsThemed()) {
				g.FillRectangle(SystemBrushes.Window, bounds);
				Rectangle drawBorderBounds = bounds;
				drawBorderBounds.Width -= 1;
				drawBorderBounds.Height -= 1;
				g.DrawRectangle(SystemPens.ControlDark, drawBorderBounds);
			} else {
				using (Brush controlBrush = new SolidBrush(SystemColors.Control)) {
					g.FillRectangle(controlBrush, bounds);
				}
				Border3DPainter.Draw(control, g, bounds, Border3DStyle.Raised);
			}
		}
		#endregion
	}
}
