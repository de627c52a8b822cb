// Stand-in for the viewer's UTL2Lib type library: UTL2_BSTRVector, a list of strings handed to listeners.
using System.Collections.Generic;

namespace UTL2Lib
{
    public class UTL2_BSTRVector
    {
        private readonly List<string> m_items = new List<string>();

        public UTL2_BSTRVector()
        {
        }

        public UTL2_BSTRVector(IEnumerable<string> items)
        {
            m_items.AddRange(items);
        }

        public int Entries
        {
            get { return m_items.Count; }
        }

        public string this[int nIndex]
        {
            get { return m_items[nIndex]; }
        }

        public void Add(string sItem)
        {
            m_items.Add(sItem);
        }
    }
}
