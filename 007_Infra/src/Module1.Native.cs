/*
 * Maps native memory, string, variant, interlocked and logging calls onto managed APIs. Every
 * native block comes from AllocHGlobal in AllocateAligned and goes back through DisposeRaw, which
 * delete and Deallocate also call. The 28-byte string records keep short text inline at offset 4
 * and longer text in a heap block whose pointer sits there, so GetStdStringChars,
 * UninitializedFillStrings and DisposeStdString must agree on that rule. Pointer vectors are
 * resized only through ReshapePtrVector.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Infra;

/// <summary>
/// The native functions that the managed half of Infra calls. Native heap blocks (operator new /
/// delete) are HGlobal blocks here; the 32-bit layouts follow those Module1.cs already uses
/// (std::string: buffer or pointer at 4, size at 20, reserve at 24, 28 bytes in all).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// AllocHGlobal throws OutOfMemoryException on failure instead of returning null.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint size)
    {
        return Marshal.AllocHGlobal(new IntPtr((long)size)).ToPointer();
    }

    internal static unsafe void DisposeRaw(void* p)
    {
        // A null pointer is ignored, so callers may free blocks that were never allocated.
        if (p != null)
            Marshal.FreeHGlobal(new IntPtr(p));
    }

    internal static unsafe void delete(void* p)
    {
        DisposeRaw(p);
    }

    internal static unsafe uint* AllocateUInts(uint count, void* hint)
    {
        // The hint is not used; the byte count is count * 4 in uint arithmetic.
        return (uint*)AllocateAligned(count * 4u);
    }

    internal static unsafe StdString* Allocate(NativeRefNl* al, uint count)
    {
        return (StdString*)AllocateAligned(count * 28u);
    }

    internal static unsafe void Deallocate(NativeRefNl* al, StdString* p, uint count)
    {
        // The whole block is freed at once, so count and al are not needed.
        DisposeRaw(p);
    }

    internal static unsafe uint GetMaxSize(StringVector* c)
    {
        // This is the largest count whose byte size, count * 28, still fits a uint: 4294967295 /
        // 28 = 153391689.
        return uint.MaxValue / 28u;
    }

    internal static void ThrowVectorLengthError()
    {
        throw new OverflowException("vector<T> too long");
    }

    internal static void ThrowLengthError()
    {
        throw new OverflowException("vector<T> too long");
    }

    internal static void _com_issue_error(int hr)
    {
        // ThrowExceptionForHR returns without throwing for success codes (hr >= 0).
        Marshal.ThrowExceptionForHR(hr);
    }

    /// <summary>
    /// Zeroing all 16 bytes sets the type field to 0, which is VT_EMPTY.
    /// </summary>
    internal static unsafe void VariantInit(tagVARIANT* v)
    {
        *(long*)v = 0;
        *(long*)((byte*)v + 8) = 0;
    }

    /// <summary>Copies the 16-byte VARIANT as it stands (no deep copy of BSTR or interface values).</summary>
    internal static unsafe int VariantCopy(tagVARIANT* dest, tagVARIANT* src)
    {
        *(long*)dest = *(long*)src;
        *(long*)((byte*)dest + 8) = *(long*)((byte*)src + 8);
        // 0 is S_OK.
        return 0;
    }

    internal static unsafe void SysFreeString(char* s)
    {
        if (s != null)
            Marshal.FreeBSTR(new IntPtr(s));
    }

    /// <summary>
    /// Returns the value after the atomic increment.
    /// </summary>
    internal static unsafe int InterlockedIncrement(int* p)
    {
        return Interlocked.Increment(ref *p);
    }

    internal static unsafe int InterlockedDecrement(int* p)
    {
        return Interlocked.Decrement(ref *p);
    }

    internal static unsafe SByte* GetStdStringChars(StdString* s)
    {
        // A reserve below 16 means the characters sit inline at offset 4. Otherwise offset 4 holds
        // a pointer, read as an int, which assumes 32-bit pointers.
        if (*(uint*)((int)s + 24) < 16u)
            return (SByte*)((int)s + 4);
        return (SByte*)*(int*)((int)s + 4);
    }

    internal static unsafe void DisposeStdString(StdString* s)
    {
        // The heap buffer is freed only when one exists; the record is then left as an empty
        // inline string that can be reused or disposed again.
        if (*(uint*)((int)s + 24) >= 16u)
            DisposeRaw((void*)*(int*)((int)s + 4));
        *(uint*)((int)s + 24) = 15u;
        *(uint*)((int)s + 20) = 0u;
        *(SByte*)((int)s + 4) = 0;
    }

    /// <summary>Constructs count copies of val at p.</summary>
    internal static unsafe void UninitializedFillStrings(StdString* p, uint count, StdString* val, NativeRefNl* al)
    {
        // A 20-character val gets a 21-byte heap block with reserve 20. A 10-character val stays
        // inline with reserve 15, and its 16 inline bytes hold up to 15 characters plus the
        // terminator.
        uint size = *(uint*)((int)val + 20);
        SByte* chars = GetStdStringChars(val);
        for (uint n = 0; n < count; n++)
        {
            // The records are laid out back to back, 28 bytes apart.
            StdString* s = (StdString*)((int)p + (int)(n * 28u));
            SByte* buf = (SByte*)((int)s + 4);
            *(uint*)((int)s + 24) = 15u;
            if (size >= 16u)
            {
                buf = (SByte*)AllocateAligned(size + 1u);
                *(int*)((int)s + 4) = (int)buf;
                *(uint*)((int)s + 24) = size;
            }
            for (uint i = 0; i < size; i++)
                buf[i] = chars[i];
            buf[size] = 0;
            *(uint*)((int)s + 20) = size;
        }
    }

    internal static unsafe void DestroyRange(uint* first, uint* last, NativeRefList* al)
    {
        DestroyRange(first, last, al, new _Scalar_ptr_iterator_tag());
    }

    /// <summary>Destroys the strings from first up to last.</summary>
    internal static unsafe void DestroyRange(StringVector* c, StdString* first, StdString* last)
    {
        // The loop stops only when p equals last, so last must lie a whole number of 28-byte steps
        // after first.
        for (int p = (int)first; p != (int)last; p += 28)
            DisposeStdString((StdString*)p);
    }

    internal static unsafe void ResetIterator(StringVectorIterator* it, StdString* p)
    {
        *(int*)it = (int)p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCStringEqual(RWCString* s1, SByte* s2)
    {
        // The first int of s1 is taken as a pointer to a null-terminated string. Both sides are
        // converted with the system code page and compared ordinally.
        return new string((SByte*)*(int*)s1) == new string(s2);
    }

    /// <summary>Reshapes an RW pointer vector (count at 0, buffer at 4) to n slots, keeping the old slots.</summary>
    private static unsafe void ReshapePtrVector(int* c, uint n)
    {
        // For example, with old 2 and n 5, a 20-byte block is taken, slots 0 and 1 are copied and
        // slots 2 to 4 are zeroed. With n 0 the buffer becomes null and the count 0. Shrinking
        // keeps only the first n slots.
        uint old = (uint)c[0];
        if (n == old)
            return;
        int* buf = n == 0u ? null : (int*)AllocateAligned(n * 4u);
        for (uint i = 0; i < n; i++)
            buf[i] = i < old ? ((int*)c[1])[i] : 0;
        DisposeRaw((void*)c[1]);
        c[0] = (int)n;
        c[1] = (int)buf;
    }

    internal static unsafe void ResizeCollectable(RWCollectablePRWGVector* c, uint i)
    {
        // The vector grows so that index i is valid: i 3 with count 2 gives 4 slots. It never
        // shrinks here.
        if (i >= *(uint*)c)
            ReshapePtrVector((int*)c, i + 1u);
    }

    internal static unsafe void ResizeCollectables(RWSlistCollectablesPRWGVector* c, uint i)
    {
        if (i >= *(uint*)c)
            ReshapePtrVector((int*)c, i + 1u);
    }

    internal static unsafe void ReserveCollectable(RWCollectablePRWGVector* c, uint n)
    {
        // Unlike the Resize calls, this sets the exact size and can drop slots.
        ReshapePtrVector((int*)c, n);
    }

    internal static unsafe void ReserveCollectables(RWSlistCollectablesPRWGVector* c, uint n)
    {
        ReshapePtrVector((int*)c, n);
    }

    // Destructors of RogueWave threading objects and product message parts that own no
    // managed-visible resources here: nothing to release.
    internal static unsafe void DisposeRemoteNodeType(msgRemoteNodeType* c) { }
    internal static unsafe void DisposeInstancesActions(msgInstancesActions* c) { }
    internal static unsafe void DisposeNodeList(NativeIterHolderX* c) { }
    internal static unsafe void DisposeGbList(NativeIterHolderB* c) { }
    internal static unsafe void DisposeGdList(NativeIterHolderD* c) { }
    internal static unsafe void DisposeHuList(HuList* c) { }
    internal static unsafe void DisposeCondition(RWCondition* c) { }
    internal static unsafe void DisposeThreadBodyHandle(ThreadBodyHandle* c) { }
    internal static unsafe void DisposeThreadDestructor(RWThreadImp.ThreadLocalDestructor* c) { }
    internal static unsafe void DisposeThreadHandle(RWTHRHandle* c) { }
    internal static unsafe void ResetNodeCarrier(NodeCarrier* c) { }

    // Connection state of the native grid/process layer, which this build does not have.
    internal static int GetStateCode() { return 0; }
    /// <summary>
    /// Both routines do nothing; GetStateCode always reports 0.
    /// </summary>
    internal static void ResetState2() { }
    internal static void ClearState() { }

    /// <summary>Prints the message (debugging): here its address, to the log.</summary>
    internal static unsafe void WriteMsgToFile(Dicom_Msg* msg, SByte* fileName)
    {
        // Only the message address is logged, and fileName is not used.
        Log.Debug(PackageID.MINFRA, string.Format("IOD_Msg 0x{0:x}", new IntPtr(msg).ToInt64()));
    }

    internal static unsafe void* CreateDicomEncoding()
    {
        // A null encoding is fine, because GetDicomCharSet ignores its argument.
        return null;
    }

    /// <summary>The DICOM character set of the default encoding: Latin-1 (ISO_IR 100).</summary>
    internal static unsafe DicomCharSet GetDicomCharSet(void* encoding)
    {
        return DicomCharSet.ISO_IR_100;
    }

    internal static int GetWinCodePage(DicomCharSet charSet)
    {
        // Any character set not listed, including the ISO_IR_100 default, falls to code page
        // 28591.
        switch (charSet)
        {
            case DicomCharSet.ISO_IR_192: return 65001;
            case DicomCharSet.ISO_IR_101: return 28592;
            case DicomCharSet.ISO_IR_144: return 28595;
            case DicomCharSet.ISO_IR_127: return 28596;
            case DicomCharSet.ISO_IR_126: return 28597;
            case DicomCharSet.ISO_IR_138: return 28598;
            default: return 28591;
        }
    }

    internal static unsafe void* CreateSessionLogGatherer()
    {
        return null;
    }

    /// <summary>Writes one session-log record (event, subject, flags, info) to the log file.</summary>
    internal static unsafe void write_message(void* gatherer, char* eventName, char* cuid, uint flags, uint kind, char* info)
    {
        // gatherer and kind are not used; only the event, subject, flags and info reach the log.
        Log.WriteSession(new string(eventName), new string(cuid), flags, new string(info));
    }
}
