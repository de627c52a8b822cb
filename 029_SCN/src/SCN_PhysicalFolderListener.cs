/*
 * Forwards folder dialog events to native code. Each of the four event methods hands the stored
 * SCN_PhysicalFolderManager pointer to its own Module1 routine. After that call returns, the
 * method keeps the listener reachable.
 */
using System;
using msclr.interop;

public class SCN_PhysicalFolderListener
{
    public unsafe SCN_PhysicalFolderManager* m_pPhysicalFolderManager;

    public unsafe SCN_PhysicalFolderListener(SCN_PhysicalFolderManager* pManager)
    {
        m_pPhysicalFolderManager = pManager;
    }

    /// <summary>
    /// Leaves m_pPhysicalFolderManager null, so every event then passes a null pointer.
    /// </summary>
    public SCN_PhysicalFolderListener()
    {
    }

    public unsafe void CancelClickedEvent()
    {
        Module1.hgn(m_pPhysicalFolderManager);
        // Prevents collection of this listener while the native routine is still running.
        GC.KeepAlive(this);
    }

    public unsafe void AddToFolderSuccessEvent()
    {
        Module1.hgo(m_pPhysicalFolderManager);
        GC.KeepAlive(this);
    }

    public unsafe void SaveWithPresentationEvent()
    {
        Module1.hgp(m_pPhysicalFolderManager);
        GC.KeepAlive(this);
    }

    public unsafe void CloseBtnClickedEvent()
    {
        Module1.hgs(m_pPhysicalFolderManager);
        GC.KeepAlive(this);
    }
}
