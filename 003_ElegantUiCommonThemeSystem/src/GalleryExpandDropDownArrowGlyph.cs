/*
 * Draws the bundled drop-down arrow bitmap at its own size, its top-left corner at the bounds'
 * location; the width and height of the bounds are ignored.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;
	using Elegant.Ui.Properties;

	[Serializable]
	public class GalleryExpandDropDownArrowGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			g.DrawImage(Resources.GalleryExpandDropDownArrow, bounds.Location);
		}
		#endregion
	}
}
