/*
 * Holds the process-wide weight function table and synonym table container used for template
 * matching, and builds matching contexts from messages. Init must run before the properties or
 * CreateContext are used. It reads both tables from configuration and records the tag names that
 * the synonym container has display names for. CreateContext then copies each of those tags that
 * has values in the message into a new context.
 */
using System.Collections.Generic;
using TemplateMatching;
using Infra;

namespace REPEDIT
{
    class TemplateMatchingTables
    {
        #region Static Members

        /// <summary>
        /// Shared instance whose tables and tag list stay null until Init runs.
        /// </summary>
        public static readonly TemplateMatchingTables Instance = new TemplateMatchingTables();

        #endregion

        #region Local Members

        weight_function_table m_weight_functions_table;
        SynonymTableContainer m_synonym_table_container;
        List<string> m_tagList;

        #endregion

        #region Methods

		public void Init()
        {
            WeightFunctionsCFGSerializer wfcs = new WeightFunctionsCFGSerializer();
            m_weight_functions_table = wfcs.Read(@"imaginet\system\applications\mediprime\reports");

            SynonymTableCFGSerializer stcs = new SynonymTableCFGSerializer();
            m_synonym_table_container = stcs.Read(@"imaginet\system\applications\mediprime\reports");
            m_tagList = new List<string>();
            // Contexts can only hold these keys, so a tag without a display name never reaches
            // matching.
            foreach (string key in m_synonym_table_container.TagDisplayNames.Keys)
            {
                m_tagList.Add(key);
            }

        }

        #endregion

        #region Properties

        public weight_function_table WeightFunctionsTable
        {
            get { return m_weight_functions_table; }
        }

        public SynonymTableContainer SynonymTableContainer
        {
            get { return m_synonym_table_container; }
        }

        #endregion


        public TemplateMatchingContext CreateContext(Infra.IOD_MsgWrapper msg)
        {
            TemplateMatchingContext ret = new TemplateMatchingContext();
            foreach (string tag in m_tagList)
            {
                // Tags absent from the message or with no values are left out, so the context
                // holds only non-empty lists.
                List<string> list = msg.GetTagWithVM(tag);
                if (list != null && list.Count > 0)
                {
                    ret[tag] = list;
                }
            }
            return ret;
        }
    }
}
