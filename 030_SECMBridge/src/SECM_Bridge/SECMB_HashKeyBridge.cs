/*
 * Owns a native hash key struct allocated in unmanaged memory and exposes its raw pointer for
 * native calls. Release follows the dispose pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace SECM_Bridge
{
	public partial class SECMB_HashKeyBridge : IDisposable
	{
		private unsafe SECM_Hash_Key* m_key;

		public unsafe SECMB_HashKeyBridge()
		{
			// AllocHGlobal does not clear memory, so the struct is set to its default value right
			// after allocation.
			m_key = (SECM_Hash_Key*)Marshal.AllocHGlobal(sizeof(SECM_Hash_Key)).ToPointer();
			*m_key = new SECM_Hash_Key();
		}
		/// <summary>
		/// Returns the owned pointer itself rather than a copy.
		/// </summary>
		public unsafe SECM_Hash_Key* GetKey()
		{
			return m_key;
		}

		/*IDisposable interface methods*/
		~SECMB_HashKeyBridge()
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
