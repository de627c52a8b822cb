/*
 * Declares a 160-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 160)]
[NativeCppClass]
internal struct SCN_AppLinkReviewCmd
{
    private long _data;
}
