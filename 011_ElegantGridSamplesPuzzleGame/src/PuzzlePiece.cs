using System;
using System.Drawing;

namespace Elegant.Grid.Samples.PuzzleGame
{
	/// <summary>
	/// Represents a piece of puzzle.
	/// </summary>
	public class PuzzlePiece : IDisposable
	{
      /// <summary>
      /// Initializes new instance of the <see cref="PuzzlePiece"/> class
      /// with specified image and solved coordinates.
      /// </summary>
      public PuzzlePiece( Image pieceImage , Point solvedCoordinate , bool isEmpty )
		{
         // The piece takes ownership of pieceImage, which Dispose releases.
         this._Image = pieceImage;
         this._SolvedCoordinate = solvedCoordinate;
         // Exactly one piece per puzzle is created empty; its image is still drawn like any other
         // piece.
         this._IsEmpty = isEmpty;
		}

      /// <summary>
      /// Gets image used to display puzzle piece.
      /// </summary>
      public Image Image
      {
         get
         {
            return this._Image;
         }
      }

      /// <summary>
      /// Tests if this puzzle piece is empty.
      /// </summary>
      public bool IsEmpty
      {
         get
         {
            return this._IsEmpty;
         }
      }

      /// <summary>
      /// Gets coordinates of this piece in solved puzzle.
      /// </summary>
      /// <remarks>
      /// X axis points to right, Y to bottom. Point [0, 0] is in top-left corner.
      /// </remarks>
      public Point SolvedCoordinate
      {
         get
         {
            return this._SolvedCoordinate;
         }
      }

      #region IDisposable Members

      public void Dispose()
      {
         // After this the piece can no longer be painted, so it must already be off the grid.
         this._Image.Dispose();
      }

      #endregion

      /// <summary>
      /// Holds puzzle piece image.
      /// </summary>
      private Image _Image;
      /// <summary>
      /// Holds coordinates of this piece in solved puzzle.
      /// </summary>
      private Point _SolvedCoordinate;
      private bool _IsEmpty;
	}
}
