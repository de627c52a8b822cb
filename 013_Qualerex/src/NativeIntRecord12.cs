/*
 * Sizes a native C++ type at 12 bytes, of which one int is named.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=12)]
internal struct NativeIntRecord12
{
    private int data;
}
