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
            CFG_ITree conditionsTree = template_tree.get_SubTree("conditions");
            if (conditionsTree == null)
            {
                Infra.Log.Debug(Infra.PackageID.REPEDIT, string.Format("Read failed to locate conditions", new object[0]));
                return null;
            }
            TemplateConditionList list = new TemplateConditionList();
            int conditionCount = conditionsTree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < conditionCount; i++)
            {
                CFG_ITree conditionTree = conditionsTree.get_SubTrees(string.Empty, i);
                if (conditionTree != null)
                {
                    string conditionType = conditionTree.get_Value("conditiontype");
                    if ((conditionType == null) || (conditionType == string.Empty))
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate conditiontype for key({0})", conditionTree.KeyName));
                    }
                    else
                    {
                        bool must;
                        try
                        {
                            // must is stored as an integer by WriteToCFGTree, so it is read back
                            // as an int and turned into a bool: 0 is false and any other value is
                            // true. If the read throws, only this condition is skipped.
                            must = Convert.ToBoolean(conditionTree.get_IntValue("must"));
                        }
                        catch (Exception exception)
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate must for key({0})", conditionTree.KeyName), exception);
                            continue;
                        }
                        string tag = conditionTree.get_Value("name");
                        if ((tag == null) || (tag == string.Empty))
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate name for key({0})", conditionTree.KeyName));
                        }
                        else
                        {
                            List<string> values = new List<string>();
                            CFG_Iterators iterators = new CFG_IteratorsClass();
                            iterators.InitValueIterator(conditionTree, "value");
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
                                Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate values for key({0})", conditionTree.KeyName));
                            }
                            else
                            {
                                TemplateCondition newCondition = new TemplateCondition(conditionType, values, tag, must);
                                list.Add(newCondition);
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
            CFG_ITree conditionsTree = new CFG_SubTreeClass();
            conditionsTree.InitEmptyTree();
            conditionsTree.RenameKey(string.Empty, "conditions");
            int count = condition_list.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree conditionTree = new CFG_SubTreeClass();
                conditionTree.InitEmptyTree();
                conditionTree.RenameKey(string.Empty, "condition" + i.ToString());
                // Each list element is cast with "as". The code then reads its fields directly, so
                // every element has to implement ITemplateCondition.
                ITemplateCondition condition = condition_list[i - 1] as ITemplateCondition;
                conditionTree.set_Value("conditiontype", condition.condition_type);
                conditionTree.set_IntValue("must", Convert.ToInt32(condition.must));
                conditionTree.set_Value("name", condition.tag);
                int valueCount = condition.values.Count;
                for (int j = 1; j <= valueCount; j++)
                {
                    conditionTree.set_Value("value" + j.ToString(), condition.values[j - 1]);
                }
                conditionsTree.AddOrReplaceSubTree(string.Empty, conditionTree);
            }
            return conditionsTree;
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
                CFG_ITree tagTree = template_tree.get_SubTrees(string.Empty, i);
                if (tagTree != null)
                {
                    string dicomTag = tagTree.get_Value("dicom_tag");
                    if ((dicomTag == null) || (dicomTag == string.Empty))
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate dicom_tag for key({0})", tagTree.KeyName));
                    }
                    else
                    {
                        string displayName = tagTree.get_Value("display_text");
                        if ((displayName == null) || (displayName == string.Empty))
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, string.Format("Read failed to locate display_text for key({0})", tagTree.KeyName));
                        }
                        else
                        {
                            ConditionedSynonymTable csTable = new ConditionedSynonymTable();
                            container.Add(dicomTag, csTable);
                            container.AddTag(dicomTag, displayName);
                            // Every child subtree of a tag entry is treated as a conditions table.
                            // dicom_tag and display_text are plain values, not subtrees, so they
                            // are not counted here.
                            int tableCount = tagTree.get_SubTreeNum(string.Empty);
                            for (int j = 0; j < tableCount; j++)
                            {
                                CFG_ITree conditionsTableTree = tagTree.get_SubTrees(string.Empty, j);
                                if (conditionsTableTree != null)
                                {
                                    // The conditions key can be null when a table has no
                                    // "conditions" subtree. The pair is still added with that null
                                    // key.
                                    TemplateConditionList conditions = serializer.Read(conditionsTableTree) as TemplateConditionList;
                                    SynonymTable synonymTable = new SynonymTable();
                                    csTable.Add(new KeyValuePair<TemplateConditionList, SynonymTable>(conditions, synonymTable));
                                    CFG_ITree synonymsTree = conditionsTableTree.get_SubTree("synonyms");
                                    CFG_Iterators iterators = new CFG_IteratorsClass();
                                    iterators.InitTreeIterator(synonymsTree, "synonym");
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
                                        CFG_Iterators valueIterators = new CFG_IteratorsClass();
                                        valueIterators.InitValueIterator(iterators.ValueTree, "value");
                                        while (valueIterators.IsValid() == 1)
                                        {
                                            synonyms.Add(valueIterators.ValueStr);
                                            valueIterators.NextVal();
                                        }
                                        // The first value is the lookup key for the whole synonym
                                        // group. A group with no values is dropped.
                                        if (synonyms.Count > 0)
                                        {
                                            synonymTable.Add(synonyms[0], synonyms, synonymDisplayName);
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
            CFG_ITree synonymTablesTree = new CFG_SubTreeClass();
            synonymTablesTree.InitEmptyTree();
            synonymTablesTree.RenameKey(string.Empty, "synonym_tables");
            int count = tables_container.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree tagTree = new CFG_SubTreeClass();
                tagTree.InitEmptyTree();
                // Keys are zero-padded to four digits so they sort in order as text: i=7 gives
                // "tag0007" and i=12 gives "tag0012". The synonym and value keys below follow the
                // same pattern.
                string newName = string.Format("tag{0:D4}", i);
                tagTree.RenameKey(string.Empty, newName);
                tagTree.set_Value("dicom_tag", tables_container[i - 1].Key);
                tagTree.set_Value("display_text", tables_container.GetDisplayName(tables_container[i - 1].Key));
                ConditionedSynonymTable table = tables_container[i - 1].Value;
                int tableCount = table.Count;
                for (int j = 1; j <= tableCount; j++)
                {
                    CFG_ITree conditionsTableTree = new CFG_SubTreeClass();
                    conditionsTableTree.InitEmptyTree();
                    conditionsTableTree.RenameKey(string.Empty, "conditions_table" + j.ToString());
                    CFG_ITree conditionsTree = serializer.WriteToCFGTree(table[j - 1].Key);
                    conditionsTableTree.AddOrReplaceSubTree(string.Empty, conditionsTree);
                    CFG_ITree synonymsTree = new CFG_SubTreeClass();
                    synonymsTree.InitEmptyTree();
                    synonymsTree.RenameKey(string.Empty, "synonyms");
                    int synonymNumber = 1;
                    // Synonym groups are numbered in the enumeration order of ValueToSynonymTable.
                    // That order becomes the stored order and the order in which they are read
                    // back.
                    foreach (KeyValuePair<string, SynonymTableItem> pair in (table[j - 1]).Value.ValueToSynonymTable)
                    {
                        CFG_ITree synonymTree = new CFG_SubTreeClass();
                        synonymTree.InitEmptyTree();
                        synonymTree.RenameKey(string.Empty, string.Format("synonym{0:D4}", synonymNumber));
                        synonymNumber++;
                        if (pair.Value.DisplayName != null)
                        {
                            synonymTree.set_Value("displayname", pair.Value.DisplayName);
                        }
                        int synonymCount = pair.Value.Synonyms.Count;
                        for (int k = 1; k <= synonymCount; k++)
                        {
                            synonymTree.set_Value(string.Format("value{0:D4}", k), pair.Value.Synonyms[k - 1]);
                        }
                        synonymsTree.AddOrReplaceSubTree(string.Empty, synonymTree);
                    }
                    conditionsTableTree.AddOrReplaceSubTree(string.Empty, synonymsTree);
                    tagTree.AddOrReplaceSubTree(string.Empty, conditionsTableTree);
                }
                synonymTablesTree.AddOrReplaceSubTree(string.Empty, tagTree);
            }
            // The whole "synonym_tables" subtree is replaced in one call, so tags removed from the
            // container also disappear from storage.
            this.m_cfg.AddOrReplaceSubTree(path, synonymTablesTree);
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
            CFG_ITree weightFunctionsTree = this.m_cfg.get_SubTree(path + "\\" + "weight_functions");
            if (weightFunctionsTree == null)
            {
                return table;
            }
            int functionCount = weightFunctionsTree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < functionCount; i++)
            {
                CFG_ITree functionTree = weightFunctionsTree.get_SubTrees(string.Empty, i);
                if (functionTree != null)
                {
                    // Each entry holds both a "conditions" subtree, which becomes the key, and a
                    // "tag_matching_properties" subtree, which becomes the value. Read returns
                    // null for the key when "conditions" is absent.
                    TemplateConditionList key = serializer.Read(functionTree) as TemplateConditionList;
                    weight_function wf = this.ReadWeightFunction(functionTree);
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
            CFG_ITree propertiesTree = cfg_tree.get_SubTree("tag_matching_properties");
            if (propertiesTree == null)
            {
                return function;
            }
            CFG_Iterators iterators = new CFG_IteratorsClass();
            iterators.InitTreeIterator(propertiesTree, "weight_function");
            while (1 == iterators.IsValid())
            {
                CFG_ITree tagPropertiesTree = iterators.ValueTree;
                string key = tagPropertiesTree.get_Value("Key");
                string condition_type = tagPropertiesTree.get_Value("condition_type");
                int count_function_weight = tagPropertiesTree.get_IntValue("count_function_weight");
                string generate_operator = tagPropertiesTree.get_Value("generate_operator");
                int hit_function_weight = tagPropertiesTree.get_IntValue("hit_function_weight");
                string interchanged_tag = tagPropertiesTree.get_Value("interchanged_tag");
                // is_must is stored as the text of a bool ("True" or "False") by
                // WriteWeightFunction, not as an int like the condition must flag. The two formats
                // must not be swapped.
                bool is_must = Convert.ToBoolean(tagPropertiesTree.get_Value("is_must"));
                int tokenize_depth = tagPropertiesTree.get_IntValue("tokenize_depth");
                string tokenize_separators = tagPropertiesTree.get_Value("tokenize_separators");
                string type = tagPropertiesTree.get_Value("type");
                // Enums are stored by member name through ToString and parsed back by name.
                // Renaming a member makes stored entries fail to parse, and Enum.Parse throws on
                // an unknown name.
                tag_matching_properties.enum_use_backup_tag use_backup_tag = (tag_matching_properties.enum_use_backup_tag)Enum.Parse(typeof(tag_matching_properties.enum_use_backup_tag), tagPropertiesTree.get_Value("use_backup_tag"));
                string value_table_name = tagPropertiesTree.get_Value("value_table_name");
                int weight = tagPropertiesTree.get_IntValue("weight");
                tag_matching_properties.enum_weight_type weight_type = (tag_matching_properties.enum_weight_type)Enum.Parse(typeof(tag_matching_properties.enum_weight_type), tagPropertiesTree.get_Value("weight_type"));
                List<string> backup_tags = TemplateCFGUtils.ReadListFromTree(tagPropertiesTree, "backup_tags");
                List<string> filter_list = TemplateCFGUtils.ReadListFromTree(tagPropertiesTree, "filter_list");
                // generate defaults to 1 when the key is absent, so entries saved without it read
                // back as true.
                bool generate = Convert.ToBoolean(tagPropertiesTree.get_DefaultIntValue("generate", 1));
                // Entries are added in the order the iterator walks weight_functionNNNN. Key is
                // the lookup key inside the function.
                function.Add(key, new tag_matching_properties(type, weight, weight_type, interchanged_tag, backup_tags, use_backup_tag, value_table_name, tokenize_separators, tokenize_depth, condition_type, generate_operator, is_must, filter_list, hit_function_weight, count_function_weight, generate));
                iterators.NextVal();
            }
            return function;
        }

        public CFG_ITree WriteWeightFunction(weight_function wf)
        {
            CFG_ITree propertiesTree = new CFG_SubTreeClass();
            propertiesTree.InitEmptyTree();
            propertiesTree.RenameKey(string.Empty, "tag_matching_properties");
            int count = wf.Count;
            for (int i = 1; i <= count; i++)
            {
                CFG_ITree tagPropertiesTree = new CFG_SubTreeClass();
                tagPropertiesTree.InitEmptyTree();
                // Four-digit padding keeps the text order equal to the numeric order. For example,
                // i=3 gives "weight_function0003".
                tagPropertiesTree.RenameKey(string.Empty, string.Format("weight_function{0:D4}", i));
                tagPropertiesTree.set_Value("Key", wf[i - 1].Key);
                tagPropertiesTree.set_Value("condition_type", wf[i - 1].Value.condition_type);
                tagPropertiesTree.set_IntValue("count_function_weight", wf[i - 1].Value.count_function_weight);
                tagPropertiesTree.set_Value("generate_operator", wf[i - 1].Value.generate_operator);
                tagPropertiesTree.set_IntValue("hit_function_weight", wf[i - 1].Value.hit_function_weight);
                tagPropertiesTree.set_Value("interchanged_tag", wf[i - 1].Value.interchanged_tag);
                tagPropertiesTree.set_Value("is_must", wf[i - 1].Value.is_must.ToString());
                tagPropertiesTree.set_IntValue("tokenize_depth", wf[i - 1].Value.tokenize_depth);
                tagPropertiesTree.set_Value("tokenize_separators", wf[i - 1].Value.tokenize_separators);
                tagPropertiesTree.set_Value("type", wf[i - 1].Value.type);
                tagPropertiesTree.set_Value("use_backup_tag", wf[i - 1].Value.use_backup_tag.ToString());
                tagPropertiesTree.set_Value("value_table_name", wf[i - 1].Value.value_table_name);
                tagPropertiesTree.set_IntValue("weight", wf[i - 1].Value.weight);
                tagPropertiesTree.set_Value("weight_type", wf[i - 1].Value.weight_type.ToString());
                // Lists are written as backup_tags1, backup_tags2 and so on, without padding.
                // ReadListFromTree drops null and empty entries, so empty strings do not survive a
                // save and load.
                TemplateCFGUtils.WriteListToTree(wf[i - 1].Value.backup_tags, tagPropertiesTree, "backup_tags");
                TemplateCFGUtils.WriteListToTree(wf[i - 1].Value.filter_list, tagPropertiesTree, "filter_list");
                tagPropertiesTree.set_IntValue("generate", Convert.ToInt32(wf[i - 1].Value.generate));
                propertiesTree.AddOrReplaceSubTree(string.Empty, tagPropertiesTree);
            }
            return propertiesTree;
        }

        public void Write(string path, weight_function_table wf_table)
        {
            TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
            CFG_ITree weightFunctionsTree = new CFG_SubTreeClass();
            weightFunctionsTree.InitEmptyTree();
            weightFunctionsTree.RenameKey(string.Empty, "weight_functions");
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
                    CFG_ITree conditionsTree = serializer.WriteToCFGTree(key);
                    subTree.AddOrReplaceSubTree(string.Empty, conditionsTree);
                    CFG_ITree propertiesTree = this.WriteWeightFunction(function);
                    subTree.AddOrReplaceSubTree(string.Empty, propertiesTree);
                    weightFunctionsTree.AddOrReplaceSubTree(string.Empty, subTree);
                }
            }
            // Replaces the whole "weight_functions" subtree at path with the rebuilt one.
            this.m_cfg.AddOrReplaceSubTree(path, weightFunctionsTree);
        }
    }
}
