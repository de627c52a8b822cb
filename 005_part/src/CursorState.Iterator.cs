/*
 * Gives managed code a fixed 20-byte layout of a native C++ structure, with a nested 4-byte
 * Iterator that is copied as raw bytes.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct CursorState
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [CLSCompliant(false)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    public struct Iterator
    {
        /// <summary>
        /// CopyFrom overwrites the four bytes at t with those at a; both pointers must be valid.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyFrom(CursorState.Iterator* t, CursorState.Iterator* a)
        {
            *t = *a;
        }
    }
}
