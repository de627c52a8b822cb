/*
 * Supplies managed bodies for native entry points. The listener functions turn their
 * wide-character pointers into strings and pass each event to SCN.SCN_Viewer: a click goes to
 * PmaClick, a command to PmaCommand, and other events go to Notify as a dotted event name with one
 * int. A command crosses as a wrapper block whose pointer slot at byte offset 4 holds a heap block
 * carrying a GCHandle to the event arguments; dtc clears that slot and cka takes it apart. Blocks
 * from @new come from AllocHGlobal and go back through delete, and each BSTR or ANSI string helper
 * has a matching release. Every interface query answers that no interface is available.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native functions of SCN.dll that the managed half calls and whose bodies were in the
/// absent native half. The listeners' calls go to the viewer's side (SCN.SCN_Viewer, which acts
/// as the native viewer would); the heap, string and interlocked helpers that those calls run
/// through get working bodies; the rest is native plumbing that no job runs through here.
/// </summary>
internal partial class Module1
{
    // The C++ heap: blocks from the process heap, so pointers keep their full width.
    internal static unsafe void* @new(uint size)
    {
        // The uint size is cast to int, so only sizes up to int.MaxValue keep their value; the
        // caller owns the block and releases it with delete.
        return (void*)Marshal.AllocHGlobal((int)size);
    }

    internal static unsafe void delete(void* pointer)
    {
        // A null pointer is ignored, so deleting an empty slot does nothing.
        if (pointer != null)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }

    // --- The Patient Manager (PMA) manager of the viewer -------------------------------------

    internal static unsafe void cjz(SCN_PMAManager* manager, char* toolID, int monitorID, char* userData, int keyboardStatus, int buttonStatus)
    {
        // A null userData reaches PmaClick as a null string.
        SCN.SCN_Viewer.PmaClick(new string(toolID), monitorID, userData == null ? null : new string(userData), keyboardStatus, buttonStatus);
    }

    /// <summary>
    /// Resets a wrapper in place: the int at offset 0 and the handle slot at offset 4, which cka
    /// later reads, both become zero, and the same pointer is returned.
    /// </summary>
    internal static unsafe SCN_CmdWrapper* dtc(SCN_CmdWrapper* cmd)
    {
        *(int*)cmd = 0;
        *(IntPtr*)((byte*)cmd + 4) = IntPtr.Zero;
        return cmd;
    }

    /// <summary>
    /// The manager runs the command that the wrapper's handle roots, then the command and its
    /// root are released.
    /// </summary>
    internal static unsafe void cka(SCN_PMAManager* manager, SCN_CmdWrapper* cmd)
    {
        // The slot at offset 4 points to a block whose first pointer-size value is a GCHandle to
        // the event arguments.
        NativeHandle* root = *(NativeHandle**)((byte*)cmd + 4);
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        REPINFRA.BaseEventArgs args = (REPINFRA.BaseEventArgs)handle.Target;
        // The handle is freed and both blocks are released before the viewer runs the command;
        // args still holds the target, so an exception from PmaCommand cannot leave the handle or
        // the blocks allocated.
        handle.Free();
        delete((void*)root);
        delete((void*)cmd);
        SCN.SCN_Viewer.PmaCommand(args);
    }

    internal static unsafe void cll(SCN_PMAManager* manager)
    {
        // Each PMA event reaches the viewer as a name under "pma." with an int, which is 0 where
        // the event has no monitor.
        SCN.SCN_Viewer.Notify("pma.window_closing", 0);
    }

    internal static unsafe void cmw(SCN_PMAManager* manager)
    {
        SCN.SCN_Viewer.Notify("pma.show_strip_view", 0);
    }

    internal static unsafe void cmv(SCN_PMAManager* manager)
    {
        SCN.SCN_Viewer.Notify("pma.detach_strip_views", 0);
    }

    internal static unsafe void cmt(SCN_PMAManager* manager, int nMonitor)
    {
        // nMonitor is passed on as the notification's number, which tells the viewer which
        // monitor's series group view to hide.
        SCN.SCN_Viewer.Notify("pma.hide_series_group_view", nMonitor);
    }

    internal static unsafe void cmu(SCN_PMAManager* manager, int nMonitor)
    {
        SCN.SCN_Viewer.Notify("pma.show_series_group_view", nMonitor);
    }

    internal static unsafe void clm(SCN_PMAManager* manager)
    {
        SCN.SCN_Viewer.Notify("pma.apply_toggle", 0);
    }

    /// <summary>
    /// Nothing is passed on for this event.
    /// </summary>
    internal static unsafe void cms(SCN_PMAManager* manager)
    {
    }

    internal static unsafe int cmj(SCN_PMAManager* manager, __MIDL___MIDL_itf_SCN_0000_0000_0002 iToggleType)
    {
        // Reports 0 for any toggle type.
        return 0;
    }

    internal static unsafe void cmf(SCN_PMAManager* manager, __MIDL___MIDL_itf_SCN_0000_0000_0002 iToggleType, int uiToggleScreen)
    {
        // Only the screen number is passed on; the toggle type is not.
        SCN.SCN_Viewer.Notify("pma.toggle", uiToggleScreen);
    }

    // --- Chat, physical folder, XDS, screen sharing and user info ----------------------------

    internal static unsafe void gxj(SCN_ChatManager* manager) { SCN.SCN_Viewer.Notify("chat.alert_closed", 0); }
    /// <summary>
    /// Like the PMA events, each of these sends a fixed name with 0 and ignores its manager or
    /// handler pointer.
    /// </summary>
    internal static unsafe void gxn(SCN_ChatManager* manager) { SCN.SCN_Viewer.Notify("chat.link_review_request", 0); }
    internal static unsafe void gxq(SCN_ChatManager* manager) { SCN.SCN_Viewer.Notify("chat.screen_share_create_request", 0); }
    internal static unsafe void hgn(SCN_PhysicalFolderManager* manager) { SCN.SCN_Viewer.Notify("folder.cancel", 0); }
    internal static unsafe void hgo(SCN_PhysicalFolderManager* manager) { SCN.SCN_Viewer.Notify("folder.add_success", 0); }
    internal static unsafe void hgp(SCN_PhysicalFolderManager* manager) { SCN.SCN_Viewer.Notify("folder.save_with_presentation", 0); }
    internal static unsafe void hgs(SCN_PhysicalFolderManager* manager) { SCN.SCN_Viewer.Notify("folder.close", 0); }
    internal static unsafe void jjd(SCN_XdsManager* manager) { SCN.SCN_Viewer.Notify("xds.close", 0); }
    internal static unsafe void iic(SCN_ShareSessionHandler* handler) { SCN.SCN_Viewer.Notify("share.start", 0); }
    internal static unsafe void iie(SCN_ShareSessionHandler* handler) { SCN.SCN_Viewer.Notify("share.stop", 0); }

    internal static unsafe void iir(SCN_ShareSessionHandler* handler, int lAttendeeId, int requestedLevel)
    {
        // The requested level becomes part of the name and the attendee ID becomes the number:
        // level 2 from attendee 7 gives "share.control_level_request.2" with 7.
        SCN.SCN_Viewer.Notify("share.control_level_request." + requestedLevel, lAttendeeId);
    }

    internal static unsafe void imw(SCN_UserInfoHandler* handler, char* toolID, int monitorID)
    {
        // The tool ID becomes part of the event name: a tool ID of "abc" on monitor 1 gives
        // "userinfo.abc" with 1.
        SCN.SCN_Viewer.Notify("userinfo." + new string(toolID), monitorID);
    }

    // --- C++ runtime, COM strings ---------------------------------------------------------

    internal static void cgh()
    {
    }

    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        // Reports success (0) without keeping func, so nothing registered here runs at process
        // exit.
        return 0;
    }

    internal static void _com_issue_error(int hr)
    {
        // Marshal.ThrowExceptionForHR throws the exception that matches a failure HRESULT and
        // returns normally for a success code, so a non-negative hr raises nothing.
        Marshal.ThrowExceptionForHR(hr);
    }

    internal static void AfxThrowMemoryException()
    {
        // Both MFC throw helpers map onto the nearest .NET exception and never return.
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        // As with _com_issue_error, a success code returns without throwing.
        Marshal.ThrowExceptionForHR(hr);
    }

    internal static unsafe int InterlockedIncrement(int* value)
    {
        // Returns the incremented value, as the Win32 function does, and the update is atomic
        // across threads.
        return System.Threading.Interlocked.Increment(ref *value);
    }

    internal static unsafe int InterlockedDecrement(int* value)
    {
        return System.Threading.Interlocked.Decrement(ref *value);
    }

    internal static unsafe int memcpy_s(void* destination, uint destinationSize, void* source, uint count)
    {
        // Buffer.MemoryCopy throws ArgumentOutOfRangeException when count exceeds destinationSize
        // rather than returning an error code, so 0 comes back only after a full copy.
        Buffer.MemoryCopy(source, destination, destinationSize, count);
        return 0;
    }

    internal static unsafe int memmove_s(void* destination, uint destinationSize, void* source, uint count)
    {
        // Buffer.MemoryCopy copies overlapping ranges correctly, as memmove_s requires, and the
        // same size check applies.
        Buffer.MemoryCopy(source, destination, destinationSize, count);
        return 0;
    }

    /// <summary>
    /// The BSTR functions come straight from OleAut32; a BSTR made by a SysAlloc function is
    /// released with SysFreeString.
    /// </summary>
    [DllImport("OleAut32.dll")]
    internal static extern unsafe char* SysAllocString(char* psz);

    [DllImport("OleAut32.dll")]
    internal static extern unsafe char* SysAllocStringLen(char* strIn, uint ui);

    [DllImport("OleAut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* psz, uint len);

    [DllImport("OleAut32.dll")]
    internal static extern unsafe void SysFreeString(char* bstrString);

    [DllImport("OleAut32.dll")]
    internal static extern unsafe uint SysStringLen(char* pbstr);

    [DllImport("OleAut32.dll")]
    internal static extern unsafe uint SysStringByteLen(char* bstr);

    // _com_util::ConvertStringToBSTR / ConvertBSTRToString.
    internal static unsafe char* dtx(sbyte* text)
    {
        // The result is a BSTR that the caller frees with SysFreeString.
        return (char*)Marshal.StringToBSTR(new string(text));
    }

    internal static unsafe sbyte* eaj(char* text)
    {
        // The ANSI copy comes from the process heap, so drz, which calls FreeHGlobal, is its
        // release.
        return (sbyte*)Marshal.StringToHGlobalAnsi(new string(text));
    }

    internal static unsafe void drz(sbyte* text)
    {
        Marshal.FreeHGlobal((IntPtr)text);
    }

    /// <summary>
    /// Compares the two pointers, not the string contents: the result is 0 only when both point to
    /// the same _bstr_t.
    /// </summary>
    internal static unsafe int ciz(_bstr_t* left, _bstr_t* right) { return left == right ? 0 : 1; }
    /// <summary>
    /// Returns e unchanged; neither target nor other is read.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* cty(_bstr_t.Data_t* e, _bstr_t* target, _bstr_t* other) { return e; }

    // --- Native plumbing: containers, smart pointers and command objects ------------------

    internal static unsafe void cni(ATL.gg* e, SN_IManager* pVal) { *(IntPtr*)e = (IntPtr)pVal; }
    /// <summary>
    /// Like cni above, stores the pointer in the first pointer-size slot of e, and no AddRef is
    /// called.
    /// </summary>
    internal static unsafe void cno(ATL.gj* e, UI_IDesktop* newVal) { *(IntPtr*)e = (IntPtr)newVal; }
    internal static unsafe void cnp(ATL.gk* e, ACMD_IProducer* producer) { *(IntPtr*)e = (IntPtr)producer; }
    /// <summary>
    /// These container and command release functions do nothing here, so nothing that those objects
    /// own is freed.
    /// </summary>
    internal static unsafe void coz(std.fz* container) { }
    internal static unsafe void cpc(std.gb* container) { }
    internal static unsafe void cpf(std.hy* container) { }
    internal static unsafe void cxe(std.lq* container) { }
    internal static unsafe void dlr(std.oc* container) { }
    internal static unsafe void csl(ATL.gf* first, ATL.gf* last, std.jc* allocator, std._Nonscalar_ptr_iterator_tag tag) { }
    /// <summary>
    /// Copies only the first 4 bytes of source into target.
    /// </summary>
    internal static unsafe void csn(ATL.gf* target, ATL.gf* source) { *(int*)target = *(int*)source; }
    /// <summary>
    /// Returns null for any list.
    /// </summary>
    internal static unsafe void* czg(std.mm* list) { return null; }
    internal static unsafe void drp(std.bd* e) { }
    internal static unsafe void dst(std.bd* target, std.bd* other) { }
    internal static unsafe void dru(ACMD_BaseCmd* command) { }
    internal static unsafe void dtq(SCMD_PMUICmd* command) { }
    internal static unsafe void dus(SCMD_UICmd* command) { }
    internal static unsafe void dxp(SCMD_ReportingCmd* command) { }
    internal static void dwj() { }
    internal static unsafe void dxt(REPMAIN_IListener* listener) { }

    // QueryInterface over the ATL interface maps: no native interface is served here.
    private static unsafe int NoInterface(void** ppvObject)
    {
        *ppvObject = null;
        // A negative HRESULT, which COM callers read as failure; *ppvObject is set to null just
        // before, as QueryInterface requires on failure.
        return -2147467262;
    }

    /// <summary>
    /// Every interface query on these command objects fails the same way, whatever the IID.
    /// </summary>
    internal static unsafe int dsq(SCMD_UICmd* command, _GUID* iid, void** ppvObject) => NoInterface(ppvObject);
    internal static unsafe int dsr(SCMD_PMUICmd* command, _GUID* iid, void** ppvObject) => NoInterface(ppvObject);
    internal static unsafe int dss(CINE_AppEndCineCmd* command, _GUID* iid, void** ppvObject) => NoInterface(ppvObject);
    internal static unsafe int dxd(SCMD_ReportingCmd* command, _GUID* iid, void** ppvObject) => NoInterface(ppvObject);
    internal static unsafe int dxe(SN_AddReportingCrnCmd* command, _GUID* iid, void** ppvObject) => NoInterface(ppvObject);
}
