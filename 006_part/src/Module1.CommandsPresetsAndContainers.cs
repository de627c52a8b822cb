using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// The command-specific fields of these command types start at offset 76 or later. This one's
    /// id is at 92 and its flag is at 96.
    /// </summary>
    internal static unsafe void SetDropCommandId(LM2_AppDropCmd* c, int id)
    {
        var _this = c;
        *(int*)((byte*)_this + 92) = id;
    }

    /// <summary>
    /// Reads the flag as a single byte; any nonzero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFromMs(LM2_AppDropCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 96) != 0;
    }

    internal static unsafe void SetFromMs(LM2_AppDropCmd* c, [MarshalAs(UnmanagedType.U1)] bool bFromMS)
    {
        var _this = c;
        *(bool*)((byte*)_this + 96) = bFromMS;
    }

    /// <summary>
    /// Returns the destination without touching src; no field is copied. The other Copy*Cmd and
    /// Copy*Provider helpers below act the same way.
    /// </summary>
    internal static unsafe LM2_AppLayoutWizardCmd* CopyLayoutWizardCmd(LM2_AppLayoutWizardCmd* c, LM2_AppLayoutWizardCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe LM2_ApplicationDescProvider* CopyDescProvider(LM2_ApplicationDescProvider* c, LM2_ApplicationDescProvider* e)
    {
        var _this = c;
        return _this;
    }

    /// <summary>
    /// Returns at once on self-assignment; otherwise it copies both handles and returns the
    /// destination so calls can be chained.
    /// </summary>
    internal static unsafe LM2_ApplicationDesc* AssignApplicationDesc(LM2_ApplicationDesc* c, LM2_ApplicationDesc* source)
    {
        var _this = c;
        if (_this == source)
            return _this;
        CopyApplicationDescFields(c, source);
        return _this;
    }

    /// <summary>
    /// Replaces the descriptor's two ref-counted string handles (offset 0 and offset 4) with the
    /// source's, sharing them rather than duplicating the text. Each old handle is passed to frs
    /// and zeroed before the new one is stored, and the new one gets its count raised at int offset
    /// 2.
    /// </summary>
    internal static unsafe void CopyApplicationDescFields(LM2_ApplicationDesc* c, LM2_ApplicationDesc* source)
    {
        var _this = c;
        // The guard matters: with the same handle on both sides, frs would run before the count is
        // raised, and the shared handle could be lost while it is still in use.
        if (_this != source)
        {
            uint p1 = *(uint*)_this;
            if (p1 != 0)
            {
                frs(p1);
                *(int*)_this = 0;
            }

            // A zero handle is copied as zero and no count is raised, so an empty source field
            // leaves this field empty.
            int p2 = *(int*)source;
            *(int*)_this = p2;
            if (p2 != 0)
                InterlockedIncrement((int*)p2 + 2);
        }

        // The second handle starts 4 bytes in, right after the first.
        var sourceName = (_bstr_t*)((byte*)source + 4);
        var _thisName = (_bstr_t*)((byte*)_this + 4);
        // This guard mirrors the one above for the second handle. When the descriptors are
        // distinct their fields at offset 4 are distinct too, so both guards fail only when the
        // descriptors are one object.
        if (_thisName != sourceName)
        {
            uint t1 = *(uint*)_thisName;
            if (t1 != 0)
            {
                frs(t1);
                *(int*)_thisName = 0;
            }

            int t2 = *(int*)sourceName;
            *(int*)_thisName = t2;
            if (t2 != 0)
                InterlockedIncrement((int*)t2 + 2);
        }
    }

    internal static unsafe void SetGdaType(LM2_ApplicationDesc* c, char* sGDAType)
    {
        var _this = c;
        gtu((_bstr_t*)_this, sGDAType);
    }

    internal static unsafe void SetDisplayName(LM2_ApplicationDesc* c, char* sDisplayName)
    {
        var _this = c;
        gtu((_bstr_t*)((byte*)_this + 4), sDisplayName);
    }

    internal static unsafe LM2_AppLocalizePanelCmd* CopyLocalizePanelCmd(LM2_AppLocalizePanelCmd* c, LM2_AppLocalizePanelCmd* source)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe int GetPanelId(LM2_AppLocalizePanelCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 76);
    }

    internal static unsafe void SetPanelId(LM2_AppLocalizePanelCmd* c, int lPanelID)
    {
        var _this = c;
        *(int*)((byte*)_this + 76) = lPanelID;
    }

    internal static unsafe int GetPanelMonitor(LM2_AppLocalizePanelCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 80);
    }

    internal static unsafe void SetPanelMonitor(LM2_AppLocalizePanelCmd* c, int mon)
    {
        var _this = c;
        *(int*)((byte*)_this + 80) = mon;
    }

    internal static unsafe LM2_AppPanelDragStart* CopyPanelDragStart(LM2_AppPanelDragStart* c, LM2_AppPanelDragStart* source)
    {
        var _this = c;
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDragStart(LM2_AppPanelDragStart* c)
    {
        var _this = c;
        return *((byte*)_this + 76) != 0;
    }

    internal static unsafe void SetDragStart(LM2_AppPanelDragStart* c, [MarshalAs(UnmanagedType.U1)] bool start)
    {
        var _this = c;
        *(bool*)((byte*)_this + 76) = start;
    }

    internal static unsafe LM2_AppPanelSizeCmd* CopyPanelSizeCmd(LM2_AppPanelSizeCmd* c, LM2_AppPanelSizeCmd* source)
    {
        var _this = c;
        return _this;
    }

    /// <summary>
    /// Releases only the string-like member at offset 16; the rest of the size record is plain
    /// ints.
    /// </summary>
    internal static unsafe void ReleaseSize(LM2_Size* c)
    {
        var this_ptr = c;
        lng((NativeStandard.aw*)((byte*)this_ptr + 16));
    }

    /// <summary>
    /// Returns a pointer into the command, not a copy. The four ints follow at 76, 80, 84 and 88
    /// (top, left, height, width).
    /// </summary>
    internal static unsafe LM2_Size* GetPanelSize(LM2_AppPanelSizeCmd* c)
    {
        var _this = c;
        return (LM2_Size*)((byte*)_this + 76);
    }

    internal static unsafe void SetPanelSizeTop(LM2_AppPanelSizeCmd* c, int top)
    {
        var _this = c;
        *(int*)((byte*)_this + 76) = top;
    }

    internal static unsafe void SetPanelSizeLeft(LM2_AppPanelSizeCmd* c, int left)
    {
        var _this = c;
        *(int*)((byte*)_this + 80) = left;
    }

    internal static unsafe void SetPanelSizeHeight(LM2_AppPanelSizeCmd* c, int height)
    {
        var _this = c;
        *(int*)((byte*)_this + 84) = height;
    }

    internal static unsafe void SetPanelSizeWidth(LM2_AppPanelSizeCmd* c, int width)
    {
        var _this = c;
        *(int*)((byte*)_this + 88) = width;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPanelSizeToggled(LM2_AppPanelSizeCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 120) != 0;
    }

    internal static unsafe void SetPanelSizeToggle(LM2_AppPanelSizeCmd* c, [MarshalAs(UnmanagedType.U1)] bool toggle)
    {
        var _this = c;
        *(bool*)((byte*)_this + 120) = toggle;
    }

    internal static unsafe LM2_AppPopupCmd* CopyPopupCmd(LM2_AppPopupCmd* c, LM2_AppPopupCmd* source)
    {
        var _this = c;
        return _this;
    }

    /// <summary>
    /// This returns the same address as GetPopupNameView; both are views of the name stored in the
    /// command.
    /// </summary>
    internal static unsafe NativeStandard.aw* GetPopupName(LM2_AppPopupCmd* c)
    {
        var _this = c;
        return (NativeStandard.aw*)((byte*)_this + 76);
    }

    internal static unsafe NativeStandard.aw* GetPopupNameView(LM2_AppPopupCmd* c)
    {
        var _this = c;
        return (NativeStandard.aw*)((byte*)_this + 76);
    }

    /// <summary>
    /// The name is copied in through llx rather than by taking over the pointer.
    /// </summary>
    internal static unsafe void SetPopupName(LM2_AppPopupCmd* c, NativeStandard.aw* popupName)
    {
        var _this = c;
        llx((NativeStandard.aw*)((byte*)_this + 76), popupName);
    }

    /// <summary>
    /// Stores the window pointer only; the command does not take ownership.
    /// </summary>
    internal static unsafe void SetPopupWindow(LM2_AppPopupCmd* c, void* window)
    {
        var _this = c;
        *(void**)((byte*)_this + 104) = window;
    }

    internal static unsafe void* GetPopupWindow(LM2_AppPopupCmd* c)
    {
        var _this = c;
        return *(void**)((byte*)_this + 104);
    }

    internal static unsafe LM2_AppPresetLayoutCmd* CopyPresetLayoutCmd(LM2_AppPresetLayoutCmd* c, LM2_AppPresetLayoutCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe int GetPresetLayoutId(LM2_AppPresetLayoutCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 76);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPresetSave(LM2_AppPresetLayoutCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 80) != 0;
    }

    internal static unsafe void SetPresetLayoutId(LM2_AppPresetLayoutCmd* c, int id)
    {
        var _this = c;
        *(int*)((byte*)_this + 76) = id;
    }

    internal static unsafe void SetPresetSave(LM2_AppPresetLayoutCmd* c, [MarshalAs(UnmanagedType.U1)] bool bSave)
    {
        var _this = c;
        *(bool*)((byte*)_this + 80) = bSave;
    }

    /// <summary>
    /// The tool id text is kept in the string member at offset 84, just after the save flag at 80.
    /// </summary>
    internal static unsafe void SetPresetToolId(LM2_AppPresetLayoutCmd* c, char* pToolID)
    {
        var _this = c;
        llx((NativeStandard.aw*)((byte*)_this + 84), pToolID);
    }

    internal static unsafe LM2_AppRemoveContainerCmd* CopyRemoveContainerCmd(LM2_AppRemoveContainerCmd* c, LM2_AppRemoveContainerCmd* source)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe LM2_BasicContainer* GetRemovedContainer(LM2_AppRemoveContainerCmd* c)
    {
        var _this = c;
        return *(LM2_BasicContainer**)((byte*)_this + 76);
    }

    internal static unsafe void SetRemovedContainer(LM2_AppRemoveContainerCmd* c, LM2_BasicContainer* pContainer)
    {
        var _this = c;
        *(LM2_BasicContainer**)((byte*)_this + 76) = pContainer;
    }

    internal static unsafe LM2_AppStackEnlargeCmd* CopyStackEnlargeCmd(LM2_AppStackEnlargeCmd* c, LM2_AppStackEnlargeCmd* source)
    {
        var _this = c;
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStackRefresh(LM2_AppStackEnlargeCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 76) != 0;
    }

    internal static unsafe void SetStackRefresh(LM2_AppStackEnlargeCmd* c, [MarshalAs(UnmanagedType.U1)] bool refresh)
    {
        var _this = c;
        *(bool*)((byte*)_this + 76) = refresh;
    }

    internal static unsafe WndA_BaseWnd* GetStackWnd(LM2_AppStackEnlargeCmd* c)
    {
        var _this = c;
        return *(WndA_BaseWnd**)((byte*)_this + 80);
    }

    internal static unsafe void SetStackWnd(LM2_AppStackEnlargeCmd* c, WndA_BaseWnd* pWnd)
    {
        var _this = c;
        *(WndA_BaseWnd**)((byte*)_this + 80) = pWnd;
    }

    internal static unsafe LM2_AppUpdateByDDPCmd* CopyUpdateByDdpCmd(LM2_AppUpdateByDDPCmd* c, LM2_AppUpdateByDDPCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe PD_ProcessedData* GetUpdateProcessedData(LM2_AppUpdateByDDPCmd* c)
    {
        var _this = c;
        return *(PD_ProcessedData**)((byte*)_this + 76);
    }

    internal static unsafe void SetUpdateProcessedData(LM2_AppUpdateByDDPCmd* c, PD_ProcessedData* pPD)
    {
        var _this = c;
        *(PD_ProcessedData**)((byte*)_this + 76) = pPD;
    }

    internal static unsafe LM2_AppWindowResizeCmd* CopyWindowResizeCmd(LM2_AppWindowResizeCmd* c, LM2_AppWindowResizeCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe int GetResizeWidth(LM2_AppWindowResizeCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 76);
    }

    internal static unsafe void SetResizeWidth(LM2_AppWindowResizeCmd* c, int w)
    {
        var _this = c;
        *(int*)((byte*)_this + 76) = w;
    }

    internal static unsafe int GetResizeHeight(LM2_AppWindowResizeCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 80);
    }

    internal static unsafe void SetResizeHeight(LM2_AppWindowResizeCmd* c, int h)
    {
        var _this = c;
        *(int*)((byte*)_this + 80) = h;
    }

    internal static unsafe LM2_AppWindowSizingCmd* CopyWindowSizingCmd(LM2_AppWindowSizingCmd* c, LM2_AppWindowSizingCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe WndA_BaseWnd* GetSizingWnd(LM2_AppWindowSizingCmd* c)
    {
        var _this = c;
        return *(WndA_BaseWnd**)((byte*)_this + 76);
    }

    internal static unsafe void SetSizingWnd(LM2_AppWindowSizingCmd* c, WndA_BaseWnd* pWnd)
    {
        var _this = c;
        *(WndA_BaseWnd**)((byte*)_this + 76) = pWnd;
    }

    /// <summary>
    /// Stores and returns the caller's rectangle pointer. The rectangle must stay valid for as long
    /// as the command is used.
    /// </summary>
    internal static unsafe tagRECT* GetSizingRect(LM2_AppWindowSizingCmd* c)
    {
        var _this = c;
        return *(tagRECT**)((byte*)_this + 80);
    }

    internal static unsafe void SetSizingRect(LM2_AppWindowSizingCmd* c, tagRECT* pRect)
    {
        var _this = c;
        *(tagRECT**)((byte*)_this + 80) = pRect;
    }

    internal static unsafe LM2_AssignContainerCmd* CopyAssignContainerCmd(LM2_AssignContainerCmd* c, LM2_AssignContainerCmd* src)
    {
        var _this = c;
        return _this;
    }

    internal static unsafe int GetAssignFirst(LM2_AssignContainerCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 76);
    }

    internal static unsafe int GetAssignSecond(LM2_AssignContainerCmd* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 80);
    }

    internal static unsafe LM2_BasicContainer* GetAssignContainer(LM2_AssignContainerCmd* c)
    {
        var _this = c;
        return *(LM2_BasicContainer**)((byte*)_this + 84);
    }

    internal static unsafe void SetAssignFirst(LM2_AssignContainerCmd* c, int newVal)
    {
        var _this = c;
        *(int*)((byte*)_this + 76) = newVal;
    }

    internal static unsafe void SetAssignSecond(LM2_AssignContainerCmd* c, int newVal)
    {
        var _this = c;
        *(int*)((byte*)_this + 80) = newVal;
    }

    internal static unsafe void SetAssignContainer(LM2_AssignContainerCmd* c, LM2_BasicContainer* pContainer)
    {
        var _this = c;
        *(LM2_BasicContainer**)((byte*)_this + 84) = pContainer;
    }

    /// <summary>
    /// The base command fields sit at 60 through 75: a flag at 60, the active byte at 61, a
    /// container at 64, a provider at 68 and a monitor at 72. This is why derived fields start at
    /// 76.
    /// </summary>
    internal static unsafe void SetBaseCmdFlag(LM2_BaseCmd* c, [MarshalAs(UnmanagedType.U1)] bool newVal)
    {
        var _this = c;
        *(bool*)((byte*)_this + 60) = newVal;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBaseCmdActive(LM2_BaseCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 61) != 0;
    }

    internal static unsafe void SetBaseCmdActive(LM2_BaseCmd* c, [MarshalAs(UnmanagedType.U1)] bool newVal)
    {
        var _this = c;
        *(bool*)((byte*)_this + 61) = newVal;
    }

    internal static unsafe LM2_BasicContainer* GetBaseCmdContainer(LM2_BaseCmd* c)
    {
        var _this = c;
        return *(LM2_BasicContainer**)((byte*)_this + 64);
    }

    internal static unsafe void SetBaseCmdContainer(LM2_BaseCmd* c, LM2_BasicContainer* pContainer)
    {
        var _this = c;
        *(LM2_BasicContainer**)((byte*)_this + 64) = pContainer;
    }

    internal static unsafe LM2_ContentProvider* GetBaseCmdProvider(LM2_BaseCmd* c)
    {
        var _this = c;
        return *(LM2_ContentProvider**)((byte*)_this + 68);
    }

    internal static unsafe void SetBaseCmdProvider(LM2_BaseCmd* c, LM2_ContentProvider* pCP)
    {
        var _this = c;
        *(LM2_ContentProvider**)((byte*)_this + 68) = pCP;
    }

    internal static unsafe void SetBaseCmdMonitor(LM2_BaseCmd* c, int mon)
    {
        var _this = c;
        *(int*)((byte*)_this + 72) = mon;
    }

    #region LM2_LayoutPresetInfo

    /// <summary>
    /// The empty preset is 0 at offset 0, -1 at offset 4 and a default-built name at offset 8.
    /// IsEmptyPresetInfo tests exactly this state.
    /// </summary>
    internal static unsafe LM2_LayoutPresetInfo* InitPresetInfo(LM2_LayoutPresetInfo* c)
    {
        var this_ptr = c;
        *(int*)this_ptr = 0;
        *(int*)((byte*)this_ptr + 4) = -1;
        llw((NativeStandard.aw*)((byte*)this_ptr + 8));
        return c;
    }

    /// <summary>
    /// All three parts must match the state set by InitPresetInfo. A preset with order 0 or a
    /// non-empty name is not empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyPresetInfo(LM2_LayoutPresetInfo* c)
    {
        var this_ptr = c;
        return *(int*)this_ptr == 0 && *(int*)((byte*)this_ptr + 4) == -1 && lno((NativeStandard.aw*)((byte*)this_ptr + 8)) == 0;
    }

    /// <summary>
    /// Orders presets by the int at offset 4 only, so two presets with equal values there are
    /// neither before nor after each other.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPresetBefore(LM2_LayoutPresetInfo* c, LM2_LayoutPresetInfo* other)
    {
        var this_ptr = c;
        return *(int*)((byte*)this_ptr + 4) < *(int*)((byte*)other + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPresetNotEqual(LM2_LayoutPresetInfo* c, LM2_LayoutPresetInfo* other)
    {
        var this_ptr = c;
        return !hfs(this_ptr, other);
    }

    internal static unsafe void ReleasePresetName(LM2_LayoutPresetInfo* c)
    {
        var this_ptr = c;
        lng((NativeStandard.aw*)((byte*)this_ptr + 8));
    }

    /// <summary>
    /// This constructs the name with llw and is meant for raw memory. CopyPresetInfoWithName
    /// instead assigns with llx into a name that already exists.
    /// </summary>
    [SpecialName]
    internal static unsafe LM2_LayoutPresetInfo* CopyPresetInfo(LM2_LayoutPresetInfo* c, LM2_LayoutPresetInfo* e)
    {
        var this_ptr = c;
        *(int*)this_ptr = *(int*)e;
        *(int*)((byte*)this_ptr + 4) = *(int*)((byte*)e + 4);
        llw((NativeStandard.aw*)((byte*)this_ptr + 8), (NativeStandard.aw*)((byte*)e + 8));
        return c;
    }

    /// <summary>
    /// The destination's name must already be constructed; use CopyPresetInfo for raw memory.
    /// </summary>
    internal static unsafe LM2_LayoutPresetInfo* CopyPresetInfoWithName(LM2_LayoutPresetInfo* c, LM2_LayoutPresetInfo* e)
    {
        var this_ptr = c;
        *(int*)this_ptr = *(int*)e;
        *(int*)((byte*)this_ptr + 4) = *(int*)((byte*)e + 4);
        llx((NativeStandard.aw*)((byte*)this_ptr + 8), (NativeStandard.aw*)((byte*)e + 8));
        return c;
    }

    #endregion

    #region LM2_ApplicationSpecificDefaultsProvider

    internal static unsafe LM2_ApplicationSpecificDefaultsProvider* CopySpecificDefaultsProvider(LM2_ApplicationSpecificDefaultsProvider* c, LM2_ApplicationSpecificDefaultsProvider* e)
    {
        var _this = c;
        return _this;
    }

    #endregion

    internal static unsafe void ResetPresetsProvider(LM2_BaseLayoutPresetsProvider* c)
    {
    }

    internal static unsafe void DisposePresetsProvider(LM2_BaseLayoutPresetsProvider* c)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLoaded(LM2_BaseLayoutPresetsProvider* c)
    {
        var _this = c;
        return *((byte*)_this + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDirty(LM2_BaseLayoutPresetsProvider* c)
    {
        var _this = c;
        return *((byte*)_this + 5) != 0;
    }

    /// <summary>
    /// Always reports 5, whatever the provider holds.
    /// </summary>
    internal static unsafe uint GetPresetsVersion(LM2_BaseLayoutPresetsProvider* c)
    {
        return 5;
    }

    /// <summary>
    /// The preset list starts at offset 24 of the provider. Each element is 36 bytes: two ints and
    /// then the name at offset 8.
    /// </summary>
    internal static unsafe NativeStandard.nl* GetPresetList(LM2_BaseLayoutPresetsProvider* c)
    {
        var _this = c;
        return (NativeStandard.nl*)((byte*)_this + 24);
    }

    internal static unsafe void AddPreset(LM2_BaseLayoutPresetsProvider* c, LM2_LayoutPresetInfo* newPreset)
    {
    }

    internal static unsafe LM2_ApplicationSpecificDefaultsProvider* GetDefaultsProvider(LM2_BaseLayoutPresetsProvider* c)
    {
        return null;
    }

    internal static unsafe void SetDefaultsProvider(LM2_BaseLayoutPresetsProvider* c, LM2_ApplicationSpecificDefaultsProvider* pDefaultsProvider)
    {
    }

    /// <summary>
    /// Scans the list at provider offset 8, whose begin and end pointers sit at +4 and +8. It
    /// returns the index of the first element equal to preset by hfs, or -1 when nothing matches or
    /// the list is empty.
    /// </summary>
    internal static unsafe int FindPresetIndex(LM2_BaseLayoutPresetsProvider* c, LM2_LayoutPresetInfo* preset)
    {
        int result = -1;
        uint i = 0;
        var vec = (byte*)c + 8;
        // The count is the byte difference divided by 36. For example, begin 1000 and end 1108
        // give 3 elements.
        if (i < (uint)((*(int*)(vec + 8) - *(int*)(vec + 4)) / 36))
        {
            for (int _Off = 0; i < (uint)((*(int*)(vec + 8) - *(int*)(vec + 4)) / 36); _Off += 36)
            {
                if (hfs((LM2_LayoutPresetInfo*)(*(byte**)(vec + 4) + _Off), preset))
                    return (int)i;
                ++i;
            }
        }
        return result;
    }

    internal static unsafe void ClearPresetList(NativeStandard.nl* c)
    {
        var this_ptr = c;
        FreePresetList(this_ptr);
    }

    /// <summary>
    /// No bounds check is made: _Pos must be below the element count. Position 2 is begin + 72.
    /// </summary>
    internal static unsafe LM2_LayoutPresetInfo* GetPresetAt(NativeStandard.nl* c, uint _Pos)
    {
        var this_ptr = c;
        return (LM2_LayoutPresetInfo*)(*(byte**)((byte*)this_ptr + 4) + _Pos * 36u);
    }

    /// <summary>
    /// Does nothing on an empty list. Otherwise it releases the last name and then moves the end
    /// pointer back by one element.
    /// </summary>
    internal static unsafe void PopBackPreset(NativeStandard.nl* c)
    {
        var this_ptr = c;
        var oldLast = *(byte**)((byte*)this_ptr + 8);
        if ((oldLast - *(byte**)((byte*)this_ptr + 4)) / 36 != 0)
        {
            DestroyPresetRange(this_ptr, (LM2_LayoutPresetInfo*)(oldLast - 36), (LM2_LayoutPresetInfo*)oldLast);
            *(byte**)((byte*)this_ptr + 8) -= 36;
        }
    }

    internal static unsafe void DestroyPresetRange(NativeStandard.nl* c, LM2_LayoutPresetInfo* _First, LM2_LayoutPresetInfo* _Last)
    {
        for (var element = (byte*)_First; element != (byte*)_Last; element += 36)
            lng((NativeStandard.aw*)(element + 8));
    }

    /// <summary>
    /// Releases every name before freeing the block. All three pointers are then nulled, leaving an
    /// empty list that can be reused, even if it was empty already.
    /// </summary>
    internal static unsafe void FreePresetList(NativeStandard.nl* c)
    {
        var this_ptr = c;
        var _Ptr = *(byte**)((byte*)this_ptr + 4);
        if (_Ptr != null)
        {
            var _First = _Ptr;
            for (var _Last = *(byte**)((byte*)this_ptr + 8); _First != _Last; _First += 36)
                lng((NativeStandard.aw*)(_First + 8));

            delete((void*)_Ptr);
        }

        *(byte**)((byte*)this_ptr + 4) = null;
        *(byte**)((byte*)this_ptr + 8) = null;
        *(byte**)((byte*)this_ptr + 12) = null;
    }

    /// <summary>
    /// The count is ignored; the block is freed as a whole.
    /// </summary>
    internal static unsafe void DeallocatePreset(NativeStandard.no* c, LM2_LayoutPresetInfo* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(NativeStandard.nk* c, NativeStandard.nk* _Right)
    {
        return *(int*)c != *(int*)_Right;
    }

    internal static unsafe LM2_LayoutPresetInfo* CopyPresetRangeUninit(NativeStandard.nl* c, NativeStandard.nj _First, NativeStandard.nj _Last, LM2_LayoutPresetInfo* _Ptr)
    {
        return hhu(_First, _Last, _Ptr, (NativeStandard.no*)c);
    }

    /// <summary>
    /// Assigns into elements that are already built, from front to back. Use it only when the
    /// destination does not overlap the source from behind. It returns the end of the destination.
    /// </summary>
    internal static unsafe LM2_LayoutPresetInfo* CopyPresetRange(LM2_LayoutPresetInfo* _First, LM2_LayoutPresetInfo* _Last, LM2_LayoutPresetInfo* _Dest)
    {
        var result = (byte*)_Dest;
        for (var source = (byte*)_First; source != (byte*)_Last; source += 36)
        {
            CopyPresetInfoWithName((LM2_LayoutPresetInfo*)result, (LM2_LayoutPresetInfo*)source);
            result += 36;
        }

        return (LM2_LayoutPresetInfo*)result;
    }

    internal static unsafe void FillPresetRange(LM2_LayoutPresetInfo* _First, LM2_LayoutPresetInfo* _Last, LM2_LayoutPresetInfo* _Val)
    {
        for (var element = (byte*)_First; element != (byte*)_Last; element += 36)
            CopyPresetInfoWithName((LM2_LayoutPresetInfo*)element, _Val);
    }

    /// <summary>
    /// Copies from the back, so a range can be moved toward higher addresses over itself. _Dest is
    /// the end of the destination, and the start of what was written is returned.
    /// </summary>
    internal static unsafe LM2_LayoutPresetInfo* CopyPresetRangeBackward(LM2_LayoutPresetInfo* _First, LM2_LayoutPresetInfo* _Last, LM2_LayoutPresetInfo* _Dest, NativeStandard.random_access_iterator_tag _First_dest_cat, NativeStandard._Undefined_move_tag moveTag, NativeStandard._Range_checked_iterator_tag rangeTag)
    {
        var result = (byte*)_Dest;
        for (var _Next = (byte*)_Last; _Next != (byte*)_First;)
        {
            _Next -= 36;
            result -= 36;
            CopyPresetInfoWithName((LM2_LayoutPresetInfo*)result, (LM2_LayoutPresetInfo*)_Next);
        }

        return (LM2_LayoutPresetInfo*)result;
    }

    /// <summary>
    /// A null slot is skipped. If the copy throws, the finally block runs delete on the slot.
    /// </summary>
    internal static unsafe void ConstructPreset(NativeStandard.no* c, LM2_LayoutPresetInfo* _Ptr, LM2_LayoutPresetInfo* _Val)
    {
        if (_Ptr == null)
            return;

        var flag = false;
        try
        {
            CopyPresetInfo(_Ptr, _Val);
            flag = true;
        }
        finally
        {
            if (!flag)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe void DestroyPreset(NativeStandard.no* c, LM2_LayoutPresetInfo* _Ptr)
    {
        lng((NativeStandard.aw*)((byte*)_Ptr + 8));
    }

    internal static unsafe LM2_ChangeActiveCPCmd* CopyChangeActiveCPCmd(LM2_ChangeActiveCPCmd* c, LM2_ChangeActiveCPCmd* src)
    {
        var _this = c;
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsChangeActiveCP(LM2_ChangeActiveCPCmd* c)
    {
        var _this = c;
        return *((byte*)_this + 76) != 0;
    }

    internal static unsafe LM2_DisplayChangedEvent* CopyDisplayChangedEvent(LM2_DisplayChangedEvent* c, LM2_DisplayChangedEvent* src)
    {
        var _this = c;
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSymmetric(LM2_LRMatrix* c)
    {
        return true;
    }

    internal static unsafe void SetSymmetric(LM2_LRMatrix* c, [MarshalAs(UnmanagedType.U1)] bool symmetric)
    {
    }

    /// <summary>
    /// Copies each field by value except the name at offset 12, which is assigned through llx. The
    /// byte at 4 and the byte at 52 are copied as single bytes.
    /// </summary>
    internal static unsafe LM2_LRMatrix* CopyLRMatrix(LM2_LRMatrix* c, LM2_LRMatrix* e)
    {
        var _this = (byte*)c;
        var source = (byte*)e;
        *(_this + 4) = *(source + 4);
        *(int*)(_this + 8) = *(int*)(source + 8);
        llx((NativeStandard.aw*)(_this + 12), (NativeStandard.aw*)(source + 12));
        *(int*)(_this + 40) = *(int*)(source + 40);
        *(int*)(_this + 44) = *(int*)(source + 44);
        *(int*)(_this + 48) = *(int*)(source + 48);
        *(_this + 52) = *(source + 52);
        *(int*)(_this + 56) = *(int*)(source + 56);
        *(int*)(_this + 60) = *(int*)(source + 60);
        *(float*)(_this + 64) = *(float*)(source + 64);
        *(int*)(_this + 68) = *(int*)(source + 68);
        *(int*)(_this + 72) = *(int*)(source + 72);
        return c;
    }

    #region LM2_BasicContainer

    /// <summary>
    /// The container's own argument is not used: a new 260-byte block is allocated and set up by
    /// fwt. mustFree stays true only if fwt throws, and then the block is freed. A failed
    /// allocation returns null.
    /// </summary>
    internal static unsafe LM2_BasicContainer* CreateContainer(LM2_BasicContainer* c)
    {
        var _this = (LM2_BasicContainer*)@new(260);
        var mustFree = true;
        try
        {
            if (_this != null)
            {
                var result = fwt(_this);
                mustFree = false;
                return result;
            }
            else
            {
                mustFree = false;
                return null;
            }
        }
        finally
        {
            if (mustFree)
                delete((void*)_this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasParent(LM2_BasicContainer* c)
    {
        var _this = c;
        return *(LM2_BasicContainer**)((byte*)_this + 60) != null;
    }

    internal static unsafe LM2_BasicContainer* GetParent(LM2_BasicContainer* c)
    {
        return *(LM2_BasicContainer**)((byte*)c + 60);
    }

    /// <summary>
    /// Despite the name, this walks upward from the parent, not down to children. It returns the
    /// nearest ancestor whose type int at offset 72 equals wanted_type, or null. The container
    /// itself is never tested.
    /// </summary>
    internal static unsafe LM2_BasicContainer* FindChildOfType(LM2_BasicContainer* c, _LM2_LayoutObjectType wanted_type)
    {
        var currentParent = *(LM2_BasicContainer**)((byte*)c + 60);
        LM2_BasicContainer* result = null;
        if (currentParent != null)
        {
            do
            {
                if (*(int*)((byte*)currentParent + 72) == (int)wanted_type)
                    result = currentParent;

                currentParent = GetParent(currentParent);
            }
            while (currentParent != null && result == null);
        }

        return result;
    }

    internal static unsafe void SetParent(LM2_BasicContainer* c, LM2_BasicContainer* pParent)
    {
        *(LM2_BasicContainer**)((byte*)c + 60) = pParent;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActive(LM2_BasicContainer* c)
    {
        var _this = c;
        return *((byte*)_this + 64) != 0;
    }

    internal static unsafe void SetActive(LM2_BasicContainer* c, [MarshalAs(UnmanagedType.U1)] bool active)
    {
        *(bool*)((byte*)c + 64) = active;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLocked(LM2_BasicContainer* c)
    {
        return false;
    }

    /// <summary>
    /// Each of these counts takes a pointer-vector span and divides by 4 through the &gt;&gt; 2
    /// shift. A span of 12 bytes gives 3. Because - binds before &gt;&gt;, the shift applies to the
    /// whole difference.
    /// </summary>
    internal static unsafe int GetPanelCount(LM2_BasicContainer* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 204 + 8) - *(int*)((byte*)_this + 204 + 4) >> 2;
    }

    internal static unsafe int GetChildCount(LM2_BasicContainer* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 36 + 8) - *(int*)((byte*)_this + 36 + 4) >> 2;
    }

    internal static unsafe uint GetDisplayCount(LM2_BasicContainer* c)
    {
        var _this = c;
        return (uint)(*(int*)((byte*)_this + 244 + 8) - *(int*)((byte*)_this + 244 + 4) >> 2);
    }

    /// <summary>
    /// Returns null when jhj reports so for the display params at offset 220. Otherwise it returns
    /// the child at that position.
    /// </summary>
    internal static unsafe LM2_BasicContainer* GetChildAt(LM2_BasicContainer* c, int position)
    {
        var _this = c;
        if (jhj((LM2_DisplayParams*)((byte*)_this + 220)))
            return null;
        return keo(hlo(_this), position);
    }

    /// <summary>
    /// Both must hold: the int at offset 52 is nonzero and the child vector at 36 holds at least
    /// one entry.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasChildren(LM2_BasicContainer* c)
    {
        var _this = c;
        return *(int*)((byte*)_this + 52) != 0 && (uint)(*(int*)((byte*)_this + 36 + 8) - *(int*)((byte*)_this + 36 + 4) >> 2) > 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVisible(LM2_BasicContainer* c)
    {
        var _this = c;
        return *((byte*)_this + 181) != 0;
    }

    /// <summary>
    /// Acts only when pContainer is non-null and keh finds it in c. It is activated only if kek
    /// accepts its index; otherwise nothing happens.
    /// </summary>
    internal static unsafe void MakeContainerActive(LM2_BasicContainer* c, LM2_BasicContainer* pContainer)
    {
        if (pContainer != null && keh(hlo(c), pContainer))
        {
            var index = kel(hlo(c), pContainer);
            if (kek(hlo(c), index))
                hla(pContainer, true);
        }
    }

    internal static unsafe LM2_LayoutRule* GetLayoutRule(LM2_BasicContainer* c)
    {
        var _this = c;
        return jhb((LM2_DisplayParams*)((byte*)_this + 220));
    }

    internal static unsafe void ResetContainer(LM2_BasicContainer* c)
    {
    }

    #endregion
}
