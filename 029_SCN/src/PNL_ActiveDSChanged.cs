/*
 * Declares a 112-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
internal struct PNL_ActiveDSChanged
{
    private long _data;
}
