/*
 * Declares a 72-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct UTLApp_DicomTagAnonymousHelper
{
    private long _data;
}
