/*
 * Declares a 64-byte native C++ struct as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _IMAGE_DOS_HEADER
{
    private short _data;
}
