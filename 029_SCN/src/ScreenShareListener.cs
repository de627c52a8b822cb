/*
 * Routes screen-sharing events to one native SCN_ShareSessionHandler. ShareSessionFrmListener
 * forwards start and stop notifications. RDPSessionEventListener turns a control-level request
 * into plain integers before passing it on. In both classes, every method hands m_delegate to a
 * Module1 routine and then keeps the listener alive.
 */
using System;
using msclr.interop;
using RDPCOMAPILib;

public class ShareSessionFrmListener
{
    public unsafe SCN_ShareSessionHandler* m_delegate;

    public unsafe ShareSessionFrmListener(SCN_ShareSessionHandler* my_delegate)
    {
        m_delegate = my_delegate;
    }

    /// <summary>
    /// Explicitly nulls m_delegate; events raised afterwards pass a null handler pointer.
    /// </summary>
    public unsafe ShareSessionFrmListener()
    {
        m_delegate = null;
    }

    public unsafe void OnStartSharing()
    {
        Module1.iic(m_delegate);
        GC.KeepAlive(this);
    }
    
    public unsafe void OnStopSharing()
    {
        Module1.iie(m_delegate);
        GC.KeepAlive(this);
    }
}

public class RDPSessionEventListener
{
    public unsafe SCN_ShareSessionHandler* m_delegate;

    public unsafe RDPSessionEventListener(SCN_ShareSessionHandler* my_delegate)
    {
        m_delegate = my_delegate;
    }

    /// <summary>
    /// Same as the other parameterless constructor: m_delegate stays null.
    /// </summary>
    public unsafe RDPSessionEventListener()
    {
        m_delegate = null;
    }

    public unsafe void OnControlLevelChangeRequest(Object pObjAttendee, CTRL_LEVEL RequestedLevel)
    {
        // Casting the COM attendee to IRDPSRAPIAttendee throws InvalidCastException if the object
        // does not support that interface, so no native call happens.
        int lAttendeeId = ((IRDPSRAPIAttendee)pObjAttendee).Id;
        // The CTRL_LEVEL enum is passed as its underlying integer value, not as the managed enum.
        Module1.iir(m_delegate, lAttendeeId, (int)RequestedLevel);
        GC.KeepAlive(this);
    }
}
