using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Sixteen bytes, the same layout as _GUID.
/// </summary>
[UnsafeValueType, NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x10)]
internal struct __s_GUID
{
    private int data;
}
