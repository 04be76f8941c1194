/*
 * Hosts a 4-by-4 sliding puzzle in a grid control whose rows are bound to the current puzzle's
 * piece arrays. Load fills the list of pictures and starts a game. Starting a game builds a fresh,
 * still-solved Puzzle and sets a flag so that the next grid click shuffles it instead of moving a
 * piece. Later clicks map the clicked cell to a coordinate, ask the puzzle to move that piece,
 * then redraw and count the move. Once the puzzle is solved, the same picture restarts.
 * _CurrentPuzzle, _MovesCount and _WaitingForClickToShuffle are shared by all the handlers.
 */
namespace Elegant.Ui.Grid.Samples.PuzzleGame
{
    #region using...

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Elegant.Grid.Samples;
    using Elegant.Grid.Samples.PuzzleGame;

    #endregion

    public class MainForm : Form
    {
        #region Fields

        private BoundGridControl PuzzleGridControl;

        /// <summary>
        /// Columns one to four read indices [0] to [3] of each bound row, so the cell in column c
        /// of row r shows Pieces[r][c].
        /// </summary>
        private Column column1;

        private Column column2;

        private Column column3;

        private Column column4;

        private Button StartNewGameButton;

        private ListBox AvailablePuzzlesListBox;

        private Label MovesLabel;

        private Label MovesValueLabel;

        private MainMenu MainMenu;

        private MenuItem FileMenuItem;

        private MenuItem ExitMenuItem;

        private MenuItem HelpMenuItem;

        private MenuItem AboutMenuItem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Null only until the first game starts in MainForm_Load; after that it is always
        /// replaced, never cleared.
        /// </summary>
        private Puzzle _CurrentPuzzle;

        /// <summary>
        /// Reset to zero by StartNewGame and incremented for each click on a cell after the
        /// shuffle.
        /// </summary>
        private int _MovesCount;

        /// <summary>
        /// True from the start of a game until the first grid click, which shuffles instead of
        /// moving a piece.
        /// </summary>
        private bool _WaitingForClickToShuffle;

        #endregion

        #region Public Constructors

