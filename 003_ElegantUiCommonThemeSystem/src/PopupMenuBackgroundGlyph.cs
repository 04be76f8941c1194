/*
 * Paints a popup menu's background through the visual-styles MENU theme when a handle is
 * available, and falls back to plain GDI+ drawing otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuBackgroundGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
			if (themeHandle != IntPtr.Zero)
			{
				// The background is drawn first and the borders over the same rectangle, so the
				// border part ends up on top.
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupBackground), 0, Control.RectangleToWindowfulParent(control, bounds));
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupBorders), 0, Control.RectangleToWindowfulParent(control, bounds));
			}
			else
				RenderNonThemed(control, g, bounds);
		}

		protected virtual void RenderNonThemed(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
		{
            // Reached when no MENU theme handle exists; IsThemed still chooses a flat
            // window-colored look over the classic raised one.
            if (UxThemeUtilities.IsThemed())
            {
                g.FillRectangle(SystemBrushes.Window, bounds);
				Rectangle border = bounds;
				// DrawRectangle outlines width + 1 by height + 1 pixels, so shrinking by one keeps
				// the border inside bounds; a 100x50 area gets a 99x49 outline.
				border.Width -= 1;
				border.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDark, border);
            }
            else
            {
                using (Brush brush = new SolidBrush(SystemColors.Control))
                    g.FillRectangle(brush, bounds);
                Border3DPainter.Draw(control, g, bounds, Border3DStyle.Raised);
            }
		}
	}
}
