/*
 * Public opaque 80-byte native type, reached through SCN_PhysicalFolderListener's pointer field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
public struct SCN_PhysicalFolderManager
{
    private long _data;
}
