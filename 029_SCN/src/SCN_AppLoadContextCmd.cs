/*
 * Declares a 712-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 712)]
[NativeCppClass]
internal struct SCN_AppLoadContextCmd
{
    private long _data;
}
