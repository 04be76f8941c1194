/*
 * Draws the frame behind a popup menu item's image from the MENU theme's image box part; without a
 * theme handle nothing is painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuImageBoxGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupImageBox), 0, Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		/// <summary>
		/// Draws nothing, leaving whatever already lies under bounds visible.
		/// </summary>
		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
		}
	}
}
