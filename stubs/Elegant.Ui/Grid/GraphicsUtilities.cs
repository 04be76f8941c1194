// Stand-in for the control library's grid (Elegant.Ui.Grid): drawing helpers. See stubs/Elegant.Ui/README.md.
using System.Drawing;

namespace Elegant.Ui.Grid
{
    public static class GraphicsUtilities
    {
        /// <summary>A new image holding the given part of the image.</summary>
        public static Image CopyImagePart(Image image, Rectangle part)
        {
            var copy = new Bitmap(part.Width, part.Height);
            using (Graphics graphics = Graphics.FromImage(copy))
                graphics.DrawImage(image, new Rectangle(0, 0, part.Width, part.Height), part, GraphicsUnit.Pixel);
            return copy;
        }
    }

    /// <summary>Paints a cell's content in place of the grid; named by a style's CustomContentViewerType.</summary>
    public interface ICellContentViewer
    {
        Size Measure(Cell cell, Graphics graphics);
        void Paint(Cell cell, Graphics graphics);
    }
}
