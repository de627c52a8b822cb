/*
 * Public opaque 136-byte native type, reached through the screen-share listeners' pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 136)]
[NativeCppClass]
public struct SCN_ShareSessionHandler
{
    private long _data;
}
