/*
 * Declares a 136-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 136)]
[NativeCppClass]
internal struct PNL_QMVStudyReplacementCmd
{
    private long _data;
}
