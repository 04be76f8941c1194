/*
 * Fills the bounds with the window color and draws a dark rule on the row at bounds.Bottom, just
 * below the fill, running through x = Right.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryItemsContainerBackgroundGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			g.FillRectangle(SystemBrushes.Window, bounds);
			g.DrawLine(SystemPens.ControlDark, bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
		}
		#endregion
	}
}
