/*
 * Declares a 40-byte native C++ struct as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct __MIDL___MIDL_itf_WL_0000_0000_0023
{
    private long _data;
}
