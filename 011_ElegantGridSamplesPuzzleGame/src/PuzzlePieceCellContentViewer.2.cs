/*
 * Draws a grid cell whose data value is a PuzzlePiece. Measure requests a square as wide as the
 * piece image, and Paint stretches that image to the cell bounds.
 */
namespace Elegant.Grid.Samples.PuzzleGame
{
    #region using...

    using System.Drawing;
    using Elegant.Ui.Grid;

    #endregion

    public class PuzzlePieceCellContentViewer : ICellContentViewer
    {
        #region ICellContentViewer Members

        public Size Measure(Cell cell, Graphics g)
        {
            PuzzlePiece puzzlePiece = (PuzzlePiece)cell.DataValue;
            int size = puzzlePiece.Image.Width;
            return new Size(size, size);
        }

        public void Paint(Cell cell, Graphics g)
        {
            PuzzlePiece puzzlePiece = (PuzzlePiece)cell.DataValue;
            g.DrawImage(puzzlePiece.Image, cell.Bounds);
        }

        #endregion
    }
}
