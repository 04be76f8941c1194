/*
 * Paints a text cell's content and fills its background light green when the text contains the
 * search string held in the owning grid control's Tag. A null Tag means no highlight. Measure
 * reports only a height: a measured text height of 13.2 gives 14 + 20 = 34, and width 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
   public class SearchTextContentViewer : ICellContentViewer
   {
      public Size Measure(Cell cell, Graphics g)
      {
         TextCellStyle cs = (TextCellStyle)cell.GetInheritedStyleClone();
         return new Size(0, Convert.ToInt32(Math.Ceiling(g.MeasureString(cell.DisplayValue.ToString(), cs.TextFont).Height)) + 20); // let the grid control decide the width
      }

      public void Paint(Cell cell, Graphics g)
      {
         TextCellStyle cs = (TextCellStyle)cell.GetInheritedStyleClone();
         string text = cell.DisplayValue.ToString();
         string searchText = (string)((Control)((ObjectAssociatedWithGrid)cell).GridControl).Tag;
         
         // String.IndexOf(string) is case-sensitive, so "abc" does not match "ABC".
         if(searchText != null && text.IndexOf(searchText) != -1)
         {            
            using(SolidBrush sb = new SolidBrush(Color.LightGreen))
            {
               g.FillRectangle(sb, cell.ContentRectangle);
            }
         }
         using(SolidBrush sb = new SolidBrush(Color.Black))
         {
            g.DrawString(text, cs.TextFont, sb, cell.ContentRectangle);
         }
      }
   }
}
