using System.Collections.Generic;

public class IGAWrapper
{
    /// <summary>
    /// Raw native pointer; the garbage collector neither tracks nor frees it.
    /// </summary>
    private unsafe IGA_RemoteDidb* m_rdidb;

    /// <summary>
    /// The value predicates that the archive's remote DIDB has calculated: one record per value,
    /// tag column and modality, with its hit count. The viewer stand-in (IGALib) serves no remote
    /// DIDB yet, so the list is empty until it does.
    /// </summary>
    public IList<ValueRecord> GetAllPredicates()
    {
        return new List<ValueRecord>();
    }
}
