namespace Elegant.Grid.Samples.PuzzleGame
{
   using System;
   using System.Drawing;
   using System.Collections;

   /// <summary>
   /// Represents a puzzle.
   /// </summary>
   public class Puzzle : IDisposable
   {
      /// <summary>
      /// Initializes new instance of the <see cref="Puzzle"/> class.
      /// </summary>
      public Puzzle( PuzzleInformation puzzleInformation )
      {
         this._PuzzleInformation = puzzleInformation;
         this.InitializePieces( puzzleInformation.Image );
      }

      /// <summary>
      /// Initializes puzzle pieces.
      /// </summary>
      private void InitializePieces( Image sourceImage )
      {
         // Initialize places
         this._Pieces = new PuzzlePiece[ 4 ][];
         // Pieces are square with side Width / 4, and rows are cut with the same step, so the
         // image must be at least as tall as it is wide. A 400-pixel width gives 100-pixel pieces;
         // at 402 the last 2 pixel columns are dropped.
         int pieceWidth = sourceImage.Width / 4;
         for( int v = 0; v < 4; v++ )
         {
            // Outer index is the row (v), inner index the column (h).
            this._Pieces[ v ] = new PuzzlePiece[ 4 ];
            for( int h = 0; h < 4; h++ )
            {
               Rectangle copycat = new Rectangle( h * pieceWidth , v * pieceWidth , pieceWidth , pieceWidth );
               // Only the bottom-right piece, solved at (3, 3), is marked empty; IsSolved needs it
               // back there too.
               this._Pieces[ v ][ h ] = new PuzzlePiece(
                  Elegant.Auxilary.GraphicsUtilities.CopyImagePart(
                     sourceImage , copycat ) , new Point( h , v ) ,
                  ( ( h == 3 ) && ( v == 3 ) ) );
            }
         }
      }

      /// <summary>
      /// Gets puzzle information.
      /// </summary>
      public PuzzleInformation PuzzleInformation
      {
         get
         {
            return this._PuzzleInformation;
         }
      }
      /// <summary>
      /// Gets the puzzle pieces as an array of array.
      /// </summary>
      public PuzzlePiece[][] Pieces
      {
         get
         {
            return this._Pieces;
         }
      }

      /// <summary>
      /// Shuffles the puzzle pieces.
      /// </summary>
      public void Shuffle()
      {
         // Generate 15 unique pairs of random integers in [0..3] range
         ArrayList generatedPairs = new ArrayList( 15 );
         Random random = new Random( Environment.TickCount );
         int pairsCount = 0;
         // Draws 15 distinct cells, skipping (3, 3); Point compares by value, so Contains finds
         // repeats. Sampling ends once every other cell is drawn.
         while( pairsCount < 15 )
         {
            Point nextPair = new Point(
               random.Next( 0 , 4 ) , random.Next( 0 , 4 ) );
            if( generatedPairs.Contains( nextPair ) || ( ( nextPair.X == 3 ) && ( nextPair.Y == 3 ) ) )
               continue;
            generatedPairs.Add( nextPair );
            pairsCount++;
         }

         // Remember all pieces except the empty one
         ArrayList availablePieces = new ArrayList( 15 );
         // All pieces are collected before any cell is written, because the writes below overwrite
         // the array in place.
         for( int y = 0; y < 4; y++ )
         {
            for( int x = 0; x < 4; x++ )
            {
               if( ( x == 3 ) && ( y == 3 ) )
                  continue;
               availablePieces.Add( this._Pieces[ y ][ x ] );
            }
         }

         // Only even arrangements can be reached by sliding moves, so an odd one swaps two cells
         int inversions = 0;
         for( int a = 0; a < 15; a++ )
         {
            for( int b = a + 1; b < 15; b++ )
            {
               Point pa = (Point)generatedPairs[ a ];
               Point pb = (Point)generatedPairs[ b ];
               if( ( pa.Y * 4 + pa.X ) > ( pb.Y * 4 + pb.X ) )
                  inversions++;
            }
         }
         if( ( inversions % 2 ) == 1 )
         {
            object firstPair = generatedPairs[ 0 ];
            generatedPairs[ 0 ] = generatedPairs[ 1 ];
            generatedPairs[ 1 ] = firstPair;
         }

         // Set puzzle pieces using generated pairs
         for( int i = 0; i < 15; i++ )
         {
            // Piece i in row-major order goes to the i-th drawn cell; the piece at (3, 3) never
            // moves, and it is the empty one because Shuffle runs only before the first move.
            Point piecePair = (Point)generatedPairs[ i ];
            this._Pieces[ piecePair.Y ][ piecePair.X ] = (PuzzlePiece)availablePieces[ i ];
         }
      }

