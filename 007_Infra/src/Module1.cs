/*
 * Helpers that read and write native object layouts through fixed byte offsets, treating each
 * pointer as a 4-byte int. The main groups are: pointer vectors with a count at offset 0 and a
 * buffer at 4, and element vectors with begin, end and capacity-end pointers at 4, 8 and 12.
 * Others are list headers whose begin and end spots sit at 4 and 8, single-word iterators, and
 * reference-counted string data. Releasing string data runs ReleaseData, then DestroyData with
 * flag 1, then DestroyDataContents and FreeDataResources, which free the offset-0 and offset-4
 * buffers before the block is deleted. Most constructors and assignment helpers return their first
 * argument so callers can chain them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Fills the four int fields at offsets 0, 4, 8 and 12 from the arguments. It zeroes the bytes
    /// at 16, 40, 41, 48 and 49, the int at 44, and five floats. Bytes 17–19 and 42–43 are never
    /// written, so they keep whatever the caller's memory held.
    /// </summary>
    internal static unsafe SCompressionParms* InitCompressionParms(SCompressionParms* c, int _ChromLossy, int _LumLossy, int _RateLossy2000, int _LossyQuality)
    {
        *(int*)c = _ChromLossy;
        *(int*)((int)c + 4) = _LumLossy;
        *(int*)((int)c + 8) = _RateLossy2000;
        *(int*)((int)c + 12) = _LossyQuality;
        *(SByte*)((int)c + 16) = 0;
        *(SByte*)((int)c + 40) = 0;
        *(SByte*)((int)c + 41) = 0;
        *(int*)((int)c + 44) = 0;
        *(SByte*)((int)c + 48) = 0;
        *(SByte*)((int)c + 49) = 0;
        // Five 4-byte floats at offsets 20, 24, 28, 32 and 36 fill the span 20–39, which ends
        // right before the byte at 40.
        for (int h = 0; h < 5; h++)
        {
            *(float*)((int)c + 20 + h * 4) = 0f;
        }
        return c;
    }

    /// <summary>
    /// Nothing is read from h and nothing is written to c, so this assignment leaves the target
    /// exactly as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe _Container_base_aux* AssignContainerBase(_Container_base_aux* c, _Container_base_aux* h)
    {
        return c;
    }

    /// <summary>
    /// Returns the character pointer that GetStdStringChars gives for the string embedded at byte
    /// offset 12 of the error object.
    /// </summary>
    internal static unsafe SByte* LogicErrorWhat(logic_error* c)
    {
        SByte* h = GetStdStringChars((StdString*)((int)c + 12));
        return h;
    }

    /// <summary>
    /// Uses the same offset 12 as LogicErrorWhat, so both error layouts keep their message string
    /// at the same position.
    /// </summary>
    internal static unsafe SByte* RuntimeErrorWhat(runtime_error* c)
    {
        SByte* h = GetStdStringChars((StdString*)((int)c + 12));
        return h;
    }

    /// <summary>
    /// The UTF-8 wrapper is disposed as a plain StdString at offset 0, so its layout must begin
    /// with that string.
    /// </summary>
    internal static unsafe void DisposeUtf8String(UTF8string* c)
    {
        DisposeStdString((StdString*)c);
    }

    /// <summary>
    /// The local node variant is cast to the common remote-node type, and that type's disposal does
    /// all the work.
    /// </summary>
    internal static unsafe void DisposeLocalRemoteNode(msgRemoteNodeTypeLocal* c)
    {
        DisposeRemoteNodeType((msgRemoteNodeType*)c);
    }

    /// <summary>
    /// Uses the same common disposal as DisposeLocalRemoteNode; the two variants differ only in
    /// their static type here.
    /// </summary>
    internal static unsafe void DisposeSourceRemoteNode(msgRemoteNodeTypeSource* c)
    {
        DisposeRemoteNodeType((msgRemoteNodeType*)c);
    }

    /// <summary>
    /// Zeroes the count at offset 0 and the buffer pointer at offset 4 without calling DisposeRaw,
    /// so any buffer held before is no longer referenced by c.
    /// </summary>
    internal static unsafe RWCollectablePRWGVector* ClearCollectableVector(RWCollectablePRWGVector* c)
    {
        *(int*)c = 0;
        *(int*)((int)c + 4) = 0;
        return c;
    }

    /// <summary>
    /// Stores n as the slot count at offset 0 before allocating, so the count is set even when no
    /// buffer is requested.
    /// </summary>
    internal static unsafe RWCollectablePRWGVector* InitCollectableVector(RWCollectablePRWGVector* c, uint n)
    {
        *(int*)c = (int)n;
        // A zero count leaves the buffer pointer null. Otherwise n*4 bytes are requested for
        // 4-byte pointer slots, for example n=3 requests 12 bytes. Counts above 1073741823 would
        // overflow the uint multiply, so uint.MaxValue is requested instead; n=1073741824 requests
        // uint.MaxValue.
        if (0u == n)
        {
            *(int*)((int)c + 4) = 0;
        }
        else
        {
            *(int*)((int)c + 4) = (int)AllocateAligned((n <= 1073741823u) ? (n * 4u) : uint.MaxValue);
        }

        return c;
    }

    /// <summary>
    /// Releases the buffer only when the pointer at offset 4 is non-null. The count and the pointer
    /// fields are left unchanged afterward.
    /// </summary>
    internal static unsafe void FreeCollectableVector(RWCollectablePRWGVector* c)
    {
        if (*(int*)((int)c + 4) != 0)
        {
            DisposeRaw((void*)*(int*)((int)c + 4));
        }
    }

    /// <summary>
    /// Computes buffer + i*4 with no check against the count at offset 0; for example, i=2 yields
    /// the buffer address plus 8.
    /// </summary>
    internal static unsafe RWCollectable** GetCollectableSlot(RWCollectablePRWGVector* c, uint i)
    {
        RWCollectable** h = (RWCollectable**)(*(int*)((int)c + 4) + (int)(i * 4u));
        return h;
    }

    /// <summary>
    /// ResizeCollectable runs first, and the buffer pointer is read only afterward. The slot
    /// address therefore reflects any buffer that call installed, not the one present on entry.
    /// </summary>
    internal static unsafe RWCollectable** GetCollectableSlotChecked(RWCollectablePRWGVector* c, uint i)
    {
        ResizeCollectable(c, i);
        RWCollectable** h = (RWCollectable**)(*(int*)((int)c + 4) + (int)(i * 4u));
        return h;
    }

    /// <summary>
    /// Returns the raw buffer pointer at offset 4, which is null for a vector created with a count
    /// of zero.
    /// </summary>
    internal static unsafe RWCollectable** GetCollectableData(RWCollectablePRWGVector* c)
    {
        RWCollectable** h = (RWCollectable**)*(int*)((int)c + 4);
        return h;
    }

    /// <summary>
    /// The count is stored as an int at offset 0 and reinterpreted as uint here.
    /// </summary>
    internal static unsafe uint GetCollectableCount(RWCollectablePRWGVector* c)
    {
        uint h = (uint)(*(int*)c);
        return h;
    }

    /// <summary>
    /// Reservation is delegated to ReserveCollectable; this wrapper adds no checks of its own.
    /// </summary>
    internal static unsafe void ReserveCollectableVector(RWCollectablePRWGVector* c, uint N)
    {
        ReserveCollectable(c, N);
    }

    /// <summary>
    /// Uses the same two-word layout as the collectable vector, and the same point applies: the old
    /// buffer pointer is overwritten without being released.
    /// </summary>
    internal static unsafe RWSlistCollectablesPRWGVector* ClearSlistVector(RWSlistCollectablesPRWGVector* c)
    {
        *(int*)c = 0;
        *(int*)((int)c + 4) = 0;
        return c;
    }

    /// <summary>
    /// Mirrors InitCollectableVector: the count goes to offset 0, and a buffer of n*4 bytes goes to
    /// offset 4.
    /// </summary>
    internal static unsafe RWSlistCollectablesPRWGVector* InitSlistVector(RWSlistCollectablesPRWGVector* c, uint n)
    {
        *(int*)c = (int)n;
        // Zero gives a null buffer. Counts above 1073741823 request uint.MaxValue bytes instead of
        // an overflowed n*4.
        if (0u == n)
        {
            *(int*)((int)c + 4) = 0;
        }
        else
        {
            *(int*)((int)c + 4) = (int)AllocateAligned((n <= 1073741823u) ? (n * 4u) : uint.MaxValue);
        }

        return c;
    }

    /// <summary>
    /// Frees only a non-null buffer and leaves both fields as they were.
    /// </summary>
    internal static unsafe void FreeSlistVector(RWSlistCollectablesPRWGVector* c)
    {
        if (*(int*)((int)c + 4) != 0)
        {
            DisposeRaw((void*)*(int*)((int)c + 4));
        }
    }

    /// <summary>
    /// Unchecked slot address, computed as buffer + i*4.
    /// </summary>
    internal static unsafe RWSlistCollectables** GetSlistSlot(RWSlistCollectablesPRWGVector* c, uint i)
    {
        RWSlistCollectables** h = (RWSlistCollectables**)(*(int*)((int)c + 4) + (int)(i * 4u));
        return h;
    }

    /// <summary>
    /// ResizeCollectables runs before the buffer pointer is read, so the slot address is computed
    /// against the buffer as it stands after that call.
    /// </summary>
    internal static unsafe RWSlistCollectables** GetSlistSlotChecked(RWSlistCollectablesPRWGVector* c, uint i)
    {
        ResizeCollectables(c, i);
        RWSlistCollectables** h = (RWSlistCollectables**)(*(int*)((int)c + 4) + (int)(i * 4u));
        return h;
    }

    /// <summary>
    /// Returns the raw slot buffer, or null when the vector has no storage.
    /// </summary>
    internal static unsafe RWSlistCollectables** GetSlistData(RWSlistCollectablesPRWGVector* c)
    {
        RWSlistCollectables** h = (RWSlistCollectables**)*(int*)((int)c + 4);
        return h;
    }

    /// <summary>
    /// Reads the int at offset 0 back as an unsigned slot count.
    /// </summary>
    internal static unsafe uint GetSlistCount(RWSlistCollectablesPRWGVector* c)
    {
        uint h = (uint)(*(int*)c);
        return h;
    }

    /// <summary>
    /// Forwards to ReserveCollectables without adding any checks.
    /// </summary>
    internal static unsafe void ReserveSlistVector(RWSlistCollectablesPRWGVector* c, uint N)
    {
        ReserveCollectables(c, N);
    }

    /// <summary>
    /// The owned list is disposed through its NativeIterHolderX view, so the holder must sit at
    /// offset 0 of OwnedNodeList.
    /// </summary>
    internal static unsafe void DestroyOwnedNodeList(OwnedNodeList* c)
    {
        DisposeNodeList((NativeIterHolderX*)c);
    }

    /// <summary>
    /// Same pattern as DestroyOwnedNodeList, using the B holder.
    /// </summary>
    internal static unsafe void DestroyOwnedGbList(OwnedGbList* c)
    {
        DisposeGbList((NativeIterHolderB*)c);
    }

    /// <summary>
    /// Same pattern as DestroyOwnedNodeList, using the D holder.
    /// </summary>
    internal static unsafe void DestroyOwnedGdList(OwnedGdList* c)
    {
        DisposeGdList((NativeIterHolderD*)c);
    }

    /// <summary>
    /// HRESULTs with the sign bit set are failures and are raised through _com_issue_error. Zero
    /// and positive success codes such as S_FALSE (1) pass through without effect.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr < 0)
        {
            Module1._com_issue_error(hr);
        }
    }

    /// <summary>
    /// Copies the shared data pointer from s into c and then adds a reference, so both wrappers
    /// point at one block whose count covers both.
    /// </summary>
    [SpecialName]
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* c, _bstr_t* s)
    {
        *(int*)c = *(int*)s;
        AddRefBstr((_bstr_t*)c);
        return c;
    }

    /// <summary>
    /// Drops this wrapper's reference; ReleaseBstr also nulls the stored pointer.
    /// </summary>
    internal static unsafe void FreeBstr(_bstr_t* c)
    {
        ReleaseBstr((_bstr_t*)c);
    }

    /// <summary>
    /// A wrapper with no data block yields null. Otherwise the first word of the data block is
    /// returned as the wide-character pointer.
    /// </summary>
    internal static unsafe char* GetBstrChars(_bstr_t* c)
    {
        char* h;
        if (*(int*)c != 0)
        {
            // GetDataChars returns the block address itself as char**, so dereferencing it reads
            // the string pointer stored at offset 0.
            var h2 = *(int*)Module1.GetDataChars((_bstr_t.Data_t*)*(int*)c);
            h = (char*)h2;
        }
        else
        {
            h = null;
        }

        return h;
    }

    /// <summary>
    /// A null data pointer is skipped, so copying an empty wrapper adds no reference.
    /// </summary>
    internal static unsafe void AddRefBstr(_bstr_t* c)
    {
        if (*(int*)c != 0)
        {
            Module1.AddRefData((_bstr_t.Data_t*)*(int*)c);
        }
    }

    /// <summary>
    /// The pointer is cleared after the release, so a second ReleaseBstr, AddRefBstr or
    /// GetBstrChars on c sees null and does nothing.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* c)
    {
        if (*(int*)c != 0)
        {
            Module1.ReleaseData((_bstr_t.Data_t*)*(int*)c);
            *(int*)c = 0;
        }
    }

    /// <summary>
    /// Increments the reference count at offset 8 atomically. The value returned is read separately
    /// after the increment, not taken from InterlockedIncrement.
    /// </summary>
    internal static unsafe uint AddRefData(_bstr_t.Data_t* c)
    {
        Module1.InterlockedIncrement((int*)((int)c + 8));
        uint h = (uint)(*(int*)((int)c + 8));
        return h;
    }

    /// <summary>
    /// The result of InterlockedDecrement decides the outcome. For example, a count going from 2 to
    /// 1 returns 1 and keeps the block, while going from 1 to 0 destroys the block with flag 1 so
    /// its storage is deleted.
    /// </summary>
    internal static unsafe uint ReleaseData(_bstr_t.Data_t* c)
    {
        uint i = (uint)Module1.InterlockedDecrement((int*)((int)c + 8));
        uint n;
        if (i == 0u)
        {
            _bstr_t.Data_t* h = c;
            if (h != null)
            {
                Module1.DestroyData(h, 1u);
            }
        }

        n = i;
        return n;
    }

    /// <summary>
    /// Cleans up the contents first, then deletes the block itself only when bit 0 of h is set.
    /// With flag 1 the returned pointer refers to deleted storage. The thread-handle, condition,
    /// carrier and thread-local Destroy helpers follow the same flag rule.
    /// </summary>
    internal static unsafe void* DestroyData(_bstr_t.Data_t* c, uint h)
    {
        Module1.DestroyDataContents((_bstr_t.Data_t*)c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// The wide-string pointer is the first field, so the block address doubles as the address of
    /// that field.
    /// </summary>
    internal static unsafe char** GetDataChars(_bstr_t.Data_t* c)
    {
        char** h = (char**)c;
        return h;
    }

    /// <summary>
    /// Contents cleanup is entirely the work of FreeDataResources; the reference count at offset 8
    /// is not touched.
    /// </summary>
    internal static unsafe void DestroyDataContents(_bstr_t.Data_t* c)
    {
        Module1.FreeDataResources((_bstr_t.Data_t*)c);
    }

    /// <summary>
    /// The string at offset 0 is freed with SysFreeString, and the separate buffer at offset 4 is
    /// freed with DisposeRaw. Each is freed only when non-null.
    /// </summary>
    internal static unsafe void FreeDataResources(_bstr_t.Data_t* c)
    {
        if (*(int*)c != 0)
        {
            Module1.SysFreeString((char*)*(int*)c);
        }

        if (*(int*)((int)c + 4) != 0)
        {
            DisposeRaw((void*)*(int*)((int)c + 4));
        }
    }

    /// <summary>
    /// VariantInit marks the target as empty before VariantCopy writes into it. A failing copy
    /// HRESULT is raised as an exception through ThrowIfFailed.
    /// </summary>
    [SpecialName]
    internal static unsafe _variant_t* AssignVariant(_variant_t* c, _variant_t* varSrc)
    {
        Module1.VariantInit((tagVARIANT*)c);
        Module1.ThrowIfFailed(Module1.VariantCopy((tagVARIANT*)c, (tagVARIANT*)varSrc));
        return c;
    }

    /// <summary>
    /// Disposes through the msgInstancesActions view, which must therefore sit at offset 0.
    /// </summary>
    internal static unsafe void DisposeInstancesUsed(msgInstancesUsedModify* c)
    {
        DisposeInstancesActions((msgInstancesActions*)c);
    }

    /// <summary>
    /// The audit string is disposed as a UTF8string, which in turn is disposed as a StdString.
    /// </summary>
    internal static unsafe void DisposeAuditDebugString(AuditDebugString* c)
    {
        Module1.DisposeUtf8String((UTF8string*)c);
    }

    /// <summary>
    /// The base reset chain ends in ForwardListA, which returns its argument untouched.
    /// InitNodeList then writes the empty-list header, which is what actually resets the list.
    /// </summary>
    internal static unsafe OwnedNodeList* ResetOwnedNodeList(OwnedNodeList* c)
    {
        ResetListBase((ListBase*)c);
        InitNodeList((NativeIterHolderX*)c);
        return c;
    }

    /// <summary>
    /// Same sequence as ResetOwnedNodeList, using the B base and InitGbList.
    /// </summary>
    internal static unsafe OwnedGbList* ResetOwnedGbList(OwnedGbList* c)
    {
        ResetListBaseB((ListBaseB*)c);
        InitGbList((NativeIterHolderB*)c);
        return c;
    }

    /// <summary>
    /// Same sequence as ResetOwnedNodeList, using the C base and InitGdList.
    /// </summary>
    internal static unsafe OwnedGdList* ResetOwnedGdList(OwnedGdList* c)
    {
        ResetListBaseC((ListBaseC*)c);
        InitGdList((NativeIterHolderD*)c);
        return c;
    }

    /// <summary>
    /// Forwards to DisposeEz, whose body is empty, so this call has no effect.
    /// </summary>
    internal static unsafe void DisposeEn(UIntVectorHolder* c)
    {
        DisposeEz((UIntVectorVal*)c);
    }

    /// <summary>
    /// ResetListBodyA reaches ForwardListA, which only returns its argument, so no memory is
    /// written.
    /// </summary>
    internal static unsafe ListBase* ResetListBase(ListBase* c)
    {
        ResetListBodyA((ListBodyA*)c);
        return c;
    }

    /// <summary>
    /// Same no-write chain as ResetListBase, through ForwardListB.
    /// </summary>
    internal static unsafe ListBaseB* ResetListBaseB(ListBaseB* c)
    {
        ResetListBodyB((ListBodyB*)c);
        return c;
    }

    /// <summary>
    /// Same no-write chain as ResetListBase, through ForwardListC.
    /// </summary>
    internal static unsafe ListBaseC* ResetListBaseC(ListBaseC* c)
    {
        ResetListBodyC((ListBodyC*)c);
        return c;
    }

    /// <summary>
    /// The allocator view is the object itself; no fields are read or copied.
    /// </summary>
    internal static unsafe NativeRefList* GetAllocator(NativeRefList* c)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe NativeRefList* AssignAllocator(NativeRefList* c, NativeRefList* h)
    {
        return c;
    }

    /// <summary>
    /// The element count is ignored, and the buffer is released with a single delete.
    /// </summary>
    internal static unsafe void DeallocateBuffer(NativeRefList* c, uint* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocation of _Count uint elements is delegated to AllocateUInts, which receives a null
    /// hint.
    /// </summary>
    internal static unsafe uint* AllocateBuffer(NativeRefList* c, uint _Count)
    {
        uint* h = AllocateUInts(_Count, null);
        return h;
    }

    /// <summary>
    /// Returns the fixed ceiling from GetMaxAllocationCount, not the size of the current buffer.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(UIntVector* c)
    {
        uint h = GetMaxAllocationCount((NativeRefList*)c);
        return h;
    }

    /// <summary>
    /// Clears begin (+4), end (+8) and capacity-end (+12) first, so a zero request returns false
    /// with all three null. Otherwise end starts equal to begin, giving an empty vector, and
    /// capacity-end is begin + _Capacity*4; for example, _Capacity=10 at buffer B sets capacity-end
    /// to B+40.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveVector(UIntVector* c, uint _Capacity)
    {
        *(int*)((int)c + 4) = 0;
        *(int*)((int)c + 8) = 0;
        *(int*)((int)c + 12) = 0;
        bool h;
        if (_Capacity == 0u)
        {
            h = false;
        }
        else
        {
            // Requests above the 1073741823-element ceiling go to ThrowLengthError instead of
            // being allocated.
            if (GetVectorCapacity(c) < _Capacity)
            {
                ThrowLengthError();
            }
            else
            {
                *(int*)((int)c + 4) = (int)Module1.AllocateBuffer((NativeRefList*)c, _Capacity);
                *(int*)((int)c + 8) = *(int*)((int)c + 4);
                *(int*)((int)c + 12) = *(int*)((int)c + 4) + (int)_Capacity * 4;
            }

            h = true;
        }

        return h;
    }

    /// <summary>
    /// Passes the vector as the allocator view to DestroyRange over [_First, _Last).
    /// </summary>
    internal static unsafe void DestroyVectorRange(UIntVector* c, uint* _First, uint* _Last)
    {
        DestroyRange(_First, _Last, (NativeRefList*)c);
    }

    /// <summary>
    /// Elements in [begin, end) are destroyed first. The buffer is then freed using the capacity in
    /// elements, (capEnd - begin) &gt;&gt; 2; for example, 40 bytes gives 10. All three pointers
    /// are nulled even when no buffer existed, leaving the state ReserveVector(0) produces.
    /// </summary>
    internal static unsafe void ClearVector(UIntVector* c)
    {
        if (*(int*)((int)c + 4) != 0)
        {
            DestroyVectorRange(c, (uint*)*(int*)((int)c + 4), (uint*)*(int*)((int)c + 8));
            DeallocateBuffer((NativeRefList*)c, (uint*)*(int*)((int)c + 4), (uint)(*(int*)((int)c + 12) - *(int*)((int)c + 4) >> 2));
        }

        *(int*)((int)c + 4) = 0;
        *(int*)((int)c + 8) = 0;
        *(int*)((int)c + 12) = 0;
    }

    /// <summary>
    /// Empty body: disposing this value type performs no work.
    /// </summary>
    internal static unsafe void DisposeEz(UIntVectorVal* c)
    {
    }

    /// <summary>
    /// Returns c after a forwarding call that writes nothing.
    /// </summary>
    internal static unsafe ListBodyA* ResetListBodyA(ListBodyA* c)
    {
        ForwardListA((ListForwarderA*)c);
        return c;
    }

    /// <summary>
    /// Returns c after a forwarding call that writes nothing.
    /// </summary>
    internal static unsafe ListBodyB* ResetListBodyB(ListBodyB* c)
    {
        ForwardListB((ListForwarderB*)c);
        return c;
    }

    /// <summary>
    /// Returns c after a forwarding call that writes nothing.
    /// </summary>
    internal static unsafe ListBodyC* ResetListBodyC(ListBodyC* c)
    {
        ForwardListC((ListForwarderC*)c);
        return c;
    }

    internal static unsafe uint GetMaxAllocationCount(NativeRefList* c)
    {
        // This always yields 1073741823, which is uint.MaxValue / 4 rounded down.
        var maxCount = 1073741823u;
        // The fallback to 1 applies only to a zero limit, and the constant is nonzero, so the
        // limit is returned unchanged.
        uint n;
        if (0u < maxCount)
        {
            n = maxCount;
        }
        else
        {
            n = 1u;
        }

        return n;
    }

    /// <summary>
    /// Assignment for this type copies nothing from h.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRefFlag* AssignFd(NativeRefFlag* c, NativeRefFlag* h)
    {
        return c;
    }

    /// <summary>
    /// Construction from an allocator reference stores nothing; c is returned as given.
    /// </summary>
    internal static unsafe UIntVectorVal* ConstructEz(UIntVectorVal* c, NativeRefList* h)
    {
        return c;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe ListForwarderA* ForwardListA(ListForwarderA* c)
    {
        return c;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe ListForwarderB* ForwardListB(ListForwarderB* c)
    {
        return c;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe ListForwarderC* ForwardListC(ListForwarderC* c)
    {
        return c;
    }

    /// <summary>
    /// Builds an empty header. Word 0 and the count at +12 are zero, and the begin slot (+4) and
    /// end slot (+8) both hold the header's own address, so GetNodeListBegin and GetNodeListEnd
    /// then yield iterators on the same spot. The allocator at +16 only goes through an identity
    /// forward.
    /// </summary>
    internal static unsafe NativeIterHolderX* InitNodeList(NativeIterHolderX* c)
    {
        *(int*)c = 0;
        *(int*)((int)c + 4) = (int)c;
        *(int*)((int)c + 8) = (int)c;
        *(int*)((int)c + 12) = 0;
        ForwardStdGi((NodeListAllocator*)((int)c + 16));
        return c;
    }

    /// <summary>
    /// The adapter is the ThreadBody view, which stores bodyP at offset 0.
    /// </summary>
    internal static unsafe ThreadBodyAdapter* InitThreadBodyAdapter(ThreadBodyAdapter* c, ThreadBodyHandle* bodyP)
    {
        InitThreadBody((ThreadBody*)c, bodyP);
        return c;
    }

    /// <summary>
    /// The adapter is the RemoteMessageBody view, which stores bodyP at offset 0.
    /// </summary>
    internal static unsafe RemoteMessageAdapter* InitRemoteMessageAdapter(RemoteMessageAdapter* c, RWTHRxmsg* bodyP)
    {
        InitRemoteMessageBody((RemoteMessageBody*)c, bodyP);
        return c;
    }

    /// <summary>
    /// Same empty-header layout as InitNodeList, with begin and end both pointing back at c.
    /// </summary>
    internal static unsafe NativeIterHolderB* InitGbList(NativeIterHolderB* c)
    {
        *(int*)c = 0;
        *(int*)((int)c + 4) = (int)c;
        *(int*)((int)c + 8) = (int)c;
        *(int*)((int)c + 12) = 0;
        ForwardStdGj((GbNodeAllocator*)((int)c + 16));
        return c;
    }

    /// <summary>
    /// The adapter is the ConditionBody view, which stores bodyP at offset 0.
    /// </summary>
    internal static unsafe ConditionAdapter* InitConditionAdapter(ConditionAdapter* c, RWCondition* bodyP)
    {
        InitConditionBody((ConditionBody*)c, bodyP);
        return c;
    }

    /// <summary>
    /// Same empty-header layout as InitNodeList, for the D list.
    /// </summary>
    internal static unsafe NativeIterHolderD* InitGdList(NativeIterHolderD* c)
    {
        *(int*)c = 0;
        *(int*)((int)c + 4) = (int)c;
        *(int*)((int)c + 8) = (int)c;
        *(int*)((int)c + 12) = 0;
        ForwardStdGk((GdNodeAllocator*)((int)c + 16));
        return c;
    }

    /// <summary>
    /// Disposes first, then deletes the storage only when bit 0 of h is set; c is returned either
    /// way.
    /// </summary>
    internal static unsafe void* DestroyThreadBodyHandle(ThreadBodyHandle* c, uint h)
    {
        DisposeThreadBodyHandle(c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// Same flag rule as DestroyData: cleanup always runs, and delete runs only for odd h.
    /// </summary>
    internal static unsafe void* DestroyCondition(RWCondition* c, uint h)
    {
        DisposeCondition(c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// Disposes the holder as the HuList at its offset 0.
    /// </summary>
    internal static unsafe void DisposeHuHolder(HuHolder* c)
    {
        DisposeHuList((HuList*)c);
    }

    /// <summary>
    /// Writes the spot from +4 into the caller's iterator h and returns h, so no iterator storage
    /// is allocated here.
    /// </summary>
    internal static unsafe NativeIterHolderX.Iterator* GetNodeListBegin(NativeIterHolderX* c, NativeIterHolderX.Iterator* h)
    {
        Module1.SetNodeListSpot((NativeIterHolderX.Iterator*)h, (NativeIterHolderX.Node**)*(int*)((int)c + 4));
        NativeIterHolderX.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// Same as GetNodeListBegin, but takes the end spot from +8.
    /// </summary>
    internal static unsafe NativeIterHolderX.Iterator* GetNodeListEnd(NativeIterHolderX* c, NativeIterHolderX.Iterator* h)
    {
        Module1.SetNodeListSpot((NativeIterHolderX.Iterator*)h, (NativeIterHolderX.Node**)*(int*)((int)c + 8));
        NativeIterHolderX.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe NodeListAllocator* ForwardStdGi(NodeListAllocator* c)
    {
        return c;
    }

    /// <summary>
    /// Begin spot is read from +4 into the caller's iterator.
    /// </summary>
    internal static unsafe NativeIterHolderB.Iterator* GetGbBegin(NativeIterHolderB* c, NativeIterHolderB.Iterator* h)
    {
        Module1.SetGbSpot((NativeIterHolderB.Iterator*)h, (NativeIterHolderB.Node**)*(int*)((int)c + 4));
        NativeIterHolderB.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// End spot is read from +8 into the caller's iterator.
    /// </summary>
    internal static unsafe NativeIterHolderB.Iterator* GetGbEnd(NativeIterHolderB* c, NativeIterHolderB.Iterator* h)
    {
        Module1.SetGbSpot((NativeIterHolderB.Iterator*)h, (NativeIterHolderB.Node**)*(int*)((int)c + 8));
        NativeIterHolderB.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe GbNodeAllocator* ForwardStdGj(GbNodeAllocator* c)
    {
        return c;
    }

    /// <summary>
    /// Begin spot is read from +4 into the caller's iterator.
    /// </summary>
    internal static unsafe NativeIterHolderD.Iterator* GetGdBegin(NativeIterHolderD* c, NativeIterHolderD.Iterator* h)
    {
        Module1.SetGdSpot((NativeIterHolderD.Iterator*)h, (NativeIterHolderD.Node**)*(int*)((int)c + 4));
        NativeIterHolderD.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// End spot is read from +8 into the caller's iterator.
    /// </summary>
    internal static unsafe NativeIterHolderD.Iterator* GetGdEnd(NativeIterHolderD* c, NativeIterHolderD.Iterator* h)
    {
        Module1.SetGdSpot((NativeIterHolderD.Iterator*)h, (NativeIterHolderD.Node**)*(int*)((int)c + 8));
        NativeIterHolderD.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe GdNodeAllocator* ForwardStdGk(GdNodeAllocator* c)
    {
        return c;
    }

    /// <summary>
    /// An iterator is one pointer-sized word, so assignment copies only that word.
    /// </summary>
    [SpecialName]
    internal static unsafe FmList.Iterator* AssignFmIterator(FmList.Iterator* c, FmList.Iterator* i)
    {
        *(int*)c = (int)Module1.GetFmNode(i);
        return c;
    }

    /// <summary>
    /// Copies the single stored spot pointer from i into c.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeIterHolderX.Iterator* AssignNodeListIterator(NativeIterHolderX.Iterator* c, NativeIterHolderX.Iterator* i)
    {
        *(int*)c = (int)Module1.GetNodeListSpot(i);
        return c;
    }

    /// <summary>
    /// Copies the single stored spot pointer from i into c.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeIterHolderB.Iterator* AssignGbIterator(NativeIterHolderB.Iterator* c, NativeIterHolderB.Iterator* i)
    {
        *(int*)c = (int)Module1.GetGbSpot(i);
        return c;
    }

    /// <summary>
    /// Copies the single stored spot pointer from i into c.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeIterHolderD.Iterator* AssignGdIterator(NativeIterHolderD.Iterator* c, NativeIterHolderD.Iterator* i)
    {
        *(int*)c = (int)Module1.GetGdSpot(i);
        return c;
    }

    /// <summary>
    /// Assignment for this type copies nothing from h.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRefGo* AssignStdGo(NativeRefGo* c, NativeRefGo* h)
    {
        return c;
    }

    /// <summary>
    /// Reads the iterator's only word as a node pointer.
    /// </summary>
    internal static unsafe FmList.Node** GetFmNode(FmList.Iterator* c)
    {
        FmList.Node** h = (FmList.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// Overwrites the iterator's only word and returns the iterator for chaining.
    /// </summary>
    internal static unsafe NativeIterHolderX.Iterator* SetNodeListSpot(NativeIterHolderX.Iterator* c, NativeIterHolderX.Node** spot)
    {
        *(int*)c = (int)spot;
        return c;
    }

    internal static unsafe NativeIterHolderX.Node** GetNodeListSpot(NativeIterHolderX.Iterator* c)
    {
        NativeIterHolderX.Node** h = (NativeIterHolderX.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// Overwrites the iterator's only word and returns the iterator for chaining.
    /// </summary>
    internal static unsafe NativeIterHolderB.Iterator* SetGbSpot(NativeIterHolderB.Iterator* c, NativeIterHolderB.Node** spot)
    {
        *(int*)c = (int)spot;
        return c;
    }

    internal static unsafe NativeIterHolderB.Node** GetGbSpot(NativeIterHolderB.Iterator* c)
    {
        NativeIterHolderB.Node** h = (NativeIterHolderB.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// Overwrites the iterator's only word and returns the iterator for chaining.
    /// </summary>
    internal static unsafe NativeIterHolderD.Iterator* SetGdSpot(NativeIterHolderD.Iterator* c, NativeIterHolderD.Node** spot)
    {
        *(int*)c = (int)spot;
        return c;
    }

    internal static unsafe NativeIterHolderD.Node** GetGdSpot(NativeIterHolderD.Iterator* c)
    {
        NativeIterHolderD.Node** h = (NativeIterHolderD.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// Assignment for this type copies nothing from h.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRefHo* AssignStdHo(NativeRefHo* c, NativeRefHo* h)
    {
        return c;
    }

    /// <summary>
    /// Empty body: disposing the adapter leaves the body it points to untouched.
    /// </summary>
    internal static unsafe void DisposeBodyAdapter(BodyAdapter* c)
    {
    }

    /// <summary>
    /// Stores the body pointer at offset 0 and writes nothing else.
    /// </summary>
    internal static unsafe BodyAdapter* InitBodyAdapter(BodyAdapter* c, RWTHRBody* bodyP)
    {
        *(int*)c = (int)bodyP;
        return c;
    }

    /// <summary>
    /// Empty body: the stored handle pointer is not released.
    /// </summary>
    internal static unsafe void DisposeThreadBody(ThreadBody* c)
    {
    }

    internal static unsafe ThreadBody* InitThreadBody(ThreadBody* c, ThreadBodyHandle* bodyP)
    {
        *(int*)c = (int)bodyP;
        return c;
    }

    /// <summary>
    /// Empty body: the stored message pointer is not released.
    /// </summary>
    internal static unsafe void DisposeRemoteMessageBody(RemoteMessageBody* c)
    {
    }

    internal static unsafe RemoteMessageBody* InitRemoteMessageBody(RemoteMessageBody* c, RWTHRxmsg* bodyP)
    {
        *(int*)c = (int)bodyP;
        return c;
    }

    /// <summary>
    /// Empty body: the stored condition pointer is not released.
    /// </summary>
    internal static unsafe void DisposeConditionBody(ConditionBody* c)
    {
    }

    internal static unsafe ConditionBody* InitConditionBody(ConditionBody* c, RWCondition* bodyP)
    {
        *(int*)c = (int)bodyP;
        return c;
    }

    internal static unsafe _Scalar_ptr_iterator_tag GetScalarIteratorTag(uint** c, uint** h)
    {
        _Scalar_ptr_iterator_tag i, n;
        i = n;
        return i;
    }

    /// <summary>
    /// Empty body: no work is done for uint elements in the range.
    /// </summary>
    internal static unsafe void DestroyRange(uint* _First, uint* _Last, NativeRefList* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Compares the words stored at the two spots, one dereference past each iterator's pointer,
    /// not the spot addresses. For example, spots A and B compare equal whenever *A == *B, even if
    /// A != B.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNodeListIteratorEqual(NativeIterHolderX.Iterator* c, NativeIterHolderX.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetNodeListSpot(c) == *(int*)Module1.GetNodeListSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// The exact negation of IsNodeListIteratorEqual, using the same dereferenced comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNodeListIteratorNotEqual(NativeIterHolderX.Iterator* c, NativeIterHolderX.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetNodeListSpot(c) != *(int*)Module1.GetNodeListSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// Returns the address of the iterator's own field, letting the caller rewrite which spot it
    /// refers to.
    /// </summary>
    internal static unsafe NativeIterHolderX.Node*** GetNodeListSpotPtr(NativeIterHolderX.Iterator* c)
    {
        NativeIterHolderX.Node*** h = (NativeIterHolderX.Node***)c;
        return h;
    }

    /// <summary>
    /// Uses the same header layout as the other lists: the begin spot is at +4.
    /// </summary>
    internal static unsafe HuList.Iterator* GetHuBegin(HuList* c, HuList.Iterator* h)
    {
        Module1.SetHuSpot((HuList.Iterator*)h, (HuList.Node**)*(int*)((int)c + 4));
        HuList.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// End spot is taken from +8.
    /// </summary>
    internal static unsafe HuList.Iterator* GetHuEnd(HuList* c, HuList.Iterator* h)
    {
        Module1.SetHuSpot((HuList.Iterator*)h, (HuList.Node**)*(int*)((int)c + 8));
        HuList.Iterator* i = h;
        return i;
    }

    /// <summary>
    /// Compares the dereferenced spot values, as IsNodeListIteratorEqual does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGbIteratorEqual(NativeIterHolderB.Iterator* c, NativeIterHolderB.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetGbSpot(c) == *(int*)Module1.GetGbSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// The negation of IsGbIteratorEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGbIteratorNotEqual(NativeIterHolderB.Iterator* c, NativeIterHolderB.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetGbSpot(c) != *(int*)Module1.GetGbSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// Exposes the iterator's stored spot field for in-place updates.
    /// </summary>
    internal static unsafe NativeIterHolderB.Node*** GetGbSpotPtr(NativeIterHolderB.Iterator* c)
    {
        NativeIterHolderB.Node*** h = (NativeIterHolderB.Node***)c;
        return h;
    }

    /// <summary>
    /// Compares the dereferenced spot values, as IsNodeListIteratorEqual does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGdIteratorEqual(NativeIterHolderD.Iterator* c, NativeIterHolderD.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetGdSpot(c) == *(int*)Module1.GetGdSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// The negation of IsGdIteratorEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGdIteratorNotEqual(NativeIterHolderD.Iterator* c, NativeIterHolderD.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetGdSpot(c) != *(int*)Module1.GetGdSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// Exposes the iterator's stored spot field for in-place updates.
    /// </summary>
    internal static unsafe NativeIterHolderD.Node*** GetGdSpotPtr(NativeIterHolderD.Iterator* c)
    {
        NativeIterHolderD.Node*** h = (NativeIterHolderD.Node***)c;
        return h;
    }

    /// <summary>
    /// Copies the node pointer held by i into c.
    /// </summary>
    [SpecialName]
    internal static unsafe HfList.Iterator* AssignHfIterator(HfList.Iterator* c, HfList.Iterator* i)
    {
        *(int*)c = (int)Module1.GetHfNode(i);
        return c;
    }

    /// <summary>
    /// Copies the spot pointer held by i into c.
    /// </summary>
    [SpecialName]
    internal static unsafe HuList.Iterator* AssignHuIterator(HuList.Iterator* c, HuList.Iterator* i)
    {
        *(int*)c = (int)Module1.GetHuSpot(i);
        return c;
    }

    internal static unsafe HfList.Node** GetHfNode(HfList.Iterator* c)
    {
        HfList.Node** h = (HfList.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// Sets the iterator's only word and returns the iterator.
    /// </summary>
    internal static unsafe HuList.Iterator* SetHuSpot(HuList.Iterator* c, HuList.Node** spot)
    {
        *(int*)c = (int)spot;
        return c;
    }

    internal static unsafe HuList.Node** GetHuSpot(HuList.Iterator* c)
    {
        HuList.Node** h = (HuList.Node**)*(int*)c;
        return h;
    }

    /// <summary>
    /// The count argument is ignored, and the node is freed with a single delete.
    /// </summary>
    internal static unsafe void DeallocateNodeListNode(NodeListAllocator* c, NativeIterHolderX.Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// The count argument is ignored, and the node is freed with a single delete.
    /// </summary>
    internal static unsafe void DeallocateGbNode(GbNodeAllocator* c, NativeIterHolderB.Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// The count argument is ignored, and the node is freed with a single delete.
    /// </summary>
    internal static unsafe void DeallocateGdNode(GdNodeAllocator* c, NativeIterHolderD.Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// The const iterator is reinterpreted as an HfList iterator and copied as one word.
    /// </summary>
    [SpecialName]
    internal static unsafe GxList.ConstIterator* AssignGxConstIterator(GxList.ConstIterator* c, GxList.ConstIterator* i)
    {
        Module1.AssignHfIterator((HfList.Iterator*)c, (HfList.Iterator*)i);
        return c;
    }

    /// <summary>
    /// Compares the dereferenced spot values, as IsNodeListIteratorEqual does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHuIteratorEqual(HuList.Iterator* c, HuList.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetHuSpot(c) == *(int*)Module1.GetHuSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// The negation of IsHuIteratorEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHuIteratorNotEqual(HuList.Iterator* c, HuList.Iterator* i)
    {
        int n;
        if (*(int*)Module1.GetHuSpot(c) != *(int*)Module1.GetHuSpot(i))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    internal static unsafe HuList.Node*** GetHuSpotPtr(HuList.Iterator* c)
    {
        HuList.Node*** h = (HuList.Node***)c;
        return h;
    }

    /// <summary>
    /// The link word sits at offset 0, so the node address is returned as a Node**. The semaphore
    /// payload follows at +4.
    /// </summary>
    internal static unsafe NativeIterHolderX.Node** GetNodeListHead(NativeIterHolderX.Node* c)
    {
        NativeIterHolderX.Node** h = (NativeIterHolderX.Node**)c;
        return h;
    }

    /// <summary>
    /// The payload slot at offset 4 holds an RWSemaphore pointer.
    /// </summary>
    internal static unsafe RWSemaphore** GetNodeSemaphore(NativeIterHolderX.Node* c)
    {
        RWSemaphore** h = (RWSemaphore**)((int)c + 4);
        return h;
    }

    /// <summary>
    /// The link word sits at offset 0, and the masked-semaphore payload follows at +4.
    /// </summary>
    internal static unsafe NativeIterHolderB.Node** GetGbNodeHead(NativeIterHolderB.Node* c)
    {
        NativeIterHolderB.Node** h = (NativeIterHolderB.Node**)c;
        return h;
    }

    internal static unsafe RWRunnableImp.MaskedSemaphore** GetGbNodeMaskedSemaphore(NativeIterHolderB.Node* c)
    {
        RWRunnableImp.MaskedSemaphore** h = (RWRunnableImp.MaskedSemaphore**)((int)c + 4);
        return h;
    }

    /// <summary>
    /// The link word sits at offset 0, and the NodeCarrier payload starts at +4.
    /// </summary>
    internal static unsafe NativeIterHolderD.Node** GetGdNodeHead(NativeIterHolderD.Node* c)
    {
        NativeIterHolderD.Node** h = (NativeIterHolderD.Node**)c;
        return h;
    }

    internal static unsafe NodeCarrier* GetGdNodeCarrier(NativeIterHolderD.Node* c)
    {
        NodeCarrier* h = (NodeCarrier*)((int)c + 4);
        return h;
    }

    /// <summary>
    /// Empty body: the semaphore the slot points to is not destroyed.
    /// </summary>
    internal static unsafe void DisposeSemaphorePtr(RWSemaphore** item)
    {
    }

    /// <summary>
    /// Empty body: the masked semaphore the slot points to is not destroyed.
    /// </summary>
    internal static unsafe void DisposeMaskedSemaphorePtr(RWRunnableImp.MaskedSemaphore** item)
    {
    }

    /// <summary>
    /// Flag 0 resets the carrier in place without deleting it, since the carrier lives inside a
    /// list node rather than in its own allocation.
    /// </summary>
    internal static unsafe void DisposeNodeCarrier(NodeCarrier* item)
    {
        Module1.DestroyNodeCarrier(item, 0u);
    }

    /// <summary>
    /// Always resets; the storage is deleted only for odd h.
    /// </summary>
    internal static unsafe void* DestroyNodeCarrier(NodeCarrier* c, uint h)
    {
        Module1.ResetNodeCarrier(c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// Copies the first byte and the HfList iterator at +4. Bytes 1–3 of the target are not
    /// written.
    /// </summary>
    [SpecialName]
    internal static unsafe GxList.bucket_t* AssignBucket(GxList.bucket_t* c, GxList.bucket_t* h)
    {
        *(byte*)c = *(byte*)h;
        Module1.AssignHfIterator((HfList.Iterator*)((int)c + 4), (HfList.Iterator*)((int)h + 4));
        return c;
    }

    /// <summary>
    /// The count argument is ignored, and the node is freed with delete.
    /// </summary>
    internal static unsafe void DeallocateHuNode(HuNodeAllocator* c, HuList.Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Like the other lists, the link word is at offset 0 and the payload at +4.
    /// </summary>
    internal static unsafe HuList.Node** GetHuNodeHead(HuList.Node* c)
    {
        HuList.Node** h = (HuList.Node**)c;
        return h;
    }

    internal static unsafe HuCarrier* GetHuNodeCarrier(HuList.Node* c)
    {
        HuCarrier* h = (HuCarrier*)((int)c + 4);
        return h;
    }

    /// <summary>
    /// Flag 0 keeps the storage and only resets the embedded carrier.
    /// </summary>
    internal static unsafe void DisposeHuCarrier(HuCarrier* item)
    {
        Module1.DestroyHuCarrier(item, 0u);
    }

    /// <summary>
    /// Resets the carrier first, then deletes it only when bit 0 of h is set.
    /// </summary>
    internal static unsafe void* DestroyHuCarrier(HuCarrier* c, uint h)
    {
        Module1.ResetHuCarrier(c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// Same flag rule: disposal always runs, and delete runs for odd h.
    /// </summary>
    internal static unsafe void* DestroyThreadLocal(RWThreadImp.ThreadLocalDestructor* c, uint h)
    {
        Module1.DisposeThreadDestructor(c);
        if ((h & 1u) != 0u)
        {
            Module1.delete(c);
        }

        void* i = c;
        return i;
    }

    /// <summary>
    /// Only the handle holder at offset 8 is reset; the carrier's first eight bytes are left as
    /// they are.
    /// </summary>
    internal static unsafe void ResetHuCarrier(HuCarrier* c)
    {
        Module1.ResetThreadHandleHolder((ThreadHandleHolder*)((int)c + 8));
    }

    /// <summary>
    /// The holder is disposed as the RWTHRHandle at its offset 0.
    /// </summary>
    internal static unsafe void ResetThreadHandleHolder(ThreadHandleHolder* c)
    {
        Module1.DisposeThreadHandle((RWTHRHandle*)c);
    }

    /// <summary>
    /// Empty body: disposing this holder performs no work.
    /// </summary>
    internal static unsafe void DisposeDeleteHolder(DeleteHolder* c)
    {
    }

    /// <summary>
    /// Adds the int at offset 0 to the long at offset 8 truncated to its low 32 bits. For example,
    /// 100 plus 5000 gives 5100, while a long of 0x1_0000_0005 contributes only 5.
    /// </summary>
    internal static unsafe int GetDgTotal(StreamPosition* c)
    {
        int h = *(int*)c + (int)(*(long*)((int)c + 8));
        return h;
    }

    /// <summary>
    /// Stores the raw pointer at offset 0; GetMwPtr reads it back unchanged.
    /// </summary>
    internal static unsafe SubTreePtr* AssignMwPtr(SubTreePtr* c, CFG_SubTree* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe CFG_SubTree* GetMwPtr(SubTreePtr* c)
    {
        CFG_SubTree* h = Module1.GetMwPtrImpl((SubTreePtr*)c);
        return h;
    }

    internal static unsafe CFG_SubTree* GetMwPtrImpl(SubTreePtr* c)
    {
        CFG_SubTree* h = (CFG_SubTree*)*(int*)c;
        return h;
    }

    /// <summary>
    /// Stores the character pointer at offset 0.
    /// </summary>
    internal static unsafe CharArrayPtr* AssignMxPtr(CharArrayPtr* c, SByte* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// Deletes the stored pointer but leaves the field holding the same address.
    /// </summary>
    internal static unsafe void DeleteMxPtr(CharArrayPtr* c)
    {
        delete((void*)*(int*)c);
    }

    internal static unsafe SByte* GetMxPtrValue(CharArrayPtr* c)
    {
        SByte* h = (SByte*)*(int*)c;
        return h;
    }

    /// <summary>
    /// Returns c without reading h.
    /// </summary>
    internal static unsafe CFGHelper_Wrapper* AssignCfgHelper(CFGHelper_Wrapper* c, CFGHelper_Wrapper* h)
    {
        CFGHelper_Wrapper* i = c;
        return i;
    }

    /// <summary>
    /// The size argument is ignored. No allocation happens, and the given address is returned as
    /// the object location.
    /// </summary>
    internal static unsafe void* PlacementNew(uint __unnamed000, void* _Where)
    {
        void* c = _Where;
        return c;
    }

    /// <summary>
    /// The two-argument delete does nothing, so memory placed with PlacementNew is not freed here.
    /// </summary>
    internal static unsafe void delete(void* c, void* h)
    {
    }

    /// <summary>
    /// Returns true exactly when IsCStringEqual reports the strings as unequal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRWCStringDifferent(RWCString* s1, SByte* s2)
    {
        int h;
        if (!Module1.IsCStringEqual((RWCString*)s1, (SByte*)s2))
        {
            h = 1;
        }
        else
        {
            h = 0;
        }

        bool c = h != 0;
        return c;
    }

    /// <summary>
    /// Elements are 28 bytes wide, so (end - begin) / 28 gives the count; for example, a span of 84
    /// bytes gives 3.
    /// </summary>
    internal static unsafe uint GetNkCount(StringVector* c)
    {
        uint h = (uint)((*(int*)((int)c + 8) - *(int*)((int)c + 4)) / 28);
        return h;
    }

    /// <summary>
    /// Returns begin + _Pos*28 with no bounds check; _Pos=2 lands 56 bytes past begin.
    /// </summary>
    internal static unsafe StdString* GetNkElement(StringVector* c, uint _Pos)
    {
        StdString* h = (StdString*)(*(int*)((int)c + 4) + (int)(_Pos * 28u));
        return h;
    }

    internal static unsafe void DisposeNn(StringVectorOwner* c)
    {
        Module1.DisposeNp((StringVectorVal*)c);
    }

    /// <summary>
    /// Returns 0 for a vector with no buffer; otherwise (capacity-end - begin) / 28.
    /// </summary>
    internal static unsafe uint GetNkCapacity(StringVector* c)
    {
        int i;
        if (*(int*)((int)c + 4) == 0)
        {
            i = 0;
        }
        else
        {
            i = (*(int*)((int)c + 12) - *(int*)((int)c + 4)) / 28;
        }

        uint h = (uint)i;
        return h;
    }

    /// <summary>
    /// Places the end pointer from +8 into the caller's iterator.
    /// </summary>
    internal static unsafe StringVectorIterator* GetNkEnd(StringVector* c, StringVectorIterator* h)
    {
        Module1.ResetIterator((StringVectorIterator*)h, (StdString*)*(int*)((int)c + 8));
        StringVectorIterator* i = h;
        return i;
    }

    /// <summary>
    /// Mirrors ReserveVector with 28-byte elements. All three pointers are cleared first, zero
    /// returns false, and requests above GetMaxSize go to ThrowVectorLengthError; otherwise begin
    /// and end share the new buffer and capacity-end is begin + _Capacity*28.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveNk(StringVector* c, uint _Capacity)
    {
        *(int*)((int)c + 4) = 0;
        *(int*)((int)c + 8) = 0;
        *(int*)((int)c + 12) = 0;
        bool h;
        if (_Capacity == 0u)
        {
            h = false;
        }
        else
        {
            if (GetMaxSize(c) < _Capacity)
            {
                ThrowVectorLengthError();
            }
            else
            {
                *(int*)((int)c + 4) = (int)Module1.Allocate((NativeRefNl*)c, _Capacity);
                *(int*)((int)c + 8) = *(int*)((int)c + 4);
                *(int*)((int)c + 12) = *(int*)((int)c + 4) + (int)_Capacity * 28;
            }

            h = true;
        }

        return h;
    }

    /// <summary>
    /// Destroys the strings in [begin, end), then frees the buffer using the capacity in elements.
    /// All three pointers are nulled afterward, even when there was no buffer.
    /// </summary>
    internal static unsafe void ClearNk(StringVector* c)
    {
        if (*(int*)((int)c + 4) != 0)
        {
            DestroyRange(c, (StdString*)*(int*)((int)c + 4), (StdString*)*(int*)((int)c + 8));
            Deallocate((NativeRefNl*)c, (StdString*)*(int*)((int)c + 4), (uint)((*(int*)((int)c + 12) - *(int*)((int)c + 4)) / 28));
        }

        *(int*)((int)c + 4) = 0;
        *(int*)((int)c + 8) = 0;
        *(int*)((int)c + 12) = 0;
    }

    /// <summary>
    /// Copies _Val into _Count raw slots starting at _Ptr, then returns the address one past the
    /// last one; for example, _Count=3 returns _Ptr+84.
    /// </summary>
    internal static unsafe StdString* FillNk(StringVector* c, StdString* _Ptr, uint _Count, StdString* _Val)
    {
        Module1.UninitializedFillStrings((StdString*)_Ptr, _Count, (StdString*)_Val, (NativeRefNl*)c);
        StdString* h = (StdString*)((int)_Ptr + (int)(_Count * 28u));
        return h;
    }

    /// <summary>
    /// Empty body: disposing the vector value performs no work.
    /// </summary>
    internal static unsafe void DisposeNp(StringVectorVal* c)
    {
    }

    /// <summary>
    /// Identity forward: no memory is written.
    /// </summary>
    internal static unsafe NativeRefNl* ForwardNl(NativeRefNl* c)
    {
        return c;
    }

    /// <summary>
    /// Assignment for this type copies nothing from h.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRefNl* AssignNl(NativeRefNl* c, NativeRefNl* h)
    {
        return c;
    }

    /// <summary>
    /// Reads the status byte at offset 4; any nonzero value counts as ok.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSentryOk(OutputStream.sentry* c)
    {
        bool h = *(SByte*)((int)c + 4) != 0;
        return h;
    }

    /// <summary>
    /// Places the begin pointer from +4 into the caller's iterator and returns that iterator.
    /// </summary>
    internal static unsafe StringVectorIterator* GetNkBegin(StringVector* c, StringVectorIterator* h)
    {
        Module1.ResetIterator((StringVectorIterator*)h, (StdString*)*(int*)((int)c + 4));
        StringVectorIterator* i = h;
        return i;
    }
}
