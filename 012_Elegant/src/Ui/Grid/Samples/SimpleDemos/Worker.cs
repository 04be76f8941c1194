/*
 * Gives one cell at fixed coordinates a background thread that sets a random color there on the
 * shared control, over and over, pausing for the control's timeout between updates.
 */
using System.Threading;
using System.Drawing;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
    public class Worker
    {
        private Thread _Thread;
        private Point _Coordinates;
        private readonly MultithreadingUserControl _Control;

        public Worker(MultithreadingUserControl control, Point coordinates)
        {
            _Coordinates = coordinates;
            _Control = control;
            _Thread = new Thread(ThreadProcedure);
            // A background thread doesn't keep the process alive, so this endless loop ends when
            // the application exits.
            _Thread.IsBackground = true;
            _Thread.Start();
        }

        private void ThreadProcedure()
        {
            while (true)
            {
                _Control.SetDataSourceItem(_Coordinates, MultithreadingUserControl.GetRandomColor());
                // The timeout is read on every pass, so changing it affects the next sleep.
                Thread.Sleep(_Control.WorkerSleepTimeout);
            }
        }

        public Point Coordinates
        {
            get { return _Coordinates; }
        }
    }
}
