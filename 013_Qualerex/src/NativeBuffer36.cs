/*
 * Reserves 0x24 bytes for a native C++ type with one declared long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x24)]
internal struct NativeBuffer36
{
    private long data;
}
