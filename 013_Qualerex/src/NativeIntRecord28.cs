/*
 * Sizes a native C++ type at 0x1c (28) bytes, with one named int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x1c)]
internal struct NativeIntRecord28
{
    private int data;
}