      /// <summary>
      /// Tests if puzzle is solved.
      /// </summary>
      public bool IsSolved
      {
         get
         {
            for( int y = 0; y < 4; y++ )
            {
               for( int x = 0; x < 4; x++ )
               {
                  PuzzlePiece curPiece = this._Pieces[ y ][ x ];
                  if( ( curPiece.SolvedCoordinate.X != x ) || ( curPiece.SolvedCoordinate.Y != y ) )
                     return false;
               }
            }

            // Puzzle is solved
            return true;
         }
      }
      /// <summary>
      /// Tries to move specified piece of the puzzle.
      /// If piece cannot be moved (it is not closed to empty piece)
      /// nothing happens.
      /// </summary>
      public void MovePiece( Point pieceToMoveCoordinates )
      {
         // Get coordinates of neighbour pieces
         Point[] pieceCoordinates = this.GetNeighbourPiecesCoordinates( pieceToMoveCoordinates );

         // Loop over the neighbour pieces coordinates testing which one is empty
         Point emptyPieceCoordinates = Point.Empty;
         PuzzlePiece emptyPiece = null;
         // At most one neighbour can be empty, so search order does not matter; clicking the empty
         // slot itself finds none and moves nothing.
         foreach( Point coordinates in pieceCoordinates )
         {
            if( this.Pieces[ coordinates.Y ][ coordinates.X ].IsEmpty )
            {
               // Neighbour piece is empty - move selected piece there
               emptyPieceCoordinates = coordinates;
               emptyPiece = this.Pieces[ emptyPieceCoordinates.Y ][ emptyPieceCoordinates.X ];
               break;
            }
         }

         // Test if we have found any empty piece otherwise do nothing
         if( emptyPiece == null )
            return;

         // Swap pieces - put piece to move in position where empty piece was
         // and put empty piece on place of piece to move
         PuzzlePiece pieceToMove = this.Pieces[ pieceToMoveCoordinates.Y ][ pieceToMoveCoordinates.X ];
         this.Pieces[ emptyPieceCoordinates.Y ][ emptyPieceCoordinates.X ] = pieceToMove;
         this.Pieces[ pieceToMoveCoordinates.Y ][ pieceToMoveCoordinates.X ] = emptyPiece;
      }

      /// <summary>
      /// Gets coordinates of all available neighbours of specified piece.
      /// </summary>
      private Point[] GetNeighbourPiecesCoordinates( Point pieceCoordinates )
      {
         // Capacity 4 covers the most neighbours a cell has; a corner yields 2, an edge cell 3.
         ArrayList pointsArray = new ArrayList( 4 );

         // Check moving left
         Point leftPoint = new Point( pieceCoordinates.X - 1 , pieceCoordinates.Y );
         if( this.ValidatePieceCoordinates( leftPoint ) )
            pointsArray.Add( leftPoint );

         // Check moving right
         Point rightPoint = new Point( pieceCoordinates.X + 1 , pieceCoordinates.Y );
         if( this.ValidatePieceCoordinates( rightPoint ) )
            pointsArray.Add( rightPoint );

         // Check moving toep
         Point topPoint = new Point( pieceCoordinates.X , pieceCoordinates.Y - 1 );
         if( this.ValidatePieceCoordinates( topPoint ) )
            pointsArray.Add( topPoint );

         // Check moving bottom
         Point bottomPoint = new Point( pieceCoordinates.X , pieceCoordinates.Y + 1 );
         if( this.ValidatePieceCoordinates( bottomPoint ) )
            pointsArray.Add( bottomPoint );

         // Return coordinates of existing neighbours
         return (Point[])pointsArray.ToArray( typeof( Point ) );
      }

      /// <summary>
      /// Tests if specified coordinates point to existing puzzle piece.
      /// </summary>
      private bool ValidatePieceCoordinates( Point pieceCoordinates )
      {
         // Valid range is 0 to 3 on both axes, matching the fixed 4 by 4 grid.
         return
            ( pieceCoordinates.X >= 0 ) && ( pieceCoordinates.X < 4 ) &&
            ( pieceCoordinates.Y >= 0 ) && ( pieceCoordinates.Y < 4 );
      }

      #region IDisposable Members

      public void Dispose()
      {
         // Disposes every piece image, the empty one included; the pieces must not be painted
         // afterwards.
         for( int v = 0; v < 4; v++ )
         {
            for( int h = 0; h < 4; h++ )
            {
               this._Pieces[ v ][ h ].Dispose();
            }
         }
      }

      #endregion

      /// <summary>
      /// Reference to puzzle information.
      /// </summary>
      private PuzzleInformation _PuzzleInformation;

      /// <summary>
      /// Holds all puzzle pieces.
      /// </summary>
      private PuzzlePiece[][] _Pieces;
   }
}
