/*
 * Declares a 240-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 240)]
[NativeCppClass]
internal struct BMK_AppLoadBookmarksCompleteCmd
{
    private long _data;
}
