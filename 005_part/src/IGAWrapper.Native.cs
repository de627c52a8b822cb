using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// The viewer archive's remote DIDB: a native object that IGAWrapper only holds by pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IGA_RemoteDidb
{
}

/// <summary>
/// The native string copy and release that RWCString calls. No job runs through them: the
/// 4-byte handle is copied as it is, and a release has nothing to free here.
/// </summary>
internal static class Module1
{
    internal static unsafe void jz(RWCString* t, RWCString* a)
    {
        *t = *a;
    }

    internal static unsafe void ka(RWCString* @this)
    {
    }
}
