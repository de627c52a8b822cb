using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x10 is 16 bytes, the size of two pointers on 64-bit.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x10)]
internal struct __std_exception_data
{
    private long data;
}
