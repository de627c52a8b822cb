/*
 * Declares an 88-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 88)]
[NativeCppClass]
internal struct SelectionContext
{
    private long _data;
}
