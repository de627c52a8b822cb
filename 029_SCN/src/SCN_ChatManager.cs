/*
 * Public opaque 208-byte native type, reached through SCN_ChatWrapperListener's pointer field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 208)]
[NativeCppClass]
public struct SCN_ChatManager
{
    private long _data;
}
