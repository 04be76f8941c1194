/*
 * Fills the whole gripper area with the system control color, with no theme lookup and no border.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryPopupGripperGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			g.FillRectangle(SystemBrushes.Control, bounds);
		}
		#endregion
	}
}
