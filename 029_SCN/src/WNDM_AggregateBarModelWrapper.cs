/*
 * Declares a 24-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct WNDM_AggregateBarModelWrapper
{
    private long _data;
}
