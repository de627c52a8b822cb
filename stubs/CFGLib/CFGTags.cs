// Stand-in for the CFGTags namespace of the viewer's CFGLib type library. The parts import the namespace
// (027's Configuration*.cs) but call nothing in it; this holder only makes the namespace exist.
namespace CFGLib.CFGTags
{
    public static class CFGTagNames
    {
    }
}
