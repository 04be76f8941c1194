/*
 * Gives the demo tests a fresh working folder holding a SQLite database built from the shipped
 * script, a host form to show demo controls in, and small helpers that drive controls and grids.
 * The constructor builds the folder and moves the process's current directory into it, and Dispose
 * closes the host and moves the directory back. The current directory is shared by the whole
 * process, so the assembly turns off parallel test runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Tests;
using Elegant.Ui.Grid;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleDemos.Tests
{
    /// <summary>
    /// Runs each test in a new working folder whose ..\..\AdventureWorks.mdb is made from the shipped SQL, as
    /// the demos' connection strings expect; hosts demo controls in a shown form as the launcher does.
    /// </summary>
    public abstract class Demos : IDisposable
    {
        private readonly string _oldDirectory = Environment.CurrentDirectory;
        private readonly Form _host = new Form { Size = new Size(1000, 700) };

        protected Demos()
        {
            // Creating root\bin\Debug also creates root, and the database file sits two levels
            // above the working directory.
            string root = Path.Combine(Path.GetTempPath(), "SimpleDemosTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "bin", "Debug"));
            // Opening the connection creates the empty database file, and the whole script then
            // runs as one command.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(root, "AdventureWorks.mdb")))
            {
                connection.Open();
                using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdventureWorks.sql")), connection))
                    command.ExecuteNonQuery();
            }
            // The directory changes only after the database is built, so a failing script leaves
            // the old directory in place.
            Environment.CurrentDirectory = Path.Combine(root, "bin", "Debug");
            Folder = root;
        }

        protected string Folder { get; private set; }

        public virtual void Dispose()
        {
            _host.Dispose();
            Environment.CurrentDirectory = _oldDirectory;
        }

        /// <summary>
        /// Every call adds to the same host, so a test can show several demos in it. DoEvents lets
        /// the shown form handle its pending messages before the test drives the demo.
        /// </summary>
        protected T Show<T>() where T : Control, new()
        {
            var demo = new T { Dock = DockStyle.Fill };
            _host.Controls.Add(demo);
            _host.Show();
            Application.DoEvents();
            return demo;
        }

        protected static T Field<T>(object owner, string name)
        {
            return ModalAnswers.Field<T>(owner, name);
        }

        protected static void Key(Control control, Keys key)
        {
            ModalAnswers.Call(control, "OnKeyDown", new KeyEventArgs(key));
        }

        protected static void Click(GridControlBase grid, Cell cell)
        {
            Rectangle bounds = cell.Bounds;
            // The press lands at the cell's centre, so bounds (100, 40, 80, 20) give the point
            // (140, 50).
            ModalAnswers.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0));
        }

        protected static Elegant.Ui.Grid.DataRow Row(GridControlBase grid, int visibleIndex)
        {
            // Throws InvalidCastException when the visible row at that index is not a data row,
            // such as a group row.
            return (Elegant.Ui.Grid.DataRow)grid.GetVisibleRow(visibleIndex);
        }

        /// <summary>The style a cell paints with now, as the grid computes it for painting.</summary>
        protected static CellStyle PaintStyle(Cell cell)
        {
            // The method is looked up on GridControlBase, so this works for whichever grid
            // subclass owns the cell.
            return (CellStyle)typeof(GridControlBase).GetMethod("GetPaintStyle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell.GridControl, new object[] { cell });
        }

        protected static Bitmap Picture(Control control)
        {
            // The caller owns the returned bitmap and should dispose it.
            var picture = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
            return picture;
        }

        protected static void Wait(int milliseconds)
        {
            // Sleeps in 10 ms steps while pumping messages, so timers and posted updates run
            // during the wait. It ends on the first check after the time has passed.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
