namespace REPCORE
{
    /// <summary>
    /// Maps synonym tables to and from the subtree "synonym_tables". Key names written here must
    /// match the keys and iterators the Read overloads look for.
    /// </summary>
    public class SynonymTableCFGSerializer
    {
        private CFGLib.CFG_ITree m_cfg;

        public SynonymTableCFGSerializer()
        {
            this.m_cfg = new CFGLib.CFG_CFGClass();
        }

        public SynonymTableContainer Read(string path)
        {
           
            // Read appends the "synonym_tables" suffix itself, so callers pass the parent path, as
            // with Write.
            path = $"{path}\\synonym_tables";
            CFGLib.CFG_ITree template_tree = this.m_cfg.get_SubTree(path);

            if (template_tree == null)
            {
                
                Qualerex.Infra.Log.Logger.CreateMessage(
                    CoreBase.PkgID,
                    "V:\\mp\\mp\\src\\REPCORE\\TemplatesManaging\\SynonymTableCFGSerializer.cs",
                    27, "Read").Debug("Read unknown path ({0})", new object[1]
                    { (object)path });
                // A missing subtree yields an empty container, not null, so callers can enumerate
                // the result without checking.
                return new SynonymTableContainer();
            }
            return this.Read(template_tree);
        }

        /// <summary>
        /// Each child is one tag table, and each grandchild is one condition table. A child without
        /// "dicom_tag" or "display_text" is logged and skipped, so the result can hold fewer tags
        /// than the tree.
        /// </summary>
        public SynonymTableContainer Read(CFGLib.CFG_ITree template_tree)
        {
            TemplateConditionCFGSerializer conditionCfgSerializer = new TemplateConditionCFGSerializer();
            SynonymTableContainer tableContainer = new SynonymTableContainer();
            ConditionedSynonymTable conditionedSynonymTable = (ConditionedSynonymTable)null;
            SynonymTable synonymTable = (SynonymTable)null;
            // Children are fetched by position, so the tag order in the container follows the
            // store's order.
            int subTreeNum1 = template_tree.get_SubTreeNum(string.Empty);
            for (int index1 = 0; index1 < subTreeNum1; ++index1)
            {
                CFGLib.CFG_ITree subTrees1 = template_tree.get_SubTrees(string.Empty, index1);
                if (subTrees1 != null)
                {
                    string dicomTagName = subTrees1.get_Value("dicom_tag");
                    if (dicomTagName == null || dicomTagName == string.Empty)
                    {
                        
                        Qualerex.Infra.Log.Logger.CreateMessage(
                            CoreBase.PkgID,
                            "V:\\mp\\mp\\src\\REPCORE\\TemplatesManaging\\SynonymTableCFGSerializer.cs", 
                            52,
                            "Read").Error("Read failed to locate dicom_tag for key({0})", new object[1]
                            { (object)subTrees1.KeyName });
                    }
                    else
                    {
                        var displayname = subTrees1.get_Value("display_text");
                        if (displayname == null || displayname == string.Empty)
                        {
                       
                            Qualerex.Infra.Log.Logger.CreateMessage(
                                CoreBase.PkgID,
                                "V:\\mp\\mp\\src\\REPCORE\\TemplatesManaging\\SynonymTableCFGSerializer.cs", 
                                58,
                                "Read").Error("Read failed to locate display_text for key({0})", new object[1]{(object)subTrees1.KeyName});
                        }
                        else
                        {
                            // The container is registered before its condition tables are filled,
                            // so a tag with no condition tables is still kept, empty.
                            conditionedSynonymTable = new ConditionedSynonymTable();
                            
                            tableContainer.Add(dicomTagName, conditionedSynonymTable);
                            tableContainer.AddTag(dicomTagName, displayname);

                            int subTreeNum2 = subTrees1.get_SubTreeNum(string.Empty);
                            for (int index2 = 0; index2 < subTreeNum2; ++index2)
                            {
                                CFGLib.CFG_ITree subTrees2 = subTrees1.get_SubTrees(string.Empty, index2);
                                if (subTrees2 != null)
                                {
                                    // The condition reader returns null when the grandchild has no
                                    // "conditions" subtree. That null is stored as the key
                                    // unchanged.
                                    TemplateConditionList template_condition = conditionCfgSerializer.Read(subTrees2) as TemplateConditionList;
                                    synonymTable = new SynonymTable();
                                    conditionedSynonymTable.Add(
                                        new System.Collections.Generic.KeyValuePair<TemplateConditionList, SynonymTable>(template_condition, synonymTable));
                                    CFGLib.CFG_Iterators iterators = new CFGLib.CFG_IteratorsClass();
                                    
                                    CFGLib.CFG_ITree tree = subTrees2.get_SubTree("synonyms");
                                    iterators.InitTreeIterator(tree, "synonym");
                                    while (iterators.IsValid() == 1)
                                    {
                                        System.Collections.Generic.List<string> stringList =
                                            new System.Collections.Generic.List<string>();
                                        
                                        // An empty display name becomes null, which matches Write,
                                        // because Write leaves out "displayname" when it is null.
                                        string displayName = iterators.ValueTree.get_Value("displayname");
                                        if (displayName == string.Empty)
                                            displayName = null;
                                        
                                        CFGLib.CFG_Iterators subValIterator = new CFGLib.CFG_IteratorsClass();
                                        subValIterator.InitValueIterator(iterators.ValueTree, "value");
                                        
                                        while (subValIterator.IsValid() == 1)
                                        {
                                            stringList.Add(subValIterator.ValueStr);
                                            subValIterator.NextVal();
                                        }
                                        // The first value is the lookup key and stays in the list
                                        // too. For values "CT", "CTA", the entry is keyed "CT"
                                        // with synonyms ["CT", "CTA"]. An entry with no values is
                                        // dropped.
                                        if (stringList.Count > 0)
                                        {
                                            synonymTable.Add(stringList[0], stringList, displayName);
                                        }
                                        iterators.NextVal();
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return tableContainer;
        }

        /// <summary>
        /// Builds the whole tree in memory and stores it with a single AddOrReplaceSubTree, so the
        /// entire "synonym_tables" subtree under the path is replaced.
        /// </summary>
        public void Write(string path, SynonymTableContainer tables_container)
        {
            
            TemplateConditionCFGSerializer conditionSerializer = new TemplateConditionCFGSerializer();
            
            CFGLib.CFG_ITree cfg_tree1 = new CFGLib.CFG_SubTreeClass();
            
            cfg_tree1.InitEmptyTree();
            
            cfg_tree1.RenameKey(string.Empty, "synonym_tables");
            
            int count = tables_container.Count;
            
            // The container is indexed from 0 while key names count from 1, so the third table is
            // written as "tag0003".
            for (int index1 = 1; index1 <= count; ++index1)
            {
                CFGLib.CFG_ITree cfg_tree2 = new CFGLib.CFG_SubTreeClass();
                cfg_tree2.InitEmptyTree();
                // The four-digit padding keeps keys sorting in order up to 9999 entries, for
                // example "tag0012".
                string key_name = string.Format("tag{0:D4}", index1);
                cfg_tree2.RenameKey(string.Empty, key_name);
                cfg_tree2.set_Value("dicom_tag", tables_container[index1 - 1].Key);
                cfg_tree2.set_Value("display_text", tables_container.GetDisplayName(tables_container[index1 - 1].Key));
                ConditionedSynonymTable conditioned_synonym_table = tables_container[index1 - 1].Value;
                int tableCount = conditioned_synonym_table.Count;
                for (int index2 = 1; index2 <= tableCount; ++index2)
                {
                    CFGLib.CFG_ITree cfg_tree3 = new CFGLib.CFG_SubTreeClass();
                    cfg_tree3.InitEmptyTree();
                    // Condition table names are not padded, for example "conditions_table12". Read
                    // fetches them by position, not by name.
                    cfg_tree3.RenameKey(string.Empty, "conditions_table" + index2.ToString());
                    // This produces a subtree named "conditions", which is the name
                    // TemplateConditionCFGSerializer.Read looks up when reading back.
                    CFGLib.CFG_ITree cfg_tree4 = conditionSerializer.WriteToCFGTree(conditioned_synonym_table[index2 - 1].Key);
                    cfg_tree3.AddOrReplaceSubTree(string.Empty, cfg_tree4);
                    CFGLib.CFG_ITree cfg_tree5 = new CFGLib.CFG_SubTreeClass();
                    cfg_tree5.InitEmptyTree();
                    cfg_tree5.RenameKey(string.Empty, "synonyms");
                    int synonymNumber = 1;
                    foreach (System.Collections.Generic.KeyValuePair<string, SynonymTableItem> keyValuePair in conditioned_synonym_table[index2 - 1].Value.ValueToSynonymTable)
                    {
                        CFGLib.CFG_ITree cfg_tree6 = new CFGLib.CFG_SubTreeClass();
                        cfg_tree6.InitEmptyTree();
                        // Synonym keys must start with "synonym" because Read walks them with a
                        // "synonym" tree iterator.
                        cfg_tree6.RenameKey(string.Empty, string.Format("synonym{0:D4}", synonymNumber));
                        ++synonymNumber;
                        // A null display name is written as an absent value, and Read turns a
                        // missing or empty one back into null.
                        if (keyValuePair.Value.DisplayName != null)
                            cfg_tree6.set_Value("displayname", keyValuePair.Value.DisplayName);
                        int synonymCount = keyValuePair.Value.Synonyms.Count;
                        for (int index3 = 1; index3 <= synonymCount; ++index3)
                            cfg_tree6.set_Value(string.Format("value{0:D4}", index3), keyValuePair.Value.Synonyms[index3 - 1]);
                        cfg_tree5.AddOrReplaceSubTree(string.Empty, cfg_tree6);
                    }
                    cfg_tree3.AddOrReplaceSubTree(string.Empty, cfg_tree5);
                    cfg_tree2.AddOrReplaceSubTree(string.Empty, cfg_tree3);
                }
                cfg_tree1.AddOrReplaceSubTree(string.Empty, cfg_tree2);
            }
            this.m_cfg.AddOrReplaceSubTree(path, cfg_tree1);
        }
    }
}
