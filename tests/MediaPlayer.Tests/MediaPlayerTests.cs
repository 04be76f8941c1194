/*
 * Tests drive the media player form's playlist. The constructor builds a temp folder with three
 * MP3 files at the top, one more in "sub" and a text file, then shows the form. AddFolder answers
 * the folder browser by setting its path and clicking its OK button, then calls TryToLoadId3 ten
 * times to get tags read. Names reads the playlist table, and Shown uses a name's index there as
 * the grid's visible row index, so both rely on grid row order matching table row order. Buttons
 * and grid input go through protected handlers invoked by reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elegant.Grid.Samples.MediaPlayer;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MediaPlayer.Tests
{
    public class MediaPlayerTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so files from one test never reach another.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "MediaPlayerTests-" + Guid.NewGuid().ToString("N"));
        private readonly MediaPlayerForm _form = new MediaPlayerForm();

        public MediaPlayerTests()
        {
            // Creating "sub" also creates the folder above it.
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            Mp3("a.mp3", 125, "The Testers", "First Song");
            // b.mp3 has only a title and c.mp3 has no tag, covering the two fallbacks in the first
            // column.
            Mp3("b.mp3", 65, null, "Only A Title");
            Mp3("c.mp3", 30, null, null);
            Mp3(Path.Combine("sub", "d.mp3"), 10, "Deep Band", "Below");
            // Not music, so it must not appear in the playlist; Names expects only the four MP3
            // files.
            File.WriteAllText(Path.Combine(_folder, "notes.txt"), "not music");
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        // Silent MPEG-1 Layer III frames (128 kbit/s, 44.1 kHz, mono), with an ID3 tag when given.
        private void Mp3(string name, int seconds, string artist, string title)
        {
            // Writes the frame floor(seconds * 44100 / 1152) times: 125 s gives 4785 frames and 10
            // s gives 382.
            string path = Path.Combine(_folder, name);
            // All bytes after the first four stay zero.
            var frame = new byte[417];
            frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0xC4;
            using (var file = File.Create(path))
                for (int i = 0; i < seconds * 44100 / 1152; i++)
                    file.Write(frame, 0, frame.Length);
            // Files with neither artist nor title are left as bare frames with no tag.
            if (artist == null && title == null)
                return;
            using (TagLib.File tagged = TagLib.File.Create(path))
            {
                if (artist != null)
                    tagged.Tag.Performers = new[] { artist };
                tagged.Tag.Title = title;
                // Save writes the tag into the file on disk.
                tagged.Save();
            }
        }

        private BoundGridControl Grid { get { return ModalAnswers.Field<BoundGridControl>(_form, "PlaylistGridControl"); } }
        private string Status { get { return ModalAnswers.Field<Label>(_form, "StatusLabel").Text; } }
        /// <summary>
        /// Calls the protected OnClick, which exists on any Control, so it works whatever type the
        /// named field holds.
        /// </summary>
        private void Click(string button) { ModalAnswers.Call(ModalAnswers.Field<Control>(_form, button), "OnClick", EventArgs.Empty); }

        // The Add Folder button, with the folder chosen in the dialog's tree and OK pressed; then the idle loader's passes.
        private void AddFolder()
        {
            // The window answered is the folder browser; its private "owner" field holds the
            // FolderBrowserDialog whose path and OK button are set.
            using (var answers = new ModalAnswers().Answer("Browse For Folder", form =>
            {
                var dialog = ModalAnswers.Field<FolderBrowserDialog>(form, "owner");
                dialog.SelectedPath = _folder;
                ModalAnswers.Field<Button>(dialog, "okButton").PerformClick();
            }))
            {
                Click("AddDirectoryButton");
                Assert.Single(answers.Seen);
            }
            // Direct calls to TryToLoadId3 load the tags without an idle message loop running.
            for (int i = 0; i < 10; i++)
                _form.TryToLoadId3();
        }

        private string[] Names
        {
            get { return _form.Playlist.Rows.Cast<PlaylistDataSet.PlaylistRow>().Select(r => r.ShortFileName).ToArray(); }
        }

        private string Shown(string fileName, int column)
        {
            // Looks up the file's position in the playlist table and reads that visible grid row's
            // cell in the given column.
            return (string)((Elegant.Ui.Grid.DataRow)Grid.GetVisibleRow(Array.IndexOf(Names, fileName))).Cells[Grid.Columns[column]].DisplayValue;
        }

        // Focuses the track's row by keys, as a user does.
        private void Focus(string fileName)
        {
            // Home first, then Down as many times as the track's index, so the focus lands on it
            // from any start.
            ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Home));
            for (int i = 0; i < Array.IndexOf(Names, fileName); i++)
                ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
        }

        [Fact]
        public void AddedTracksShowTheirTagsOrFileNameAndDuration()
        {
            // The file array is wrapped in object[] so Call's params passes it as one argument
            // instead of spreading its strings.
            ModalAnswers.Call(_form, "AddFilesToPlaylist", new object[] { new[] { Path.Combine(_folder, "b.mp3") } });
            Assert.Equal(new[] { "b.mp3" }, Names);
            // Its tags are not loaded yet: the duration column, which names no data, is empty.
            Assert.Null(Shown("b.mp3", 1));
            // Clears the single track so the folder scan starts from an empty list.
            _form.Playlist.Rows.Clear();
            AddFolder();
            // Sorted, because the order of the folder scan is not asserted, only that all four MP3
            // files, including the one in "sub", are added.
            Assert.Equal(new[] { "a.mp3", "b.mp3", "c.mp3", "d.mp3" }, Names.OrderBy(n => n));
            Assert.Equal("The Testers - First Song", Shown("a.mp3", 0));
            Assert.Equal("Only A Title", Shown("b.mp3", 0));
            Assert.Equal("c.mp3", Shown("c.mp3", 0));
            Assert.Equal("Deep Band - Below", Shown("d.mp3", 0));
            // 4785 frames × 1152 / 44100 ≈ 124.99 s, shown as 2:04; 382 frames ≈ 9.98 s, shown as
            // 0:09, so seconds are truncated.
            Assert.Equal("2:04", Shown("a.mp3", 1));
            Assert.Equal("0:09", Shown("d.mp3", 1));
        }

        [Fact]
        public void RemoveDropsTheSelectedTracks()
        {
            AddFolder();
            string[] names = Names;
            ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Home));
            // Home then Shift+Down selects the first two rows, so the rest must equal the snapshot
            // minus its first two names.
            ModalAnswers.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Shift));
            Click("RemoveSelectedFilesButton");
            Assert.Equal(names.Skip(2), Names);
        }

        [Fact]
        public void PlayStopNextAndPreviousFollowThePlaylist()
        {
            AddFolder();
            string[] names = Names;
            Click("PlayButton");
            // Play before any row is focused by keys leaves the status at Ready.
            Assert.Equal("Ready", Status);

            Focus(names[1]);
            Click("PlayButton");
            Assert.Equal("Now playing: " + names[1], Status);
            Click("StopButton");
            Assert.Equal("Ready", Status);

            // Next wraps from the last track to the first; Previous stays on the first.
            Click("NextButton");
            Click("NextButton");
            Click("NextButton");
            Assert.Equal("Ready", Status);
            Click("PlayButton");
            Assert.Equal("Now playing: " + names[0], Status);
            // Previous on the first track keeps playing it.
            Click("PreviousButton");
            Assert.Equal("Now playing: " + names[0], Status);
            Click("NextButton");
            Assert.Equal("Now playing: " + names[1], Status);
        }

        [Fact]
        public void DoubleClickPlaysTheRowAndHighlightsIt()
        {
            AddFolder();
            Rectangle row = Grid.GetVisibleRow(2).Bounds;
            // A click count of 2 makes this mouse-down a double click, at x 20 and the middle of
            // visible row 2.
            ModalAnswers.Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 20, row.Top + row.Height / 2, 0));
            Assert.Equal("Now playing: " + Names[2], Status);

            using (var picture = new Bitmap(Grid.Width, Grid.Height))
            {
                Grid.DrawToBitmap(picture, new Rectangle(Point.Empty, Grid.Size));
                // Looks for any pure white pixel in the leftmost 150 columns of a row's bounds;
                // the played row must have one and the row above it must not.
                Func<Rectangle, bool> hasWhite = bounds => Enumerable.Range(bounds.Left, 150).Any(x =>
                    Enumerable.Range(bounds.Top, bounds.Height).Any(y => picture.GetPixel(x, y).ToArgb() == Color.White.ToArgb()));
                Assert.True(hasWhite(row));
                Assert.False(hasWhite(Grid.GetVisibleRow(1).Bounds));
            }
        }
    }
}
