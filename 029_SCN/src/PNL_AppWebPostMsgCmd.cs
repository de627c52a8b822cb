/*
 * Declares a 120-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 120)]
[NativeCppClass]
internal struct PNL_AppWebPostMsgCmd
{
    private long _data;
}
