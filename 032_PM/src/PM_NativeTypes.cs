/*
 * Declares the native C++ types that managed code refers to, each as an opaque value type marked
 * NativeCppClass with sequential layout and a single private 8-byte field. None of them declares a
 * member that reads or writes that field, so managed code can't see or change their contents and
 * gets from them only a type to point at. The declarations fall into global types, types in
 * namespace std and types in namespace ATL, plus nested types under three global structs and one
 * empty enum. No type here depends on another, and nothing has to be called or set up in any
 * order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that the managed half of PM only passes by
// pointer: the group node, COM interfaces, ATL smart pointers and STL containers. Their layouts
// live in the absent native half.

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CFG_ITree
{
    /// <summary>
    /// The one field gives CFG_ITree, like every struct in this file, a managed size of 8 bytes;
    /// since it is private and nothing reads it, its only effect is that sizeof and pointer
    /// arithmetic on a CFG_ITree* work on that size.
    /// </summary>
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct Dicom_Tag
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct Dicom_UI
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GM_DicomMsgWrapper
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GM_Group
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GM_IGroupManager
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct IOD_Msg
{
    private long _data;
}

/// <summary>
/// IUnknown here is an 8-byte struct, not a managed COM interface, so an IUnknown* brings no
/// reference counting or casting, and no method can be called through it from managed code because
/// the struct declares none.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct IUnknown
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct PM_GroupNode
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct PM_IGroupNode
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct PM_IImageIconListener
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UP_IManager
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct XNODE_INode
{
    private long _data;
}

/// <summary>
/// Only 8 bytes are declared, so copying a _GUID by value or stepping a _GUID* in managed code
/// moves 8 bytes, and the identifier's parts can't be read through this struct.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _GUID
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct mu
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct nb
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct nd
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct nv
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ob
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct oh
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct oi
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ot
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ov
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct pa
{
    private long _data;

    /// <summary>
    /// Nested declarations add no fields to pa, so pa stays 8 bytes; pa.Iterator, pa.ConstIterator
    /// and pa.Node are types of their own, distinct from the same-named ones under qs and rf, and a
    /// pointer to one can't stand where another is expected without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct Iterator
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ConstIterator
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
internal struct pl
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct px
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct qd
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct qs
{
    private long _data;

    /// <summary>
    /// qs nests Iterator and Node but no ConstIterator, so unlike pa there is no qs.ConstIterator
    /// type to point at.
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
internal struct qz
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct rf
{
    private long _data;

    /// <summary>
    /// rf nests the same pair as qs, yet the two are separate types, so an rf.Node* and a qs.Node*
    /// are not interchangeable.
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

/// <summary>
/// The enum declares no members, so its underlying type is int and no value has a name; a value can
/// only come from default, which is 0, or from a cast.
/// </summary>
internal enum __MIDL___MIDL_itf_PM_0000_0000_0003
{
}

namespace std
{
    /// <summary>
    /// Inside namespace std these types are std._Nonscalar_ptr_iterator_tag, std.mc and so on,
    /// apart from any global type, so code outside the namespace must qualify them or import std;
    /// the iterator tags carry the same 8-byte field as the rest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct _Nonscalar_ptr_iterator_tag
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct _Range_checked_iterator_tag
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct _Undefined_move_tag
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct mc
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct md
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct oj
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ox
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct pe
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct pt
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct pu
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct py
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct pz
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qb
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qf
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qi
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qk
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qm
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct qv
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct random_access_iterator_tag
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct rb
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ro
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct so
    {
        private long _data;
    }
}


namespace ATL
{
    /// <summary>
    /// The ATL types likewise hold only the 8-byte field: a CComBSTR here can't be read as a
    /// managed string, and a CComSafeDeleteCriticalSection offers nothing to enter or leave from
    /// managed code, so only their addresses give managed code anything to use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct CComBSTR
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct CComSafeDeleteCriticalSection
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ia
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct na
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct nc
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ne
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct nf
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ng
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ni
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct nj
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct nk
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct nz
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct oa
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct of
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct og
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ok
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ol
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct oq
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct os
    {
        private long _data;
    }
}
