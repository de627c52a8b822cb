/*
 * Reserves 0x21 bytes for a native C++ type with one declared long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x21)]
internal struct NativeBuffer33
{
    private long data;
}
