/*
 * Holds, per tag, a list of condition-guarded synonym tables, plus a separate map of tag display
 * names. get_synonym_tables tests each tag's conditions against a matching context and yields one
 * effective SynonymTable per tag. When several conditions match, their tables are merged; tags
 * with no matching condition are left out of the result.
 */
using System.Collections.Generic;

using LOG = Qualerex.Infra.Log.Logger;
using ERR = Qualerex.Infra.Log.Logger;
using PkgID = Qualerex.Infra.Log.PkgID;

namespace REPCORE
{
	//This class holds the tags in weight function - along with their conditional synonym table
    public class SynonymTableContainer : List<KeyValuePair <string, ConditionedSynonymTable> >
    {
        public void AddTag (string tag, string display_name)
        {
            // A repeated tag overwrites its earlier display name.
            m_tags_dict[tag] = display_name;
        }

        public string GetDisplayName (string tag)
        {
            string ret_val;

            if (m_tags_dict.TryGetValue (tag, out ret_val))
                return ret_val;
            
            // Unknown tags give an empty string, not null.
            return string.Empty;
        }

        public Dictionary <string, string> TagDisplayNames
        {
            get
            {
                return m_tags_dict;
            }
        }

        public SynonymTableList get_synonym_tables (TemplateMatchingContext context)
        {
            SynonymTableList ret_val = new SynonymTableList();

            foreach (KeyValuePair <string, ConditionedSynonymTable> pair in this)
            {
                SynonymTable synonym_table = null;

                bool clonned = false;

                foreach (KeyValuePair <TemplateConditionList, SynonymTable> pair2 in pair.Value)
                {
                    if (pair2.Key.is_match (context))
                    {
                        if (synonym_table == null)
                        {
                            // The first matching table is used as is, by reference, so the result
                            // shares it with the container.
                            synonym_table = pair2.Value;
                        }
                        else
                        {
                            if (!clonned)
                            {
                                // Cloned before the first merge so that MergeWith never alters the
                                // table stored in the container.
                                synonym_table = synonym_table.Clone() as SynonymTable;
                                clonned = true;
                            }

                            // MergeWith only adds canonic values not yet present, so on a clash
                            // the earlier matching table wins.
                            synonym_table.MergeWith (pair2.Value);
                        }
                    }
                }

                if (synonym_table != null) 
                    ret_val.Add (new KeyValuePair <string, SynonymTable>(pair.Key, synonym_table));
            }

            return ret_val; 
        }

        public void Add(string tag, ConditionedSynonymTable condition_tables)
        {
            base.Add(new KeyValuePair<string, ConditionedSynonymTable>(tag, condition_tables));
        }
        
        Dictionary<string, string>   m_tags_dict = new Dictionary<string, string>();
    }
}
