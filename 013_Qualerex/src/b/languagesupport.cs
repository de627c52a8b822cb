/*
 * Gives a native C++ type an 8-byte layout with one long field.
 */
namespace b
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
    internal struct LanguageSupport
    {
        private long data;
    }
}
