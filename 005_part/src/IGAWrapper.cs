public class IGAWrapper
{
    /// <summary>
    /// Raw native pointer; the garbage collector neither tracks nor frees it.
    /// </summary>
    private unsafe IGA_RemoteDidb* m_rdidb;
}
