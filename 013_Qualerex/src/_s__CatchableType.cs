using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x24 is 36 bytes, the same size as the native descriptor.
/// </summary>
[UnsafeValueType, NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x24)]
internal struct _s__CatchableType
{
    private int data;
}
