namespace Elegant.Grid.Samples.PuzzleGame
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;

   /// <summary>
   /// Main form of the Puzzle Game sample application.
   /// </summary>
   public class MainForm : System.Windows.Forms.Form
   {
      private BoundGridControl PuzzleGridControl;
      private Column column1;
      private Column column2;
      private Column column3;
      private Column column4;
      private System.Windows.Forms.Button StartNewGameButton;
      private System.Windows.Forms.ListBox AvailablePuzzlesListBox;
      private System.Windows.Forms.Label MovesLabel;
      private System.Windows.Forms.Label MovesValueLabel;
      private System.Windows.Forms.MainMenu MainMenu;
      private System.Windows.Forms.MenuItem FileMenuItem;
      private System.Windows.Forms.MenuItem ExitMenuItem;
      private System.Windows.Forms.MenuItem HelpMenuItem;
      private System.Windows.Forms.MenuItem AboutMenuItem;

      /// <summary>
      /// Contains the main form components.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Initializes the <see cref="MainForm"/> class instance.
      /// </summary>
      public MainForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing,
      /// or resetting unmanaged resources.
      /// </summary>
      protected override void Dispose( bool disposing )
		{
         if ( disposing && ( components != null ) )
            components.Dispose();
			base.Dispose( disposing );
		}

      #region Windows Form Designer generated code
      /// <summary>
      /// This method is required by the Windows Forms Designer.
      /// Do not modify the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
		{
         this.PuzzleGridControl = new Elegant.Grid.BoundGridControl();
         this.column1 = new Elegant.Grid.Column();
         this.column2 = new Elegant.Grid.Column();
         this.column3 = new Elegant.Grid.Column();
         this.column4 = new Elegant.Grid.Column();
         this.StartNewGameButton = new System.Windows.Forms.Button();
         this.AvailablePuzzlesListBox = new System.Windows.Forms.ListBox();
         this.MovesLabel = new System.Windows.Forms.Label();
         this.MovesValueLabel = new System.Windows.Forms.Label();
         this.MainMenu = new System.Windows.Forms.MainMenu();
         this.FileMenuItem = new System.Windows.Forms.MenuItem();
         this.ExitMenuItem = new System.Windows.Forms.MenuItem();
         this.HelpMenuItem = new System.Windows.Forms.MenuItem();
         this.AboutMenuItem = new System.Windows.Forms.MenuItem();
         ( (System.ComponentModel.ISupportInitialize)(this.PuzzleGridControl ) ).BeginInit();
         this.SuspendLayout();
         // 
         // PuzzleGridControl
         // 
         this.PuzzleGridControl.CellHorizontalBorderColor = Color.White;
         this.PuzzleGridControl.Columns.AddRange(
            new Elegant.Grid.Column[]{
                                        this.column1,
                                        this.column2,
                                        this.column3,
                                        this.column4 } );
         this.PuzzleGridControl.DataMember = null;
         this.PuzzleGridControl.DockRepositionExpected = false;
         this.PuzzleGridControl.FocusedCell = null;
         this.PuzzleGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
         this.PuzzleGridControl.HeaderLeftHoveredCustomGlyphName = null;
         this.PuzzleGridControl.HeaderLeftNormalCustomGlyphName = null;
         this.PuzzleGridControl.HeaderRightHoveredCustomGlyphName = null;
         this.PuzzleGridControl.HeaderRightNormalCustomGlyphName = null;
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
         this.MainMenu.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[]{
                                                  this.FileMenuItem,
                                                  this.HelpMenuItem} );
         // 
         // FileMenuItem
         // 
         this.FileMenuItem.Index = 0;
         this.FileMenuItem.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[]{
                                                  this.ExitMenuItem} );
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
         this.HelpMenuItem.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[]{
                                                  this.AboutMenuItem} );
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
         ( (System.ComponentModel.ISupportInitialize)(this.PuzzleGridControl ) ).EndInit();
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // Windows Forms needs the single-threaded apartment set by [STAThread]; the loop ends
         // when this form closes.
         Application.Run( new MainForm() );
      }

      /// <summary>
      /// Changes the currently used puzzle.
      /// </summary>
      private void SetCurrentPuzzle( Puzzle puzzle )
      {
         Puzzle prevPuzzle = this._CurrentPuzzle;
         this._CurrentPuzzle = puzzle;
         Color dividerLineColor = this._CurrentPuzzle.PuzzleInformation.DividerLineColor;
         this.PuzzleGridControl.CellVerticalBorderColor = dividerLineColor;
         this.PuzzleGridControl.CellHorizontalBorderColor = dividerLineColor;
         // Each inner array is one grid row, and the columns bound to "[0]" through "[3]" pick its
         // elements, so cell (column h, row v) shows Pieces[v][h].
         this.PuzzleGridControl.SetDataBinding( this._CurrentPuzzle.Pieces , "" );
         // Disposed only after SetDataBinding points the grid at the new pieces, so the grid never
         // paints a disposed image. Null on the first game.
         if( prevPuzzle != null )
            prevPuzzle.Dispose();
      }

      #region Event handlers

      /// <summary>
      /// Handles when form is loaded.
      /// </summary>
      private void MainForm_Load(object sender, System.EventArgs e)
      {
         // Disable editing of the cells
         this.PuzzleGridControl.CellStyles[typeof(TextCellStyle)].AllowEdit = false;

         // Use custom viewer to display puzzle piece images in grid cells
         this.PuzzleGridControl.CellStyles[typeof(TextCellStyle)].CustomContentViewerType = typeof(PuzzlePieceCellContentViewer);

         // Register data source for available puzzles
         this.AvailablePuzzlesListBox.DataSource = PuzzleInformation.AvailablePuzzles;

         // Start game
         this.StartNewGame( null );
      }

      /// <summary>
      /// Handles when mouse is pressed down on grid control.
      /// Starts piece moving if mouse was pressed on any puzzle piece.
      /// Shuffles all pieces if last click was done on grid and game was just started.
      /// </summary>
      private void PuzzleGridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         if( this._CurrentPuzzle == null )
            return;
         // The first click after a new game only shuffles; it moves no piece and is not counted.
         if( this._WaitingForClickToShuffle )
         {
            // Shuffle the puzzle if we were waiting for click
            this._CurrentPuzzle.Shuffle();
            this.PuzzleGridControl.Refresh();
            this._WaitingForClickToShuffle = false;
            return;
         }

         // Get renderable object in clicked position
         Renderable clickedRenderable = this.PuzzleGridControl.GetRenderableFromPoint(
            new Point( e.X , e.Y ) );

         // Extract puzzle cell from hit-test info
         object asCell = clickedRenderable;
         // Only text cells are pieces; the point built below passes the column index as X and the
         // row index as Y, matching Pieces[y][x].
         TextCell clickedPuzzleCell = asCell as TextCell;
         if( clickedPuzzleCell == null )
            // If mouse was clicked not on cell - return
            return;

         // Start moving selected piece (and neighbour empty piece in necessary)
         this._CurrentPuzzle.MovePiece(
            new Point( this.PuzzleGridControl.Columns.IndexOf( clickedPuzzleCell.Column ) , clickedPuzzleCell.Row.Index ) );
         // The counter below rises on every cell click, including clicks on pieces not next to the
         // empty slot.
         this.PuzzleGridControl.Refresh();

         // Increase count on moves and display it
         this.MovesValueLabel.Text = ( ++this._MovesCount ).ToString();

         // Test if puzzle is solved
         if( this._CurrentPuzzle.IsSolved )
         {
            // After the message closes, the same picture is reloaded unshuffled and waits for a
            // click to scramble it.
            MessageBox.Show( this , "Puzzle is solved!" , "Congratulations", MessageBoxButtons.OK, MessageBoxIcon.Information );
            // Start new game
            this.StartNewGame( null );
         }
      }

      /// <summary>
      /// Handles when new game button is clicked.
      /// </summary>
      private void StartNewGameButton_Click(object sender, System.EventArgs e)
      {
         // Start new game
         this.StartNewGame( null );
      }

      /// <summary>
      /// Starts new game.
      /// </summary>
      private void StartNewGame( PuzzleInformation newPuzzleInformation )
      {
         Cursor prevCursor = Cursor.Current;
         // The wait cursor covers loading and cutting the image; finally restores it even if that
         // throws.
         Cursor.Current = Cursors.WaitCursor;
         try
         {
            if( this._CurrentPuzzle != null )
            {
               // A null argument keeps the current picture; before any puzzle exists it falls back
               // to the first entry in AvailablePuzzles.
               if( newPuzzleInformation == null )
                  newPuzzleInformation = this._CurrentPuzzle.PuzzleInformation;
            } else if( newPuzzleInformation == null )
               newPuzzleInformation = (PuzzleInformation)PuzzleInformation.AvailablePuzzles[ 0 ];

            // Set flag that we are waiting for click to shuffle puzzle
            this._WaitingForClickToShuffle = true;

            // Reset number of moves
            this._MovesCount = 0;
            this.MovesValueLabel.Text = ( this._MovesCount ).ToString();

            // Builds a fresh, unshuffled puzzle; the shuffle waits for the next grid click.
            this.SetCurrentPuzzle( new Puzzle( newPuzzleInformation ) );
         }
         finally
         {
            Cursor.Current = prevCursor;
         }
      }

      /// <summary>
      /// Handles when selected item in list of available puzzles has been changed.
      /// </summary>
      private void AvailablePuzzlesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Selection changes arriving before the first puzzle exists, such as while Load binds the
         // list, are ignored.
         if( this._CurrentPuzzle == null )
            return;
         PuzzleInformation pi = (PuzzleInformation)this.AvailablePuzzlesListBox.SelectedValue;
         // AvailablePuzzles always hands out the same instances, so a reference comparison detects
         // re-selecting the current picture.
         if( (object)pi == (object)this._CurrentPuzzle.PuzzleInformation )
            // Don't reset puzzle if user has selected the same one
            return;

         // Start new game with a bew puzzle information
         this.StartNewGame( pi );
      }

      private void ExitMenuItem_Click(object sender, System.EventArgs e)
      {
         this.Close();
      }

      private void AboutMenuItem_Click(object sender, System.EventArgs e)
      {
         // Passing this as owner lets the dialog's CenterParent start position centre it on this
         // form.
         new AboutForm(
            "Puzzle Game Sample",
            "Elegant Grid 1.3" ).ShowDialog( this );
      }
      #endregion

      #region Fields

      /// <summary>
      /// Reference to currently used puzzle.
      /// </summary>
      private Puzzle _CurrentPuzzle;

      /// <summary>
      /// Holds number of moves done in current game.
      /// </summary>
      private int _MovesCount;

      /// <summary>
      /// Holds a flag indicating if we are waiting for user click to shuffle puzzle
      /// pieces (for example, after selecting new puzzle or starting new game).
      /// </summary>
      private bool _WaitingForClickToShuffle;

      #endregion
   }
}
