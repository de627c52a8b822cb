using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x34 is 52 bytes, set by Size rather than by the fields.
/// </summary>
[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x34)]
internal struct SCompressionParms
{
    private int data;
}
