/*
 * Paints a fixed 160×160 cell as a fading trail of 2×2 dots along a curve. Subclasses supply the
 * curve through GetY. The head of the trail is the x offset taken from the grid's Tag. The cell's
 * value must be a Color.
 */
using System;
using System.Drawing;
using Elegant.Ui;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public abstract class GraphCellContentViewer : ICellContentViewer
	{
        public const int Width = 160;
		public const int Height = 160;

		public Size Measure(Cell cell, Graphics g)
		{
			return new Size(Width, Height);
		}
		public void Paint(Cell cell, Graphics graphics)
		{
			int position = Convert.ToInt32(cell.GridControl.Tag);
			Color color = (Color)cell.DataValue;
			Rectangle rectangle = cell.ContentRectangle;
			// Runs 61 times, from position down to position − 60; with a Tag of 100, i goes from
			// 100 to 40. Each step darkens every channel by 5, clamped at 0, before the bounds
			// check, so skipped dots still fade the ones after them.
			for (int i = position; i >= position - 60; i--)
			{
				int red = color.R - 5;
				if (red < 0) red = 0;
				int green = color.G - 5;
				if (green < 0) green = 0;
				int blue = color.B - 5;
				if (blue < 0) blue = 0;
				color = Color.FromArgb(red, green, blue);
				using (SolidBrush brush = new SolidBrush(color))
				{
					int x = rectangle.X + i;
					if (x > rectangle.Right || x < rectangle.Left)
						continue;
					// GetY counts upward from the cell's bottom edge, so it is subtracted from the
					// cell's top + Height.
					int y = rectangle.Y + Height - Convert.ToInt32(GetY(i));
					if (y < rectangle.Y || y > rectangle.Bottom)
						continue;
					graphics.FillRectangle(brush, x, y, 2, 2);
				}
			}
		}

        protected abstract decimal GetY(decimal x);
    }
    public class CosGraphCellContentViewer : GraphCellContentViewer
    {
        protected override decimal GetY(decimal x)
        {
            // Gives cos(x/16) × 32 + 80, which lies between 48 and 112. At x = 0 this is 112, so
            // the dot is drawn 48 pixels below the content top.
            return Convert.ToDecimal(Math.Cos(Convert.ToDouble((x / Width) * 10m))) * Height / 5 + (Height / 2);
        }
    }
}
