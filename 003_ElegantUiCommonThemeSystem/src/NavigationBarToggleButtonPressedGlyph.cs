/*
 * Paints a pressed navigation bar toggle button using the menu theme's hot state when a menu theme
 * handle exists. Otherwise it fills the bounds with the menu highlight color, through a virtual
 * fallback that subclasses may replace.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class NavigationBarToggleButtonPressedGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			IntPtr menuThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (menuThemeHandle != IntPtr.Zero) {
				UxThemeUtilities.DrawThemeBackground(menuThemeHandle, g, (int)UxThemePart.NavigationBarButton, (int)UxThemeState.Hot, Elegant.Ui.Control.RectangleToWindowfulParent(control, bounds));
				return;
			}

			RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds) {
			g.FillRectangle(SystemBrushes.MenuHighlight, bounds);
		}
		#endregion
	}
}
