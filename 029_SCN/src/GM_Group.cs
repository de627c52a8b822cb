/*
 * Declares a 672-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 672)]
[NativeCppClass]
internal struct GM_Group
{
    private long _data;
}
