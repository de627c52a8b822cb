using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 0x18 is 24 bytes, fixed by Size.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x18)]
internal struct Tmr_Version
{
    private long data;
}
