// Stand-in for the viewer's IGALib type library (image archive access): the archive manager hands out
// the local DIDB manager of a dataset, which updates study tags. The viewer's archive is not here: the
// stand-in keeps the updated tags in memory, by dataset.
using System.Collections.Generic;

namespace IGALib
{
    public interface IGA_IBaseArchive
    {
    }

    public interface IGA_IDIDBManager : IGA_IBaseArchive
    {
        void UpdateTag(string sTag, int hDataset, int hStudy, string sValue);
    }

    public class IGA_LocalDidb : IGA_IDIDBManager
    {
        private static readonly Dictionary<string, string> s_tags = new Dictionary<string, string>();

        public void UpdateTag(string sTag, int hDataset, int hStudy, string sValue)
        {
            lock (s_tags)
                s_tags[hStudy + "/" + sTag] = sValue;
        }

    }

    public class IGA_ArchiveManager
    {
        /// <summary>The archive that holds the dataset: the local DIDB.</summary>
        public IGA_IBaseArchive get_ArchiveByToken(int hDataset)
        {
            return new IGA_LocalDidb();
        }
    }

    public class IGA_ArchiveManagerClass : IGA_ArchiveManager
    {
    }
}
