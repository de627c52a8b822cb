namespace REPEDIT
{
    using CFGLib;
    using REPINFRA;
    using System;
    using System.Collections.Generic;
    using TemplateMatching;

    public class TemplateCFGUtils
    {
        /// <summary>
        /// Starts from an empty tree and renames its empty root key to path, so the result can be
        /// attached by name with AddOrReplaceSubTree.
        /// </summary>
        public static CFG_ITree CreateSubTree(string path)
        {
            CFG_ITree tree = new CFG_SubTreeClass();
            tree.InitEmptyTree();
            tree.RenameKey(string.Empty, path);
            return tree;
        }

        public static List<string> ReadListFromTree(CFG_ITree cfg_tree, string key_name)
        {
            List<string> list = new List<string>();
            CFG_Iterators iterators = new CFG_IteratorsClass();
            iterators.InitValueIterator(cfg_tree, key_name);
            while (1 == iterators.IsValid())
            {
                // Null and empty values are skipped, so the returned list holds only non-empty
                // strings.
                if ((iterators.ValueStr != null) && (string.Empty != iterators.ValueStr))
                {
                    list.Add(iterators.ValueStr);
                }
                iterators.NextVal();
            }
            return list;
        }

        /// <summary>
        /// Writes key_name1..key_nameN with a 1-based index. For example, a list of 2 under
        /// "filter_list" gives filter_list1 and filter_list2. An empty list writes nothing.
        /// </summary>
        public static void WriteListToTree(List<string> list, CFG_ITree cfg_tree, string key_name)
        {
            for (int i = 1; i <= list.Count; i++)
            {
                cfg_tree.set_Value(key_name + i.ToString(), list[i - 1]);
            }
        }
    }

    public class TemplateConditionCFGSerializer : ITemplateConditionSerializer
    {
        private CFG_ITree m_cfg;

        /// <summary>
        /// Each serializer opens its own CFG_CFGClass, and Read and Write go through that handle.
        /// </summary>
        public TemplateConditionCFGSerializer()
        {
            this.m_cfg = new CFG_CFGClass();
        }

        public ITemplateConditionList Read(string path)
        {
            // A missing path is logged at debug level and returns null, not an empty list, so
            // callers can tell "no such template" apart from "template with no conditions".
            CFG_ITree cfg_tree = this.m_cfg.get_SubTree(path);
            if (cfg_tree == null)
            {
                Infra.Log.Debug(Infra.PackageID.REPEDIT, string.Format("Read unknown path ({0})", path));
                return null;
            }
            return this.Read(cfg_tree);
        }

        /// <summary>
        /// Returns null when the tree has no "conditions" subtree. Any condition that lacks a
        /// conditiontype, a readable must flag, a name or at least one value is logged and dropped,
        /// and the rest are still read. A "conditions" subtree with no children gives an empty
        /// list, not null.
        /// </summary>
        public ITemplateConditionList Read(CFG_ITree template_tree)
        {
            CFG_ITree node = template_tree.get_SubTree("conditions");
            if (node == null)
            {
                Infra.Log.Debug(Infra.PackageID.REPEDIT, string.Format("Read failed to locate conditions", new object[0]));
                return null;
            }
            TemplateConditionList list = new TemplateConditionList();
            int num = node.get_SubTreeNum(string.Empty);
            for (int i = 0; i < num; i++)
            {
                CFG_ITree tree2 = node.get_SubTrees(string.Empty, i);
                if (tree2 != null)
                {
                    string condition = tree2.get_Value("conditiontype");
                    if ((condition == null) || (condition == string.Empty))
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate conditiontype for key({0})", tree2.KeyName));
                    }
                    else
                    {
                        bool must;
                        try
                        {
                            // must is stored as an integer by WriteToCFGTree, so it is read back
                            // as an int and turned into a bool: 0 is false and any other value is
                            // true. If the read throws, only this condition is skipped.
                            must = Convert.ToBoolean(tree2.get_IntValue("must"));
                        }
                        catch (Exception exception)
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate must for key({0})", tree2.KeyName), exception);
                            continue;
                        }
                        string item = tree2.get_Value("name");
                        if ((item == null) || (item == string.Empty))
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate name for key({0})", tree2.KeyName));
                        }
                        else
                        {
                            List<string> values = new List<string>();
                            CFG_Iterators iterators = new CFG_IteratorsClass();
                            iterators.InitValueIterator(tree2, "value");
                            // Unlike TemplateCFGUtils.ReadListFromTree, this loop keeps null and
                            // empty values, so every value entry under the condition is carried
                            // into the list.
                            while (iterators.IsValid() == 1)
                            {
                                values.Add(iterators.ValueStr);
                                iterators.NextVal();
                            }
                            if (values.Count == 0)
                            {
                                Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate values for key({0})", tree2.KeyName));
                            }
                            else
                            {
                                TemplateCondition template = new TemplateCondition(condition, values, item, must);
                                list.Add(template);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Builds a detached "conditions" subtree with children condition1..conditionN and values
        /// value1..valueN, numbered from 1 with no zero padding. Read finds them by iterating and
        /// by the "value" prefix, so only the prefix and order matter, not the numbers.
        /// </summary>
        public CFG_ITree WriteToCFGTree(ITemplateConditionList condition_list)
        {
            CFG_ITree tree = new CFG_SubTreeClass();
            tree.InitEmptyTree();
            tree.RenameKey(string.Empty, "conditions");
            int count = condition_list.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree tree2 = new CFG_SubTreeClass();
                tree2.InitEmptyTree();
                tree2.RenameKey(string.Empty, "condition" + i.ToString());
                // Each list element is cast with "as". The code then reads its fields directly, so
                // every element has to implement ITemplateCondition.
                ITemplateCondition condition = condition_list[i - 1] as ITemplateCondition;
                tree2.set_Value("conditiontype", condition.condition_type);
                tree2.set_IntValue("must", Convert.ToInt32(condition.must));
                tree2.set_Value("name", condition.tag);
                int valueCount = condition.values.Count;
                for (int j = 1; j <= valueCount; j++)
                {
                    tree2.set_Value("value" + j.ToString(), condition.values[j - 1]);
                }
                tree.AddOrReplaceSubTree(string.Empty, tree2);
            }
            return tree;
        }

        /// <summary>
        /// Replaces the whole subtree at path with the new conditions, so anything previously
        /// stored there is gone.
        /// </summary>
        public void Write(string path, ITemplateConditionList condition_list)
        {
            CFG_ITree tree = this.WriteToCFGTree(condition_list);
            this.m_cfg.AddOrReplaceSubTree(path, tree);
        }
    }

    internal class SynonymTableCFGSerializer
    {
        private CFG_ITree m_cfg;

        public SynonymTableCFGSerializer()
        {
            this.m_cfg = new CFG_CFGClass();
        }

        public SynonymTableContainer Read(string path)
        {
            // Tables always sit under a fixed "synonym_tables" child of the given path. For
            // example, "a\\b" becomes "a\\b\\synonym_tables".
            path = string.Format("{0}\\{1}", path, "synonym_tables");
            CFG_ITree cfg_tree = this.m_cfg.get_SubTree(path);
            if (cfg_tree == null)
            {
                Infra.Log.Debug(Infra.PackageID.REPEDIT, string.Format("Read unknown path ({0})", path));
                // Unlike the condition reader, a missing path gives an empty container rather than
                // null, so callers never need a null check here.
                return new SynonymTableContainer();
            }
            return this.Read(cfg_tree);
        }

        public SynonymTableContainer Read(CFG_ITree template_tree)
        {
            TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
            SynonymTableContainer container = new SynonymTableContainer();
            // Each child is one DICOM tag entry. It needs both dicom_tag and display_text,
            // otherwise it is logged and skipped before anything is added to the container.
            int tagCount = template_tree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < tagCount; i++)
            {
                CFG_ITree tree = template_tree.get_SubTrees(string.Empty, i);
                if (tree != null)
                {
                    string str = tree.get_Value("dicom_tag");
                    if ((str == null) || (str == string.Empty))
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate dicom_tag for key({0})", tree.KeyName));
                    }
                    else
                    {
                        string displayName = tree.get_Value("display_text");
                        if ((displayName == null) || (displayName == string.Empty))
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate display_text for key({0})", tree.KeyName));
                        }
                        else
                        {
                            ConditionedSynonymTable csTable = new ConditionedSynonymTable();
                            container.Add(str, csTable);
                            container.AddTag(str, displayName);
                            // Every child subtree of a tag entry is treated as a conditions table.
                            // dicom_tag and display_text are plain values, not subtrees, so they
                            // are not counted here.
                            int tableCount = tree.get_SubTreeNum(string.Empty);
                            for (int j = 0; j < tableCount; j++)
                            {
                                CFG_ITree tree2 = tree.get_SubTrees(string.Empty, j);
                                if (tree2 != null)
                                {
                                    // The conditions key can be null when a table has no
                                    // "conditions" subtree. The pair is still added with that null
                                    // key.
                                    TemplateConditionList list = serializer.Read(tree2) as TemplateConditionList;
                                    SynonymTable table2 = new SynonymTable();
                                    csTable.Add(new KeyValuePair<TemplateConditionList, SynonymTable>(list, table2));
                                    CFG_ITree tree3 = tree2.get_SubTree("synonyms");
                                    CFG_Iterators iterators = new CFG_IteratorsClass();
                                    iterators.InitTreeIterator(tree3, "synonym");
                                    while (iterators.IsValid() == 1)
                                    {
                                        List<string> synonyms = new List<string>();
                                        string synonymDisplayName = iterators.ValueTree.get_Value("displayname");
                                        // An empty displayname is stored as null, the same way
                                        // Write leaves the key out when DisplayName is null, so a
                                        // save followed by a load gives the same value.
                                        if (synonymDisplayName == string.Empty)
                                        {
                                            synonymDisplayName = null;
                                        }
                                        CFG_Iterators iterators2 = new CFG_IteratorsClass();
                                        iterators2.InitValueIterator(iterators.ValueTree, "value");
                                        while (iterators2.IsValid() == 1)
                                        {
                                            synonyms.Add(iterators2.ValueStr);
                                            iterators2.NextVal();
                                        }
                                        // The first value is the lookup key for the whole synonym
                                        // group. A group with no values is dropped.
                                        if (synonyms.Count > 0)
                                        {
                                            table2.Add(synonyms[0], synonyms, synonymDisplayName);
                                        }
                                        iterators.NextVal();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return container;
        }

        public void Write(string path, SynonymTableContainer tables_container)
        {
            TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
            CFG_ITree tree = new CFG_SubTreeClass();
            tree.InitEmptyTree();
            tree.RenameKey(string.Empty, "synonym_tables");
            int count = tables_container.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree tree2 = new CFG_SubTreeClass();
                tree2.InitEmptyTree();
                // Keys are zero-padded to four digits so they sort in order as text: i=7 gives
                // "tag0007" and i=12 gives "tag0012". The synonym and value keys below follow the
                // same pattern.
                string newName = string.Format("tag{0:D4}", i);
                tree2.RenameKey(string.Empty, newName);
                tree2.set_Value("dicom_tag", tables_container[i - 1].Key);
                tree2.set_Value("display_text", tables_container.GetDisplayName(tables_container[i - 1].Key));
                ConditionedSynonymTable table = tables_container[i - 1].Value;
                int tableCount = table.Count;
                for (int j = 1; j <= tableCount; j++)
                {
                    CFG_ITree tree3 = new CFG_SubTreeClass();
                    tree3.InitEmptyTree();
                    tree3.RenameKey(string.Empty, "conditions_table" + j.ToString());
                    CFG_ITree tree4 = serializer.WriteToCFGTree(table[j - 1].Key);
                    tree3.AddOrReplaceSubTree(string.Empty, tree4);
                    CFG_ITree tree5 = new CFG_SubTreeClass();
                    tree5.InitEmptyTree();
                    tree5.RenameKey(string.Empty, "synonyms");
                    int synonymNumber = 1;
                    // Synonym groups are numbered in the enumeration order of ValueToSynonymTable.
                    // That order becomes the stored order and the order in which they are read
                    // back.
                    foreach (KeyValuePair<string, SynonymTableItem> pair in (table[j - 1]).Value.ValueToSynonymTable)
                    {
                        CFG_ITree tree6 = new CFG_SubTreeClass();
                        tree6.InitEmptyTree();
                        tree6.RenameKey(string.Empty, string.Format("synonym{0:D4}", synonymNumber));
                        synonymNumber++;
                        if (pair.Value.DisplayName != null)
                        {
                            tree6.set_Value("displayname", pair.Value.DisplayName);
                        }
                        int synonymCount = pair.Value.Synonyms.Count;
                        for (int k = 1; k <= synonymCount; k++)
                        {
                            tree6.set_Value(string.Format("value{0:D4}", k), pair.Value.Synonyms[k - 1]);
                        }
                        tree5.AddOrReplaceSubTree(string.Empty, tree6);
                    }
                    tree3.AddOrReplaceSubTree(string.Empty, tree5);
                    tree2.AddOrReplaceSubTree(string.Empty, tree3);
                }
                tree.AddOrReplaceSubTree(string.Empty, tree2);
            }
            // The whole "synonym_tables" subtree is replaced in one call, so tags removed from the
            // container also disappear from storage.
            this.m_cfg.AddOrReplaceSubTree(path, tree);
        }
    }

    internal class WeightFunctionsCFGSerializer
    {
        private CFG_ITree m_cfg;

        public WeightFunctionsCFGSerializer()
        {
            this.m_cfg = new CFG_CFGClass();
        }

        public weight_function_table Read(string path)
        {
            TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
            weight_function_table table = new weight_function_table();
            // Weight functions always live under a fixed "weight_functions" child of path.
            CFG_ITree tree = this.m_cfg.get_SubTree(path + "\\" + "weight_functions");
            if (tree == null)
            {
                return table;
            }
            int num = tree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < num; i++)
            {
                CFG_ITree tree2 = tree.get_SubTrees(string.Empty, i);
                if (tree2 != null)
                {
                    // Each entry holds both a "conditions" subtree, which becomes the key, and a
                    // "tag_matching_properties" subtree, which becomes the value. Read returns
                    // null for the key when "conditions" is absent.
                    TemplateConditionList key = serializer.Read(tree2) as TemplateConditionList;
                    weight_function wf = this.ReadWeightFunction(tree2);
                    table.Add(new KeyValuePair<TemplateConditionList, weight_function>(key, wf));
                }
            }
            return table;
        }

        /// <summary>
        /// Returns an empty weight_function when "tag_matching_properties" is missing, so callers
        /// always get an object back.
        /// </summary>
        public weight_function ReadWeightFunction(CFG_ITree cfg_tree)
        {
            weight_function function = new weight_function();
            CFG_ITree tree = cfg_tree.get_SubTree("tag_matching_properties");
            if (tree == null)
            {
                return function;
            }
            CFG_Iterators iterators = new CFG_IteratorsClass();
            iterators.InitTreeIterator(tree, "weight_function");
            while (1 == iterators.IsValid())
            {
                CFG_ITree tree2 = iterators.ValueTree;
                string str = tree2.get_Value("Key");
                string condition_type = tree2.get_Value("condition_type");
                int count_function_weight = tree2.get_IntValue("count_function_weight");
                string generate_operator = tree2.get_Value("generate_operator");
                int hit_function_weight = tree2.get_IntValue("hit_function_weight");
                string interchanged_tag = tree2.get_Value("interchanged_tag");
                // is_must is stored as the text of a bool ("True" or "False") by
                // WriteWeightFunction, not as an int like the condition must flag. The two formats
                // must not be swapped.
                bool is_must = Convert.ToBoolean(tree2.get_Value("is_must"));
                int tokenize_depth = tree2.get_IntValue("tokenize_depth");
                string tokenize_separators = tree2.get_Value("tokenize_separators");
                string type = tree2.get_Value("type");
                // Enums are stored by member name through ToString and parsed back by name.
                // Renaming a member makes stored entries fail to parse, and Enum.Parse throws on
                // an unknown name.
                tag_matching_properties.enum_use_backup_tag use_backup_tag = (tag_matching_properties.enum_use_backup_tag)Enum.Parse(typeof(tag_matching_properties.enum_use_backup_tag), tree2.get_Value("use_backup_tag"));
                string value_table_name = tree2.get_Value("value_table_name");
                int weight = tree2.get_IntValue("weight");
                tag_matching_properties.enum_weight_type weight_type = (tag_matching_properties.enum_weight_type)Enum.Parse(typeof(tag_matching_properties.enum_weight_type), tree2.get_Value("weight_type"));
                List<string> backup_tags = TemplateCFGUtils.ReadListFromTree(tree2, "backup_tags");
                List<string> filter_list = TemplateCFGUtils.ReadListFromTree(tree2, "filter_list");
                // generate defaults to 1 when the key is absent, so entries saved without it read
                // back as true.
                bool generate = Convert.ToBoolean(tree2.get_DefaultIntValue("generate", 1));
                // Entries are added in the order the iterator walks weight_functionNNNN. Key is
                // the lookup key inside the function.
                function.Add(str, new tag_matching_properties(type, weight, weight_type, interchanged_tag, backup_tags, use_backup_tag, value_table_name, tokenize_separators, tokenize_depth, condition_type, generate_operator, is_must, filter_list, hit_function_weight, count_function_weight, generate));
                iterators.NextVal();
            }
            return function;
        }

        public CFG_ITree WriteWeightFunction(weight_function wf)
        {
            CFG_ITree tree = new CFG_SubTreeClass();
            tree.InitEmptyTree();
            tree.RenameKey(string.Empty, "tag_matching_properties");
            int count = wf.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree tree2 = new CFG_SubTreeClass();
                tree2.InitEmptyTree();
                // Four-digit padding keeps the text order equal to the numeric order. For example,
                // i=3 gives "weight_function0003".
                tree2.RenameKey(string.Empty, string.Format("weight_function{0:D4}", i));
                tree2.set_Value("Key", wf[i - 1].Key);
                tree2.set_Value("condition_type", wf[i - 1].Value.condition_type);
                tree2.set_IntValue("count_function_weight", wf[i - 1].Value.count_function_weight);
                tree2.set_Value("generate_operator", wf[i - 1].Value.generate_operator);
                tree2.set_IntValue("hit_function_weight", wf[i - 1].Value.hit_function_weight);
                tree2.set_Value("interchanged_tag", wf[i - 1].Value.interchanged_tag);
                tree2.set_Value("is_must", wf[i - 1].Value.is_must.ToString());
                tree2.set_IntValue("tokenize_depth", wf[i - 1].Value.tokenize_depth);
                tree2.set_Value("tokenize_separators", wf[i - 1].Value.tokenize_separators);
                tree2.set_Value("type", wf[i - 1].Value.type);
                tree2.set_Value("use_backup_tag", wf[i - 1].Value.use_backup_tag.ToString());
                tree2.set_Value("value_table_name", wf[i - 1].Value.value_table_name);
                tree2.set_IntValue("weight", wf[i - 1].Value.weight);
                tree2.set_Value("weight_type", wf[i - 1].Value.weight_type.ToString());
                // Lists are written as backup_tags1, backup_tags2 and so on, without padding.
                // ReadListFromTree drops null and empty entries, so empty strings do not survive a
                // save and load.
                TemplateCFGUtils.WriteListToTree(wf[i - 1].Value.backup_tags, tree2, "backup_tags");
                TemplateCFGUtils.WriteListToTree(wf[i - 1].Value.filter_list, tree2, "filter_list");
                tree2.set_IntValue("generate", Convert.ToInt32(wf[i - 1].Value.generate));
                tree.AddOrReplaceSubTree(string.Empty, tree2);
            }
            return tree;
        }

        public void Write(string path, weight_function_table wf_table)
        {
            TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
            CFG_ITree tree = new CFG_SubTreeClass();
            tree.InitEmptyTree();
            tree.RenameKey(string.Empty, "weight_functions");
            int count = wf_table.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree subTree = new CFG_SubTreeClass();
                subTree.InitEmptyTree();
                subTree.RenameKey(string.Empty, string.Format("weight_function{0:D4}", i));
                TemplateConditionList key = wf_table[i - 1].Key;
                weight_function function = wf_table[i - 1].Value;
                // Pairs with a null key or a null function are not written. The index still
                // advances, so stored names can skip numbers, such as weight_function0001 followed
                // by weight_function0003. The reader does not depend on contiguous numbers.
                if ((key != null) && (function != null))
                {
                    CFG_ITree tree3 = serializer.WriteToCFGTree(key);
                    subTree.AddOrReplaceSubTree(string.Empty, tree3);
                    CFG_ITree tree4 = this.WriteWeightFunction(function);
                    subTree.AddOrReplaceSubTree(string.Empty, tree4);
                    tree.AddOrReplaceSubTree(string.Empty, subTree);
                }
            }
            // Replaces the whole "weight_functions" subtree at path with the rebuilt one.
            this.m_cfg.AddOrReplaceSubTree(path, tree);
        }
    }
}
