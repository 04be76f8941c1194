/*
 * Fills the header with the light control color and draws a dark rule on the row at bounds.Bottom,
 * one pixel below the filled area, ending at Right - 1.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryCategoryHeaderGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			g.FillRectangle(SystemBrushes.ControlLight, bounds);
			g.DrawLine(SystemPens.ControlDark, bounds.X, bounds.Bottom, bounds.Right - 1, bounds.Bottom);
		}
		#endregion
	}
}
