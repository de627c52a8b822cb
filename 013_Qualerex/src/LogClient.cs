/*
 * Exposes a public 0x70-byte native C++ type; managed code sees one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x70), UnsafeValueType]
public struct LogClient
{
    private long data;
}
