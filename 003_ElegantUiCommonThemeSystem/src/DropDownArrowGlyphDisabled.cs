/*
 * Draws the disabled drop-down arrow bitmap from the resources centered in the given bounds, at
 * its natural size, or scaled down on any axis where the bounds are smaller than the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class DropDownArrowGlyphDisabled : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      Bitmap image = Resources.DropDownArrowDisabled;
      Size imageSize = image.Size;
      if (bounds.Width < imageSize.Width)
      {
        imageSize.Width = bounds.Width;
      }
      if (bounds.Height < imageSize.Height)
      {
        imageSize.Height = bounds.Height;
      }
      // Integer division puts an odd leftover pixel on the right or bottom. For example, an
      // 8-pixel-wide image in 21-pixel bounds gets offset 6, leaving 7 pixels on the right.
      Size offset = new Size((bounds.Width - imageSize.Width) / 2, (bounds.Height - imageSize.Height) / 2);
      bounds.Offset(offset.Width, offset.Height);
      bounds.Height = imageSize.Height < bounds.Height ? imageSize.Height : bounds.Height;
      bounds.Width = imageSize.Width < bounds.Width ? imageSize.Width : bounds.Width;
      g.DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
    }
  }
}
