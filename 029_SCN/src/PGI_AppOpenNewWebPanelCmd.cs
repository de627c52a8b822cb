/*
 * Declares a 224-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 224)]
[NativeCppClass]
internal struct PGI_AppOpenNewWebPanelCmd
{
    private long _data;
}
