/*
 * Fills the bounds with the system control color and outlines them with a one-pixel solid border
 * in the dark control color.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryControlsContainerBackgroundGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			g.FillRectangle(SystemBrushes.Control, bounds);
			ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
		#endregion
	}
}
