/*
 * Translates configuration tags for each filter path. Each path's translations are read once from
 * the configuration tree and cached as a dictionary keyed by the lower-cased tag. Unknown tags
 * come back unchanged.
 */
using System;
using System.Collections.Generic;

namespace Talredex
{
    class TranslatedTags : Dictionary<string, string> 
    {
        public TranslatedTags() { }
    }

    public class WndCfgHelper
    {
        private UPLib.UP_IManager m_pUP;

        public static bool initialized = false;

        private static readonly WndCfgHelper instance = new WndCfgHelper();

        private Dictionary<string, TranslatedTags> m_ListTranslatedTags = new Dictionary<string, TranslatedTags>();

        public WndCfgHelper() { }

        public static WndCfgHelper Instance { get { return instance; } }

        /// <summary>
        /// Lookup ignores the tag's case, so a stored key name matches Name; when no translation
        /// exists, the caller's original spelling is returned.
        /// </summary>
        public string GetTranslatedTag(string FilterPath, string FilterTag)
        {
            string tmp = FilterTag.ToLower();
            string value = FilterTag;
            TranslatedTags tt;
            if (m_ListTranslatedTags.TryGetValue(FilterPath, out tt))
            {
                if (!tt.TryGetValue(tmp, out value))
                {
                    value = FilterTag;
                }
            }
            else
            {
                tt = read_translated_tags(FilterPath);
                if (!tt.TryGetValue(tmp, out value))
                {
                    value = FilterTag;
                }
            }
            return value;
        }

        /// <summary>
        /// Builds the table from the direct subtrees of FilterPath, skipping those with an empty
        /// value, and caches it for that path; two subtree names that differ only in case would
        /// make Add throw.
        /// </summary>
        private TranslatedTags read_translated_tags(string FilterPath)
        {
            TranslatedTags tt = new TranslatedTags();
            // The configuration manager is created on first use and then kept.
            if (m_pUP == null)
            {
                m_pUP = new UPLib.UP_ManagerClass();
            }
            CFGLib.CFG_ITree pTree = m_pUP.get_SubTreeOnlyWithValues(FilterPath);
            if (FilterPath != null)
            {
                int dCount = pTree.get_SubTreeNum("");
                for (int i = 0; i < dCount; ++i)
                {
                    CFGLib.CFG_ITree pMyTree = pTree.get_SubTrees("", i);
                    string tmpkey = pMyTree.KeyName;
                    tmpkey = tmpkey.ToLower();
                    string tmpval = pMyTree.get_Value(UPLib.CFG_PROPERTY.NAME_VALUE);
                    if (tmpval != "")
                    {
                        tt.Add(tmpkey, tmpval);
                    }
                }
                m_ListTranslatedTags.Add(FilterPath, tt);
            }
            return tt;
        }
    }

}
