/*
 * Paints one grid cell that describes a product photo row's thumbnail and large image. The cell's
 * content rectangle is split into a top half for the thumbnail and a bottom half for the large
 * photo, with a one-pixel separator at the split. For each half, the stored bytes are decoded into
 * an image only to read its pixel size, and PaintImageInfo draws the file name above a line giving
 * width, height and byte count.
 */
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using Elegant.Auxilary;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class ImagesInfoContentViewer : ICellContentViewer
	{
		/// <summary>
		/// A zero size means this viewer asks for no space of its own.
		/// </summary>
		public Size Measure(Cell cell, Graphics g)
		{
			return new Size(0, 0);
		}

		public void Paint(Cell cell, Graphics g)
		{			
			Rectangle rectangle = cell.ContentRectangle;
			
			// The cell's row must be a DataRow whose Data is a DataRowView over a ProductPhotoRow;
			// any other shape fails these casts.
			System.Data.DataRowView dataRowView = 
				(System.Data.DataRowView) ((DataRow) cell.Row).Data;

			AdventureWorks.ProductPhotoRow productPhotoRow = 
				(AdventureWorks.ProductPhotoRow) dataRowView.Row;

			System.Drawing.Color rowTextColor = ((TextCell)cell).TextColor;
			Font cellFont = ((TextCellStyle) cell.GetInheritedStyleClone()).TextFont;

			// For example, a 40px rectangle gives a thumbnail half at 0–20 and a large half at
			// 20–40, with an odd 41px height leaving the last pixel unpainted.
			int halfHeight = rectangle.Height/2;

			// Thumbnail photo info text
			Rectangle thumbPhotoInfoRect = rectangle;
			thumbPhotoInfoRect.Height = halfHeight;
			// The stream stays open until the image is disposed, because Image.FromStream reads
			// from it during the image's lifetime.
			using(Stream stream = new MemoryStream(productPhotoRow.ThumbNailPhoto)) 
			using(Image thumbImage = Image.FromStream(stream))
			{
				this.PaintImageInfo(g, thumbPhotoInfoRect, thumbImage, 
					productPhotoRow.ThumbnailPhotoFileName, productPhotoRow.ThumbNailPhoto.Length ,
					cellFont, rowTextColor);
			}

			// Separator
			Rectangle separatorRect = rectangle;
			// The separator lies on the first pixel row of the large-photo half.
			separatorRect.Y += halfHeight;
			separatorRect.Height = 1;
			g.FillRectangle(SystemBrushes.Control, separatorRect);

			// Large photo info text
			Rectangle largePhotoInfoRect = rectangle;					
			largePhotoInfoRect.Y += halfHeight;
			largePhotoInfoRect.Height = halfHeight;

			using(Stream stream = new MemoryStream(productPhotoRow.LargePhoto)) 
			using(Image largeImage = Image.FromStream(stream))
			{
				this.PaintImageInfo(g, largePhotoInfoRect, largeImage, 
					productPhotoRow.LargePhotoFileName, productPhotoRow.LargePhoto.Length ,
					cellFont, rowTextColor);
			}

		}

		private void PaintImageInfo( Graphics g, Rectangle rectangle, Image image, string fileName,
			int sizeInBytes, Font font, Color color )
		{
			// Each half is split again, so a 20px half gives a 10px file-name line above a 10px
			// details line.
			int halfHeight = rectangle.Height/2;
			Rectangle rectFileName = rectangle;
			rectFileName.Height = halfHeight;

			using( SolidBrush brush = new SolidBrush( color ) )
			{
				g.DrawString(fileName, font, brush, rectFileName);

				Rectangle width_Height_Size_Rect = rectangle;
				width_Height_Size_Rect.Y += halfHeight;
				width_Height_Size_Rect.Height = halfHeight;

				// The size is the length of the stored byte array, e.g. "W: 80px H: 49px Size:
				// 1234b".
				string textWidth_Height_Size = 
					"W: " + image.Width + "px H: " + image.Height + "px Size: " + sizeInBytes + "b";

				g.DrawString(textWidth_Height_Size, font, brush, width_Height_Size_Rect);
			}
		}
	}
}
