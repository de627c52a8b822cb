/*
 * Declares a 36-byte native C++ struct as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    private int _data;
}
