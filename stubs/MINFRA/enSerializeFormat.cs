// Stand-in for the viewer's MINFRA type library: the formats a document range is serialised in.
namespace MINFRA
{
    /// <summary>Other spellings in callers: ENSF_RTF = serializeFormatRTF; txt = serializeFormatText.</summary>
    public enum enSerializeFormat
    {
        serializeFormatText = 0,
        serializeFormatXML = 1,
        serializeFormatRTF = 2
    }
}
