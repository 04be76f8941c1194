/*
 * Runs a playlist window that plays mp3 files through Windows MCI and shows the playlist in a
 * bound grid. Files come from a file dialog or a recursive folder scan and become rows of a typed
 * data set; the grid displays those rows and swaps in ID3 artist, title and duration text once a
 * file's tag is cached. Tags are read lazily, one visible row per application idle pass, into a
 * table keyed by lower-cased path. Playback state lives in the current-track row and a playing
 * flag, and the form's window handle receives MCI's end-of-play message to advance to the next
 * track.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elegant.Auxilary;
using Elegant.Ui.Grid;
using Elegant.Grid.Samples;
using HundredMilesSoftware.UltraID3Lib;

#endregion

namespace Elegant.Grid.Samples.MediaPlayer
{
	public class MediaPlayerForm : System.Windows.Forms.Form
	{
		#region Win32

		/// <summary>
		/// Window message MCI posts to the handle passed with a "notify" command; wParam carries
		/// the notification code.
		/// </summary>
		private const Int32 MM_MCINOTIFY = 0x3B9;
		[ DllImport( "winmm.dll", EntryPoint = "mciSendString" ) ]
		static extern Int64 mciSendString( String strCommand, System.Text.StringBuilder strReturn, Int32 iReturnLength,
			IntPtr hwndCallback );

		/// <summary>
		/// Notification code MCI sends when playback is interrupted by stop or close rather than
		/// ending by itself.
		/// </summary>
		private const Int32 MCI_NOTIFY_ABORTED = 4;

		#endregion

		private const String _MusicFileExtension = "mp3";
		private Elegant.Auxilary.Button AddDirectoryButton;
		private Elegant.Auxilary.Button AddFileButton;
		private Elegant.Grid.Samples.MediaPlayer.PlaylistDataSet PlaylistDataSet;
		private Elegant.Auxilary.Button PlayButton;
		private Elegant.Auxilary.Button StopButton;
		private Panel panel1;
		private Panel StatusPanel;
		private Label StatusLabel;
		private BoundGridControl PlaylistGridControl;
		private Elegant.Auxilary.Button NextButton;
		private Elegant.Auxilary.Button PreviousButton;
		private Elegant.Auxilary.Button RemoveSelectedFilesButton;
		private Panel panel2;
		private System.Windows.Forms.Timer IdleHelperTimer;
		private System.ComponentModel.IContainer components;
		private Elegant.Ui.Grid.Column FileNameColumn;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle1;
		/// <summary>
		/// Set by the constructor so the static idle handler can reach the single form.
		/// </summary>
		private static MediaPlayerForm _Instance;
		/// <summary>
		/// Row being played or queued to play; compared by reference, so it must be the same row
		/// object found in the playlist table.
		/// </summary>
		private Elegant.Grid.Samples.MediaPlayer.PlaylistDataSet.PlaylistRow _CurrentTrack;
		private Boolean _NowPlaying;
		/// <summary>
		/// Cache of successfully read tags, keyed by lower-cased full path, so case-only
		/// differences in a path share one entry.
		/// </summary>
		private Hashtable _Id3Table;
		private Elegant.Ui.Grid.Column TrackDurationColumn;
		private Elegant.Ui.Grid.TextCellStyle textCellStyle2;
		/// <summary>
		/// Index into the grid's visible rows of the next row whose tag the idle loader will try;
		/// it wraps to 0 and is reset on scroll.
		/// </summary>
		private Int32 _Id3LoaderPosition;

		public static MediaPlayerForm Instance
		{
			get { return _Instance; }
		}

		/// <summary>
		/// Reads at most one tag per call, walking the visible rows round-robin. With 3 visible
		/// rows the position goes 0, 1, 2, then the check below resets it to 0; a shrinking grid is
		/// handled the same way.
		/// </summary>
		public void TryToLoadId3()
		{
			Int32 visibleItemCount = PlaylistGridControl.VisibleItemCount;
			if ( visibleItemCount == 0 )
			{
				return;
			}

			if ( _Id3LoaderPosition >= visibleItemCount )
			{
				_Id3LoaderPosition = 0;
			}
			
			TryToLoadId3( _Id3LoaderPosition );
			_Id3LoaderPosition++;
		}

		/// <summary>
		/// Maps a visible position to its playlist row and repaints only that row, and only when a
		/// tag was newly cached, so the display handler can show tag text.
		/// </summary>
		private void TryToLoadId3( Int32 loadPosition )
		{
			DataRow row  = PlaylistGridControl.GetVisibleRow( loadPosition ) as DataRow;
			if ( row == null )
			{
				return;
			}

			PlaylistDataSet.PlaylistRow playlistRow = ( Elegant.Grid.Samples.MediaPlayer.PlaylistDataSet.PlaylistRow ) ( ( System.Data.DataRowView ) row.Data ).Row;

			if ( TryToLoadId3( playlistRow.FullFileName ) )
			{
				PlaylistGridControl.Invalidate( row.Bounds );
				PlaylistGridControl.Update();
			}
		}

		/// <summary>
		/// The instance is published before InitializeComponent so the idle handler never sees a
		/// null form once the message loop runs.
		/// </summary>
		public MediaPlayerForm()
		{
			_Instance = this;
			InitializeComponent();
			PlaylistGridControl.CellStyles[ typeof( CellStyle ) ].AllowEdit = false;
			PlaylistGridControl.VerticalScrollBarValueChanged += new EventHandler( PlaylistGridControl_VerticalScrollBarValueChanged );

			_Id3Table = new Hashtable();

			// A running timer keeps posting messages, so the loop keeps coming back to idle and
			// Application_Idle keeps loading tags even when the user is not interacting.
			IdleHelperTimer.Start();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the control tree: a bottom button panel with a status label and a grid bound to
		/// the data set's Playlist table. The grid's columns are file name at index 0 and duration
		/// at index 1; AdjustColumns and the cell display handler index them by that order. The
		/// duration column has no data property, so its text comes only from the display handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( MediaPlayerForm ) );
			this.PlaylistDataSet = new Elegant.Grid.Samples.MediaPlayer.PlaylistDataSet();
			this.AddDirectoryButton = new Elegant.Auxilary.Button();
			this.AddFileButton = new Elegant.Auxilary.Button();
			this.PlayButton = new Elegant.Auxilary.Button();
			this.StopButton = new Elegant.Auxilary.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.StatusPanel = new System.Windows.Forms.Panel();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.NextButton = new Elegant.Auxilary.Button();
			this.PreviousButton = new Elegant.Auxilary.Button();
			this.RemoveSelectedFilesButton = new Elegant.Auxilary.Button();
			this.PlaylistGridControl = new Elegant.Ui.Grid.BoundGridControl();
			this.textCellStyle2 = new Elegant.Ui.Grid.TextCellStyle();
			this.FileNameColumn = new Elegant.Ui.Grid.Column();
			this.textCellStyle1 = new Elegant.Ui.Grid.TextCellStyle();
			this.TrackDurationColumn = new Elegant.Ui.Grid.Column();
			this.IdleHelperTimer = new System.Windows.Forms.Timer( this.components );
			( ( System.ComponentModel.ISupportInitialize ) ( this.PlaylistDataSet ) ).BeginInit();
			this.panel1.SuspendLayout();
			this.StatusPanel.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.PlaylistGridControl ) ).BeginInit();
			this.SuspendLayout();
			// 
			// PlaylistDataSet
			// 
			this.PlaylistDataSet.DataSetName = "PlaylistDataSet";
			this.PlaylistDataSet.Locale = new System.Globalization.CultureInfo( "en-US" );
			// 
			// AddDirectoryButton
			// 
			this.AddDirectoryButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.AddDirectoryButton.ForeColor = System.Drawing.Color.White;
			this.AddDirectoryButton.Location = new System.Drawing.Point( 144, 40 );
			this.AddDirectoryButton.Name = "AddDirectoryButton";
			this.AddDirectoryButton.Size = new System.Drawing.Size( 22, 18 );
			this.AddDirectoryButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource1" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource2" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.AddDirectoryButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.AddDirectoryButton.TabIndex = 1;
			this.AddDirectoryButton.Click += new System.EventHandler( this.AddDirectoryButton_Click );
			// 
			// AddFileButton
			// 
			this.AddFileButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.AddFileButton.ForeColor = System.Drawing.Color.White;
			this.AddFileButton.Location = new System.Drawing.Point( 120, 40 );
			this.AddFileButton.Name = "AddFileButton";
			this.AddFileButton.Size = new System.Drawing.Size( 22, 18 );
			this.AddFileButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource3" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource4" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource5" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.AddFileButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.AddFileButton.TabIndex = 1;
			this.AddFileButton.Click += new System.EventHandler( this.AddFileButton_Click );
			// 
			// PlayButton
			// 
			this.PlayButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.PlayButton.ForeColor = System.Drawing.Color.White;
			this.PlayButton.Location = new System.Drawing.Point( 32, 40 );
			this.PlayButton.Name = "PlayButton";
			this.PlayButton.Size = new System.Drawing.Size( 22, 18 );
			this.PlayButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource6" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource7" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource8" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.PlayButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.PlayButton.TabIndex = 1;
			this.PlayButton.Click += new System.EventHandler( this.PlayButton_Click );
			// 
			// StopButton
			// 
			this.StopButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.StopButton.ForeColor = System.Drawing.Color.White;
			this.StopButton.Location = new System.Drawing.Point( 56, 40 );
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size( 22, 18 );
			this.StopButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource9" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource10" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource11" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.StopButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.StopButton.TabIndex = 1;
			this.StopButton.Click += new System.EventHandler( this.StopButton_Click );
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.Controls.Add( this.panel2 );
			this.panel1.Controls.Add( this.StatusPanel );
			this.panel1.Controls.Add( this.AddDirectoryButton );
			this.panel1.Controls.Add( this.AddFileButton );
			this.panel1.Controls.Add( this.PlayButton );
			this.panel1.Controls.Add( this.StopButton );
			this.panel1.Controls.Add( this.NextButton );
			this.panel1.Controls.Add( this.PreviousButton );
			this.panel1.Controls.Add( this.RemoveSelectedFilesButton );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point( 0, 406 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 336, 64 );
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.MidnightBlue;
			this.panel2.Location = new System.Drawing.Point( 0, 0 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 336, 3 );
			this.panel2.TabIndex = 3;
			// 
			// StatusPanel
			// 
			this.StatusPanel.Controls.Add( this.StatusLabel );
			this.StatusPanel.Location = new System.Drawing.Point( 8, 8 );
			this.StatusPanel.Name = "StatusPanel";
			this.StatusPanel.Size = new System.Drawing.Size( 320, 24 );
			this.StatusPanel.TabIndex = 2;
			// 
			// StatusLabel
			// 
			this.StatusLabel.ForeColor = System.Drawing.Color.Lime;
			this.StatusLabel.Location = new System.Drawing.Point( 0, 8 );
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size( 328, 14 );
			this.StatusLabel.TabIndex = 0;
			this.StatusLabel.Text = "Ready";
			// 
			// NextButton
			// 
			this.NextButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.NextButton.ForeColor = System.Drawing.Color.White;
			this.NextButton.Location = new System.Drawing.Point( 80, 40 );
			this.NextButton.Name = "NextButton";
			this.NextButton.Size = new System.Drawing.Size( 22, 18 );
			this.NextButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource12" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource13" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource14" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.NextButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.NextButton.TabIndex = 1;
			this.NextButton.Click += new System.EventHandler( this.NextButton_Click );
			// 
			// PreviousButton
			// 
			this.PreviousButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.PreviousButton.ForeColor = System.Drawing.Color.White;
			this.PreviousButton.Location = new System.Drawing.Point( 8, 40 );
			this.PreviousButton.Name = "PreviousButton";
			this.PreviousButton.Size = new System.Drawing.Size( 22, 18 );
			this.PreviousButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource15" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource16" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource17" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.PreviousButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.PreviousButton.TabIndex = 1;
			this.PreviousButton.Click += new System.EventHandler( this.PreviousButton_Click );
			// 
			// RemoveSelectedFilesButton
			// 
			this.RemoveSelectedFilesButton.DisabledForeColor = System.Drawing.SystemColors.ControlDark;
			this.RemoveSelectedFilesButton.ForeColor = System.Drawing.Color.White;
			this.RemoveSelectedFilesButton.Location = new System.Drawing.Point( 168, 40 );
			this.RemoveSelectedFilesButton.Name = "RemoveSelectedFilesButton";
			this.RemoveSelectedFilesButton.Size = new System.Drawing.Size( 22, 18 );
			this.RemoveSelectedFilesButton.Skin = new Elegant.Auxilary.ButtonSkin( new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource18" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource19" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), ( ( System.Drawing.Image ) ( resources.GetObject( "resource20" ) ) ) ) ), new Elegant.Auxilary.ButtonSkinElement( System.Drawing.SystemColors.Control, new Elegant.Auxilary.SkinGlyph( new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null ) ) );
			this.RemoveSelectedFilesButton.State = Elegant.Auxilary.ButtonState.Normal;
			this.RemoveSelectedFilesButton.TabIndex = 1;
			this.RemoveSelectedFilesButton.Click += new System.EventHandler( this.RemoveSelectedFilesButton_Click );
			// 
			// PlaylistGridControl
			// 
			this.PlaylistGridControl.BackColor = System.Drawing.Color.Black;
			this.PlaylistGridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.PlaylistGridControl.CellHorizontalBorderHeight = 0;
			this.PlaylistGridControl.CellStyles.AddRange( new CellStyle[] {
																			  this.textCellStyle2} );
			this.PlaylistGridControl.CellVerticalBorderWidth = 0;
			this.PlaylistGridControl.Columns.AddRange( new Column[] {
																		this.FileNameColumn,
																		this.TrackDurationColumn} );
			this.PlaylistGridControl.CustomGlyphs.AddRange( new Elegant.Auxilary.TextureGlyph[] {
																									new Elegant.Auxilary.TextureGlyph( Color.Black, "ScrollBarTrackBackground", new Elegant.Auxilary.Padding( 0, 0, 0, 0 ), null, DockStyle.None )} );

			this.PlaylistGridControl.DataMember = "Playlist";
			this.PlaylistGridControl.DataSource = this.PlaylistDataSet;
			this.PlaylistGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PlaylistGridControl.DockRepositionExpected = false;
			this.PlaylistGridControl.FocusedCell = null;
			this.PlaylistGridControl.FullRowFocus = true;
			this.PlaylistGridControl.GroupByBoxInfoTextFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( ( System.Byte ) ( 204 ) ) );
			this.PlaylistGridControl.HeaderLeftHoveredCustomGlyphName = null;
			this.PlaylistGridControl.HeaderLeftNormalCustomGlyphName = null;
			this.PlaylistGridControl.HeaderRightHoveredCustomGlyphName = null;
			this.PlaylistGridControl.HeaderRightNormalCustomGlyphName = null;
			this.PlaylistGridControl.HeaderVisible = false;
			this.PlaylistGridControl.HorizontalScrollBarEnabled = false;
			this.PlaylistGridControl.HorizontalScrollBarHeight = -1;
			this.PlaylistGridControl.HorizontalScrollBarLargeChange = 336;
			this.PlaylistGridControl.HorizontalScrollBarMaximum = 200;
			this.PlaylistGridControl.HorizontalScrollBarSmallChange = 1;
			this.PlaylistGridControl.HorizontalScrollBarValue = 0;
			this.PlaylistGridControl.HorizontalScrollBarVisible = false;
			this.PlaylistGridControl.Location = new System.Drawing.Point( 0, 0 );
			this.PlaylistGridControl.Name = "PlaylistGridControl";
			this.PlaylistGridControl.ShowFocusRectangle = false;
			this.PlaylistGridControl.ShowHorizontalScrollBarButtons = true;
			this.PlaylistGridControl.ShowSelectionAlways = true;
			this.PlaylistGridControl.ShowVerticalScrollBarButtons = false;
			this.PlaylistGridControl.Size = new System.Drawing.Size( 336, 406 );
			this.PlaylistGridControl.TabIndex = 5;
			this.PlaylistGridControl.VerticalScrollBarEnabled = false;
			this.PlaylistGridControl.VerticalScrollBarLargeChange = 1;
			this.PlaylistGridControl.VerticalScrollBarMaximum = 0;
			this.PlaylistGridControl.VerticalScrollBarSmallChange = 1;
			this.PlaylistGridControl.VerticalScrollBarTrackDisabledCustomGlyphName = "ScrollBarTrackBackground";
			this.PlaylistGridControl.VerticalScrollBarTrackHoveredCustomGlyphName = "ScrollBarTrackBackground";
			this.PlaylistGridControl.VerticalScrollBarTrackNormalCustomGlyphName = "ScrollBarTrackBackground";
			this.PlaylistGridControl.VerticalScrollBarTrackPressedCustomGlyphName = "ScrollBarTrackBackground";
			this.PlaylistGridControl.VerticalScrollBarTrackScrollBarHoveredCustomGlyphName = "ScrollBarTrackBackground";
			this.PlaylistGridControl.VerticalScrollBarValue = 0;
			this.PlaylistGridControl.VerticalScrollBarVisible = false;
			this.PlaylistGridControl.VerticalScrollBarWidth = 8;
			this.PlaylistGridControl.ModifyCellDisplayValue += new CellDataEventHandler( this.PlaylistGridControl_ModifyCellData );
			this.PlaylistGridControl.Resize += new System.EventHandler( this.PlaylistGridControl_Resize );
			this.PlaylistGridControl.ModifyCellStyle += new ModifyCellStyleEventHandler( this.PlaylistGridControl_ModifyCellStyle );
			this.PlaylistGridControl.MouseDown += new System.Windows.Forms.MouseEventHandler( this.PlaylistGridControl_MouseDown );
			// 
			// textCellStyle2
			// 
			this.textCellStyle2.BackgroundColor = System.Drawing.Color.Black;
			this.textCellStyle2.HoveredBackgroundColor = System.Drawing.Color.Black;
			this.textCellStyle2.HoveredTextColor = System.Drawing.Color.Lime;
			this.textCellStyle2.InactiveSelectedBackgroundColor = System.Drawing.Color.Black;
			this.textCellStyle2.InactiveSelectedTextColor = System.Drawing.Color.Lime;
			this.textCellStyle2.SelectedBackgroundColor = System.Drawing.Color.Blue;
			this.textCellStyle2.SelectedHoveredBackgroundColor = System.Drawing.Color.Blue;
			this.textCellStyle2.SelectedHoveredTextColor = System.Drawing.Color.Lime;
			this.textCellStyle2.SelectedTextColor = System.Drawing.Color.Lime;
			this.textCellStyle2.TextColor = System.Drawing.Color.Lime;
			// 
			// FileNameColumn
			// 
			this.FileNameColumn.CellStyles.AddRange( new CellStyle[] {
																		 this.textCellStyle1} );
			this.FileNameColumn.DataPropertyName = "ShortFileName";
			this.FileNameColumn.HeaderText = null;
			this.FileNameColumn.MappingDisplayDataMember = null;
			this.FileNameColumn.MappingValueDataMember = null;
			// 
			// textCellStyle1
			// 
			this.textCellStyle1.AllowEdit = false;
			// 
			// TrackDurationColumn
			// 
			this.TrackDurationColumn.DataPropertyName = "";
			this.TrackDurationColumn.HeaderText = null;
			this.TrackDurationColumn.MappingDisplayDataMember = null;
			this.TrackDurationColumn.MappingValueDataMember = null;
			// 
			// MediaPlayerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size( 336, 470 );
			this.Controls.Add( this.PlaylistGridControl );
			this.Controls.Add( this.panel1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MediaPlayerForm";
			this.Text = "Elegant Media Player";
			this.Load += new System.EventHandler( this.MediaPlayerForm_Load );
			( ( System.ComponentModel.ISupportInitialize ) ( this.PlaylistDataSet ) ).EndInit();
			this.panel1.ResumeLayout( false );
			this.StatusPanel.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize ) ( this.PlaylistGridControl ) ).EndInit();
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Idle is hooked before the form exists, but idle events only fire inside Application.Run,
		/// after the constructor has set Instance.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Idle += new EventHandler( Application_Idle );
			Application.Run( new MediaPlayerForm() );
		}

		public PlaylistDataSet.PlaylistDataTable Playlist
		{
			get { return PlaylistDataSet.Playlist;  }
		}	

		private void AddFileButton_Click( object sender, System.EventArgs e )
		{
			OnAddFileCommand();
		}

		/// <summary>
		/// The first filter entry is the mp3 one, and FilterIndex is 1-based, so it is preselected.
		/// The grid is resumed and columns resized in finally, so a failure while adding rows still
		/// leaves the grid updating.
		/// </summary>
		private void OnAddFileCommand()
		{
			OpenFileDialog dialog = new OpenFileDialog();

			String extension = _MusicFileExtension;
			dialog.Filter = "mp3 files (*." + extension + ")|*." + extension + 
				"|All files (*.*)|*.*";
			dialog.FilterIndex = 1 ;
			dialog.RestoreDirectory = true ;
			dialog.Title = "Add file";
			dialog.DefaultExt = extension;
			dialog.Multiselect = true;

			DialogResult result = dialog.ShowDialog( this );
			if ( result == DialogResult.OK ) 
			{
				PlaylistGridControl.BeginUpdate();
				try
				{
					AddFilesToPlaylist( dialog.FileNames );
				}
				finally
				{
					AdjustColumns();
					PlaylistGridControl.EndUpdate();
				}
			}
		}

		private void AddFilesToPlaylist( String [] fileNames )
		{
			for ( Int32 i = 0, count = fileNames.Length; i < count ; i++ )
			{
				AddFileToPlaylist( fileNames[ i ] );
			}
		}

		/// <summary>
		/// Each row stores the bare file name for display and the full path for playback and tag
		/// lookup.
		/// </summary>
		private void AddFileToPlaylist( String path )
		{
			String fileName = System.IO.Path.GetFileName( path );
			Playlist.AddPlaylistRow( fileName, path );
		}

		/// <summary>
		/// Depth-first: a folder's mp3 files are added before its subfolders are scanned. Each
		/// recursion level saves and restores the cursor, so the outermost call puts back the
		/// original one. If GetFiles throws, neither that folder's files nor its subfolders are
		/// added.
		/// </summary>
		private void AddFilesFromDirectory( String path )
		{
			System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{

				AddFilesToPlaylist( System.IO.Directory.GetFiles( path, "*.mp3" ) );

				String [] directories =System.IO.Directory.GetDirectories( path );
				for ( Int32 i = 0, count = directories.Length; i < count; i++ )
				{
					AddFilesFromDirectory( directories[ i ] );
				}
			}
			catch ( UnauthorizedAccessException )
			{
				// A folder without read access is skipped; the rest of the tree is still scanned.
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = cursor;
			}
		}

		private void AddDirectoryButton_Click( object sender, System.EventArgs e )
		{
			OnAddDirectoryCommand();
		}

		private void OnAddDirectoryCommand()
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.ShowNewFolderButton = false;

			DialogResult result = dialog.ShowDialog();

			if ( result == DialogResult.OK ) 
			{
				// Repaints the area the closed dialog uncovered before the grid is frozen for a
				// possibly long scan.
				PlaylistGridControl.Refresh();
				PlaylistGridControl.BeginUpdate();
				// Binding is suspended during the bulk add and resumed before columns are adjusted
				// and painting resumes.
				PlaylistGridControl.SuspendBinding();
				try
				{
					AddFilesFromDirectory( dialog.SelectedPath );
				}
				finally
				{
					PlaylistGridControl.ResumeBinding();
					AdjustColumns();
					PlaylistGridControl.EndUpdate();
				}
			}
		}

		private void RemoveSelectedFilesButton_Click( object sender, System.EventArgs e )
		{
			OnRemoveSelectedFilesCommand();
		}

		/// <summary>
		/// The selected items are captured as an array first, so removing rows in the loop does not
		/// change what is iterated.
		/// </summary>
		private void OnRemoveSelectedFilesCommand()
		{
			Object [] selectedItems = PlaylistGridControl.SelectedDataSourceItems;
			if ( selectedItems == null )
			{
				return;
			}

			Int32 itemsCount = selectedItems.Length;
			if ( itemsCount <= 0 )
			{
				return;
			}

			PlaylistGridControl.BeginUpdate();
			try
			{
				for ( Int32 i = 0; i < itemsCount; i++ )
				{
					System.Data.DataRowView dataRowView = selectedItems[ i ] as System.Data.DataRowView;
					if ( dataRowView != null )
					{
						PlaylistDataSet.PlaylistRow row = dataRowView.Row as PlaylistDataSet.PlaylistRow;
						if ( row != null )
						{
							// Removing the playing row clears the current track without stopping
							// MCI; while playing, the label is left as is, because
							// UpdateStatusLabel would show "Ready" with no current track.
							if ( (Object)_CurrentTrack == (Object)row )
							{
								_CurrentTrack = null;
								if ( !_NowPlaying )
								{
									UpdateStatusLabel();
								}
							}
							PlaylistDataSet.Playlist.RemovePlaylistRow( row );
						}
					}
				}
			}
			finally
			{
				PlaylistGridControl.EndUpdate();
			}
		}

		private void NextButton_Click( object sender, System.EventArgs e )
		{
			OnNextCommand();
		}

		private void PlaylistGridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a double click picks the row under the pointer and starts it; a click outside
			// any row yields null and is ignored.
			if ( e.Clicks == 2 )
			{
				Object item = PlaylistGridControl.GetDataSourceItemFromPoint( new Point( e.X, e.Y ) );
				if ( item != null )
				{
					CurrentTrack = ( PlaylistDataSet.PlaylistRow ) ( ( System.Data.DataRowView ) item ).Row;
					OnPlayCommand();
				}
			}
		}

		private void PreviousButton_Click( object sender, System.EventArgs e )
		{
			OnPreviousCommand();
		}

		/// <summary>
		/// With no current track, the focused row becomes the track; with no focused row either,
		/// nothing happens.
		/// </summary>
		private void PlayButton_Click( object sender, System.EventArgs e )
		{
			if ( CurrentTrack == null )
			{
				Object item = PlaylistGridControl.FocusedDataSourceItem;
				if ( item == null )
				{
					return;
				}
				
				CurrentTrack = ( PlaylistDataSet.PlaylistRow ) ( ( System.Data.DataRowView ) item ).Row;
			}

			OnPlayCommand();
		}

		private PlaylistDataSet.PlaylistRow CurrentTrack
		{
			get { return _CurrentTrack; }
			// Assigning the same row does nothing; a new row repaints the whole form so the cell
			// style handler moves the white highlight.
			set
			{
				if ( (Object)_CurrentTrack == (Object)value )
				{
					return;
				}
				_CurrentTrack = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Any open track is closed first so the single alias can be reopened. The path is quoted
		/// to allow spaces. Only the play command carries the form's handle, so MM_MCINOTIFY
		/// arrives here when that playback finishes.
		/// </summary>
		private void OnPlayCommand()
		{
			if ( _NowPlaying )
			{
				OnStopCommand();
			}

			if ( CurrentTrack == null )
			{
				return;
			}

			String command = "open \"" + CurrentTrack.FullFileName + "\" type mpegvideo alias ElegantMediaPlayerNowPlaying";
			mciSendString( command, null, 0, System.IntPtr.Zero );

			command = "play ElegantMediaPlayerNowPlaying notify";
			mciSendString( command, null, 0, this.Handle );

			_NowPlaying = true;
			UpdateStatusLabel();
		}

		private void UpdateStatusLabel()
		{
			if ( CurrentTrack == null || !_NowPlaying )
			{
				StatusLabel.Text = "Ready";
				return;
			}

			StatusLabel.Text = "Now playing: " + CurrentTrack.ShortFileName;
		}

		/// <summary>
		/// MCI notifications are handled here and not passed to the base. An aborted notification,
		/// which follows an explicit stop, is ignored; any other code, such as a normal end of
		/// play, advances to the next track.
		/// </summary>
		protected override void DefWndProc(ref System.Windows.Forms.Message m)
		{
			if ( m.Msg == MM_MCINOTIFY )
			{
				if ( m.WParam.ToInt32() != MCI_NOTIFY_ABORTED )
				{
					OnNextCommand();
				}
			}
			else
			{
				base.DefWndProc( ref m );
			}
		}

		/// <summary>
		/// Finds the current row by reference in a linear scan and moves one forward, wrapping:
		/// with 3 tracks and the current one at index 2, the next index 3 is not below 3, so index
		/// 0 is chosen. A missing or removed current row falls back to index 0. Playback is
		/// restarted only if something was playing; otherwise only the highlight moves.
		/// </summary>
		private void OnNextCommand()
		{
			Int32 trackCount = PlaylistDataSet.Playlist.Count;
			if ( CurrentTrack == null )
			{
				if ( trackCount > 0 )
				{
					CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
				}
				else
				{
					return;
				}
			}
			else
			{
				Int32 currentTrackIndex = -1;
				for ( Int32 i = 0; i < trackCount; i++ )
				{
					if ( (Object)PlaylistDataSet.Playlist[ i ] == (Object)CurrentTrack )
					{
						currentTrackIndex = i;
						break;
					}
				}
				if ( currentTrackIndex == -1 )
				{
					if ( trackCount > 0 )
					{
						CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
					}
					else
					{
						return;
					}
				}
				else
				{
					Int32 nextTrackIndex = currentTrackIndex + 1;
					if ( nextTrackIndex >= trackCount )
					{
						CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
					}
					else
					{
						CurrentTrack = PlaylistDataSet.Playlist[ nextTrackIndex ];
					}
				}
			}

			if ( _NowPlaying )
			{
				OnStopCommand();
				OnPlayCommand();
			}
		}

		/// <summary>
		/// Same lookup as OnNextCommand but moving back, without wrapping: at index 0 the previous
		/// index -1 is clamped to 0, so the first track stays selected.
		/// </summary>
		private void OnPreviousCommand()
		{
			Int32 trackCount = PlaylistDataSet.Playlist.Count;
			if ( CurrentTrack == null )
			{
				if ( trackCount > 0 )
				{
					CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
				}
				else
				{
					return;
				}
			}
			else
			{
				Int32 currentTrackIndex = -1;
				for ( Int32 i = 0; i < trackCount; i++ )
				{
					if ( (Object)PlaylistDataSet.Playlist[ i ] == (Object)CurrentTrack )
					{
						currentTrackIndex = i;
						break;
					}
				}
				if ( currentTrackIndex == -1 )
				{
					if ( trackCount > 0 )
					{
						CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
					}
					else
					{
						return;
					}
				}
				else
				{
					Int32 previousTrackIndex = currentTrackIndex - 1;
					if ( previousTrackIndex < 0 )
					{
						CurrentTrack = PlaylistDataSet.Playlist[ 0 ];
					}
					else
					{
						CurrentTrack = PlaylistDataSet.Playlist[ previousTrackIndex ];
					}
				}
			}

			if ( _NowPlaying )
			{
				OnStopCommand();
				OnPlayCommand();
			}
		}

		private void StopButton_Click( object sender, System.EventArgs e )
		{
			OnStopCommand();
		}

		/// <summary>
		/// The playing flag and label are reset in finally, so a throwing MCI call still leaves the
		/// form in the stopped state.
		/// </summary>
		private void OnStopCommand()
		{
			try
			{
				String command;
				command = "stop ElegantMediaPlayerNowPlaying";
				mciSendString( command, null, 0, System.IntPtr.Zero );

				command = "close ElegantMediaPlayerNowPlaying";
				mciSendString( command, null, 0, System.IntPtr.Zero );
			}
			finally
			{
				_NowPlaying = false;
				UpdateStatusLabel();
			}
		}

		/// <summary>
		/// Returns true only when a tag is read and cached on this call. Read failures are
		/// swallowed and not cached, so that file is tried again each time its row comes up.
		/// </summary>
		private Boolean TryToLoadId3( String fullFileName )
		{
			String fileKey = fullFileName.ToLower();

			if ( !_Id3Table.ContainsKey( fileKey ) )
			{
				UltraID3 id3Info = new UltraID3();
				try
				{
					id3Info.Read( fullFileName );
					_Id3Table.Add( fileKey, id3Info );
					return true;
				}
				catch ( Exception )
				{
				}
			}
			return false;
		}

		private void PlaylistGridControl_Resize( object sender, System.EventArgs e )
		{
			AdjustColumns();
		}

		private void MediaPlayerForm_Load( object sender, System.EventArgs e )
		{
			AdjustColumns();
		}

		/// <summary>
		/// Gives the duration column room for "000:00" plus 5 pixels and the file name column the
		/// rest: if the grid is 328 wide and the text measures 34, the columns become 39 and 289. A
		/// zero width during early layout leaves the columns unchanged.
		/// </summary>
		private void AdjustColumns()
		{
			Font defaultFont = Control.DefaultFont;

			using ( Graphics g = this.CreateGraphics() )
			{
				Int32 width = PlaylistGridControl.RenderingRectangle.Width;
				if ( width <= 0 )
				{
					return;
				}

				Int32 trackDurationWidth = Convert.ToInt32( g.MeasureString( "000:00", defaultFont, width ).Width ) + 5;
				PlaylistGridControl.Columns[ 1 ].Width = trackDurationWidth;
				PlaylistGridControl.Columns[ 0 ].Width = width - trackDurationWidth;
				PlaylistGridControl.RelayoutRows();
			}
		}

		private static void Application_Idle(object sender, EventArgs e)
		{
			MediaPlayerForm.Instance.TryToLoadId3();
		}

		/// <summary>
		/// Restarts tag loading from the top of the newly visible rows after a scroll.
		/// </summary>
		private void PlaylistGridControl_VerticalScrollBarValueChanged(object sender, System.EventArgs e)
		{
			_Id3LoaderPosition = 0;
		}

		/// <summary>
		/// Replaces display text only for rows whose tag is cached. The name column shows "Artist -
		/// Title", the title alone, or the file name when the title is empty. The duration column
		/// uses whole minutes and two-digit seconds: 3.5 minutes gives "3:30", and 125 minutes 5
		/// seconds gives "125:05".
		/// </summary>
		private void PlaylistGridControl_ModifyCellData(object sender, Elegant.Ui.Grid.CellDataEventArgs e)
		{
			DataRow row = e.Cell.Row as DataRow;
			if ( row != null )
			{
				PlaylistDataSet.PlaylistRow playlistRow = ( Elegant.Grid.Samples.MediaPlayer.PlaylistDataSet.PlaylistRow ) ( ( System.Data.DataRowView ) row.Data ).Row;

				String fileKey = playlistRow.FullFileName.ToLower();
				if ( _Id3Table.ContainsKey( fileKey ) )
				{
					UltraID3 info = _Id3Table[ fileKey ] as UltraID3;
					String cellData = "";
					if ( e.Cell.Column == PlaylistGridControl.Columns[ 0 ] )
					{
						String artist = info.Artist;
						String title = info.Title;

						if ( artist.Length > 0 && title.Length > 0 )
						{
							cellData = artist + " - " + title;
						}
						else if ( title.Length > 0 )
						{
							cellData = title;
						}
						else
						{
							cellData = playlistRow.ShortFileName;
						}
					}
					else if ( e.Cell.Column == PlaylistGridControl.Columns[ 1 ] )
					{
						cellData = ( Int32 ) info.Duration.TotalMinutes + ":" + info.Duration.Seconds.ToString( "D2" );
					}
					e.NewValue = cellData;
				}
			}
		}

		/// <summary>
		/// Draws the current track's row in white in every state, in place of the lime set on the
		/// grid's text style.
		/// </summary>
		private void PlaylistGridControl_ModifyCellStyle(object sender, Elegant.Ui.Grid.ModifyCellStyleEventArgs e)
		{
			Object item = ( ( DataRow ) e.Cell.Row ).Data;
			if ( (Object)CurrentTrack == (Object)( PlaylistDataSet.PlaylistRow ) ( ( System.Data.DataRowView ) item ).Row )
			{
				TextCellStyle textStyle = ( TextCellStyle ) e.Style;
				textStyle.TextColor = Color.White;
				textStyle.SelectedTextColor = Color.White;
				textStyle.HoveredTextColor = Color.White;
				textStyle.SelectedHoveredTextColor = Color.White;
				textStyle.InactiveSelectedTextColor = Color.White;
			}
		}
    }
}
