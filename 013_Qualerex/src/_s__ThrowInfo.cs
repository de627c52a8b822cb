using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x1c is 28 bytes, fixed by Size.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x1c)]
internal struct _s__ThrowInfo
{
    private int data;
}
