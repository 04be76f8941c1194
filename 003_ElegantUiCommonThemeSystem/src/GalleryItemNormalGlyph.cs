/*
 * Fills a gallery item with the window color, without any theme lookup. For right-to-left controls
 * the fill is shifted by the correction offset, and that shift is undone afterwards.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryItemNormalGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			if (control.RightToLeft == RightToLeft.Yes) {
				g.TranslateTransform(Elegant.Ui.Control.RtlCorrectionOffset, 0);
			}

			g.FillRectangle(SystemBrushes.Window, bounds);

			if (control.RightToLeft == RightToLeft.Yes) {
				g.TranslateTransform(-Elegant.Ui.Control.RtlCorrectionOffset, 0);
			}
		}
		#endregion
	}
}
