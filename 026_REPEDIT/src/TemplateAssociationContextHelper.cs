/*
 * Builds template matching contexts from a message wrapper by reading only the tags listed in
 * configuration. It then filters the collected values with the weight function chosen for that
 * context. Init loads the configured tag list into m_tagDict and must run before CreateContext or
 * GetDisplayName, which both read that dictionary. A static Instance is provided for shared use.
 */
using System;
using System.Collections.Generic;
using Infra;

namespace REPEDIT
{
    /// <summary>
    /// This is a singleton that creates a TemplateMatchingContext from an IOD_MsgWrapper.
    /// This will also create an empty context, if necessary.
    /// </summary>
    public class TemplateAssociationContextHelper
    {
        /// <summary>
        /// Maps a tag value to its display name; it stays null until Init runs.
        /// </summary>
        Dictionary<string, string> m_tagDict;

        public static readonly TemplateAssociationContextHelper Instance = new TemplateAssociationContextHelper();

        public void Init()
        {
            Log.Notice(PackageID.REPEDIT, "Init started.");

            // Each Init call starts from an empty dictionary, so calling it again reloads the
            // configuration.
            m_tagDict = new Dictionary<string, string>();

            const string BASE = "imaginet\\system\\applications\\mediprime\\reports\\templates\\association_table\\tags";

            CFGLib.CFG_ITree cfg = new CFGLib.CFG_CFGClass();
            CFGLib.CFG_ITree tags = cfg.get_SubTree(BASE);
            if (tags != null)
            {
                int numItems = tags.get_SubTreeNum(String.Empty);
                // Entries are read by position as tag0001, tag0002 and so on, up to the subtree
                // count; for i = 12 the format gives "tag0012". A missing node, or an empty value
                // or display name, skips that entry with an error.
                for (int i = 1; i <= numItems; ++i)
                {
                    string tagItem = string.Format("tag{0:D4}", i);

                    CFGLib.CFG_ITree tagItemNode = tags.get_SubTree(tagItem);
                    if (tagItemNode == null)
                    {
                        Log.Error(PackageID.REPEDIT, "Init failed to locate " + tagItem);
                        continue;
                    }

                    string value = tagItemNode.get_Value("value");
                    if (value == null ||
                        value == string.Empty)
                    {
                        Log.Error(PackageID.REPEDIT, "Init failed to read value, tag#" + i);
                        continue;
                    }

                    string display_name = tagItemNode.get_Value("display_name");
                    if (display_name == null ||
                        display_name == string.Empty)
                    {
                        Log.Error(PackageID.REPEDIT, "Init failed to read display_name, tag#" + i);
                        continue;
                    }


                    // Dictionary.Add throws ArgumentException on a repeated value, which ends Init
                    // with the later entries unread.
                    m_tagDict.Add(value, display_name);
                    Log.Notice(PackageID.REPEDIT, string.Format("Init added tag({0}) to dictionary.", value));
                }
            }
        }

        /// <summary>
        /// Create a template matching context from an IOD.
        /// </summary>
        /// <param name="msg">The IOD to extract tags from.</param>
        /// <returns></returns>
        public TemplateMatching.TemplateMatchingContext CreateContext(IOD_MsgWrapper msg)
        {
            TemplateMatching.TemplateMatchingContext context = new TemplateMatching.TemplateMatchingContext();

            // Only configured tags are read. A tag the message lacks, or returns with no values,
            // is left out of the context, so a message with none of them yields an empty context.
            foreach (string tagValue in m_tagDict.Keys)
            {
                List<string> valueList = msg.GetTagWithVM(tagValue);
                if (valueList != null && valueList.Count > 0)
                {
                    context[tagValue] = valueList;                    
                }
            }

            TemplateMatching.weight_function_table weightTable = TemplateMatchingTables.Instance.WeightFunctionsTable;
            // The weight function is picked after the context is filled because the choice takes
            // the context itself. Tags without matching properties, or all tags when no function
            // is found, are left unfiltered.
            TemplateMatching.weight_function weightFunction = weightTable.get_weight_function(context);
            foreach (KeyValuePair<string, List<string>> pair in context)
            {
                TemplateMatching.tag_matching_properties tag_match_properties;
                if (weightFunction != null && weightFunction.TryGetValue(pair.Key, out tag_match_properties))
                {
                    tag_match_properties.filter(pair.Value);
                }
            }

            return context;
        }

        public string GetDisplayName(string tag)
        {
            string returnValue;
            if (m_tagDict.TryGetValue(tag, out returnValue))
            {
                return returnValue;
            }
            else
            {
                // An unknown tag falls back to the tag text itself.
                return tag;
            }
        }
    }
}
