using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x24 is 36 bytes, fixed by Size.
/// </summary>
[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x24)]
internal struct _s__RTTIBaseClassDescriptor
{
    private int data;
}
