/*
 * Two glyphs paint the gutter square behind the image of a pressed toggle item in a popup menu.
 * The disabled variant uses the MENU theme's gutter part in its pushed state, and the normal one
 * uses its bitmap state. Without a theme handle, both draw a filled square with a one-pixel dark
 * border and differ only in fill color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuToggleButtonPressedImageDecorationDisabledGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupGutter), Convert.ToInt32(UxThemeState.GutterPushed), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			g.FillRectangle(SystemBrushes.ControlLight, bounds);
			Rectangle border = bounds;
			// Shrunk by one because DrawRectangle covers width + 1 by height + 1 pixels, so an
			// 18x18 area gets its border on pixels 0 through 17.
			border.Width -= 1;
			border.Height -= 1;
			g.DrawRectangle(SystemPens.ControlDark, border);
		}
	}

	[Serializable]
	public class PopupMenuToggleButtonPressedImageDecorationNormalGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupGutter), Convert.ToInt32(UxThemeState.GutterBitmap), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(g, bounds);
		}

		protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// This ControlLightLight fill, against ControlLight in the disabled variant, is the
			// only difference between the two fallbacks.
			g.FillRectangle(SystemBrushes.ControlLightLight, bounds);
			Rectangle border = bounds;
			border.Width -= 1;
			border.Height -= 1;
			g.DrawRectangle(SystemPens.ControlDark, border);
		}
	}
}
