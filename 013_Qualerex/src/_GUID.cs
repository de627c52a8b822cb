using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Sixteen bytes, the size of a GUID.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass, UnsafeValueType]
internal struct _GUID
{
    private int data;
}
