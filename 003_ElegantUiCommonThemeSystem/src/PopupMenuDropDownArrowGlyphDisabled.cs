/*
 * Draws the disabled drop-down arrow of a popup menu item from the MENU theme's check-glyph part
 * in its disabled state, or from a bitmap when no theme handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuDropDownArrowGlyphDisabled : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupCheckGlyph), Convert.ToInt32(UxThemeState.DropDownDisabled), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// Drawn at native size from the top-left corner of bounds, without scaling or
			// centering.
			g.DrawImage(Resources.PopupMenuDropDownArrowDisabled, bounds.Location);
		}
	}
}
