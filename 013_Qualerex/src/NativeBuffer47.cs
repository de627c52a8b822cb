/*
 * Reserves 0x2f bytes for a native C++ type with one declared long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x2f)]
internal struct NativeBuffer47
{
    private long data;
}
