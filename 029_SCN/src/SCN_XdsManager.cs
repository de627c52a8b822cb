/*
 * Public opaque 176-byte native type, reached through SCN_XdsWrapperListener's pointer field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
public struct SCN_XdsManager
{
    private long _data;
}
