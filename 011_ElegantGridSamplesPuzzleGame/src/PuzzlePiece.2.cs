/*
 * Holds one square of a puzzle picture, the cell (column, row) where it belongs in the solved
 * puzzle, and whether it stands for the gap. Each piece owns its image and releases it in Dispose.
 */
namespace Elegant.Grid.Samples.PuzzleGame
{
    #region using...

    using System;
    using System.Drawing;

    #endregion

    public class PuzzlePiece : IDisposable
    {
        #region Fields

        private Image _Image;

        private Point _SolvedCoordinate;

        private bool _IsEmpty;

        #endregion

        #region Public Constructors

        public PuzzlePiece(Image pieceImage, Point solvedCoordinate, bool isEmpty)
        {
            this._Image = pieceImage;
            this._SolvedCoordinate = solvedCoordinate;
            this._IsEmpty = isEmpty;
        }

        #endregion

        #region Public Properties

        public Image Image
        {
            get
            {
                return this._Image;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return this._IsEmpty;
            }
        }

        public Point SolvedCoordinate
        {
            get
            {
                return this._SolvedCoordinate;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Frees the image, so the piece must not be painted after this call.
        /// </summary>
        public void Dispose()
        {
            this._Image.Dispose();
        }

        #endregion
    }
}
