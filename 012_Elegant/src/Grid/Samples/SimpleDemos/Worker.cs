/*
 * Each Worker starts a background thread at construction that forever writes a new random color
 * into its own cell, then sleeps WorkerSleepTimeout (100 ms); because the thread is a background
 * thread, it does not keep the process alive.
 */
using System.Drawing;
using System.Threading;


namespace Elegant.Grid.Samples.SimpleDemos
{
	public class Worker
	{
		Thread _Thread;
		Point _Coordinates;
        readonly MultithreadingUserControl _Control;

		public Worker( MultithreadingUserControl control, Point coordinates )
		{
			_Coordinates = coordinates;
			_Control = control;

			_Thread = new Thread( new ThreadStart( ThreadProcedure ) );
			_Thread.IsBackground = true;
			_Thread.Start();
		}
		private void ThreadProcedure()
		{
			while( true )
			{
				_Control.SetDataSourceItem( _Coordinates, MultithreadingUserControl.GetRandomColor() );
				Thread.Sleep( _Control.WorkerSleepTimeout );
			}
		}

		public Point Coordinates
		{
			get
			{
				return _Coordinates;
			}
		}

	}
}
