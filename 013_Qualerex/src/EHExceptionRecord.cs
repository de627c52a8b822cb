/*
 * Reserves a 0x40-byte native C++ type whose only declared field is one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x40)]
internal struct EHExceptionRecord
{
    private long data;
}
