/*
 * Measures and paints text cells, and shades a cell's content area light green when its display
 * text contains the search string held in the grid control's Tag. Measure returns only a height:
 * the text height plus 20 pixels. Paint fills the highlight first and then draws the text over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Grid;
using Elegant.Grid.CellContentVisualStyles;

namespace Elegant.Grid.Samples.SimpleDemos
{
	public class SearchTextContentViewer : ICellContentViewer
	{
		public Size Measure(Cell cell, Graphics g)
		{
			TextCellStyle style = (TextCellStyle)
				cell.GetInheritedStyleClone();

			return new Size(0, 
				Convert.ToInt32(Math.Ceiling(
				g.MeasureString(cell.DisplayValue.ToString(), style.TextFont).Height)) + 20);
		}

		public void Paint(Cell cell, Graphics g)
		{
			TextCellStyle style = (TextCellStyle)
				(cell.GetInheritedStyleClone());

			string displayString = cell.DisplayValue.ToString();

			// Findig if array element contains string specified in Tag
			// property of grid control. If it doesn't we have nothing to
			// highlighted.
			string containsString = (string)((Control)cell.GridControl).Tag;
			// IndexOf here is case-sensitive and uses the current culture; a null Tag means no
			// search, so nothing is shaded.
			if (containsString != null &&
				displayString.IndexOf(containsString) != -1)
			{
				using (SolidBrush highlightBrush = 
						   new SolidBrush(Color.LightGreen))
				{
					g.FillRectangle(highlightBrush, cell.ContentRectangle);
				}
			}

			// draw string
            using (SolidBrush textBrush = new SolidBrush(style.TextColor))
            {
				g.DrawString(displayString, style.TextFont, textBrush,
					cell.ContentRectangle);
			}
		}
	}
}
