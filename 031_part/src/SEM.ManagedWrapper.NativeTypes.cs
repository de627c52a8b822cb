/*
 * Declares the native C++ types that the managed code only handles through pointers. Each one is
 * an opaque sequential struct whose single long field makes it eight bytes, unless a Size
 * attribute widens it. The managed code never reads these fields. It only passes their addresses
 * to Module1 helpers such as wo, ta, te and tx.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that SEM.ManagedWrapper's managed half only passes
// by pointer; their layouts live in the absent native half (x64 image: GCHandle slots are 8 bytes).
// x, ao, ap, aq, bm and bt hold one GCHandle each in their first eight bytes.

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct x
{
    /// <summary>
    /// The private long exists only to give the struct its eight-byte size; no shown code reads it.
    /// </summary>
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ao
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ap
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct aq
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct bm
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct bt
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct __std_exception_data
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct UTL_WorkflowSessionParams
{
    private long _data;
}

/// <summary>
/// Module1.__scrt_current_native_startup_state holds this enum. As a static field it starts at the
/// first member, uninitialized, whose value is zero.
/// </summary>
internal enum __scrt_native_startup_state
{
    __scrt_native_startup_uninitialized,
    __scrt_native_startup_initializing,
    __scrt_native_startup_initialized
}

namespace std
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct u
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct v
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct z
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct aa
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ad
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bb
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bc
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bd
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bh
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct bi
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ab
    {
        private long _data;

        /// <summary>
        /// Because it is nested in ab, this is a distinct type from ac._Bxty despite sharing the
        /// name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [NativeCppClass]
        internal struct _Bxty
        {
            private long _data;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ac
    {
        private long _data;

        [StructLayout(LayoutKind.Sequential)]
        [NativeCppClass]
        internal struct _Bxty
        {
            private long _data;
        }
    }

    /// <summary>
    /// Size = 24 overrides the eight bytes the one field would give. This matches StudyDataWrapper
    /// and StudyExtraDataWrapper, whose first member is this vector. Module1.ta, tb and tg take it
    /// by pointer and do no work on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct aw
    {
        private long _data;

        /// <summary>
        /// An empty struct that Module1.tg takes by value; it carries no data.
        /// </summary>
        internal struct _Copy_tag
        {
        }
    }
}


namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct y
    {
        private long _data;
    }
}

namespace b
{
    /// <summary>The C++/CLI runtime's start-up progress of one step.</summary>
    internal enum Progress
    {
        /// <summary>
        /// NotStarted is the zero value, so an unset Progress reads as not started.
        /// </summary>
        NotStarted,
        Started,
        Finished
    }

    /// <summary>Names this module for the metadata-token lookups of Module1.xl.</summary>
    internal class ThisModule
    {
    }

    /// <summary>
    /// Size = 8 fixes the struct at the width of its one field. Module1.wo receives a pointer to it
    /// and hands that pointer on to wj and wn unchanged.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport
    {
        private long data;
    }
}
