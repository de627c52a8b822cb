/*
 * Provides field access, string ownership and teardown for window and command objects that are
 * reached as raw pointers at fixed byte offsets. It also has helpers for COM smart-pointer slots,
 * critical sections, GUID comparison, linked-list nodes and managed handles. Each string setter
 * frees the command's old heap buffer, then allocates and copies the new text, and ChangeTabsMode
 * assignment goes through such a setter. Deleting helpers run teardown first and free memory only
 * when bit 0 of their flag is set. List helpers share one layout: the link at node offset 4, the
 * value at offset 8, and the list's node pointer and count at offsets 4 and 8.
 */
namespace WndA {
internal partial class Module1 {
    /// <summary>
    /// Both base-command variants are torn down by the same gra routine, which treats the pointer
    /// as the shared ACMD_BaseCmd base.
    /// </summary>
    internal unsafe static void DestructBaseCmdNoCom(ACMD_BaseCmdNoCOM* e) {
        gra((ACMD_BaseCmd*)e);
    }

    internal unsafe static void DestructBaseCmdImpl(ACMD_BaseCmdImpl* e) {
        gra((ACMD_BaseCmd*)e);
    }

    /// <summary>
    /// The selected tab ID is a wide-string pointer kept as a 32-bit value at offset 60. The
    /// command owns the buffer, so callers must not free it, and it is freed by the next SelectTab.
    /// </summary>
    internal unsafe static char* GetSelectedTabId(WNDA_ButtonOrientedCmd* e) {
        return (char*)*(int*)((nint)e + 60);
    }

    /// <summary>
    /// Replaces the owned tab ID with a private copy: the old buffer at offset 60 is freed, a new
    /// one sized for the text plus terminator is allocated with gnn, and the characters are copied.
    /// tabID must be non-null and zero-terminated because it is read before any check.
    /// </summary>
    internal unsafe static void SelectTab(WNDA_ButtonOrientedCmd* e, char* tabID) {
        char* h;
        void* r;
        void* i;
        uint t;
        short p;
        char* n;
        uint s;
        uint x;
        t = (uint)*(int*)((nint)e + 60);
        // A zero slot means there is no buffer yet, so nothing is freed on the first call.
        if (t != 0) {
            delete(t);
        }
        h = tabID;
        // Walks h to the terminating zero char; an empty string leaves h at tabID.
        if (*(short*)tabID != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        // Counts characters including the terminator. For "ab", h ends 4 bytes past tabID, 4 >> 1
        // = 2, and adding 1 gives s = 3.
        s = (uint)(int)(((nint)h - (nint)tabID >> 1) + 1);
        // The byte size is s * 2, which is 6 bytes for "ab". A count above 0x7fffffff would
        // overflow the doubling, so the size is pinned to uint.MaxValue instead.
        if (s <= 0x7fffffff) {
            x = s << 1;
        } else {
            x = uint.MaxValue;
        }
        r = gnn(x);
        *(int*)((nint)e + 60) = (int)r;
        n = tabID;
        i = r;
        // The do-while writes the terminator before it stops, so the new buffer always holds a
        // complete string.
        do {
            p = *(short*)n;
            *(short*)i = p;
            n = (char*)((nint)n + 2);
            i = (void*)((nint)i + 2);
        } while (p != 0);
    }

    /// <summary>
    /// The command operation at offset 64 and the panel ID at offset 68 are plain ints, stored and
    /// returned with no validation.
    /// </summary>
    internal unsafe static int GetCommandOperation(WNDA_ButtonOrientedCmd* e) {
        return *(int*)((nint)e + 64);
    }

    internal unsafe static void ApplyCommandOperation(WNDA_ButtonOrientedCmd* e, int commandOperation) {
        *(int*)((nint)e + 64) = commandOperation;
    }

    internal unsafe static int GetSelectedPanelId(WNDA_ButtonOrientedCmd* e) {
        return *(int*)((nint)e + 68);
    }

    internal unsafe static void SelectPanel(WNDA_ButtonOrientedCmd* e, int panelID) {
        *(int*)((nint)e + 68) = panelID;
    }

    /// <summary>
    /// Same ownership as GetSelectedTabId, applied to the dragged-tab buffer at offset 72.
    /// </summary>
    internal unsafe static char* GetDraggedTabId(WNDA_ButtonOrientedCmd* e) {
        return (char*)*(int*)((nint)e + 72);
    }

    /// <summary>
    /// Same free, measure, allocate and copy sequence as SelectTab, applied to the buffer at offset
    /// 72.
    /// </summary>
    internal unsafe static void SetDraggedTabId(WNDA_ButtonOrientedCmd* e, char* tabID) {
        char* h;
        void* r;
        void* i;
        uint t;
        short p;
        char* n;
        uint s;
        uint x;
        t = (uint)*(int*)((nint)e + 72);
        if (t != 0) {
            delete(t);
        }
        h = tabID;
        if (*(short*)tabID != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        // For an empty string s = 1 and x = 2, so the buffer holds only the terminator.
        s = (uint)(int)(((nint)h - (nint)tabID >> 1) + 1);
        if (s <= 0x7fffffff) {
            x = s << 1;
        } else {
            x = uint.MaxValue;
        }
        r = gnn(x);
        *(int*)((nint)e + 72) = (int)r;
        n = tabID;
        i = r;
        do {
            p = *(short*)n;
            *(short*)i = p;
            n = (char*)((nint)n + 2);
            i = (void*)((nint)i + 2);
        } while (p != 0);
    }

    /// <summary>
    /// Returns 0 in every case. LeaveCriticalSection must follow a matching EnterCriticalSection on
    /// the same thread.
    /// </summary>
    internal unsafe static int UnlockCriticalSection(ATL.CComCriticalSection* e) {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)e);
        return 0;
    }

