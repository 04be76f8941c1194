/*
 * Models a 4-by-4 sliding puzzle as rows of PuzzlePiece objects, each cut from one square of a
 * picture and knowing the cell it belongs in. Construction leaves the pieces in solved order with
 * the empty piece at the bottom-right. Shuffle then scatters the other fifteen pieces and fixes
 * the parity so that the result can be solved. MovePiece swaps a piece with an adjacent empty
 * piece, and IsSolved compares each piece's position with its solved coordinate. The puzzle owns
 * the piece images and frees them in Dispose.
 */
namespace Elegant.Grid.Samples.PuzzleGame
{
    #region using...

    using System;
    using System.Collections;
    using System.Drawing;
    using Elegant.Ui.Grid;

    #endregion

    public class Puzzle : IDisposable
    {
        #region Fields

        /// <summary>
        /// Indexed [row][column], that is [Y][X]; each inner array is one grid row and is bound as
        /// one grid row.
        /// </summary>
        private PuzzlePiece[][] _Pieces;

        private PuzzleInformation _PuzzleInformation;

        #endregion

        #region Public Constructors

        public Puzzle(PuzzleInformation puzzleInformation)
        {
            this._PuzzleInformation = puzzleInformation;
            this.InitializePieces(puzzleInformation.Image);
        }

        #endregion

        #region Private Methods

        private void InitializePieces(Image sourceImage)
        {
            this._Pieces = new PuzzlePiece[4][];

            // Pieces are squares whose side comes from the image width alone. A 400-pixel-wide
            // image gives 100-pixel pieces, and the piece at row 1, column 2 covers x 200..299 and
            // y 100..199, with solved coordinate (2, 1). Only the bottom-right piece is flagged
            // empty.
            int pieceSize = sourceImage.Width / 4;

            for (int i = 0; i < 4; i++)
            {
                this._Pieces[i] = new PuzzlePiece[4];
                for (int j = 0; j < 4; j++)
                {
                    Rectangle partRectangle = new Rectangle(j * pieceSize, i * pieceSize, pieceSize, pieceSize);
                    this._Pieces[i][j] = new PuzzlePiece(GraphicsUtilities.CopyImagePart(sourceImage, partRectangle), new Point(j, i), ((j == 3) && (i == 3)));
                }
            }
        }

        #endregion

        #region Public Properties

        public PuzzleInformation PuzzleInformation
        {
            get
            {
                return this._PuzzleInformation;
            }
        }

        public PuzzlePiece[][] Pieces
        {
            get
            {
                return this._Pieces;
            }
        }

        /// <summary>
        /// Returns false at the first piece whose solved coordinate differs from its current
        /// (column, row), so a freshly built puzzle counts as solved.
        /// </summary>
        public bool IsSolved
        {
            get
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        PuzzlePiece puzzlePiece = this._Pieces[i][j];
                       Point solvedPosition = puzzlePiece.SolvedCoordinate;
                        if ((solvedPosition.X != j) || (puzzlePiece.SolvedCoordinate.Y != i))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Picks 15 distinct random cells other than (3,3) by rejection sampling. It then places
        /// the pieces from every other cell, taken in row-major order, into those cells, so
        /// whatever piece sits at (3,3) stays there.
        /// </summary>
        public void Shuffle()
        {
            ArrayList shuffledCoordinatesList = new ArrayList(15);
            // Seeded from the tick count, so games started at different times get different
            // shuffles.
            Random randomNumberGenerator = new Random(Environment.TickCount);

            int count = 0;
            while (count < 15)
            {
                Point coordinates = new Point(randomNumberGenerator.Next(0, 4), randomNumberGenerator.Next(0, 4));
                if (shuffledCoordinatesList.Contains(coordinates) || ((coordinates.X == 3) && (coordinates.Y == 3)))
                {
                    continue;
                }

                shuffledCoordinatesList.Add(coordinates);
                count++;
            }

            ArrayList piecesArrayList = new ArrayList(15);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if ((j == 3) && (i == 3))
                    {
                        continue;
                    }

                    piecesArrayList.Add(this._Pieces[i][j]);
                }
            }

            for (int i = 0; i < 15; i++)
            {
                Point coordinates = (Point)shuffledCoordinatesList[i];
                this._Pieces[coordinates.Y][coordinates.X] = (PuzzlePiece)piecesArrayList[i];
            }

