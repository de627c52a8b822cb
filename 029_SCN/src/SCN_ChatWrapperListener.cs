/*
 * Forwards chat events to native code. Each event method passes the stored SCN_ChatManager pointer
 * to its own Module1 routine, then keeps the listener alive until that call returns.
 */
using System;
using msclr.interop;

public class SCN_ChatWrapperListener
{
    public unsafe SCN_ChatManager* m_pChatManager;

    public unsafe SCN_ChatWrapperListener(SCN_ChatManager* pManager)
    {
        m_pChatManager = pManager;
    }

    /// <summary>
    /// Leaves m_pChatManager null, so every event then passes a null pointer.
    /// </summary>
    public SCN_ChatWrapperListener()
    {
    }

    public unsafe void AlertClosedEvent()
    {
        Module1.gxj(m_pChatManager);
        // Keeps this listener from being collected before the native call finishes.
        GC.KeepAlive(this);
    }

    public unsafe void LinkReviewRequestEvent()
    {
        Module1.gxn(m_pChatManager);
        GC.KeepAlive(this);
    }

    public unsafe void ScreenShareCreateRequestEvent()
    {
        Module1.gxq(m_pChatManager);
        GC.KeepAlive(this);
    }
}
