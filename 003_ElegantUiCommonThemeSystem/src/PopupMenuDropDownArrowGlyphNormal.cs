/*
 * Draws the drop-down arrow of a popup menu item in its normal state from the MENU theme, or from
 * one of two bitmaps when no theme handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuDropDownArrowGlyphNormal : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupCheckGlyph), Convert.ToInt32(UxThemeState.Normal), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds, control);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control)
		{
			// The fallback requires the control to be a DropDown; any other control makes this
			// cast throw. The selected bitmap is used while the control has focus or its popup is
			// open.
			DropDown dropDown = (DropDown)control;
			g.DrawImage(dropDown.Focused || dropDown.IsPopupOpen ? Resources.PopupMenuDropDownArrowSelected : Resources.PopupMenuDropDownArrowNormal, bounds.Location);
		}
	}
}
