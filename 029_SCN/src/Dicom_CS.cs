/*
 * Declares a 96-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
internal struct Dicom_CS
{
    private long _data;
}
