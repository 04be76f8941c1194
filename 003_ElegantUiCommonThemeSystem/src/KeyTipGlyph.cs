/*
 * Paints a key tip box with the tooltip visual style when a theme handle exists, using the bounds
 * as given, otherwise as an info-colored fill with a dark outline.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class KeyTipGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			IntPtr tooltipThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "TOOLTIP");
			if (tooltipThemeHandle != IntPtr.Zero) {
				UxThemeUtilities.DrawThemeBackground(tooltipThemeHandle, g, (int)UxThemePart.Standard, (int)UxThemeState.Normal, bounds);
				return;
			}

			RenderNonThemed(g, bounds);
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds) {
			g.FillRectangle(SystemBrushes.Info, bounds);
			Rectangle rect = bounds;
			// Cut by one because DrawRectangle draws one pixel wider and taller than its
			// rectangle, which keeps the outline inside the bounds.
			rect.Width -= 1;
			rect.Height -= 1;
			g.DrawRectangle(SystemPens.ControlDark, rect);
		}
		#endregion
	}
}
