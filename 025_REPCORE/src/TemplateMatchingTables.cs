/*
 * Holds one process-wide set of template-matching tables, which Init loads from configuration: a
 * weight function table, a synonym table container, and a list of tag names copied from the
 * synonym container's display-name keys. CreateContext then reads each of those tags from a
 * message. Init must therefore run first; before it, the tag list is null and CreateContext has
 * nothing to walk.
 */
using System;
using System.Collections.Generic;
using Qualerex.Infra.Log;

namespace REPCORE
{
    public class TemplateMatchingTables
    {
        private weight_function_table m_weight_functions_table;

        private SynonymTableContainer m_synonym_table_container;

        private List<string> m_tagList;

        /// <summary>
        /// Once set, later Init calls only log and return, so the tables read on the first call are
        /// kept.
        /// </summary>
        private bool m_bInitialized = false;

        private static readonly TemplateMatchingTables instance = new TemplateMatchingTables();

        public static TemplateMatchingTables Instance
        {
            get { return instance; }
        }

        public void Init()
        {
            if (m_bInitialized)
            {
                Logger.CreateMessage(CoreLogPkg.CoreEasy, @"V:\mp\mp\src\REPCORE\TemplatesManaging\TemplateMatchingTables.cs", 41, "Init").Debug("Init() already initialized.",System.Array.Empty<object>());
                return;
            }

            WeightFunctionsCFGSerializer weight_functions_serializer = new WeightFunctionsCFGSerializer();
            m_weight_functions_table = weight_functions_serializer.Read("imaginet\\system\\applications\\mediprime\\reports");


            SynonymTableCFGSerializer synonym_serializer = new SynonymTableCFGSerializer();
            m_synonym_table_container = synonym_serializer.Read("imaginet\\system\\applications\\mediprime\\reports");

            // The tag list is a snapshot of the TagDisplayNames keys taken at Init, and it alone
            // decides which tags CreateContext reads.
            m_tagList = new List<string>();
            foreach (string tag in m_synonym_table_container.TagDisplayNames.Keys)
            {
                m_tagList.Add(tag);
            }

            m_bInitialized = true;
        }

        public weight_function_table WeightFunctionsTable
        {
            get
            {
                return m_weight_functions_table;
            }
        }

        public SynonymTableContainer SynonymTableContainer
        {
            get
            {
                return m_synonym_table_container;
            }
        }

        /// <summary>
        /// Builds a context keyed by tag name. Only tags whose value list from the message is
        /// non-null and non-empty are stored, so a tag missing from the message leaves no entry at
        /// all rather than an empty one.
        /// </summary>
        public TemplateMatchingContext CreateContext(Infra.IOD_MsgWrapper msg)
        {
            TemplateMatchingContext ret_context = new TemplateMatchingContext();

            foreach (string tag_name in this.m_tagList)
            {
                List<string> tag_values = msg.GetTagWithVM(tag_name);

                if (tag_values != null && tag_values.Count > 0)
                {
                    ret_context[tag_name] = tag_values;
                }
            }
            return ret_context;
        }

    }
}
