/*
 * Bridges pointer-based command, event and task structures to managed UI services. The field
 * accessors read and write 32-bit values at fixed byte offsets, and SetTabId keeps its own heap
 * copy of the string it is given. Task progress uses a lazily built, shared factory wrapper:
 * GetFactoryInstance must run before CreateTask, and ReleaseFactoryInstance tears the wrapper down
 * so that the next Get builds a new one. Wrappers reach their managed objects through a small root
 * block whose first 32-bit slot holds a GCHandle. The remaining methods turn null-terminated
 * UTF-16 strings into managed strings and forward them to the Wnd_UiServices or
 * Wnd_ShortcutManager singleton.
 */
namespace WndA {
internal partial class Module1 {
    internal static unsafe int GetScrollbarMode(WndA_ScrollbarModeCmd* command) {
        // The mode is the 32-bit value at byte offset 60 of the command; SetScrollbarMode writes
        // that same slot.
        return *(int*)((nint)command + 60);
    }

    internal static unsafe void SetScrollbarMode(WndA_ScrollbarModeCmd* command, int newMode) {
        *(int*)((nint)command + 60) = newMode;
    }

    internal static unsafe char* GetTabId(WNDA_TabCmd* command) {
        // Offset 60 holds the address of the copy made by SetTabId, stored as a 32-bit integer, so
        // it is turned back into a pointer here.
        return (char*)*(int*)((nint)command + 60);
    }

    internal static unsafe void SetTabId(WNDA_TabCmd* command, char* tabID) {
        int* tabIdField = (int*)((nint)command + 60);
        // The command owns its previous copy, so that copy is freed before it is replaced; a zero
        // slot means there is nothing to free.
        if (*tabIdField != 0) {
            delete((void*)*tabIdField);
        }
        // This counts chars up to the terminator; charCount then adds one so the terminator is
        // copied too, for example "ab" gives length 2, charCount 3 and 6 bytes.
        uint length = 0u;
        while (tabID[length] != '\0') {
            length++;
        }
        uint charCount = length + 1u;
        uint byteCount;
        // Each UTF-16 char takes two bytes. Above int.MaxValue chars, doubling would wrap around a
        // uint, so the size saturates at uint.MaxValue instead.
        if (charCount <= int.MaxValue) {
            byteCount = charCount << 1;
        } else {
            byteCount = uint.MaxValue;
        }
        char* copy = (char*)AllocateArray(byteCount);
        *tabIdField = (int)copy;
        // The copy includes the terminating null, so GetTabId returns a string that stands on its
        // own and no longer depends on the caller's buffer.
        for (uint index = 0u; index < charCount; index++) {
            copy[index] = tabID[index];
        }
    }

    internal static unsafe void DestroyFactoryWrapper(WNDA_TaskProgressFactoryWrapper* wrapper) {
        // The wrapper's first 32-bit slot points to a root block, and the root's first slot holds
        // the GCHandle of the managed factory.
        uint rootAddress = (uint)(*(int*)wrapper);
        // A zero root means the wrapper has already been torn down, so a second call does nothing.
        if (rootAddress != 0u) {
            TaskProgressFactoryRoot* factoryRoot = (TaskProgressFactoryRoot*)rootAddress;
            nint handleValue = new System.IntPtr(*(int*)factoryRoot);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
            handle.Free();
            *(int*)factoryRoot = 0;
            delete((void*)factoryRoot);
            *(int*)wrapper = 0;
        }
    }

    internal static unsafe WNDA_TaskProgressFactoryWrapper* GetFactoryInstance() {
        // The wrapper is built once and cached in factoryInstance; later calls return the cached
        // pointer.
        if (factoryInstance == null) {
            WNDA_TaskProgressFactoryWrapper* memory = (WNDA_TaskProgressFactoryWrapper*)@new(4u);
            bool constructed = false;
            try {
                factoryInstance = memory != null ? InitTaskProgressFactoryWrapper(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory);
                }
            }
        }
        return factoryInstance;
    }

