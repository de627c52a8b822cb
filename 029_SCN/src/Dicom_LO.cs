/*
 * Declares a 104-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
internal struct Dicom_LO
{
    private long _data;
}
