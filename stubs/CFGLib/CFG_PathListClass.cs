// Stand-in for the viewer's CFGLib CFG_PathListClass: an ordered list of tree paths.
using System.Collections.Generic;

namespace CFGLib
{
    public class CFG_PathListClass : CFG_IPathList
    {
        readonly List<string> m_paths = new List<string>();

        public int Elements
        {
            get { return m_paths.Count; }
        }

        public string get_PathAt(int index)
        {
            return index >= 0 && index < m_paths.Count ? m_paths[index] : null;
        }

        public void AddPath(string path)
        {
            m_paths.Add(path);
        }
    }
}
