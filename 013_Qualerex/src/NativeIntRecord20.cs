/*
 * Sizes a native C++ type at 0x14 (20) bytes, with one named int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x14)]
internal struct NativeIntRecord20
{
    private int data;
}
