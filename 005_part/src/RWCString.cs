/*
 * Maps a 4-byte native string onto managed code, with copying and releasing handed to Module1.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;


[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct RWCString
{
    [SpecialName]
    public static unsafe void CopyFrom(RWCString* t, RWCString* a)
    {
        // Copying is not a plain byte copy; target goes first, source second.
        Module1.jz(t, a);
    }
    
    [SpecialName]
    public static unsafe void Release(RWCString* @this)
    {
        Module1.ka(@this);
    }
}