        public MainForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PuzzleGridControl = new Elegant.Ui.Grid.BoundGridControl();
            this.column1 = new Elegant.Ui.Grid.Column();
            this.column2 = new Elegant.Ui.Grid.Column();
            this.column3 = new Elegant.Ui.Grid.Column();
            this.column4 = new Elegant.Ui.Grid.Column();
            this.StartNewGameButton = new System.Windows.Forms.Button();
            this.AvailablePuzzlesListBox = new System.Windows.Forms.ListBox();
            this.MovesLabel = new System.Windows.Forms.Label();
            this.MovesValueLabel = new System.Windows.Forms.Label();
            this.MainMenu = new System.Windows.Forms.MainMenu();
            this.FileMenuItem = new System.Windows.Forms.MenuItem();
            this.ExitMenuItem = new System.Windows.Forms.MenuItem();
            this.HelpMenuItem = new System.Windows.Forms.MenuItem();
            this.AboutMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PuzzleGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // PuzzleGridControl
            // 
            this.PuzzleGridControl.CellHorizontalBorderColor = System.Drawing.Color.White;
            this.PuzzleGridControl.Columns.AddRange(new Elegant.Ui.Grid.Column[] {
                this.column1,
                this.column2,
                this.column3,
                this.column4});
            this.PuzzleGridControl.DataMember = null;
            this.PuzzleGridControl.FocusedCell = null;
            this.PuzzleGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PuzzleGridControl.HeaderVisible = false;
            this.PuzzleGridControl.HorizontalScrollBarEnabled = false;
            this.PuzzleGridControl.HorizontalScrollBarHeight = -1;
            this.PuzzleGridControl.HorizontalScrollBarLargeChange = 400;
            this.PuzzleGridControl.HorizontalScrollBarMaximum = 400;
            this.PuzzleGridControl.HorizontalScrollBarSmallChange = 1;
            this.PuzzleGridControl.HorizontalScrollBarValue = 0;
            this.PuzzleGridControl.HorizontalScrollBarVisible = false;
            this.PuzzleGridControl.Location = new System.Drawing.Point(0, 0);
            this.PuzzleGridControl.Name = "PuzzleGridControl";
            this.PuzzleGridControl.ShowFocusRectangle = false;
            this.PuzzleGridControl.ShowHorizontalScrollBarButtons = true;
            this.PuzzleGridControl.ShowVerticalScrollBarButtons = true;
            this.PuzzleGridControl.Size = new System.Drawing.Size(404, 416);
            this.PuzzleGridControl.TabIndex = 0;
            this.PuzzleGridControl.VerticalScrollBarEnabled = false;
            this.PuzzleGridControl.VerticalScrollBarLargeChange = 1;
            this.PuzzleGridControl.VerticalScrollBarMaximum = 0;
            this.PuzzleGridControl.VerticalScrollBarSmallChange = 1;
            this.PuzzleGridControl.VerticalScrollBarValue = 0;
            this.PuzzleGridControl.VerticalScrollBarVisible = false;
            this.PuzzleGridControl.VerticalScrollBarWidth = -1;
            this.PuzzleGridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PuzzleGridControl_MouseDown);
            // 
            // column1
            // 
            this.column1.DataPropertyName = "[0]";
            this.column1.HeaderText = null;
            this.column1.MappingDisplayDataMember = null;
            this.column1.MappingValueDataMember = null;
            // 
            // column2
            // 
            this.column2.DataPropertyName = "[1]";
            this.column2.HeaderText = null;
            this.column2.MappingDisplayDataMember = null;
            this.column2.MappingValueDataMember = null;
            // 
            // column3
            // 
            this.column3.DataPropertyName = "[2]";
            this.column3.HeaderText = null;
            this.column3.MappingDisplayDataMember = null;
            this.column3.MappingValueDataMember = null;
            // 
            // column4
            // 
            this.column4.DataPropertyName = "[3]";
            this.column4.HeaderText = null;
            this.column4.MappingDisplayDataMember = null;
            this.column4.MappingValueDataMember = null;
            // 
            // StartNewGameButton
            // 
            this.StartNewGameButton.Location = new System.Drawing.Point(408, 368);
            this.StartNewGameButton.Name = "StartNewGameButton";
            this.StartNewGameButton.Size = new System.Drawing.Size(152, 48);
            this.StartNewGameButton.TabIndex = 1;
            this.StartNewGameButton.Text = "Start New Game";
            this.StartNewGameButton.Click += new System.EventHandler(this.StartNewGameButton_Click);
            // 
            // AvailablePuzzlesListBox
            // 
            this.AvailablePuzzlesListBox.Location = new System.Drawing.Point(408, 40);
            this.AvailablePuzzlesListBox.Name = "AvailablePuzzlesListBox";
            this.AvailablePuzzlesListBox.Size = new System.Drawing.Size(152, 316);
            this.AvailablePuzzlesListBox.TabIndex = 2;
            this.AvailablePuzzlesListBox.SelectedIndexChanged += new System.EventHandler(this.AvailablePuzzlesListBox_SelectedIndexChanged);
            // 
            // MovesLabel
            // 
            this.MovesLabel.Location = new System.Drawing.Point(408, 16);
            this.MovesLabel.Name = "MovesLabel";
            this.MovesLabel.Size = new System.Drawing.Size(64, 16);
            this.MovesLabel.TabIndex = 3;
            this.MovesLabel.Text = "Moves:";
            // 
            // MovesValueLabel
            // 
            this.MovesValueLabel.Location = new System.Drawing.Point(448, 16);
            this.MovesValueLabel.Name = "MovesValueLabel";
            this.MovesValueLabel.Size = new System.Drawing.Size(100, 16);
            this.MovesValueLabel.TabIndex = 5;
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.FileMenuItem,
                this.HelpMenuItem});
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.Index = 0;
            this.FileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.ExitMenuItem});
            this.FileMenuItem.Text = "&File";
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Index = 0;
            this.ExitMenuItem.Text = "E&xit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.Index = 1;
            this.HelpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.AboutMenuItem});
            this.HelpMenuItem.Text = "&Help";
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Index = 0;
            this.AboutMenuItem.Text = "&About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(562, 417);
            this.Controls.Add(this.MovesValueLabel);
            this.Controls.Add(this.MovesLabel);
            this.Controls.Add(this.AvailablePuzzlesListBox);
            this.Controls.Add(this.PuzzleGridControl);
            this.Controls.Add(this.StartNewGameButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.MainMenu;
            this.Name = "MainForm";
            this.Text = "Puzzle Game Sample";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PuzzleGridControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Points the grid at the new pieces and colours its cell borders with the picture's
        /// divider colour. The old puzzle is disposed only after the rebinding, so the grid no
        /// longer shows the piece images being disposed.
        /// </summary>
        private void SetCurrentPuzzle(Puzzle puzzle)
        {
            Puzzle oldPuzzle = this._CurrentPuzzle;

            this._CurrentPuzzle = puzzle;

            Color dividerLineColor = this._CurrentPuzzle.PuzzleInformation.DividerLineColor;
            this.PuzzleGridControl.CellVerticalBorderColor = dividerLineColor;
            this.PuzzleGridControl.CellHorizontalBorderColor = dividerLineColor;

            this.PuzzleGridControl.SetDataBinding(this._CurrentPuzzle.Pieces, string.Empty);

            if (oldPuzzle != null)
            {
                oldPuzzle.Dispose();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Cells are read-only and drawn by PuzzlePieceCellContentViewer, which paints each
            // PuzzlePiece image.
            this.PuzzleGridControl.CellStyles[typeof(TextCellStyle)].AllowEdit = false;
            this.PuzzleGridControl.CellStyles[typeof(TextCellStyle)].CustomContentViewerType = typeof(PuzzlePieceCellContentViewer);

            this.AvailablePuzzlesListBox.DataSource = PuzzleInformation.AvailablePuzzles;

            // There is no current puzzle yet, so StartNewGame(null) picks the first available
            // picture.
            this.StartNewGame(null);
        }

        private void PuzzleGridControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._CurrentPuzzle == null)
            {
                return;
            }

            // The first click of a game only shuffles, so the player sees the solved picture until
            // then.
            if (this._WaitingForClickToShuffle)
            {
                this._CurrentPuzzle.Shuffle();
                this.PuzzleGridControl.Refresh();
                this._WaitingForClickToShuffle = false;
                return;
            }

            // Clicks that do not land on a text cell are ignored.
            TextCell clickedCell = this.PuzzleGridControl.GetRenderableFromPoint(new Point(e.X, e.Y)) as TextCell;
            if (clickedCell == null)
            {
                return;
            }

            // The column index gives X and the row index gives Y, matching the Pieces[Y][X]
            // layout; a piece that is not next to the gap leaves the board unchanged.
            this._CurrentPuzzle.MovePiece(new Point(this.PuzzleGridControl.Columns.IndexOf(clickedCell.Column), clickedCell.Row.Index));
            this.PuzzleGridControl.Refresh();
            this.MovesValueLabel.Text = (++this._MovesCount).ToString();

            if (this._CurrentPuzzle.IsSolved)
            {
                // StartNewGame(null) reuses the current puzzle's information, so the same picture
                // is replayed.
                Elegant.Ui.MessageBox.Show(this, "Puzzle is solved!", "Congratulations", Elegant.Ui.MessageBoxButtons.OK, Elegant.Ui.MessageBoxIcon.Information);
                this.StartNewGame(null);
            }
        }

        private void  StartNewGameButton_Click(object sender, EventArgs e)
        {
            this.StartNewGame(null);
        }
        
        /// <summary>
        /// A null argument means replay the current picture, or use the first available one when no
        /// game exists yet. The wait cursor is restored in finally even if building the puzzle
        /// throws.
        /// </summary>
        private void StartNewGame(PuzzleInformation newPuzzleInformation)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (this._CurrentPuzzle != null)
                {
                    if (newPuzzleInformation == null)
                    {
                        newPuzzleInformation = this._CurrentPuzzle.PuzzleInformation;
                    }
                }
                else if (newPuzzleInformation == null)
                {
                    newPuzzleInformation = (PuzzleInformation)PuzzleInformation.AvailablePuzzles[0];
                }

                // Set before the new puzzle is bound, so the first click of the new game shuffles.
                this._WaitingForClickToShuffle = true;
                this._MovesCount = 0;
                this.MovesValueLabel.Text = this._MovesCount.ToString();

                this.SetCurrentPuzzle(new Puzzle(newPuzzleInformation));
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        private void AvailablePuzzlesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes raised before the first game exists, such as while the list is
            // filled in MainForm_Load, are ignored.
            if (this._CurrentPuzzle == null)
            {
                return;
            }

            PuzzleInformation puzzleInformation = (PuzzleInformation)this.AvailablePuzzlesListBox.SelectedValue;
            // Reselecting the picture already in play does not restart the game.
            if (puzzleInformation == this._CurrentPuzzle.PuzzleInformation)
            {
                return;
            }

            this.StartNewGame(puzzleInformation);
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            SamplesAboutForm aboutForm = new SamplesAboutForm("Puzzle Game Sample", string.Format("Elegant Grid {0}", typeof(GridControlBase).Assembly.GetName().Version));
            aboutForm.ShowDialog(this);
        }

        #endregion
    }
}
