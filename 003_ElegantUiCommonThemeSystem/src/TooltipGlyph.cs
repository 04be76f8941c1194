/*
 * Paints a tooltip background. Render uses the TOOLTIP theme's standard part when a handle exists,
 * and otherwise RenderNonThemed fills with the Info color and outlines the bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class TooltipGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			var handle = UxThemeHandleCache.GetThemeHandle(control, "TOOLTIP");
			
			if (handle != global::System.IntPtr.Zero)
			{
				UxThemeUtilities.DrawThemeBackground(
					handle,
					g, 
					global::System.Convert.ToInt32(UxThemePart.TooltipStandard), 
					global::System.Convert.ToInt32(UxThemeState.TooltipStandardNormal),
					Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			g.FillRectangle(SystemBrushes.Info, bounds);
			var newBounds = bounds;
			// DrawRectangle covers width+1 by height+1 pixels, so a 100x20 bounds gives a 99x19
			// outline that ends on the last column and row.
			newBounds.Width -= 1;
			newBounds.Height -= 1;
			g.DrawRectangle(SystemPens.ControlDark, newBounds);
		}
	}
}