    /// <summary>
    /// In this lock object the critical section starts 4 bytes in, so offset 4 is passed rather
    /// than the object pointer. AcquireCritSecLock uses the same offset, and the two must stay
    /// paired.
    /// </summary>
    internal unsafe static void ReleaseCritSecLock(ATL.en* e) {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)e + 4));
    }

    internal unsafe static int LockCriticalSection(ATL.CComCriticalSection* e) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)e);
        return 0;
    }

    /// <summary>
    /// The safe-delete variant enters the critical section at the start of the object, as
    /// LockCriticalSection does, and also returns 0.
    /// </summary>
    internal unsafe static int LockSafeDeleteCriticalSection(ATL.CComSafeDeleteCriticalSection* e) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)e);
        return 0;
    }

    internal unsafe static void AcquireCritSecLock(ATL.en* e) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)e + 4));
    }

    /// <summary>
    /// Returns 1 only when the GUID's four 32-bit words are 0, 0, 0xc0 and 0x46000000; any other
    /// value gives 0.
    /// </summary>
    internal unsafe static int IsIUnknownIid(_GUID* rguid1) {
        if ((*(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0) && ((*(int*)((nint)rguid1 + 8) == 0xc0 && *(int*)((nint)rguid1 + 12) == 0x46000000))) {
            return 1;
        }
        else {
            return 0;
        }
    }

    /// <summary>
    /// Compares the two 16-byte GUIDs as four 32-bit words and returns 1 only if all four match.
    /// The &amp;&amp; chain stops at the first mismatch.
    /// </summary>
    internal unsafe static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2) {
        if (((*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4)) && (*(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12)))) {
            return 1;
        }
        else {
            return 0;
        }
    }

    /// <summary>
    /// Copies the base-command state with fjk first, then the tabs-mode string. It returns e so
    /// that assignments can chain.
    /// </summary>
    internal unsafe static WNDA_ChangeTabsModeCmd* AssignChangeTabsModeCmd(WNDA_ChangeTabsModeCmd* e, WNDA_ChangeTabsModeCmd* h) {
        // The string at offset 60 is copied into a buffer of this command's own, so the two
        // commands never share one buffer.
        fjk((ACMD_BaseCmdImpl*)e, (ACMD_BaseCmdImpl*)h);
        // Self-assignment skips the string step. SetTabsMode frees the destination buffer before
        // it reads the source, and here both would be the same buffer.
        if (e != h) {
            if (*(int*)((nint)h + 60) != 0) {
                SetTabsMode(e, (char*)*(int*)((nint)h + 60));
            }
            else {
                // A null source string leaves the destination with no buffer: the old one is freed
                // and the slot is zeroed, so a later delete cannot free it twice.
                if (*(int*)((nint)e + 60) != 0) {
                    delete(*(int*)((nint)e + 60));
                }
                *(int*)((nint)e + 60) = 0;
            }
        }
        return e;
    }

    /// <summary>
    /// Runs fjl teardown, then frees the memory only when bit 0 of h is set; h = 0 tears down an
    /// object whose memory is managed elsewhere. It returns e in both cases, so after a freeing
    /// call the returned pointer no longer refers to live memory.
    /// </summary>
    internal unsafe static void* DeleteChangeTabsModeCmd(WNDA_ChangeTabsModeCmd* e, uint h) {
        fjl(e);
        if ((h & 1) != 0) {
            delete(e);
        }
        return e;
    }

    /// <summary>
    /// Only what fjk copies is assigned; nothing else of e is touched.
    /// </summary>
    internal unsafe static ACMD_BaseCmdNoCOM* AssignBaseCmdNoCom(ACMD_BaseCmdNoCOM* e, ACMD_BaseCmdNoCOM* h) {
        fjk((ACMD_BaseCmdImpl*)e, (ACMD_BaseCmdImpl*)h);
        return e;
    }

    /// <summary>
    /// Returns the command's own tabs-mode buffer at offset 60. It is null after assignment from a
    /// command that had none.
    /// </summary>
    internal unsafe static char* GetTabsMode(WNDA_ChangeTabsModeCmd* e) {
        return (char*)*(int*)((nint)e + 60);
    }

    /// <summary>
    /// Same free, measure, allocate and copy sequence as SelectTab. This command also keeps its
    /// string at offset 60.
    /// </summary>
    internal unsafe static void SetTabsMode(WNDA_ChangeTabsModeCmd* e, char* tabsMode) {
        char* h;
        void* r;
        void* i;
        uint t;
        short p;
        char* n;
        uint s;
        uint x;
        t = (uint)*(int*)((nint)e + 60);
        if (t != 0) {
            delete(t);
        }
        h = tabsMode;
        if (*(short*)tabsMode != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        s = (uint)(int)(((nint)h - (nint)tabsMode >> 1) + 1);
        if (s <= 0x7fffffff) {
            x = s << 1;
        } else {
            x = uint.MaxValue;
        }
        r = gnn(x);
        *(int*)((nint)e + 60) = (int)r;
        n = tabsMode;
        i = r;
        do {
            p = *(short*)n;
            *(short*)i = p;
            n = (char*)((nint)n + 2);
            i = (void*)((nint)i + 2);
        } while (p != 0);
    }

    internal unsafe static void DestructContainerWnd(WndA_ContainerWnd* e) {
        return;
    }

    /// <summary>
    /// Allocates 1240 bytes and runs dqd on them. The flag i is set only after dqd returns, so if
    /// dqd throws, the finally block frees the raw memory and the exception continues. A null
    /// allocation returns null without calling dqd.
    /// </summary>
    internal unsafe static WndA_BaseWnd* CreateContainerWnd(WndA_ContainerWnd* e) {
        WndA_ContainerWnd* n;
        WndA_ContainerWnd* h = (WndA_ContainerWnd*)@new(1240);
        bool i = false;
        try {
            if (h != null) {
                n = dqd(h);
                i = true;
            }
            else {
                n = null;
                i = true;
            }
        }
        finally {
            if (!i) {
                delete(h);
            }
        }
        return (WndA_BaseWnd*)n;
    }

    /// <summary>
    /// Hands the field at offset 1192 and pContainer to dvq; this method does no reference handling
    /// of its own.
    /// </summary>
    internal unsafe static void SetContainer(WndA_ContainerWnd* e, IUnknown* pContainer) {
        dvq((ATL.bq*)((nint)e + 1192), pContainer);
    }

    internal unsafe static void ScrollDockWindow(WndA_ContainerWnd* e, int newPos) {
        return;
    }

    /// <summary>
    /// Keeps the caller's pointer unchanged at offset 1204 without copying, so the string must
    /// outlive the window's use of it.
    /// </summary>
    internal unsafe static void SetRetTabCmdUpdateToolId(WndA_ContainerWnd* e, char* pUpdateToolID) {
        *(int*)((nint)e + 1204) = (int)pUpdateToolID;
        return;
    }

    internal unsafe static void PostProcessOnRetTabCmd(WndA_ContainerWnd* e) {
        return;
    }

    /// <summary>
    /// Accepts only 0 as its argument; any nonzero value raises E_POINTER through _com_issue_error.
    /// Otherwise it returns true when the pointer in the slot at offset 0 is non-null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ComPtrNotEqualsNull(nl* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e != 0;
    }

    /// <summary>
    /// The smart-pointer slots for drag-enter, drag-over, drop and slider commands each hold one
    /// 32-bit pointer. Each Init helper zeroes its slot so that an unset slot reads as null.
    /// </summary>
    internal unsafe static of* InitDragEnterCmdPtr(of* e) {
        *(int*)e = 0;
        return e;
    }

    /// <summary>
    /// Raises E_POINTER when the slot is empty; otherwise returns the raw pointer without adding a
    /// reference. The DragOver, Drop and Slider getters follow the same rule.
    /// </summary>
    internal unsafe static SCMD_IDragEnterCmd* GetDragEnterCmd(of* e) {
        SCMD_IDragEnterCmd* h = (SCMD_IDragEnterCmd*)*(int*)e;
        if (h == null) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return h;
    }

    internal unsafe static og* InitDragOverCmdPtr(og* e) {
        *(int*)e = 0;
        return e;
    }

    internal unsafe static SCMD_IDragOverCmd* GetDragOverCmd(og* e) {
        SCMD_IDragOverCmd* h = (SCMD_IDragOverCmd*)*(int*)e;
        if (h == null) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return h;
    }

    internal unsafe static oh* InitDropCmdPtr(oh* e) {
        *(int*)e = 0;
        return e;
    }

    internal unsafe static SCMD_IDropCmd* GetDropCmd(oh* e) {
        SCMD_IDropCmd* h = (SCMD_IDropCmd*)*(int*)e;
        if (h == null) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return h;
    }

    internal unsafe static oe* InitSliderCmdPtr(oe* e) {
        *(int*)e = 0;
        return e;
    }

    internal unsafe static SCMD_ISliderCmd* GetSliderCmd(oe* e) {
        SCMD_ISliderCmd* h = (SCMD_ISliderCmd*)*(int*)e;
        if (h == null) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return h;
    }

    /// <summary>
    /// Mirror of ComPtrNotEqualsNull with the same nonzero-argument rule; it returns true when the
    /// slot is empty.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ComPtrEqualsNull(nl* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e == 0;
    }

    /// <summary>
    /// Chooses between two helpers by whether pv is null. The null branch passes an explicit null,
    /// and riid and ppv go through unchanged. QueryInterfaceB, C and D have the same shape with
    /// their own helper pairs.
    /// </summary>
    internal unsafe static int QueryInterfaceA(void* pv, _GUID* riid, void** ppv) {
        int result;
        if (pv == null) {
            result = flp(null, riid, ppv);
        }
        else {
            result = flq(pv, riid, ppv);
        }
        return result;
    }

    internal unsafe static int QueryInterfaceB(void* pv, _GUID* riid, void** ppv) {
        int result;
        if (pv == null) {
            result = flr(null, riid, ppv);
        }
        else {
            result = fls(pv, riid, ppv);
        }
        return result;
    }

    internal unsafe static int QueryInterfaceC(void* pv, _GUID* riid, void** ppv) {
        int result;
        if (pv == null) {
            result = flt(null, riid, ppv);
        }
        else {
            result = flu(pv, riid, ppv);
        }
        return result;
    }

    internal unsafe static int QueryInterfaceD(void* pv, _GUID* riid, void** ppv) {
        int result;
        if (pv == null) {
            result = flv(null, riid, ppv);
        }
        else {
            result = flw(pv, riid, ppv);
        }
        return result;
    }

    /// <summary>
    /// Forwards to grd with the wrapper pointer treated as the SCMD_SliderCmd itself, so this
    /// interface sits at offset 0 of that object.
    /// </summary>
    internal unsafe static int SliderCmdQueryInterface(ATL.zt* e, _GUID* iid, void** ppvObject) {
        return grd((SCMD_SliderCmd*)e, iid, ppvObject);
    }

    /// <summary>
    /// Release and AddRef return 0 without touching the count at offset 4. Only
    /// SliderCmdIncrementRef changes that count.
    /// </summary>
    internal unsafe static int SliderCmdRelease(ATL.zu* e) {
        return 0;
    }

    internal unsafe static int SliderCmdAddRef(ATL.zu* e) {
        return 0;
    }

    /// <summary>
    /// Increments the 32-bit count at offset 4 and returns the new value; a count of 2 becomes 3,
    /// and 3 is returned.
    /// </summary>
    internal unsafe static uint SliderCmdIncrementRef(ATL.zu* e) {
        *(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
        return (uint)*(int*)((nint)e + 4);
    }

    internal unsafe static int DragEnterCmdQueryInterface(ATL.zw* e, _GUID* iid, void** ppvObject) {
        return gre((SCMD_DragEnterCmd*)e, iid, ppvObject);
    }

    internal unsafe static int DragEnterCmdRelease(ATL.zx* e) {
        return 0;
    }

    internal unsafe static int DragEnterCmdAddRef(ATL.zx* e) {
        return 0;
    }

    /// <summary>
    /// Same increment-and-return of the count at offset 4 as SliderCmdIncrementRef.
    /// </summary>
    internal unsafe static uint DragEnterCmdIncrementRef(ATL.zx* e) {
        *(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
        return (uint)*(int*)((nint)e + 4);
    }

    internal unsafe static int DragOverCmdQueryInterface(ATL.zz* e, _GUID* iid, void** ppvObject) {
        return grr((SCMD_DragOverCmd*)e, iid, ppvObject);
    }

    internal unsafe static int DragOverCmdAddRef(ATL.aaa* e) {
        return 0;
    }

    internal unsafe static int DragOverCmdRelease(ATL.aaa* e) {
        return 0;
    }

    internal unsafe static uint DragOverCmdIncrementRef(ATL.aaa* e) {
        *(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
        return (uint)*(int*)((nint)e + 4);
    }

    /// <summary>
    /// This interface lies 28 bytes into SCMD_DropCmd, so 28 is subtracted to reach the start of
    /// the object before forwarding to gse. The slider, drag-enter and drag-over forwarders cast
    /// directly.
    /// </summary>
    internal unsafe static int DropCmdQueryInterface(ATL.aac* e, _GUID* iid, void** ppvObject) {
        return gse((SCMD_DropCmd*)((nint)e - 28), iid, ppvObject);
    }

    internal unsafe static int DropCmdAddRef(ATL.aad* e) {
        return 0;
    }

    internal unsafe static int DropCmdRelease(ATL.aad* e) {
        return 0;
    }

    internal unsafe static uint DropCmdIncrementRef(ATL.aad* e) {
        *(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
        return (uint)*(int*)((nint)e + 4);
    }

    /// <summary>
    /// Each Destroy helper casts to the concrete command type and calls its teardown. The Impl
    /// variants call the same routine as the plain ones, while the Wrapper variants call fmn, fnc
    /// or fnr on the wrapper type.
    /// </summary>
    internal unsafe static void DestroySliderCmd(ATL.zv* e) {
        gsr((SCMD_SliderCmd*)e);
    }

    internal unsafe static void DestroyDragEnterCmd(ATL.zy* e) {
        gss((SCMD_DragEnterCmd*)e);
    }

    internal unsafe static void DestroyDragOverCmd(ATL.aab* e) {
        gst((SCMD_DragOverCmd*)e);
    }

    internal unsafe static void DestroyDropCmd(ATL.aae* e) {
        gsu((SCMD_DropCmd*)e);
    }

    internal unsafe static void DestroySliderCmdImpl(ATL.zv* e) {
        gsr((SCMD_SliderCmd*)e);
    }

    internal unsafe static void DestroyDragEnterCmdWrapper(ATL.zw* e) {
        fmn(e);
    }

    internal unsafe static void DestroyDragEnterCmdImpl(ATL.zy* e) {
        gss((SCMD_DragEnterCmd*)e);
    }

    internal unsafe static void DestroyDragOverCmdWrapper(ATL.zz* e) {
        fnc(e);
    }

    internal unsafe static void DestroyDragOverCmdImpl(ATL.aab* e) {
        gst((SCMD_DragOverCmd*)e);
    }

    internal unsafe static void DestroyDropCmdWrapper(ATL.aac* e) {
        fnr(e);
    }

    internal unsafe static void DestroyDropCmdImpl(ATL.aae* e) {
        gsu((SCMD_DropCmd*)e);
    }

    internal unsafe static void SliderCmdFinalize(ATL.zu* e) {
        return;
    }

    internal unsafe static void DragEnterCmdFinalize(ATL.zx* e) {
        return;
    }

    internal unsafe static void DragOverCmdFinalize(ATL.aaa* e) {
        return;
    }

    internal unsafe static void DropCmdFinalize(ATL.aad* e) {
        return;
    }

    /// <summary>
    /// Same zero-only argument rule as ComPtrNotEqualsNull, applied to the drag-enter slot. The
    /// next three differ only in slot type, and the IsNull group after them inverts the result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DragEnterCmdPtrNotNull(of* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DragOverCmdPtrNotNull(og* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DropCmdPtrNotNull(oh* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SliderCmdPtrNotNull(oe* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DragEnterCmdPtrIsNull(of* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e == 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DragOverCmdPtrIsNull(og* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e == 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DropCmdPtrIsNull(oh* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e == 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SliderCmdPtrIsNull(oe* e, int @null) {
        if (@null != 0) {
            _com_issue_error(unchecked((int)0x80004003)); // E_POINTER
        }
        return *(int*)e == 0;
    }

    /// <summary>
    /// Both initializers zero the single 32-bit slot so that an unset value reads as null.
    /// </summary>
    internal unsafe static ATL.dh* InitClsid(ATL.dh* e) {
        *(int*)e = 0;
        return e;
    }

    internal unsafe static ATL.bq* InitComBstr(ATL.bq* e) {
        *(int*)e = 0;
        return e;
    }

    internal unsafe static WNDA_GDAStripModeCmd* AssignGdaStripModeCmd(WNDA_GDAStripModeCmd* e, WNDA_GDAStripModeCmd* src) {
        return e;
    }

    /// <summary>
    /// Runs teardown through fsv, then frees the memory only when bit 0 of h is set, as in
    /// DeleteChangeTabsModeCmd.
    /// </summary>
    internal unsafe static void* DeleteGdaStripModeCmd(WNDA_GDAStripModeCmd* e, uint h) {
        fsv(e);
        if ((h & 1) != 0) {
            delete(e);
        }
        return e;
    }

    /// <summary>
    /// The strip-mode string also lives at offset 60 and is owned by the command.
    /// </summary>
    internal unsafe static char* GetGdaStripMode(WNDA_GDAStripModeCmd* e) {
        return (char*)*(int*)((nint)e + 60);
    }

    /// <summary>
    /// Same free, measure, allocate and copy steps as SelectTab. A string of n characters needs (n
    /// + 1) * 2 bytes, so four characters take 10 bytes.
    /// </summary>
    internal unsafe static void SetGdaStripMode(WNDA_GDAStripModeCmd* e, char* wsGDAStripMode) {
        char* h;
        void* r;
        void* i;
        uint t;
        short p;
        char* n;
        uint s;
        uint x;
        t = (uint)*(int*)((nint)e + 60);
        if (t != 0) {
            delete(t);
        }
        h = wsGDAStripMode;
        if (*(short*)wsGDAStripMode != 0) {
            do {
                h = (char*)((nint)h + 2);
            } while (*(short*)h != 0);
        }
        s = (uint)(int)(((nint)h - (nint)wsGDAStripMode >> 1) + 1);
        if (s <= 0x7fffffff) {
            x = s << 1;
        } else {
            x = uint.MaxValue;
        }
        r = gnn(x);
        *(int*)((nint)e + 60) = (int)r;
        n = wsGDAStripMode;
        i = r;
        do {
            p = *(short*)n;
            *(short*)i = p;
            n = (char*)((nint)n + 2);
            i = (void*)((nint)i + 2);
        } while (p != 0);
    }

    internal unsafe static WNDA_GDAStripWavingModeCmd* AssignGdaStripWavingModeCmd(WNDA_GDAStripWavingModeCmd* e, WNDA_GDAStripWavingModeCmd* src) {
        return e;
    }

    /// <summary>
    /// Any nonzero byte at offset 60 reads as true. The setter writes the bool as one byte at the
    /// same offset.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool GetShowGdaStrip(WNDA_GDAStripWavingModeCmd* e) {
        return *(byte*)((nint)e + 60) != 0;
    }

    internal unsafe static void SetShowGdaStrip(WNDA_GDAStripWavingModeCmd* e, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowGDAStrip) {
        *(bool*)((nint)e + 60) = bShowGDAStrip;
    }

    /// <summary>
    /// Copies only the 32-bit field at offset 4; the other bytes of e stay as they were.
    /// </summary>
    internal unsafe static WndA_GraphRenderer* AssignGraphRenderer(WndA_GraphRenderer* e, WndA_GraphRenderer* h) {
        *(int*)((nint)e + 4) = *(int*)((nint)h + 4);
        return e;
    }

    internal unsafe static SR_GraphRenderer* AssignSrGraphRenderer(SR_GraphRenderer* e, SR_GraphRenderer* h) {
        return e;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores it as 32 bits at offset 0. This must
    /// run before SetRenderer or GetRenderer, because both rebuild the handle from that slot with
    /// GCHandle.FromIntPtr, which rejects zero.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static aat* InitRendererHandle(aat* e) {
        System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)e = (int)h.ToPointer();
        return e;
    }

    /// <summary>
    /// Retargets the existing handle instead of allocating a new one. The slot keeps the same
    /// handle value, and the renderer stays reachable for the garbage collector while the handle is
    /// alive.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static aat* SetRenderer(aat* e, Talredex.WND_GraphRenderer t) {
        System.Runtime.InteropServices.GCHandle i = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
        i.Target = t;
        return e;
    }

    /// <summary>
    /// Reads the handle's Target and casts it; a handle that was never retargeted gives null.
    /// </summary>
    internal unsafe static Talredex.WND_GraphRenderer GetRenderer(aat* e) {
        return (Talredex.WND_GraphRenderer)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
    }

    /// <summary>
    /// Calls fvz first, then frees the pointer held at offset 4 and zeroes that slot, so a second
    /// teardown finds nothing to free.
    /// </summary>
    internal unsafe static void DestroySymbolList(std.aak* e) {
        fvz(e);
        delete(*(int*)((nint)e + 4));
        *(int*)((nint)e + 4) = 0;
    }

    /// <summary>
    /// Writes the list's node pointer from offset 4 into the caller's iterator and returns that
    /// same iterator; nothing is allocated.
    /// </summary>
    internal unsafe static std.aak.aam* SymbolListBegin(std.aak* e, std.aak.aam* h) {
        *(int*)h = *(int*)((nint)e + 4);
        return h;
    }

    /// <summary>
    /// Returns the element count kept at offset 8, read unchanged.
    /// </summary>
    internal unsafe static uint SymbolListSize(std.aak* e) {
        return (uint)*(int*)((nint)e + 8);
    }

    /// <summary>
    /// The value sits 8 bytes into the node the iterator points to. The double and date iterators
    /// use the same offset.
    /// </summary>
    internal unsafe static std.lj* SymbolIteratorValue(std.aak.aam* e) {
        return (std.lj*)(*(int*)e + 8);
    }

    /// <summary>
    /// Two iterators are equal exactly when they hold the same node pointer; the values are never
    /// compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SymbolIteratorNotEquals(std.aak.aal* e, std.aak.aal* _Right) {
        return *(int*)e != *(int*)_Right;
    }

    /// <summary>
    /// Unlike the symbol list, the double and date teardowns only call fvm or fvs and do not free
    /// or zero offset 4 here.
    /// </summary>
    internal unsafe static void DestroyDoubleList(std.aan* e) {
        fvm(e);
    }

    internal unsafe static std.aan.aap* DoubleListBegin(std.aan* e, std.aan.aap* h) {
        *(int*)h = *(int*)((nint)e + 4);
        return h;
    }

    internal unsafe static uint DoubleListSize(std.aan* e) {
        return (uint)*(int*)((nint)e + 8);
    }

    internal unsafe static double* DoubleIteratorValue(std.aan.aap* e) {
        return (double*)(*(int*)e + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DoubleIteratorNotEquals(std.aan.aao* e, std.aan.aao* _Right) {
        return *(int*)e != *(int*)_Right;
    }

    internal unsafe static void DestroyDateList(std.aaq* e) {
        fvs(e);
    }

    internal unsafe static std.aaq.aas* DateListBegin(std.aaq* e, std.aaq.aas* h) {
        *(int*)h = *(int*)((nint)e + 4);
        return h;
    }

    internal unsafe static uint DateListSize(std.aaq* e) {
        return (uint)*(int*)((nint)e + 8);
    }

    internal unsafe static RWDate* DateIteratorValue(std.aaq.aas* e) {
        return (RWDate*)(*(int*)e + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DateIteratorNotEquals(std.aaq.aar* e, std.aaq.aar* _Right) {
        return *(int*)e != *(int*)_Right;
    }

    internal unsafe static void ReleaseDoubleAllocator(std.aau* e) {
        return;
    }

    internal unsafe static void ReleaseSymbolListBase(std.aav* e) {
        return;
    }

    internal unsafe static void ReleaseDoubleListBase(std.aaw* e) {
        return;
    }

    internal unsafe static void ReleaseDateListBase(std.aax* e) {
        return;
    }

    internal unsafe static void ReleaseSymbolAllocator(std.aay* e) {
        return;
    }

    internal unsafe static void ReleaseDoubleListAllocator(std.aaz* e) {
        return;
    }

    internal unsafe static void ReleaseDateListAllocator(std.aba* e) {
        return;
    }

    internal unsafe static void ReleaseSymbolListValue(std.abb* e) {
        return;
    }

    internal unsafe static void ReleaseDoubleListValue(std.abc* e) {
        return;
    }

    /// <summary>
    /// Reinterprets the node as a pointer to its first field, the 32-bit link at offset 0.
    /// </summary>
    internal unsafe static std.aba._Node** SymbolNodeAsRef(std.aba._Node* _Pnode) {
        return (std.aba._Node**)_Pnode;
    }

    /// <summary>
    /// Same steps as DestroySymbolList.
    /// </summary>
    internal unsafe static void DestroySymbolListImpl(std.aak* e) {
        fvz(e);
        delete(*(int*)((nint)e + 4));
        *(int*)((nint)e + 4) = 0;
    }

    internal unsafe static void InitSymbolIterator(std.abd* e) {
        return;
    }

    internal unsafe static std.aak.aam* MakeSymbolIterator(std.aak.aam* e, std.aba._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    internal unsafe static std.lj* SymbolConstIteratorValue(std.aak.aal* e) {
        return (std.lj*)(*(int*)e + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SymbolIteratorEquals(std.aak.aal* e, std.aak.aal* _Right) {
        return *(int*)e == *(int*)_Right;
    }

    internal unsafe static std.abb._Node** DoubleNodeAsRef(std.abb._Node* _Pnode) {
        return (std.abb._Node**)_Pnode;
    }

    internal unsafe static void ReleaseDoubleListImpl(std.abe* e) {
        return;
    }

    internal unsafe static std.aan.aap* MakeDoubleIterator(std.aan.aap* e, std.abb._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    internal unsafe static double* DoubleConstIteratorValue(std.aan.aao* e) {
        return (double*)(*(int*)e + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DoubleIteratorEquals(std.aan.aao* e, std.aan.aao* _Right) {
        return *(int*)e == *(int*)_Right;
    }

    internal unsafe static std.abc._Node** DateNodeAsRef(std.abc._Node* _Pnode) {
        return (std.abc._Node**)_Pnode;
    }

    internal unsafe static void ReleaseDateListImpl(std.abf* e) {
        return;
    }

    internal unsafe static std.aaq.aas* MakeDateIterator(std.aaq.aas* e, std.abc._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    internal unsafe static RWDate* DateConstIteratorValue(std.aaq.aar* e) {
        return (RWDate*)(*(int*)e + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool DateIteratorEquals(std.aaq.aar* e, std.aaq.aar* _Right) {
        return *(int*)e == *(int*)_Right;
    }

    /// <summary>
    /// Returns the address of the node link at offset 4. The value follows at offset 8, matching
    /// the iterator helpers.
    /// </summary>
    internal unsafe static std.aba._Node** SymbolNextNode(std.aba._Node* _Pnode) {
        return (std.aba._Node**)((nint)_Pnode + 4);
    }

    internal unsafe static std.lj* SymbolNodeValue(std.aba._Node* _Pnode) {
        return (std.lj*)((nint)_Pnode + 8);
    }

    /// <summary>
    /// The count argument is ignored; each call frees exactly one node.
    /// </summary>
    internal unsafe static void DeallocateSymbolNode(std.abg* e, std.aba._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    internal unsafe static void DestroySymbolNodePtr(std.abh* e, std.aba._Node** _Ptr) {
        return;
    }

    internal unsafe static std.aak.aal* MakeSymbolConstIterator(std.aak.aal* e, std.aba._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    internal unsafe static std.abb._Node** DoubleNextNode(std.abb._Node* _Pnode) {
        return (std.abb._Node**)((nint)_Pnode + 4);
    }

    internal unsafe static double* DoubleNodeValue(std.abb._Node* _Pnode) {
        return (double*)((nint)_Pnode + 8);
    }

    internal unsafe static void DeallocateDoubleNode(std.abi* e, std.abb._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    internal unsafe static void DestroyDoubleNodePtr(std.abj* e, std.abb._Node** _Ptr) {
        return;
    }

    internal unsafe static std.aan.aao* MakeDoubleConstIterator(std.aan.aao* e, std.abb._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    internal unsafe static std.abc._Node** DateNextNode(std.abc._Node* _Pnode) {
        return (std.abc._Node**)((nint)_Pnode + 4);
    }

    internal unsafe static RWDate* DateNodeValue(std.abc._Node* _Pnode) {
        return (RWDate*)((nint)_Pnode + 8);
    }

    internal unsafe static void DeallocateDateNode(std.abk* e, std.abc._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    internal unsafe static void DestroyDateNodePtr(std.abl* e, std.abc._Node** _Ptr) {
        return;
    }

    internal unsafe static std.aaq.aar* MakeDateConstIterator(std.aaq.aar* e, std.abc._Node* _Pnode) {
        *(int*)e = (int)_Pnode;
        return e;
    }

    /// <summary>
    /// Symbol values are torn down with gta at offset 8, while the double and date versions do
    /// nothing. The same split holds for the NodeValue destructors.
    /// </summary>
    internal unsafe static void DestroySymbolNode(std.abg* e, std.aba._Node* _Ptr) {
        gta((std.lj*)((nint)_Ptr + 8));
    }

    internal unsafe static void DestroyDoubleNode(std.abi* e, std.abb._Node* _Ptr) {
        return;
    }

    internal unsafe static void DestroyDateNode(std.abk* e, std.abc._Node* _Ptr) {
        return;
    }

    internal unsafe static void DestroySymbolNodeRef(std.aba._Node** _Ptr) {
        return;
    }

    internal unsafe static void DestroyDoubleNodeRef(std.abb._Node** _Ptr) {
        return;
    }

    internal unsafe static void DestroyDateNodeRef(std.abc._Node** _Ptr) {
        return;
    }

    internal unsafe static void DestroySymbolNodeValue(std.aba._Node* _Ptr) {
        gta((std.lj*)((nint)_Ptr + 8));
    }

    internal unsafe static void DestroyDoubleNodeValue(std.abb._Node* _Ptr) {
        return;
    }

    internal unsafe static void DestroyDateNodeValue(std.abc._Node* _Ptr) {
        return;
    }

    /// <summary>
    /// Destroys the value with gta, then frees the node only when bit 0 of h is set.
    /// </summary>
    internal unsafe static void* DeleteSymbolNode(std.aba._Node* e, uint h) {
        gta((std.lj*)((nint)e + 8));
        if ((h & 1) != 0) {
            delete(e);
        }
        return e;
    }

    internal unsafe static void DestructSymbolNode(std.aba._Node* e) {
        gta((std.lj*)((nint)e + 8));
    }

    internal unsafe static void DestructImageWnd(WndA_ImageWnd* e) {
        return;
    }

    /// <summary>
    /// Builds the window the same way CreateContainerWnd does, using 0x04d0 bytes and dqh. It then
    /// allocates a 4-byte holder containing a new empty GCHandle and stores the holder's address at
    /// offset 4 of the window. Each allocation is freed again if the step right after it throws.
    /// </summary>
    internal unsafe static WndA_BaseWnd* CreateImageWnd(WndA_ImageWnd* e) {
        pk* n;
        WndA_ImageWnd* i;
        WndA_ImageWnd* h = (WndA_ImageWnd*)@new(0x04d0);
        bool s = false;
        try {
            if (h != null) {
                i = dqh(h);
                s = true;
            }
            else {
                i = null;
                s = true;
            }
        }
        finally {
            if (!s) {
                delete(h);
            }
        }
        pk* p;
        // If the holder allocation returns null, null is stored at offset 4 instead of a holder.
        n = (pk*)@new(4);
        bool t = false;
        try {
            if (n != null) {
                System.IntPtr r = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
                *(int*)n = (int)r.ToPointer();
                p = n;
                t = true;
            }
            else {
                p = null;
                t = true;
            }
        }
        finally {
            if (!t) {
                delete(n);
            }
        }
        *(int*)((nint)i + 4) = (int)p;
        return (WndA_BaseWnd*)i;
    }

    /// <summary>
    /// Returns the pointer at offset 1192 unchanged; no reference is added.
    /// </summary>
    internal unsafe static IMG_ImageInterface* GetImageInterface(WndA_ImageWnd* e) {
        return (IMG_ImageInterface*)*(int*)((nint)e + 1192);
    }

    internal unsafe static void ShowImage(WndA_ImageWnd* e, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool draw, uint color) {
        return;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool GetColorAt(WndA_ImageWnd* e, uint* pcolor) {
        return true;
    }

    /// <summary>
    /// Runs teardown through fyy, then frees the memory only when bit 0 of h is set.
    /// </summary>
    internal unsafe static void* DeleteMdiFrameWnd(WndA_MDIFrameWnd* e, uint h) {
        fyy(e);
        if ((h & 1) != 0) {
            delete(e);
        }
        return e;
    }

    /// <summary>
    /// Frees the GCHandle held in the slot and zeroes the slot, then frees the 4-byte holder itself
    /// when bit 0 of h is set. This undoes the holder that CreateImageWnd sets up.
    /// </summary>
    internal unsafe static void* DeleteHandleHolder(pk* e, uint h) {
        System.Runtime.InteropServices.GCHandle n = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
        n.Free();
        *(int*)e = 0;
        if ((h & 1) != 0) {
            delete(e);
        }
        return e;
    }
}
}
