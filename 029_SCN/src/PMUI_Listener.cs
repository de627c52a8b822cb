/*
 * Forwards UI events and view requests to native functions in Module1, each given the
 * SCN_PMAManager pointer held in m_pSCNPMAManager. Click converts the event's tool ID and user
 * data into NonManagedString instances that live only for the duration of the native call.
 * ProduceCommand builds a native wrapper whose field at byte offset 4 points to a GCHandle slot
 * targeting the event arguments, so native code can reach that managed object. The parameterless
 * constructor leaves the pointer unset, so it must be assigned before any other method runs.
 */
using System;

public class PMUI_Listener
{
    public unsafe SCN_PMAManager* m_pSCNPMAManager;

    public unsafe PMUI_Listener(SCN_PMAManager* pManager)
    {
        this.m_pSCNPMAManager = pManager;
    }
    public PMUI_Listener()
    {
    }
    unsafe public void Click(WNDM.WNDM_UiEventArgs e)
    {
        // Both using blocks dispose the native strings as soon as the call returns.
        using (Infra.NonManagedString nonManagedString = new Infra.NonManagedString(e.ToolID))
        using (Infra.NonManagedString nonManagedString2 = new Infra.NonManagedString(e.UserData))
        {
            Module1.cjz(this.m_pSCNPMAManager, nonManagedString, e.MonitorID, nonManagedString2, e.KeyboardStatus, e.ButtonStatus);
        }
    }
    unsafe public void ProduceCommand(REPINFRA.BaseEventArgs args)
    {
        // The wrapper holds a 4-byte field and then the root pointer at full width.
        SCN_CmdWrapper* pCmd = ((SCN_CmdWrapper*)Module1.@new((uint)(4 + IntPtr.Size)));
        SCN_CmdWrapper* result;
        try
        {
            result = (pCmd != null) ? Module1.dtc(pCmd) : null;
        }
        catch
        {
            // Frees the raw block if setup throws, then rethrows the original exception.
            Module1.delete((void*)pCmd);
            throw;
        }
        // The GCHandle value is kept at full pointer width.
        NativeHandle* pGCHandle = ((NativeHandle*)Module1.@new((uint)IntPtr.Size));
        NativeHandle* result2;
        try
        {
            if (pGCHandle != null)
            {
                *(IntPtr*)pGCHandle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
            }
            result2 = pGCHandle;
        }
        catch
        {
            Module1.delete((void*)pGCHandle);
            throw;
        }
        *(NativeHandle**)((byte*)result + 4) = result2;
        IntPtr ptr = *(IntPtr*)result2;
        System.Runtime.InteropServices.GCHandle gcHandleWND_PM_Target_SEARCH_TARGET_DATA = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandleWND_PM_Target_SEARCH_TARGET_DATA.Target = args;
        Module1.cka(this.m_pSCNPMAManager, result);
    }
    unsafe public void WindowClosing()
    {
        Module1.cll(this.m_pSCNPMAManager);
    }
    unsafe public void ShowStripView()
    {
        Module1.cmw(this.m_pSCNPMAManager);
    }
    unsafe public void DetachStripViews()
    {
        Module1.cmv(this.m_pSCNPMAManager);
    }
    unsafe public void HideSeriesGroupView(int nMonitor)
    {
        Module1.cmt(this.m_pSCNPMAManager, nMonitor);
    }
    unsafe public void ShowSeriesGroupView(int nMonitor)
    {
        Module1.cmu(this.m_pSCNPMAManager, nMonitor);
    }
}
