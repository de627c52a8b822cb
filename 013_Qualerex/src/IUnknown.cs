/*
 * Maps a native C++ type onto 8 bytes holding a single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
internal struct IUnknown
{
    private long data;
}
