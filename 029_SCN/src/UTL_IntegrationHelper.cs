/*
 * Declares a 128-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
internal struct UTL_IntegrationHelper
{
    private long _data;
}
