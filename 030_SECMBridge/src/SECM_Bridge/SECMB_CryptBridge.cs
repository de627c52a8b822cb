/*
 * Holds a native crypt pointer in the dispose pattern. The finalizer releases native resources,
 * while Dispose goes through ReleaseResources and suppresses finalization.
 */
using System;

namespace SECM_Bridge
{
	public partial class SECMB_CryptBridge : IDisposable
	{
		private unsafe SECM_crypt* m_crypt;

		~SECMB_CryptBridge()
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

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
