using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATL;
using PMUI;
using SCN;

internal partial class Module1
{
    
    internal static unsafe void delete(void* pointer, void* place)
    {
    }
        
    /// <summary>
    /// Compares the two 16-byte GUIDs as four 32-bit words; returns 1 only when all four match,
    /// otherwise 0.
    /// </summary>
    internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        int result;
        if (*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
        
    /// <summary>
    /// -2147024882 is E_OUTOFMEMORY. It is raised as a memory exception, and every other HRESULT as
    /// an OLE exception. Callers rely on this never returning.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882) 
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
        
    /// <summary>
    /// Copies the source BSTR byte for byte, by byte length, so embedded nulls and odd byte counts
    /// survive. A null source gives a null target and does not throw.
    /// </summary>
    internal static unsafe ATL.CComBSTR* ConstructComBstr(ATL.CComBSTR* target, ATL.CComBSTR* source)
    {
        char* sourceText = *(char**)source;
        char* copy;
        if (sourceText == null)
        {
            copy = null;
        }
        else
        {
            copy = SysAllocStringByteLen((sbyte*)sourceText, SysStringByteLen(sourceText));
        }
        *(char**)target = copy;
        // Throws only when a real source failed to copy. A null source is a valid empty result.
        if (sourceText != null && copy == null)
        {
            ThrowHResult(-2147024882);
        }
        return target;
    }
        
    internal static unsafe void DestroyComBstr(ATL.CComBSTR* target)
    {
        SysFreeString(*(char**)target);
    }
        
    /// <summary>
    /// Compares the GUID's four 32-bit words, read in memory order, against the IID of IUnknown.
    /// Returns 1 on a match, otherwise 0.
    /// </summary>
    internal static unsafe int IsEqualIUnknown(_GUID* rguid1)
    {
        int result;
        if (*(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0 && *(int*)((nint)rguid1 + 8) == 192 && *(int*)((nint)rguid1 + 12) == 1174405120)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
        
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&cgh));
    }
        
