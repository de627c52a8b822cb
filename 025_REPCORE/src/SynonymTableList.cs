/*
 * Ordered list of tag-to-synonym-table pairs. TryGetValue scans it in order and returns the first
 * pair whose key is exactly equal; if none matches it gives null and false.
 */
using System.Collections.Generic;

namespace REPCORE
{
    public class SynonymTableList : List<KeyValuePair <string, SynonymTable>>
    {
        public bool TryGetValue(string key, out SynonymTable table) 
        {
            foreach (KeyValuePair<string,SynonymTable> pair in this)
            if (pair.Key == key)
            {
                table = pair.Value;
                return true;
            }

            table = null;
            return false;
        }
    }
}
