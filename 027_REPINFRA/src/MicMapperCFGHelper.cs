/*
 * Builds the configuration paths for microphone mappings at a given profile level, and finds or
 * creates named subtrees inside a configuration tree. Path picks the system, group or user branch
 * from the level given to the constructor. The mapping-path methods add the mic mapping,
 * microphone and recognizer directories on top of that branch. GetSubTreeByPrefix locates a
 * subtree by its name value, or creates the next numbered one.
 */
using System;

namespace REPINFRA
{
    public class MicMapperCFGHelper
    {
        private UPLib.UP_LEVEL m_enLevel;
        private string m_sUserName;
        private string m_sGroupName;

        public MicMapperCFGHelper(UPLib.UP_LEVEL level, string sUserName, string sGroupName)
        {
            this.m_enLevel = level;
            this.m_sUserName = sUserName;
            this.m_sGroupName = sGroupName;
        }

        /// <summary>
        /// Full path to directory where held microphone mapping
        /// </summary>
        public string Path
        {
            get
            {
                // Any level other than default, group or user gives an empty path.
                switch (this.m_enLevel)
                {
                case UPLib.UP_LEVEL.UP_DEFAULT:
                        return string.Format("drarelix\\system\\applications\\mediprime\\reports");
                case UPLib.UP_LEVEL.UP_GROUP:
                        return string.Format("drarelix\\groups\\{0}\\applications\\mediprime\\reports", m_sGroupName);
                case UPLib.UP_LEVEL.UP_USER:
                        return string.Format("drarelix\\users\\{0}\\applications\\mediprime\\reports", m_sUserName);
                default:
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get path to microphone mapping
        /// </summary>
        public string GetMicMappingPath(enMicrophoneType mic_type)
        {
            string mic_dir = MicrophoneTypeHelper.FromType(mic_type);
            // The mic mapping segment is joined with a backslash by hand, and then Path.Combine
            // adds the microphone directory.
            return System.IO.Path.Combine(string.Format("{0}\\mic mapping", this.Path), mic_dir);
        }

        /// <summary>
        /// Get path to recognizer mapping
        /// </summary>
        public string GetRecognizerMicMappingPath(enMicrophoneType mic_type, RecognizerType rcg_type)
        {
            string rcg_dir = Util.RecognizerTypeToText(rcg_type);
            return System.IO.Path.Combine(GetMicMappingPath(mic_type), rcg_dir);
        }

        /// <summary>
        /// Gets CFG_ITree for specified button.
        /// </summary>
        public CFGLib.CFG_ITree GetSubTreeByPrefix(CFGLib.CFG_ITree root_tree, string prefix, string tree_name)
        {
            bool bIsNewTree;
            // This overload always empties a matching subtree and resets its key and name, so its
            // old contents are lost.
            return GetSubTreeByPrefix(root_tree, prefix, tree_name, true, out bIsNewTree);
        }
        
        /// <summary>
        /// Gets CFG_ITree for specified button.
        /// </summary>
        public CFGLib.CFG_ITree GetSubTreeByPrefix(CFGLib.CFG_ITree root_tree, string prefix, string tree_name, bool bShouldEmptyTree, out bool bIsNewTree)
        {
            bIsNewTree = false;
            CFGLib.CFG_ITree res_tree = null;
            int cur_element_index = 0;
            string sub_tree_name = string.Empty;

            // A null root skips the search, so the result is a new tree named with the prefix
            // followed by 1.
            if (root_tree != null)
            {
                CFGLib.CFG_Iterators sectionItr = new CFGLib.CFG_IteratorsClass();
                sectionItr.InitTreeIterator(root_tree, prefix);
                while (sectionItr.IsValid() == 1)
                {
                    string name = sectionItr.ValueTree.get_DefaultValue("name", "");
                    // An empty tree_name never matches, because subtrees without a name value also
                    // read as empty.
                    if (name.Length > 0 && name == tree_name)
                    {
                        res_tree = sectionItr.ValueTree;
                        sub_tree_name = res_tree.KeyName;
                        break;
                    }

                    string tree_key = sectionItr.ValueTree.KeyName;
                    // The part of the key after the prefix must parse as an integer, or
                    // Convert.ToInt32 throws. The index kept is the one from the last key visited,
                    // so with state1 and state2 present a new tree is named state3.
                    string button_id = tree_key.Substring(prefix.Length, tree_key.Length - prefix.Length);
                    cur_element_index = Convert.ToInt32(button_id);
                    sectionItr.NextVal();
                }
            }

            if (res_tree == null)
            {
                res_tree = new CFGLib.CFG_SubTreeClass();
                sub_tree_name = string.Format("{0}{1}", prefix, cur_element_index + 1);
                bIsNewTree = true;
                // A newly created tree is always initialised, whatever the caller asked for.
                bShouldEmptyTree = true;
            }

            if (bShouldEmptyTree)
            {
                res_tree.InitEmptyTree();
                res_tree.RenameKey(string.Empty, sub_tree_name);
                res_tree.set_Value("name", tree_name);
            }

            return res_tree;
        }
    }
}
