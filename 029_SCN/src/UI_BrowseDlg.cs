/*
 * Declares a 3504-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 3504)]
[NativeCppClass]
internal struct UI_BrowseDlg
{
    private long _data;
}
