/*
 * Relays one close event to native code by passing the stored SCN_XdsManager pointer to
 * Module1.jjd.
 */
using System;
using msclr.interop;

public class SCN_XdsWrapperListener
{
    public unsafe SCN_XdsManager* m_pXdsManager;

    public unsafe SCN_XdsWrapperListener(SCN_XdsManager* pManager)
    {
        m_pXdsManager = pManager;
    }

    public SCN_XdsWrapperListener()
    {
    }

    public unsafe void HandleCloseEvent()
    {
        Module1.jjd(m_pXdsManager);
        GC.KeepAlive(this);
    }
}
