/*
 * Declares a 40-byte native C++ class as an opaque managed value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct UTL_WorkflowSessionParams
{
    private long _data;
}
