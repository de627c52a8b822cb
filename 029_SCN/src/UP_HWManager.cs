/*
 * Declares an 88-byte native C++ class as an opaque value type, with a nested 104-byte opaque
 * HWConfigurationInfo. The nested type is marked non-CLS-compliant.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 88)]
[NativeCppClass]
internal struct UP_HWManager
{
    private long _data;

    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    [CLSCompliant(false)]
    public struct HWConfigurationInfo
    {
        private long _data;
    }
}
