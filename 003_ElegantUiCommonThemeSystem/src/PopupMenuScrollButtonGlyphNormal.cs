/*
 * Paints a popup menu scroll button at rest as a normal push button from the BUTTON theme, or
 * through ButtonRenderer when no theme handle exists. The hovered variant differs only in the
 * states it passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elegant.Ui.Common.Theme.System
{
	[Serializable]
	public class PopupMenuScrollButtonGlyphNormal : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			g.FillRectangle(SystemBrushes.ControlLightLight, bounds);
			IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "BUTTON");
			if (themeHandle != IntPtr.Zero)
				UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.ButtonPushButton), Convert.ToInt32(UxThemeState.Normal), Control.RectangleToWindowfulParent(control, bounds));
			else
				RenderNonThemed(control, g, bounds);
		}

		protected virtual void RenderNonThemed(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
		{
			// ButtonRenderer itself chooses between visual-style and classic drawing, according to
			// whether visual styles are applied to the application.
			ButtonRenderer.DrawButton(g, bounds, PushButtonState.Normal);
		}
	}
}
