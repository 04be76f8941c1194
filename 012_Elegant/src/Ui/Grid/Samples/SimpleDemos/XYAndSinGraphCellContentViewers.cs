/*
 * Two graph content viewers that supply the y value for each x: one returns x itself, the other a
 * sine wave.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui.Grid;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
   public class XYGraphCellContentViewer : GraphCellContentViewer
   {
      protected override decimal GetY(decimal x)
      {
         return x;
      }
   }

   public class SinGraphCellContentViewer : GraphCellContentViewer
   {
      protected override decimal GetY(decimal x)
      {
         // Scales x so that 160 units span 10 radians, then maps sine's range of -1 to 1 onto 48
         // to 112; x = 0 gives 80.
         decimal u = Convert.ToDecimal(Math.Sin(Convert.ToDouble(x / 160 * 10))); // sin in radians
         return u * 160 / 5 + 80;
      }
   }
}
