/*
 * Extends Queue so that consumers can block until an item arrives, a timeout passes or the queue
 * is closed. Every operation locks SyncRoot, and Dequeue waits on that monitor. Enqueue wakes one
 * waiter. Close empties the queue, marks it closed and wakes every waiter, so each returns null.
 * Open allows dequeuing again.
 */
using System;
using System.Collections;
using System.Threading;

namespace Infra
{
	/// <summary>
	/// Summary description for BlockingQueue.
	/// </summary>
	public partial class BlockingQueue : Queue, IDisposable
	{
		private bool disposed;
		private bool open;

		public BlockingQueue ()
		{
			open = true;
			disposed = false;
		}

		public BlockingQueue ( int capacity ) : base ( capacity )
		{
			open = true;
			disposed = false;
		}

		public BlockingQueue ( int capacity, float growFactor ) : base ( capacity, growFactor )
		{
			open = true;
			disposed = false;
		}

		public BlockingQueue ( ICollection col ) : base ( col )
		{
			open = true;
			disposed = false;
		}

		public override void Clear () // aka Flush
		{
			Monitor.Enter ( SyncRoot );
			try
			{
				base.Clear ();
			}
			finally
			{
				Monitor.Exit ( SyncRoot );
			}
		}

		public void Close ()
		{
			Monitor.Enter ( SyncRoot );
			try
			{
				open = false;
				base.Clear ();
				// Every blocked Dequeue is released, sees open as false and returns null instead
				// of waiting out its timeout.
				Monitor.PulseAll ( SyncRoot );
			}
			finally
			{
				Monitor.Exit ( SyncRoot );
			}
		}

		public bool Closed
		{
			get
			{
				return !open;
			}
		}

		public object Dequeue ( int timeout )
		{
			Monitor.Enter ( SyncRoot );
			try
			{
				// The test is repeated after each wake because another consumer may have taken the
				// item first. Monitor.Wait returns false when the timeout passes without a pulse.
				while ( open && ( Count == 0 ) )
					if ( !Monitor.Wait ( SyncRoot, timeout ) )
					{
						Log.Debug ( PackageID.MINFRA, "Dequeue timed-out." );
						return null;
					}
				if ( open )
					return base.Dequeue ();
				Log.Debug ( PackageID.MINFRA, "Dequeue queue is closed." );
				return null;
			}
			finally
			{
				Monitor.Exit ( SyncRoot );
			}
		}

		public override object Dequeue ()
		{
			// A timeout of -1 is Timeout.Infinite, so this call waits until an item arrives or the
			// queue is closed.
			return Dequeue ( -1 );
		}

		public override void Enqueue ( object obj )
		{
			Monitor.Enter ( SyncRoot );
			try
			{
				base.Enqueue ( obj );
				// One item was added, so waking a single waiter is enough.
				Monitor.Pulse ( SyncRoot );
			}
			finally
			{
				Monitor.Exit ( SyncRoot );
			}
		}

		/// <summary>
		/// Does not pulse, since no thread can be waiting while the queue is closed.
		/// </summary>
		public void Open ()
		{
			Monitor.Enter ( SyncRoot );
			try
			{
				open = true;
			}
			finally
			{
				Monitor.Exit ( SyncRoot );
			}
		}

		#region IDisposable Members

		protected virtual void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				// clean-up managed resources
				DisposeManaged ();
			}
			else
			{
				// clean-up unmanaged resources
				DisposeUnmanaged ();
			}
		}

		private void DisposeManaged ()
		{
			// The disposed flag makes repeated Dispose calls run cleanup only once.
			if ( !disposed )
			{
				DisposeUnmanaged ();
				disposed = true;
			}
		}

		#endregion IDisposable Members

		#region IDisposable Members

		public void Dispose ()
		{
			Dispose ( true );
			GC.SuppressFinalize ( this );
		}

		#endregion IDisposable Members
	}
}
