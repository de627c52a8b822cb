/*
 * Wraps a native access-control interface pointer in the dispose pattern. An explicit Dispose
 * releases it once and suppresses finalization, while the finalizer releases the native side
 * directly.
 */
using System;

namespace SECM_Bridge
{
	public partial class SECMB_AccessCtrlBridge : IDisposable
	{
		private unsafe SECM_AccessControlInterface* m_accessCtrl;
		private bool m_bDisposed;

		/*IDisposable interface methods*/
		~SECMB_AccessCtrlBridge()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		private void ReleaseResources()
		{
			if (!m_bDisposed)
			{
				ReleaseNativeResources();
				m_bDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
