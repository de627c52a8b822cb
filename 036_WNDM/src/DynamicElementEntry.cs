using System;
using System.Collections.Generic;

namespace WNDM
{
    /// <summary>
    /// One tool of a dynamic container. Entries are equal when their tool ids are equal, and an
    /// entry also equals a string holding its tool id.
    /// </summary>
    public class DynamicElementEntry
    {
        public String m_sToolId;
        public bool   m_bHasChildren;

        public DynamicElementEntry(String sTag)
            : this(sTag, false)
        {
        }

        public DynamicElementEntry(String sTag, bool bHasChildren)
        {
            m_sToolId = sTag;
            m_bHasChildren = bHasChildren;
        }

        public override bool Equals(object obj)
        {
            if (obj is DynamicElementEntry)
                return String.Equals(m_sToolId, ((DynamicElementEntry)obj).m_sToolId);
            if (obj is String)
                return String.Equals(m_sToolId, (String)obj);
            return false;
        }

        public override int GetHashCode()
        {
            return m_sToolId == null ? 0 : m_sToolId.GetHashCode();
        }
    }

    /// <summary>
    /// An entry of an ordered dynamic container: the key gives its place.
    /// </summary>
    public class OrderedDynamicContainerEntry : DynamicElementEntry
    {
        public int m_key;

        public OrderedDynamicContainerEntry(int key, String sTag, bool bHasChildren)
            : base(sTag, bHasChildren)
        {
            m_key = key;
        }
    }

    /// <summary>
    /// Orders ordered-container entries by key.
    /// </summary>
    public class OrderedDynamicContainerEntryComperator : IComparer<DynamicElementEntry>
    {
        public int Compare(DynamicElementEntry x, DynamicElementEntry y)
        {
            return ((OrderedDynamicContainerEntry)x).m_key.CompareTo(((OrderedDynamicContainerEntry)y).m_key);
        }
    }
}
