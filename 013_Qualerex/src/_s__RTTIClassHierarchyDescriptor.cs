using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Twenty bytes, fixed by Size.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=20)]
internal struct _s__RTTIClassHierarchyDescriptor
{
    private int data;
}
