/*
 * Tests drive the 15-puzzle form through its private grid, current puzzle and moves label.
 * Puzzle.Pieces is a 4×4 jagged array indexed [row][column] and bound as the grid's data source,
 * so a cell's value is the piece itself. Click sends a mouse-down at a cell's centre. The game
 * starts solved, the first click shuffles without counting a move, and later clicks next to the
 * gap move tiles and are counted. The last test checks each shuffle for solvability by inversion
 * parity.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Grid.Samples.PuzzleGame;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Xunit;
using MainForm = Elegant.Ui.Grid.Samples.PuzzleGame.MainForm;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PuzzleGame.Tests
{
    public class PuzzleGameTests : IDisposable
    {
        private readonly MainForm _form = new MainForm();

        public PuzzleGameTests()
        {
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private BoundGridControl Grid { get { return ModalAnswers.Field<BoundGridControl>(_form, "PuzzleGridControl"); } }
        /// <summary>
        /// Read on each access because a new game replaces the form's puzzle object.
        /// </summary>
        private Puzzle Puzzle { get { return ModalAnswers.Field<Puzzle>(_form, "_CurrentPuzzle"); } }
        private string Moves { get { return ModalAnswers.Field<Label>(_form, "MovesValueLabel").Text; } }

        // A click on the board where a user clicks: the middle of the cell at the column and row.
        private void Click(int column, int row)
        {
            Rectangle bounds = ((DataRow)Grid.GetVisibleRow(row)).Cells[Grid.Columns[column]].Bounds;
            ModalAnswers.Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0));
        }

        private static Point Gap(Puzzle puzzle)
        {
            // Scans row by row and returns the gap as (column, row); a board with no empty piece
            // throws.
            for (int y = 0; y < 4; y++)
                for (int x = 0; x < 4; x++)
                    if (puzzle.Pieces[y][x].IsEmpty)
                        return new Point(x, y);
            throw new InvalidOperationException("no gap");
        }

        [Fact]
        public void StartShowsTheSolvedNumbersBoardAndTheFirstClickShuffles()
        {
            Assert.Equal("Numbers", Puzzle.PuzzleInformation.Name);
            Assert.True(Puzzle.IsSolved);
            // The cell at visible row 2, column 1 holds the very piece at Pieces[2][1].
            Assert.Same(Puzzle.Pieces[2][1], ((DataRow)Grid.GetVisibleRow(2)).Cells[Grid.Columns[1]].DataValue);

            Click(0, 0);
            Assert.False(Puzzle.IsSolved);
            // The click that shuffles leaves the move count at 0.
            Assert.Equal("0", Moves);
        }

        [Fact]
        public void AClickNextToTheGapMovesTheTileAndIsCounted()
        {
            Click(0, 0);
            Point gap = Gap(Puzzle);
            // The tile left of the gap, or right of it when the gap is in column 0; a gap at (0,
            // 2) gives (1, 2).
            Point neighbour = new Point(gap.X == 0 ? 1 : gap.X - 1, gap.Y);
            PuzzlePiece tile = Puzzle.Pieces[neighbour.Y][neighbour.X];

            Click(neighbour.X, neighbour.Y);
            Assert.Same(tile, Puzzle.Pieces[gap.Y][gap.X]);
            // The tile moved into the gap and the gap moved to where the tile was.
            Assert.Equal(neighbour, Gap(Puzzle));

            Click(gap.X == 3 ? 0 : 3, gap.Y == 3 ? 0 : 3);
            Assert.Equal("2", Moves);
        }

        [Fact]
        public void TheMoveThatSolvesTheBoardSaysSoAndRestarts()
        {
            Click(0, 0);
            // A board one move from solved: the gap and the last tile swapped.
            Puzzle puzzle = Puzzle;
            // Indexes every piece by its solved position y*4+x, then lays them back in solved
            // order with positions 14 and 15 swapped, so the piece solved at (3,3) sits at (2,3)
            // and clicking (3,3) completes the board.
            var pieces = new PuzzlePiece[16];
            foreach (PuzzlePiece[] row in puzzle.Pieces)
                foreach (PuzzlePiece piece in row)
                    pieces[piece.SolvedCoordinate.Y * 4 + piece.SolvedCoordinate.X] = piece;
            for (int i = 0; i < 16; i++)
                puzzle.Pieces[i / 4][i % 4] = pieces[i == 14 ? 15 : i == 15 ? 14 : i];

            using (var answers = new ModalAnswers().Answer("Congratulations", DialogResult.OK))
            {
                Click(3, 3);
                Assert.Equal(new[] { "Congratulations" }, answers.Seen);
            }
            // Solving starts a fresh solved puzzle with the move count back at 0.
            Assert.NotSame(puzzle, Puzzle);
            Assert.True(Puzzle.IsSolved);
            Assert.Equal("0", Moves);
        }

        [Fact]
        public void NewGameButtonAndAnotherPictureStartANewGame()
        {
            Click(0, 0);
            Click(1, 1);
            Puzzle old = Puzzle;
            ModalAnswers.Field<Button>(_form, "StartNewGameButton").PerformClick();
            Assert.NotSame(old, Puzzle);
            Assert.True(Puzzle.IsSolved);
            Assert.Equal("0", Moves);

            // Selecting the third entry loads the "Fall" puzzle and rebinds the grid to the new
            // Pieces array.
            ModalAnswers.Field<ListBox>(_form, "AvailablePuzzlesListBox").SelectedIndex = 2;
            Assert.Equal("Fall", Puzzle.PuzzleInformation.Name);
            Assert.Same(Puzzle.Pieces, Grid.DataSourceUnderlyingList);
        }

        [Fact]
        public void AboutOpensTheAboutBoxAndALinkWithoutAHandlerDoesNotEndIt()
        {
            // Three answers for the same title; the first calls the private link handler with the
            // label as sender and null event arguments, and the test expects three windows with
            // this title to be answered in all.
            using (var answers = new ModalAnswers()
                .Answer("About Puzzle Game Sample", about => ModalAnswers.Call(about, "WebSiteLinkLabel_LinkClicked", ModalAnswers.Field<LinkLabel>(about, "WebSiteLinkLabel"), null))
                .Answer("About Puzzle Game Sample", DialogResult.OK)
                .Answer("About Puzzle Game Sample", DialogResult.OK))
            {
                ModalAnswers.Field<MenuItem>(_form, "AboutMenuItem").PerformClick();
                Assert.Equal(3, answers.Seen.Count);
            }
            ModalAnswers.Field<MenuItem>(_form, "ExitMenuItem").PerformClick();
            // The Exit menu item disposes the form.
            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void EveryShuffleCanBeSolved()
        {
            // 200 games, cycling through the first four available puzzles by game % 4.
            for (int game = 0; game < 200; game++)
            {
                var puzzle = new Puzzle((PuzzleInformation)PuzzleInformation.AvailablePuzzles[game % 4]);
                puzzle.Shuffle();
                // Every shuffle leaves the gap at the bottom-right corner.
                Assert.Equal(new Point(3, 3), Gap(puzzle));
                int inversions = 0;
                // Counts pairs among the first 15 cells whose pieces' solved positions are out of
                // order; with the gap at the corner, an even count means solvable, while one
                // swapped pair gives 1 and could never be solved.
                for (int i = 0; i < 15; i++)
                    for (int j = i + 1; j < 15; j++)
                    {
                        Point a = puzzle.Pieces[i / 4][i % 4].SolvedCoordinate, b = puzzle.Pieces[j / 4][j % 4].SolvedCoordinate;
                        inversions += a.Y * 4 + a.X > b.Y * 4 + b.X ? 1 : 0;
                    }
                Assert.Equal(0, inversions % 2);
            }
        }
    }
}
