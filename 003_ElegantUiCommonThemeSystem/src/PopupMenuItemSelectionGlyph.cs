/*
 * Paints the highlight behind the hovered popup menu item. It uses the MENU theme's item part in
 * its hot state, or a solid menu-highlight fill when no theme handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuItemSelectionGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupItem), Convert.ToInt32(UxThemeState.Hot), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// Fills all of bounds, with no border.
			g.FillRectangle(SystemBrushes.MenuHighlight, bounds);
		}
	}
}
