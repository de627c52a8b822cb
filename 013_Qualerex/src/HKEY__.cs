/*
 * Sizes a native C++ type at exactly 4 bytes, holding one int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=4)]
internal struct HKEY__
{
    private int data;
}
