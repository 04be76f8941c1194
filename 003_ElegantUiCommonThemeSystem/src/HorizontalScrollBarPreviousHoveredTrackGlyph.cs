/*
 * Paints the hovered look of a horizontal scroll bar track piece. Render asks for a SCROLLBAR
 * theme handle; with one it draws the theme part and state into bounds mapped by
 * RectangleToWindowfulParent, and without one it falls back to RenderNonThemed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class HorizontalScrollBarPreviousHoveredTrackGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			var handle = UxThemeHandleCache.GetThemeHandle(control, "SCROLLBAR");
			
			// A zero handle sends drawing to the non-themed fallback.
			if (handle != global::System.IntPtr.Zero)
			{
				UxThemeUtilities.DrawThemeBackground(
					handle,
					g, 
					global::System.Convert.ToInt32(UxThemePart.HorizontalScrollBarTrack), 
					global::System.Convert.ToInt32(UxThemeState.PreviousHorizontalScrollBarTrackHovered),
					Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			var bottomColor = SystemColors.ControlLight;
			Color controlLightLight = SystemColors.ControlLightLight;
			// The using block disposes the blended brush right after its one fill.
			using (Brush gradientBrush = GraphicsUtilities.GetBlendedBrush(bottomColor, controlLightLight))
			{
				g.FillRectangle(gradientBrush, bounds);
			}
		}
	}
}