    internal static unsafe WNDA_TaskProgressWrapper* CreateTask(WNDA_TaskProgressFactoryWrapper* factoryWrapper, WNDA_ITaskUpdate* iUpdate, int iMinValue, int iMaxValue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSetTimer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCalcPercent, char* sTaskName) {
        // This resolves the managed factory through the root's GCHandle, so GetFactoryInstance
        // must already have built the wrapper.
        TaskProgressFactoryRoot* factoryRoot = (TaskProgressFactoryRoot*)*(int*)factoryWrapper;
        System.Runtime.InteropServices.GCHandle factoryHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)factoryRoot);
        WNDA.WNDA_TaskProgressFactory factory = (WNDA.WNDA_TaskProgressFactory)factoryHandle.Target;
        string taskName = new string(sTaskName);
        WNDA.WNDA_TaskProgress task = factory.CreateNewTask(iUpdate, iMinValue, iMaxValue, bSetTimer, bCalcPercent, taskName);

        // The 8-byte wrapper keeps the task root pointer at byte offset 4; the finally block frees
        // the block only when InitTaskProgressWrapper throws.
        WNDA_TaskProgressWrapper* wrapperMemory = (WNDA_TaskProgressWrapper*)@new(8u);
        WNDA_TaskProgressWrapper* wrapper;
        bool wrapperConstructed = false;
        try {
            wrapper = wrapperMemory != null ? InitTaskProgressWrapper(wrapperMemory) : null;
            wrapperConstructed = true;
        } finally {
            if (!wrapperConstructed) {
                delete((void*)wrapperMemory);
            }
        }

        TaskProgressRoot* rootMemory = (TaskProgressRoot*)@new(4u);
        TaskProgressRoot* taskRoot;
        bool rootConstructed = false;
        try {
            if (rootMemory != null) {
                // The handle is allocated with a null target first; the task is attached after the
                // root has been stored in the wrapper.
                System.IntPtr newHandle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
                *(int*)rootMemory = (int)newHandle.ToPointer();
                taskRoot = rootMemory;
            } else {
                taskRoot = null;
            }
            rootConstructed = true;
        } finally {
            if (!rootConstructed) {
                delete((void*)rootMemory);
            }
        }

        *(int*)((nint)wrapper + 4) = (int)taskRoot;
        System.Runtime.InteropServices.GCHandle taskHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)taskRoot);
        taskHandle.Target = (object)task;
        // The task keeps a pointer back to its wrapper, so each side can reach the other.
        task.MyWrapper = wrapper;
        return wrapper;
    }

    internal static unsafe void ReleaseFactoryInstance(WNDA_TaskProgressFactoryWrapper* wrapper) {
        if (factoryInstance != null) {
            WNDA_TaskProgressFactoryWrapper* instance = factoryInstance;
            // DestroyFactoryWrapper frees only the handle and the root, so the wrapper block
            // itself is deleted next, and the cache is cleared so that GetFactoryInstance will
            // build a new one.
            DestroyFactoryWrapper(factoryInstance);
            delete((void*)instance);
            factoryInstance = null;
        }
    }

    internal static unsafe void RunCommand(char* tag) {
        // This forwards with -1 as the second argument to the two-argument overload.
        RunCommand(tag, -1);
    }

    internal static unsafe void ShowStatusBarMsg(char* msg, int miliseconds) {
        // A zero timeout is replaced by 30000 ms, that is 30 seconds; any other value, negative
        // ones included, passes through unchanged.
        if (miliseconds == 0) {
            miliseconds = 30000;
        }
        Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(new string(msg), miliseconds);
    }

    internal static unsafe void ShowStatusBarMsg(char* msg, int timeoutMiliseconds, int atLeast) {
        // This has the same zero-to-30000 default as the overload above; atLeast is forwarded
        // unchanged.
        if (timeoutMiliseconds == 0) {
            timeoutMiliseconds = 30000;
        }
        Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(new string(msg), timeoutMiliseconds, atLeast);
    }

    internal static void CloseMessageAlert() {
        Talredex.Wnd_UiServices.Instance.CloseMessageAlert();
    }

    internal static unsafe void ShowMessageAlert(Talredex.WND_ALERT_MSG_TYPE pType, int pMsgID, char* pMsgTitle, char* pMsgText, int pShowTime) {
        Talredex.Wnd_UiServices.Instance.ShowMessageAlert(pType, pMsgID, new string(pMsgTitle), new string(pMsgText), pShowTime);
    }

    /// <summary>
    /// This is the same as the overload above, except that the message ID arrives as a string
    /// pointer and is converted like the title and text.
    /// </summary>
    internal static unsafe void ShowMessageAlert(Talredex.WND_ALERT_MSG_TYPE pType, char* pMsgID, char* pMsgTitle, char* pMsgText, int pShowTime) {
        Talredex.Wnd_UiServices.Instance.ShowMessageAlert(pType, new string(pMsgID), new string(pMsgTitle), new string(pMsgText), pShowTime);
    }

    internal static int GetWindowsTaskbarHeight() {
        return Talredex.Wnd_UiServices.Instance.GetWindowsTaskbarHeight();
    }

    internal static unsafe void ShowAssignShortcutDlg(char* tag) {
        Talredex.Wnd_ShortcutManager.Instance.ShowAssignShortcutDlg(new string(tag));
    }

    internal static void ResetShortcuts() {
        Talredex.Wnd_ShortcutManager.Instance.ResetShortcuts();
    }

    internal static unsafe void ApplyTemporaryShortcut(char* shortcutKeyName, char* tag) {
        Talredex.Wnd_ShortcutManager.Instance.ApplyTemporaryShortcut(new string(shortcutKeyName), new string(tag));
    }

    internal static void CleanTemporaryShortcuts() {
        Talredex.Wnd_ShortcutManager.Instance.CleanTemporaryShortcuts();
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsReadOnlyShortcut(char* tag) {
        return Talredex.Wnd_ShortcutManager.Instance.IsReadOnlyShortcut(new string(tag));
    }

    internal static unsafe void ReadBasicTabsPerProfile(char* currentProfile) {
        Talredex.Wnd_UiServices.Instance.ReadBasicTabsPerProfile(new string(currentProfile));
    }

    internal static void WriteUserTabsMode() {
        Talredex.Wnd_UiServices.Instance.WriteUserTabsMode();
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanMessageBeDisplayed(char* sMsgId) {
        return Talredex.Wnd_UiServices.Instance.CanMessageBeDisaplyed(new string(sMsgId));
    }

    internal static void SetShowInfoAlerts([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow) {
        Talredex.Wnd_UiServices.Instance.SetShowInfoAlerts(bShow);
    }

    internal static void SetShowTrainingAlerts([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow) {
        Talredex.Wnd_UiServices.Instance.SetShowTrainingAlerts(bShow);
    }

    internal static void ForceClosingFloatingPopups() {
        Talredex.Wnd_UiServices.Instance.ForceClosingFloatingPopups();
    }

    internal static unsafe int GetOriginPanelId(WndA_UserEvent* userEvent) {
        // The origin panel ID is the 32-bit value at byte offset 60 of the event.
        return *(int*)((nint)userEvent + 60);
    }

    internal static unsafe void SetOriginPanelId(WndA_UserEvent* userEvent, int lOriginPanelID) {
        *(int*)((nint)userEvent + 60) = lOriginPanelID;
    }

    internal static unsafe WndA_UserEvent._WndA_UserEventType GetEventType(WndA_UserEvent* userEvent) {
        // The event type is stored as a plain int at byte offset 64 and is cast straight to the
        // enum, so an unlisted value comes back as it is.
        return (WndA_UserEvent._WndA_UserEventType)(*(int*)((nint)userEvent + 64));
    }

    internal static unsafe void SetEventType(WndA_UserEvent* userEvent, WndA_UserEvent._WndA_UserEventType type) {
        *(int*)((nint)userEvent + 64) = (int)type;
    }
}
}
