/*
 * Declares an 80-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct MPRIS_SessionParams
{
    private long _data;
}
