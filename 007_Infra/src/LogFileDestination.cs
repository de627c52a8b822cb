/*
 * Keeps a log file path and a pointer to a native log destination. Dispose(true) runs
 * DisposeManaged, which releases the unmanaged state, then suppresses finalization.
 */
using System;

namespace Infra
{
	/// <summary>
	/// Summary description for LogFileDestination.
	/// </summary>
	public partial class LogFileDestination : IDisposable
	{
		private string m_LogFilePath;

        private unsafe Tmr_LogDestFile*         m_pLogDestFile;

		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				// clean-up managed resources
				DisposeManaged();
			}
			else
			{
				// clean-up unmanaged resources
				DisposeUnmanaged();
			}
		}

		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		#endregion IDisposable Members
	}
}
