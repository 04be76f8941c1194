/*
 * Draws the line between popup menu items from the MENU theme's separator part, or fills the area
 * with the control color when no theme handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuSeparatorGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupSeparator), 0, Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// Only a flat fill is drawn; this fallback draws no line.
			g.FillRectangle(SystemBrushes.Control, bounds);
		}
	}
}
