using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native log destination, reached only through the pointer LogFileDestination holds.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x8), UnsafeValueType]
internal struct Tmr_LogDestFile
{
    private long data;
}