    /// <summary>
    /// Builds a 12-byte _bstr_t data block. Offset 0 holds the wide BSTR, offset 4 the lazily made
    /// narrow copy, and offset 8 the reference count, which starts at 1.
    /// </summary>
    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* target, char* text)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        bool constructed = false;
        try
        {
            if (data != null)
            {
                *(sbyte**)((nint)data + 4) = null;
                *(int*)((nint)data + 8) = 1;
                char* copy = SysAllocString(text);
                *(char**)data = copy;
                // A null input text is allowed and gives a null wide string. Only a failed
                // allocation of real text is an error.
                if (copy == null && text != null)
                {
                    _com_issue_error(-2147024882);
                }
            }
            constructed = true;
        }
        finally
        {
            // If the allocation or the error call throws, the block is freed here so the
            // half-built data does not leak.
            if (!constructed)
            {
                delete((void*)data);
            }
        }
        *(_bstr_t.Data_t**)target = data;
        // A failed 12-byte allocation is reported only after the target is set to null, so the
        // target never holds a stale pointer.
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        return target;
    }
        
    /// <summary>
    /// Releases this holder's reference and clears the pointer, so calling it again does nothing.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* target)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)target;
        if (data != null)
        {
            ReleaseBstrData(data);
            *(_bstr_t.Data_t**)target = null;
        }
    }
        
    /// <summary>
    /// Decrements the shared reference count at offset 8. At zero it frees the wide string, then
    /// the cached narrow copy, then the block itself. Returns the count left.
    /// </summary>
    internal static unsafe uint ReleaseBstrData(_bstr_t.Data_t* data)
    {
        uint remaining = (uint)InterlockedDecrement((int*)((nint)data + 8));
        if (remaining == 0u && data != null)
        {
            char* wideText = *(char**)data;
            if (wideText != null)
            {
                SysFreeString(wideText);
            }
            sbyte* narrowText = *(sbyte**)((nint)data + 4);
            if (narrowText != null)
            {
                drz(narrowText);
            }
            delete((void*)data);
        }
        return remaining;
    }
        
    internal static unsafe void DestroyCommandImpl(ACMD_BaseCmdImpl* command)
    {
        dru((ACMD_BaseCmd*)command);
    }
        
    /// <summary>
    /// Subscribes a new listener to the singleton shortcut manager. Nothing here unsubscribes it,
    /// so each call adds another handler.
    /// </summary>
    internal static unsafe void AttachShortcutListener(SCN_ButtonPressImitation* imitation)
    {
        SCN_ShortcutListener listener = new SCN_ShortcutListener(imitation);
        Talredex.Wnd_ShortcutManager.Instance.ShortcutEvent += new Talredex.ShortcutEventDelegate(listener.ShortcutEventListener);
    }
        
    internal static unsafe void ShowShortcutsDialog(SCN_ButtonPressImitation* imitation)
    {
        Talredex.Wnd_ShortcutManager manager = Talredex.Wnd_ShortcutManager.Instance;
        if (manager != null)
        {
            manager.ShowViewShortcutsDlg();
        }
    }
        
    /// <summary>
    /// Returns early when both pointers are the same, so a self-swap is a no-op.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        if (_Left != _Right)
        {
            sbyte saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }
        
    internal static unsafe SCN_ManagedApp* CopyManagedApp(SCN_ManagedApp* target, SCN_ManagedApp* source)
    {
        return target;
    }
        
    internal static unsafe SCN_ManagedApp* ConstructManagedApp(SCN_ManagedApp* app)
    {
        return app;
    }
        
    internal static unsafe void DestroyManagedApp(SCN_ManagedApp* app)
    {
    }
        
    /// <summary>
    /// Installs the message filter before the loop starts. Application.Run() with no form runs
    /// until something calls ExitThread or Exit, then returns 0.
    /// </summary>
    internal static unsafe int RunManagedApp(SCN_ManagedApp* app)
    {
        new SCN_ManagedAppFilterMsg().Init();
        global::System.Windows.Forms.Application.EnableVisualStyles();
        global::System.Windows.Forms.Application.Run();
        return 0;
    }
        
    internal static void CollectGarbage()
    {
        global::System.GC.Collect();
    }
        
    internal static void ThrowUnhandledExceptions()
    {
        global::System.Windows.Forms.Application.SetUnhandledExceptionMode(global::System.Windows.Forms.UnhandledExceptionMode.ThrowException);
    }
        
    internal static void NoOperation()
    {
    }
        
    internal static unsafe SCN_ManagedServices* ConstructManagedServices(SCN_ManagedServices* services)
    {
        return services;
    }
        
    internal static unsafe void DestroyManagedServices(SCN_ManagedServices* services)
    {
    }
        
    /// <summary>
    /// Throws E_POINTER (-2147467261) when the wrapped interface pointer is null, so callers never
    /// get a null back.
    /// </summary>
    internal static unsafe CFG_ITree* GetPointerOrThrow(fa* pointer)
    {
        CFG_ITree* tree = *(CFG_ITree**)pointer;
        if (tree == null)
        {
            _com_issue_error(-2147467261);
        }
        return tree;
    }
        
    /// <summary>
    /// memcpy_s result mapping: 0 is success and 80 (truncation) is also treated as success. 12
    /// (out of memory) throws a memory exception, and any other code throws an invalid-argument
    /// exception.
    /// </summary>
    internal static unsafe void CopyMemoryChecked(void* destination, uint destinationSize, void* source, uint count)
    {
        switch (memcpy_s(destination, destinationSize, source, count))
        {
        case 0:
        case 80:
            return;
        case 12:
            AfxThrowMemoryException();
            break;
        default:
            AfxThrowInvalidArgException();
            break;
        }
    }

    /// <summary>
    /// Unlike the BSTR-copy overload, this copies only up to the first null character of pSrc. A
    /// null pSrc gives a null target without throwing.
    /// </summary>
    internal static unsafe ATL.CComBSTR* ConstructComBstr(ATL.CComBSTR* target, char* pSrc)
    {
        if (pSrc == null)
        {
            *(char**)target = null;
        }
        else
        {
            char* copy = SysAllocString(pSrc);
            *(char**)target = copy;
            if (copy == null) 
            {
                ThrowHResult(-2147024882);
            }
        }
        return target;
    }
        
    /// <summary>
    /// Appends nLen wide characters from lpsz and returns an HRESULT. A null lpsz, or a zero length
    /// on a non-null target, is a successful no-op.
    /// </summary>
    internal static unsafe int AppendToComBstr(ATL.CComBSTR* target, char* lpsz, int nLen)
    {
        if (lpsz == null)
        {
            return 0;
        }
        char* current = *(char**)target;
        if (current != null && nLen == 0)
        {
            return 0;
        }
        int currentLength = (int)SysStringLen(current);
        // If adding nLen wraps to a negative int, the sum comes out smaller than the current
        // length, and the call reports out of memory instead of allocating a wrong size.
        if (nLen + currentLength < currentLength)
        {
            return -2147024882;
        }
        // Allocates the combined length in characters. Example: a current length of 5 plus nLen 3
        // gives 8 characters, which is 16 bytes.
        char* combined = SysAllocStringLen(null, (uint)(nLen + currentLength));
        if (combined == null)
        {
            return -2147024882;
        }
        if (SysStringLen(*(char**)target) > 0u)
        {
            // Byte counts are the character counts times 2, because each wide character is two
            // bytes.
            CopyMemoryChecked((void*)combined, (uint)((nLen + currentLength) * 2), (void*)*(char**)target, (uint)(currentLength * 2));
        }
        uint appendedBytes = (uint)(nLen * 2);
        CopyMemoryChecked((void*)(combined + currentLength), appendedBytes, (void*)lpsz, appendedBytes);
        // The terminator sits just past the combined text. SysAllocStringLen reserves room for it.
        combined[nLen + currentLength] = '\0';
        // The old string is freed only after the copy succeeds, so a thrown copy leaves the target
        // unchanged.
        SysFreeString(*(char**)target);
        *(char**)target = combined;
        return 0;
    }
        
    /// <summary>
    /// Narrow-text overload. The wide string comes from converting the input, and the narrow slot
    /// stays null until it is first requested.
    /// </summary>
    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* target, sbyte* text)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        bool constructed = false;
        try
        {
            if (data != null)
            {
                *(sbyte**)((nint)data + 4) = null;
                *(int*)((nint)data + 8) = 1;
                *(char**)data = dtx(text);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)data);
            }
        }
        *(_bstr_t.Data_t**)target = data;
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        return target;
    }
        
    /// <summary>
    /// Shares the source's data block instead of copying it. The old block is released first and
    /// the new one gains a reference. Self-assignment is skipped, so the block is never released
    /// before it is re-referenced.
    /// </summary>
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* target, _bstr_t* source)
    {
        if (target != source)
        {
            _bstr_t.Data_t* previous = *(_bstr_t.Data_t**)target;
            if (previous != null)
            {
                ReleaseBstrData(previous);
                *(_bstr_t.Data_t**)target = null;
            }
            _bstr_t.Data_t* shared = *(_bstr_t.Data_t**)source;
            *(_bstr_t.Data_t**)target = shared;
            if (shared != null)
            {
                InterlockedIncrement((int*)((nint)shared + 8));
            }
        }
        return target;
    }
        
    internal static unsafe bool BstrEquals(_bstr_t* left, _bstr_t* str)
    {
        return ciz(left, str) == 0;
    }
        
    /// <summary>
    /// Takes ownership of the given BSTR without copying it. Later releasing the block frees text,
    /// so the caller must not free it.
    /// </summary>
    internal static unsafe void AttachBstr(_bstr_t* target, char* text)
    {
        _bstr_t.Data_t* previous = *(_bstr_t.Data_t**)target;
        if (previous != null)
        {
            ReleaseBstrData(previous);
            *(_bstr_t.Data_t**)target = null;
        }
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        bool constructed = false;
        try
        {
            if (data != null)
            {
                *(sbyte**)((nint)data + 4) = null;
                *(int*)((nint)data + 8) = 1;
                *(char**)data = text;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)data);
            }
        }
        *(_bstr_t.Data_t**)target = data;
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
    }
        
    /// <summary>
    /// Compares element by element over the shorter length and returns the difference of the first
    /// unequal UTF-16 code units. On a common prefix, the shorter string sorts first. Example: "ab"
    /// against "abc" gives -1.
    /// </summary>
    internal static unsafe int CompareBstrData(_bstr_t.Data_t* left, _bstr_t.Data_t* str)
    {
        uint leftLength = SysStringLen(*(char**)left);
        uint rightLength = SysStringLen(*(char**)str);
        uint remaining = leftLength;
        if (leftLength > rightLength)
        {
            remaining = rightLength;
        }
        ushort* leftChars = *(ushort**)left;
        ushort* rightChars = *(ushort**)str;
        while (remaining > 0u)
        {
            remaining = remaining - 1u;
            ushort leftChar = *leftChars;
            ushort rightChar = *rightChars;
            leftChars++;
            rightChars++;
            if (leftChar != rightChar)
            {
                return leftChar - rightChar;
            }
        }
        if (leftLength < rightLength)
        {
            return -1;
        }
        return leftLength != rightLength ? 1 : 0;
    }
        
    internal static unsafe void SetRootProducer(SCN_PMAManager* manager, ACMD_IProducer* ptrRootProducer)
    {
        cnp((ATL.gk*)((nint)manager + 128), ptrRootProducer);
    }
        
    internal static unsafe int SetDesktop(SCN_PMAManager* manager, UI_IDesktop* newVal)
    {
        cno((ATL.gj*)((nint)manager + 96), newVal);
        return 0;
    }
        
    internal static unsafe void TidyVector(hh* vector)
    {
        ATL.gf** first = (ATL.gf**)((nint)vector + 4);
        if (*first != null)
        {
            csl(*first, *(ATL.gf**)((nint)vector + 8), (std.jc*)vector, default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)*first);
        }
        *(int*)first = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
        
    internal static unsafe void ReleasePmaManager(SCN_PMAManager* manager)
    {
        cms(manager);
    }
        
    internal static unsafe int SetManager(SCN_PMAManager* manager, SN_IManager* pVal)
    {
        cni((ATL.gg*)((nint)manager + 92), pVal);
        return 0;
    }
        
    /// <summary>
    /// When the byte flag at offset 140 is set, the toggled result picks between the two calls
    /// below and the screen argument is ignored. Otherwise the toggle is forwarded with the screen.
    /// </summary>
    internal static unsafe int Toggle(SCN_PMAManager* manager, __MIDL___MIDL_itf_SCN_0000_0000_0002 iToggleType, int uiToggleScreen)
    {
        int isToggled = cmj(manager, iToggleType);
        if (*(byte*)((nint)manager + 140) != 0)
        {
            if (isToggled != 0)
            {
                cmw(manager);
            }
            else
            {
                cmv(manager);
            }
            return 0;
        }
        cmf(manager, iToggleType, uiToggleScreen);
        return 0;
    }
        
    /// <summary>
    /// Returns a new BSTR copy of the text stored at offset 144, or null when nothing is stored.
    /// The caller owns the copy.
    /// </summary>
    internal static unsafe int CopyStoredText(SCN_PMAManager* manager, char** newVal)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)((nint)manager + 144);
        char* copy = null;
        if (data != null)
        {
            char* text = *(char**)data;
            if (text != null)
            {
                copy = SysAllocStringByteLen((sbyte*)text, SysStringByteLen(text));
                if (copy == null)
                {
                    _com_issue_error(-2147024882);
                }
            }
        }
        *newVal = copy;
        return 0;
    }
        
    internal static unsafe void ApplyToggleState(SCN_PMAManager* manager)
    {
        if (*(byte*)((nint)manager + 140) == 1)
        {
            clm(manager);
        }
        else
        {
            cmw(manager);
        }
    }
        
    internal static unsafe void ReleaseVectorStorage(std.bv* vector)
    {
        void* storage = *(void**)((nint)vector + 4);
        if (storage != null)
        {
            delete(storage);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
        
    internal static unsafe void DestroyContainer(std.fz* container)
    {
        coz(container);
    }
        
    internal static unsafe void DestroyContainer(std.gb* container)
    {
        cpc(container);
    }
        
    internal static unsafe void DestroyContainer(std.hy* container)
    {
        cpf(container);
    }
        
    /// <summary>
    /// The root holds a GCHandle stored as a 32-bit integer, and the managed object is recovered
    /// through that handle.
    /// </summary>
    internal static unsafe PMUI.PMUI_Manager GetPmuiManager(ia* root)
    {
        nint pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (PMUI.PMUI_Manager)handle.Target;
    }
        
    internal static unsafe PMUI.PMUI_Manager GetPmuiManagerTarget(ia* root)
    {
        nint pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (PMUI.PMUI_Manager)handle.Target;
    }
        
    internal static unsafe PMUI_Listener GetPmuiListener(ib* root)
    {
        nint pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (PMUI_Listener)handle.Target;
    }
        
    internal static unsafe ATL.id* GetPointer(ATL.ic* pointer)
    {
        return *(ATL.id**)pointer;
    }
        
    /// <summary>
    /// Allocates a handle with a null target. The handle stays alive until it is explicitly freed,
    /// even while it has no target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe ie* AllocateHandle(ie* root)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)root = handle.ToPointer();
        return root;
    }
        
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe ig* AllocateHandle(ig* root)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)root = handle.ToPointer();
        return root;
    }
        
    internal static unsafe ACMD_IBaseCmd* GetPointer(ih* pointer)
    {
        return *(ACMD_IBaseCmd**)pointer;
    }
        
    internal static unsafe ACMD_IBaseCmd* GetPointerOrThrow(ih* pointer)
    {
        ACMD_IBaseCmd* command = *(ACMD_IBaseCmd**)pointer;
        if (command == null)
        {
            _com_issue_error(-2147467261);
        }
        return command;
    }
        
    internal static unsafe ACMD_IBaseCmd* GetPointer(ATL.ii* pointer)
    {
        return *(ACMD_IBaseCmd**)pointer;
    }
        
    internal static unsafe ATL.io* GetPointer(ATL.im* pointer)
    {
        return *(ATL.io**)pointer;
    }
        
    internal static unsafe void ReleaseVectorStorage(std.ip* vector)
    {
        void* storage = *(void**)((nint)vector + 4);
        if (storage != null)
        {
            delete(storage);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
        
    internal static unsafe void Deallocate(std.iz* allocator, std.iu._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe void Deallocate(std.ja* allocator, std.iv._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe void Deallocate(std.jb* allocator, std.iw._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe void Deallocate(std.bx* allocator, LM2_DockableElementDesc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe void DestroyRange(std.ik* allocator, ATL.gf* _First, ATL.gf* _Last)
    {
        csl(_First, _Last, (std.jc*)allocator, default(std._Nonscalar_ptr_iterator_tag));
    }
        
    internal static unsafe void Deallocate(std.jc* allocator, ATL.gf* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe void Deallocate(std.it* allocator, int* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    /// <summary>
    /// Writes *_Val into _Count consecutive ints and returns the pointer one past the last one.
    /// With a count of 0 it writes nothing.
    /// </summary>
    internal static unsafe int* FillInts(std.ix* allocator, int* _Ptr, uint _Count, int* _Val)
    {
        int* current = _Ptr;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *current = *_Val;
            current++;
        }
        return _Ptr + _Count;
    }
        
    /// <summary>
    /// Count is the distance in bytes shifted right by 2, which is the number of ints. Example: 12
    /// bytes apart means 3 ints, so 12 bytes are moved. memmove_s handles overlapping ranges.
    /// </summary>
    internal static unsafe int* CopyInts(std.ix* allocator, int* _First, int* _Last, int* _Ptr)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int byteCount = (int)count * 4;
        int* end = (int*)((nint)_Ptr + byteCount);
        if (count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }
        
    /// <summary>
    /// Copies so that the range ends at _Dest and returns its new start. Example: 3 ints put the
    /// start 12 bytes before _Dest.
    /// </summary>
    internal static unsafe int* CopyIntsBackward(int* _First, int* _Last, int* _Dest)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int byteCount = count * 4;
        int* start = (int*)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return start;
    }
        
    /// <summary>
    /// Walks backward one 4-byte element at a time, which keeps the copy correct when the
    /// destination overlaps the source's end.
    /// </summary>
    internal static unsafe ATL.gf* CopyBackward(ATL.gf* _First, ATL.gf* _Last, ATL.gf* _Dest)
    {
        ATL.gf* source = _Last;
        ATL.gf* target = _Dest;
        while (source != _First)
        {
            source = (ATL.gf*)((nint)source - 4);
            target = (ATL.gf*)((nint)target - 4);
            csn(target, source);
        }
        return target;
    }
        
    internal static unsafe int QueryInterface(ATL.jd* command, _GUID* iid, void** ppvObject)
    {
        return dsq((SCMD_UICmd*)command, iid, ppvObject);
    }
        
    internal static unsafe int QueryInterface(ATL.je* command, _GUID* iid, void** ppvObject)
    {
        return dsr((SCMD_PMUICmd*)command, iid, ppvObject);
    }
        
    internal static unsafe int QueryInterface(ATL.jj* command, _GUID* iid, void** ppvObject)
    {
        return dss((CINE_AppEndCineCmd*)command, iid, ppvObject);
    }
        
    internal static unsafe void DestroyCommandImpl(SCMD_UICmdImpl* command)
    {
        dus((SCMD_UICmd*)command);
    }
        
    internal static unsafe void DestroyCommandImpl(SCMD_PMUICmdImpl* command)
    {
        dtq((SCMD_PMUICmd*)command);
    }
        
    /// <summary>
    /// Returns -1 when the sum wraps, which shows as a result smaller than an operand. The output
    /// is written only on success.
    /// </summary>
    internal static unsafe int UIntAdd(uint uAugend, uint uAddend, uint* puResult)
    {
        uint sum = uAddend + uAugend;
        if (sum < uAddend)
        {
            return -1;
        }
        *puResult = sum;
        return 0;
    }
        
    /// <summary>
    /// Multiplies in 64 bits, so the overflow test is exact. Example: 65536 × 65536 exceeds the
    /// uint maximum and gives -1.
    /// </summary>
    internal static unsafe int UIntMult(uint uMultiplicand, uint uMultiplier, uint* puResult)
    {
        ulong product = (ulong)uMultiplicand * (ulong)uMultiplier;
        if (product <= uint.MaxValue)
        {
            *puResult = (uint)product;
            return 0;
        }
        return -1;
    }
        
    /// <summary>
    /// The concatenation is built into a new block first. The old block is released only after that
    /// succeeds, so a failure leaves the target unchanged.
    /// </summary>
    internal static unsafe _bstr_t* AppendBstr(_bstr_t* target, _bstr_t* other)
    {
        _bstr_t.Data_t* combined = null;
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                combined = cty(memory, target, other);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        if (combined == null)
        {
            _com_issue_error(-2147024882);
        }
        _bstr_t.Data_t* previous = *(_bstr_t.Data_t**)target;
        if (previous != null)
        {
            ReleaseBstrData(previous);
            *(_bstr_t.Data_t**)target = null;
        }
        *(_bstr_t.Data_t**)target = combined;
        return target;
    }
        
    internal static unsafe int SetPanelsList(SCN_RepHandler* handler, void* ptrPanelsList)
    {
        *(void**)((nint)handler + 48) = ptrPanelsList;
        return 0;
    }
        
    internal static unsafe void IgnoreRepHandler(SCN_RepHandler* handler)
    {
    }
        
    internal static unsafe void NotifyRepHandler(SCN_RepHandler* handler)
    {
        dwj();
    }
        
    internal static unsafe ATL.lj* GetPointer(ATL.li* pointer)
    {
        return *(ATL.lj**)pointer;
    }
        
    internal static unsafe ih* ConstructEmptyPointer(ih* pointer)
    {
        *(void**)pointer = null;
        return pointer;
    }
        
    internal static unsafe ATL.ll* GetPointer(ATL.lk* pointer)
    {
        return *(ATL.ll**)pointer;
    }
        
    internal static unsafe void DestroyContainer(std.lq* container)
    {
        cxe(container);
    }
        
    internal static unsafe ATL.ls* GetPointer(ATL.lr* pointer)
    {
        return *(ATL.ls**)pointer;
    }
        
    internal static unsafe void Deallocate(std.lw* allocator, std.lu._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    /// <summary>
    /// Writes the payload 8 bytes into the VARIANT without touching its type tag, so the caller
    /// must set vt to match.
    /// </summary>
    internal static unsafe void SetVariantValue(tagVARIANT* @var, int iNum)
    {
        *(int*)((nint)@var + 8) = iNum;
    }
        
    /// <summary>
    /// Stores the bool as a 16-bit value of 1 or 0 at the payload offset.
    /// </summary>
    internal static unsafe void SetVariantValue(tagVARIANT* @var, bool iBool)
    {
        *(short*)((nint)@var + 8) = (short)(iBool ? 1 : 0);
    }
        
    /// <summary>
    /// The listener interface sits 4 bytes into the producer. A null producer passes a null
    /// listener rather than the address 4.
    /// </summary>
    internal static unsafe int NotifyRepListener(SCN_RepProducer* producer)
    {
        nint listener;
        if (producer != null)
        {
            listener = (nint)producer + 4;
        }
        else
        {
            listener = 0;
        }
        dxt((REPMAIN_IListener*)listener);
        return 0;
    }
        
    internal static unsafe void DestroyReason(WF_Reason* reason)
    {
        drp((std.bd*)((nint)reason + 4));
    }
        
    internal static unsafe void SetRootProducer(SCN_RepProducer* producer, ACMD_IProducer* ptrRootProducer)
    {
        cnp((ATL.gk*)((nint)producer + 48), ptrRootProducer);
    }
        
    internal static unsafe std.mm* ConstructList(std.mm* list)
    {
        *(void**)((nint)list + 4) = czg(list);
        *(int*)((nint)list + 8) = 0;
        return list;
    }
        
    internal static unsafe SCN_AppRepLoadAdditionalStudiesCmd* GetLoadAdditionalStudiesCmd(ATL.mt* pointer)
    {
        return *(SCN_AppRepLoadAdditionalStudiesCmd**)pointer;
    }
        
    internal static unsafe ATL.mu* GetPointer(ATL.mt* pointer)
    {
        return *(ATL.mu**)pointer;
    }
        
    internal static unsafe void Deallocate(std.mx* allocator, std.mw._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
        
    internal static unsafe int QueryInterface(ATL.my* command, _GUID* iid, void** ppvObject)
    {
        return dxd((SCMD_ReportingCmd*)command, iid, ppvObject);
    }
        
    internal static unsafe int QueryInterface(ATL.nc* command, _GUID* iid, void** ppvObject)
    {
        return dxe((SN_AddReportingCrnCmd*)command, iid, ppvObject);
    }
        
    internal static unsafe void DestroyCommandImpl(SCMD_ReportingCmdImpl* command)
    {
        dxp((SCMD_ReportingCmd*)command);
    }
        
    internal static unsafe void DestroyRequestCmd(SCN_AppRepRequestCmd* command)
    {
        dru((ACMD_BaseCmd*)((nint)command + 4));
    }
        
    /// <summary>
    /// Creates the narrow copy on first use and caches it at offset 4. The block keeps ownership,
    /// and the copy is freed with it.
    /// </summary>
    internal static unsafe sbyte* GetNarrowString(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)bstr;
        if (data == null)
        {
            return null;
        }
        if (*(sbyte**)((nint)data + 4) == null)
        {
            *(sbyte**)((nint)data + 4) = eaj(*(char**)data);
        }
        return *(sbyte**)((nint)data + 4);
    }
        
    /// <summary>
    /// Copies the two ints at offsets 32 and 36 directly, and the member at offset 4 through its
    /// own copy routine.
    /// </summary>
    internal static unsafe WF_Reason* CopyReason(WF_Reason* target, WF_Reason* other)
    {
        *(int*)target = *(int*)other;
        dst((std.bd*)((nint)target + 4), (std.bd*)((nint)other + 4));
        *(int*)((nint)target + 32) = *(int*)((nint)other + 32);
        *(int*)((nint)target + 36) = *(int*)((nint)other + 36);
        return target;
    }
        
    internal static unsafe bool IsOperationEnabled(SCN_Workflow.OperationHandler* handler)
    {
        return true;
    }
        
    internal static unsafe bool IsOperationAllowed(SCN_Workflow.OperationHandler* handler)
    {
        return true;
    }
        
    internal static unsafe bool IsWorklistOperationEnabled(SCN_Workflow.WorklistOperationHandler* handler)
    {
        return false;
    }
        
    internal static unsafe bool IsLoadEnabled(SCN_Workflow.LoadHandler* handler)
    {
        return false;
    }
        
    /// <summary>
    /// Each workflow handler reports the worklist operations it supports as a flag mask. The
    /// load-style handlers also include the execute flag.
    /// </summary>
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.LoadStudyHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_EXCUTE_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_STUDY_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.LoadAutoPrintHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_AUTOPRINT_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.LoadNextStudyHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_EXCUTE_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_NEXT_STUDY_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.LoadRISStudyHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_EXCUTE_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_RIS_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.RISAddImagesHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_EXCUTE_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_RIS_ADD_IMAGES_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.AddImagesHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_LOAD_EXCUTE_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_ADD_IMAGES_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.DictateReportHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_CREATE_REPORT_MASK | __MIDL___MIDL_itf_wl_0000_0000_0012.WF_INCLUDE_STUDY_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.BrowseReportsHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_BROWSE_REPORTS_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.SignHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_SIGN_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.PreliminarySignHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_PRELIMINARY_SIGN_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.ConfirmHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_CONFIRM_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.CloseHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_CLOSE_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.CancelHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_CANCEL_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.HoldHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_HOLD_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.DoneTranscribeHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_DONE_TRANSCRIBE_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.TranscribeHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_TRANSCRIBE_MASK;
    }
        
    internal static unsafe __MIDL___MIDL_itf_wl_0000_0000_0012 GetOperationMask(SCN_Workflow.PlayReportHandler* handler)
    {
        return __MIDL___MIDL_itf_wl_0000_0000_0012.WF_PLAY_REPORT_MASK;
    }
        
    internal static unsafe void DestroyContainer(std.oo* container)
    {
        dlr((std.oc*)container);
    }
}
