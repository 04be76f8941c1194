/*
 * Paints the pressed look of a horizontal scroll bar track piece. Render draws the SCROLLBAR theme
 * part in its pressed state when a handle exists, and otherwise RenderNonThemed fills the bounds
 * with a dark blend.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class HorizontalScrollBarPreviousPressedTrackGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			var handle = UxThemeHandleCache.GetThemeHandle(control, "SCROLLBAR");
			
			if (handle != global::System.IntPtr.Zero)
			{
				UxThemeUtilities.DrawThemeBackground(
					handle,
					g, 
					global::System.Convert.ToInt32(UxThemePart.HorizontalScrollBarTrack), 
					global::System.Convert.ToInt32(UxThemeState.PreviousHorizontalScrollBarTrackPressed),
					Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			var topColor = Color.Black;
			Color bottomColor = SystemColors.ControlDarkDark;
			// Black blended with ControlDarkDark sets the pressed fallback apart from the lighter
			// normal and hovered fills.
			using (Brush gradientBrush = GraphicsUtilities.GetBlendedBrush(topColor, bottomColor))
			{
				g.FillRectangle(gradientBrush, bounds);
			}
		}
	}
}
