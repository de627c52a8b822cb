/*
 * Gives a native C++ type 8 bytes, exactly the size of its long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
internal struct NativeLongHandle8
{
    private long data;
}
