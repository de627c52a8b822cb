/*
 * Declares a 616-byte native C++ class as an opaque value type, with a nested 232-byte opaque
 * ExternalContext. The nested type is marked non-CLS-compliant.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 616)]
[NativeCppClass]
internal struct SCN_LoadContext
{
    private long _data;

    [NativeCppClass]
    [CLSCompliant(false)]
    [StructLayout(LayoutKind.Sequential, Size = 232)]
    public struct ExternalContext
    {
        private long _data;
    };
};
