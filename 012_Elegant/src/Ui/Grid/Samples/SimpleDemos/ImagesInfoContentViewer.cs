/*
 * Paints a grid cell's content as two stacked halves, describing a product's thumbnail photo on
 * top and its large photo below, separated by a 1-pixel line. Paint takes the ProductPhotoRow
 * behind the cell's DataRowView, decodes each photo's bytes, and hands the image with its file
 * name and byte count to PaintImageInfo. PaintImageInfo writes the name and the dimensions in the
 * cell's text color and font.
 */
using System.Data;
using System.Drawing;
using System.IO;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Summary description for ImagesInfoContentViewer.
	/// </summary>
	public class ImagesInfoContentViewer : ICellContentViewer
	{
		#region ICellContentViewer Members

		/// <summary>
		/// Reports no preferred size of its own.
		/// </summary>
		public Size Measure(Cell cell, Graphics g)
		{
			return new Size(0, 0);
		}

		public void Paint(Cell cell, Graphics g)
		{			
			Rectangle rectangle = cell.ContentRectangle;

			DataRowView dataRowView = (DataRowView)((DataRow)cell.Row).Data;
			AdventureWorks.ProductPhotoRow productPhotoRow = (AdventureWorks.ProductPhotoRow)dataRowView.Row;

			Color color = ((TextCell)cell).TextColor;
			Font font = ((TextCellStyle)cell.GetInheritedStyleClone()).TextFont;
            
			// With a content height of 80, each photo gets 40 pixels, and the 1-pixel separator
			// falls on the first pixel row of the lower half.
			int halfHeight = rectangle.Height / 2;

			Rectangle firstRect = rectangle;
			firstRect.Height = halfHeight;

			// Each byte array is decoded only to read the picture's width and height; the stream
			// and the image are disposed right after painting.
			using (Stream stream = new MemoryStream(productPhotoRow.ThumbNailPhoto))
			using (Image image = Image.FromStream(stream))
			{
				PaintImageInfo(g, firstRect, image, productPhotoRow.ThumbnailPhotoFileName, productPhotoRow.ThumbNailPhoto.Length, 
					font, color);
			}

			Rectangle spacerRect = rectangle;
			spacerRect.Y += halfHeight;
			spacerRect.Height = 1;
			g.FillRectangle(SystemBrushes.Control, spacerRect);

			Rectangle secondRect = rectangle;
			secondRect.Y += halfHeight;
			secondRect.Height = halfHeight;

			using (Stream stream = new MemoryStream(productPhotoRow.LargePhoto))
			using (Image image = Image.FromStream(stream))
			{
				PaintImageInfo(g, secondRect, image, productPhotoRow.LargePhotoFileName, productPhotoRow.LargePhoto.Length,
					font, color);
			}
		}

		#endregion

		private void PaintImageInfo(Graphics g, Rectangle rectangle, Image image, string fileName, int sizeInBytes, Font font, Color color)
		{
			// Splits its area again, with the file name on top and the dimensions and byte count
			// below, for example "W: 80px H: 60px Size: 1234b".
			int halfHeight = rectangle.Height / 2;

			Rectangle firstRect = rectangle;
			firstRect.Height = halfHeight;

            using (SolidBrush brush = new SolidBrush(color))
            {
                g.DrawString(fileName, font, brush, firstRect);

                Rectangle secondRect = rectangle;
                secondRect.Y += halfHeight;
                secondRect.Height = halfHeight;

                string size = "W: " + image.Width + "px H: " + image.Height + "px Size: " + sizeInBytes + "b";

                g.DrawString(size, font, brush, secondRect);
            }
		}
	}
}
