/*
 * Declares a 16-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct UP_LocalCfgNoCOM
{
    private long _data;
}
