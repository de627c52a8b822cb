/*
 * Declares a 128-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
internal struct BMK_AppCreateHyperlinkCmd
{
    private long _data;
}
