/*
 * Lays out 0x20 bytes for a native C++ type with one declared long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x20), UnsafeValueType]
internal struct NativeBuffer32
{
    private long data;
}
