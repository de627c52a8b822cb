/*
 * Declares opaque value types for C++ classes so that managed signatures can take pointers to
 * them, plus two enums. Every struct except _Scalar_ptr_iterator_tag holds one private long and
 * nothing else, which gives it a managed size of 8 bytes whatever the real object's size. The
 * shown code touches their contents only through raw pointers and byte offsets, as Module1 does,
 * never as values. DicomCharSet feeds Module1's code-page mapping, and TmrOperations names the
 * operation passed to get_local_token.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that the managed half of Infra only passes by
// pointer; their layouts live in the absent native half. IOD_Msg, Dicom_Tag and Dicom_PN stand in
// the public wrappers' signatures and are public; the rest are internal.

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct AuditDebugString
{
    /// <summary>
    /// This one long is the whole declared content. Code has to go by the real native layout and
    /// use offsets through a pointer, not this field.
    /// </summary>
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct BodyAdapter
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CFGHelper_Wrapper
{
    private long _data;
}

/// <summary>
/// get_I18N_tree_internal returns a null CFG_SubTree*, so callers receive no subtree.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CFG_SubTree
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CLFTP_Client
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CharArrayPtr
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ConditionAdapter
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ConditionBody
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct DeleteHolder
{
    private long _data;
}

/// <summary>
/// Only pointers to Dicom_PN are declared; Dicom_PNWrapper in this document is built from a string
/// value instead.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct Dicom_PN
{
    private long _data;
}

/// <summary>
/// GetDicomOBTagData takes a Dicom_Tag* but never dereferences it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct Dicom_Tag
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct FmList
{
    private long _data;

    /// <summary>
    /// A nested struct mirrors a C++ member type. It adds nothing to the size of the enclosing
    /// struct, which stays 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GbNodeAllocator
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GdNodeAllocator
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GxList
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bucket_t
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ConstIterator
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct HfList
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct HuCarrier
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct HuHolder
{
    private long _data;
}

/// <summary>
/// DisposeHuList receives a HuList* and releases nothing, so the list's nodes stay as they were.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct HuList
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct HuNodeAllocator
{
    private long _data;
}

/// <summary>
/// IOD_MsgWrapper.NewMsg allocates only IntPtr.Size bytes and casts them to IOD_Msg*. The address
/// serves as a dictionary key, so an IOD_Msg is never to be read or written by value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct IOD_Msg
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBase
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBaseB
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBaseC
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBodyA
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBodyB
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListBodyC
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListForwarderA
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListForwarderB
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ListForwarderC
{
    private long _data;
}

/// <summary>
/// DisposeGbList, DisposeGdList and DisposeNodeList take pointers to these holders and release
/// nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeIterHolderB
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeIterHolderD
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeIterHolderX
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Node
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeRefFlag
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeRefGo
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeRefHo
{
    private long _data;
}

/// <summary>
/// DestroyRange's uint overload takes this as its allocator and forwards it unchanged.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeRefList
{
    private long _data;
}

/// <summary>
/// Allocate, Deallocate and UninitializedFillStrings take this allocator without reading it; memory
/// always comes from AllocateAligned.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NativeRefNl
{
    private long _data;
}

/// <summary>
/// ResetNodeCarrier leaves the carrier's memory untouched.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NodeCarrier
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NodeListAllocator
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct OutputStream
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct sentry
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct OwnedGbList
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct OwnedGdList
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct OwnedNodeList
{
    private long _data;
}

/// <summary>
/// IsCStringEqual reads the first 4 bytes as a pointer to a null-terminated character string.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWCString
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWCollectable
{
    private long _data;
}

/// <summary>
/// ReshapePtrVector treats the first int as the slot count and the second as the slot buffer.
/// Together these are exactly the 8 bytes declared here.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWCollectablePRWGVector
{
    private long _data;
}

/// <summary>
/// DisposeCondition receives an RWCondition* and releases nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWCondition
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWRunnableImp
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct MaskedSemaphore
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWSemaphore
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWSlistCollectables
{
    private long _data;
}

/// <summary>
/// This has the same count-and-buffer layout as RWCollectablePRWGVector and is reshaped by the same
/// code.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWSlistCollectablesPRWGVector
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWTHRBody
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWTHRxmsg
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWThreadImp
{
    private long _data;

    /// <summary>
    /// DisposeThreadDestructor takes a pointer to this nested type and does nothing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ThreadLocalDestructor
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RemoteMessageAdapter
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RemoteMessageBody
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct SCompressionParms
{
    private long _data;
}

/// <summary>
/// Module1 treats a StdString as 28 bytes: characters or a pointer at 4, size at 20 and reserve at
/// 24. This 8-byte declaration therefore never gives its true size, and records are stepped with
/// the literal 28.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StdString
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StreamPosition
{
    private long _data;
}

/// <summary>
/// GetMaxSize takes a StringVector* but never reads it; its answer is a fixed count.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StringVector
{
    private long _data;
}

/// <summary>
/// ResetIterator stores an element address in the first 4 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StringVectorIterator
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StringVectorOwner
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct StringVectorVal
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct SubTreePtr
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ThreadBody
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ThreadBodyAdapter
{
    private long _data;
}

/// <summary>
/// DisposeThreadBodyHandle receives this handle and releases nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ThreadBodyHandle
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ThreadHandleHolder
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct Tmr_LogDestFile
{
    private long _data;
}

/// <summary>
/// AllocateUInts returns raw uint* blocks of 4 bytes per element for vectors of this kind.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UIntVector
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UIntVectorHolder
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UIntVectorVal
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UTF8string
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _Container_base_aux
{
    private long _data;
}

/// <summary>
/// With no fields, this is an empty tag type (managed size 1). Its only role is to pick an overload
/// of DestroyRange.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _Scalar_ptr_iterator_tag
{
}

/// <summary>
/// SysFreeString works on a raw BSTR char*, not on this wrapper type.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _bstr_t
{
    private long _data;

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Data_t
    {
        private long _data;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _variant_t
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct logic_error
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct msgInstancesUsedModify
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct msgRemoteNodeTypeLocal
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct msgRemoteNodeTypeSource
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct runtime_error
{
    private long _data;
}

/// <summary>
/// VariantInit and VariantCopy write 16 bytes through a tagVARIANT*, so such a pointer has to
/// address 16 bytes of storage, not an 8-byte value of this struct.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct tagVARIANT
{
    private long _data;
}

/// <summary>
/// WriteMsgToFile and get_local_token take Dicom_Msg* without dereferencing it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct Dicom_Msg
{
    private long _data;
}

/// <summary>
/// DisposeRemoteNodeType receives this and releases nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct msgRemoteNodeType
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct msgInstancesActions
{
    private long _data;
}

/// <summary>
/// DisposeThreadHandle receives an RWTHRHandle* and leaves it as it is.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct RWTHRHandle
{
    private long _data;
}

/// <summary>
/// Values count up from 0: ISO_IR_6 is 0, ISO_IR_100 is 1, up to ISO_IR_192 at 7. GetWinCodePage
/// switches by name, but any stored number depends on this order.
/// </summary>
internal enum DicomCharSet
{
    /// <summary>
    /// Being zero, ISO_IR_6 is default(DicomCharSet). It reaches GetWinCodePage's default branch
    /// and maps to 28591.
    /// </summary>
    ISO_IR_6 = 0,
    ISO_IR_100,
    ISO_IR_101,
    ISO_IR_144,
    ISO_IR_127,
    ISO_IR_126,
    ISO_IR_138,
    ISO_IR_192,
}

/// <summary>
/// Values run from TMR_ARCHIVE_OP at 0 to NONE at 16, 17 members in all. default(TmrOperations) is
/// therefore TMR_ARCHIVE_OP, not NONE.
/// </summary>
internal enum TmrOperations
{
    TMR_ARCHIVE_OP = 0,
    TMR_LOAD_OP,
    TMR_SAVE_OP,
    TMR_QUERY_OP,
    TMR_DB_UPDATE,
    TMR_DB_FETCH,
    TMR_DB_SN_FETCH,
    TMR_DB_PRESENTATION_FETCH,
    TMR_DB_TF_FETCH,
    TMR_MLREP_FETCH,
    TMR_MSTREP_FETCH,
    TMR_MLREP_QUERY,
    TMR_MSTREP_QUERY,
    TMR_BURN_REQUEST,
    TMR_COPY_OP,
    TMR_DELETE_OP,
    /// <summary>
    /// NONE comes last, so adding an operation before it changes its numeric value.
    /// </summary>
    NONE,
}
