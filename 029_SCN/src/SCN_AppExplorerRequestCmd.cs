/*
 * Declares a 424-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 424)]
[NativeCppClass]
internal struct SCN_AppExplorerRequestCmd
{
    private long _data;
}
