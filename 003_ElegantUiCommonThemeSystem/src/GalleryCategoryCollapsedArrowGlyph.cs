/*
 * Draws a bundled bitmap centered in the bounds. The image keeps its own size unless the bounds
 * are smaller, in which case it is shrunk in that direction to fit.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;
	using Elegant.Ui.Properties;

	[Serializable]
	public class GalleryCategoryCollapsedArrowGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			Bitmap image = Resources.GalleryCategoryExpandButtonCollapsed;
			Size imageSize = image.Size;
			if (bounds.Width < imageSize.Width) {
				imageSize.Width = bounds.Width;
			}
			if (bounds.Height < imageSize.Height) {
				imageSize.Height = bounds.Height;
			}

			// With 20x20 bounds and a 9x9 image the offset is (5, 5) and a 9x9 rectangle is drawn;
			// bounds narrower than the image give offset 0 and squeeze the image.
			Size registraionOffset = new Size((bounds.Width - imageSize.Width) / 2, (bounds.Height - imageSize.Height) / 2);
			bounds.Offset(registraionOffset.Width, registraionOffset.Height);
			bounds.Height = (imageSize.Height < bounds.Height) ? imageSize.Height : bounds.Height;
			bounds.Width = (imageSize.Width < bounds.Width) ? imageSize.Width : bounds.Width;
			g.DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
		}
		#endregion
	}
}
