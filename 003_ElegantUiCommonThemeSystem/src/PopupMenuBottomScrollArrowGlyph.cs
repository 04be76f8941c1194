/*
 * Two glyphs draw the bottom and top scroll arrows of a popup menu from bitmap resources. Each
 * arrow is centered in the given bounds and squeezed to fit when the bounds are smaller than the
 * image. Both ignore the theme and the right-to-left flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class PopupMenuBottomScrollArrowGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Bitmap image = Resources.PopupMenuBottomScrollArrow;
            Size size = image.Size;

            // Clamps the drawn size to the available space; the image is never enlarged past its
            // own size.
            if (bounds.Width < size.Width)
                size.Width = bounds.Width;
            if (bounds.Height < size.Height)
                size.Height = bounds.Height;

            // Centers the clamped size: a 16x16 image in 20x10 bounds gives a size of 16x10 and an
            // offset of (2, 0).
            Size offset = new Size((bounds.Width - size.Width) / 2, (bounds.Height - size.Height) / 2);

            bounds.Offset(offset.Width, offset.Height);
            bounds.Height = (size.Height < bounds.Height) ? size.Height : bounds.Height;
            bounds.Width = (size.Width < bounds.Width) ? size.Width : bounds.Width;

            // The whole source image is mapped onto the clamped rectangle, so in that example the
            // 16-pixel-tall image is drawn 10 pixels tall.
            g.DrawImage(image, bounds, 0, 0, image.Width, image.Height,
                GraphicsUnit.Pixel);
        }
    }


    [Serializable]
    public class PopupMenuTopScrollArrowGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Bitmap image = Resources.PopupMenuTopScrollArrow;
            Size size = image.Size;

            if (bounds.Width < size.Width)
                size.Width = bounds.Width;
            if (bounds.Height < size.Height)
                size.Height = bounds.Height;

            Size offset = new Size((bounds.Width - size.Width) / 2, (bounds.Height - size.Height) / 2);

            bounds.Offset(offset.Width, offset.Height);
            bounds.Height = (size.Height < bounds.Height) ? size.Height : bounds.Height;
            bounds.Width = (size.Width < bounds.Width) ? size.Width : bounds.Width;

            g.DrawImage(image, bounds, 0, 0, image.Width, image.Height,
                GraphicsUnit.Pixel);
        }
    }
}
