namespace Elegant.Grid.Samples.PuzzleGame
{
   using System.Drawing;
   using System.Windows.Forms;

   /// <summary>
   /// Custom cell content viewer to display images from <see cref="PuzzlePiece"/>
   /// objects stored as data for cells.
   /// </summary>
   public class PuzzlePieceCellContentViewer : ICellContentViewer
   {
      #region ICellContentViewer Members

      public Size Measure(Cell cell, Graphics g)
      {
         // Get puzzle piece from cell
         PuzzlePiece puzzlePiece = (PuzzlePiece)cell.DataValue;
         // Cells are square, sized from the image width; a 100-pixel piece asks for a 100 by 100
         // cell.
         int cellSize = puzzlePiece.Image.Width;
         return new Size( cellSize , cellSize );
      }

      public void Paint(Cell cell, Graphics g)
      {
         // Get puzzle piece from cell
         PuzzlePiece puzzlePiece = (PuzzlePiece)cell.DataValue;
         // The image is scaled to the cell bounds.
         g.DrawImage( puzzlePiece.Image , cell.Bounds );
      }

      #endregion
   }
}