            // With the gap in the corner, only an even permutation of the 15 tiles can be solved, so an
            // odd one is made even by swapping the first two tiles.
            int inversions = 0;
            // Cell k in 0..14 is row k/4, column k%4, which skips only (3,3). Each pair whose
            // solved indices Y*4+X are out of order counts once; for example, a piece solved at
            // index 5 placed before one solved at index 2 adds 1.
            for (int i = 0; i < 15; i++)
            {
                for (int j = i + 1; j < 15; j++)
                {
                    Point first = this._Pieces[i / 4][i % 4].SolvedCoordinate, second = this._Pieces[j / 4][j % 4].SolvedCoordinate;
                    inversions += (first.Y * 4 + first.X > second.Y * 4 + second.X) ? 1 : 0;
                }
            }

            if (inversions % 2 == 1)
            {
                // Swapping two tiles changes the inversion count by an odd amount, which turns odd
                // parity even.
                PuzzlePiece firstPiece = this._Pieces[0][0];
                this._Pieces[0][0] = this._Pieces[0][1];
                this._Pieces[0][1] = firstPiece;
            }
        }

        /// <summary>
        /// Only the target's neighbours are checked, so the swap happens only when the empty piece
        /// is directly left of, right of, above or below it. In any other case, including a click
        /// on the empty piece itself, nothing changes.
        /// </summary>
        public void MovePiece(Point pieceToMoveCoordinates)
        {
            Point[] piecesCoordinates = this.GetNeighbourPiecesCoordinates(pieceToMoveCoordinates);

            Point emptyPieceCoordinates = Point.Empty;
            PuzzlePiece emptyPiece = null;
            foreach (Point neighbourCoordinates in piecesCoordinates)
            {
                if (this.Pieces[neighbourCoordinates.Y][neighbourCoordinates.X].IsEmpty)
                {
                    emptyPieceCoordinates = neighbourCoordinates;
                    emptyPiece = this.Pieces[emptyPieceCoordinates.Y][emptyPieceCoordinates.X];
                    break;
                }
            }

            if (emptyPiece == null)
            {
                return;
            }

            PuzzlePiece pieceToMove = this.Pieces[pieceToMoveCoordinates.Y][pieceToMoveCoordinates.X];

            this.Pieces[emptyPieceCoordinates.Y][emptyPieceCoordinates.X] = pieceToMove;
            this.Pieces[pieceToMoveCoordinates.Y][pieceToMoveCoordinates.X] = emptyPiece;
        }

        /// <summary>
        /// Returns the in-range neighbours in left, right, up, down order: two for a corner, three
        /// for an edge cell and four for an inner cell.
        /// </summary>
        private Point[] GetNeighbourPiecesCoordinates(Point pieceCoordinates)
        {
            ArrayList availableNeighboursArrayList = new ArrayList(4);

            Point leftNeighbourCoordinates = new Point(pieceCoordinates.X - 1, pieceCoordinates.Y);
            if (this.ValidatePieceCoordinates(leftNeighbourCoordinates))
            {
                availableNeighboursArrayList.Add(leftNeighbourCoordinates);
            }

            Point rightNeighbourCoordinates = new Point(pieceCoordinates.X + 1, pieceCoordinates.Y);
            if (this.ValidatePieceCoordinates(rightNeighbourCoordinates))
            {
                availableNeighboursArrayList.Add(rightNeighbourCoordinates);
            }

            Point upperNeighbourCoordinates = new Point(pieceCoordinates.X, pieceCoordinates.Y - 1);
            if (this.ValidatePieceCoordinates(upperNeighbourCoordinates))
            {
                availableNeighboursArrayList.Add(upperNeighbourCoordinates);
            }

            Point lowerNeighbourCoordinates = new Point(pieceCoordinates.X, pieceCoordinates.Y + 1);
            if (this.ValidatePieceCoordinates(lowerNeighbourCoordinates))
            {
                availableNeighboursArrayList.Add(lowerNeighbourCoordinates);
            }

            return (Point[])availableNeighboursArrayList.ToArray(typeof(Point));
        }

        private bool ValidatePieceCoordinates(Point pieceCoordinates)
        {
            return (pieceCoordinates.X >= 0) && (pieceCoordinates.X < 4) && (pieceCoordinates.Y >= 0) && (pieceCoordinates.Y < 4);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes all sixteen piece images, including the empty piece's image, so the puzzle must
        /// not be drawn afterwards.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    this._Pieces[i][j].Dispose();
                }
            }
        }

        #endregion
    }
}
