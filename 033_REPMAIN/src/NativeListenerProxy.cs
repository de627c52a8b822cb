using System;

namespace REPMAIN
{
    /// <summary>The host's native listener of the reporting module; only passed by pointer.</summary>
    public struct REPMAIN_IListener
    {
    }

    /// <summary>The host's native UI listener of the reporting module; only passed by pointer.</summary>
    public struct REPMAIN_IUIListener
    {
    }

    /// <summary>The host's native wrapper of a bar model (a GCHandle of the managed model 8 bytes in); only passed by pointer.</summary>
    public struct WNDM_BarModelWrapper
    {
    }

    /// <summary>
    /// Keeps the host's native listener for the reporting module.
    /// </summary>
    public class NativeListenerProxy
    {
        private readonly IntPtr m_pListener;

        public unsafe NativeListenerProxy(REPMAIN_IListener* pListener)
        {
            m_pListener = new IntPtr(pListener);
        }

        public IntPtr NativeListener
        {
            get { return m_pListener; }
        }
    }

    /// <summary>
    /// Keeps the host's native UI listener for the reporting module.
    /// </summary>
    public class NativeUIListenerProxy
    {
        private readonly IntPtr m_pUIListener;

        public unsafe NativeUIListenerProxy(REPMAIN_IUIListener* pUIListener)
        {
            m_pUIListener = new IntPtr(pUIListener);
        }

        public IntPtr NativeUIListener
        {
            get { return m_pUIListener; }
        }
    }
}
