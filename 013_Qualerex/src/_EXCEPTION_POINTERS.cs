using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Size=16 fixes the layout to match the native struct. The single field does not determine the
/// size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=16)]
internal struct _EXCEPTION_POINTERS
{
    private long data;
}
