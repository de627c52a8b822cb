using System.Collections.Generic;
using IGALib;

public class IGAWrapper
{
    /// <summary>
    /// Raw native pointer; the garbage collector neither tracks nor frees it.
    /// </summary>
    private unsafe IGA_RemoteDidb* m_rdidb;

    /// <summary>
    /// The value predicates that the archive's remote DIDB has calculated: one record per value,
    /// tag column and modality, with its hit count.
    /// </summary>
    public IList<ValueRecord> GetAllPredicates()
    {
        IGA_IRemoteDidb rdidb = new IGA_RemoteDidbClass();
        IList<ValueRecord> list = new List<ValueRecord>();
        int num = rdidb.get_PredicateNum();
        for (int i = 0; i < num; i++)
        {
            string v, column, modality;
            int hits;
            rdidb.get_Predicate(i, out v, out column, out modality, out hits);
            list.Add(new ValueRecord(v, column.ToUpper(), modality.ToUpper(), hits));
        }
        return list;
    }
}
