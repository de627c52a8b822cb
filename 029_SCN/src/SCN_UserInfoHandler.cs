/*
 * Public opaque 224-byte native type, reached through UserInfoWrapperListener's pointer field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 224)]
[NativeCppClass]
public struct SCN_UserInfoHandler
{
    private long _data;
}
