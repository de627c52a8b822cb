/*
 * Gives a native C++ type an 8-byte sequential layout around one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
internal struct ICLRRuntimeHost
{
    private long data;
}
