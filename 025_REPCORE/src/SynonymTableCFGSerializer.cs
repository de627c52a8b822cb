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
                    { path });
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
            ConditionedSynonymTable conditionedSynonymTable = null;
            SynonymTable synonymTable = null;
            // Children are fetched by position, so the tag order in the container follows the
            // store's order.
            int tagCount = template_tree.get_SubTreeNum(string.Empty);
            for (int tagIndex = 0; tagIndex < tagCount; ++tagIndex)
            {
                CFGLib.CFG_ITree tagTree = template_tree.get_SubTrees(string.Empty, tagIndex);
                if (tagTree != null)
                {
                    string dicomTagName = tagTree.get_Value("dicom_tag");
                    if (dicomTagName == null || dicomTagName == string.Empty)
                    {
                        
                        Qualerex.Infra.Log.Logger.CreateMessage(
                            CoreBase.PkgID,
                            "V:\\mp\\mp\\src\\REPCORE\\TemplatesManaging\\SynonymTableCFGSerializer.cs", 
                            52,
                            "Read").Error("Read failed to locate dicom_tag for key({0})", new object[1]
                            { tagTree.KeyName });
                    }
                    else
                    {
                        var displayname = tagTree.get_Value("display_text");
                        if (displayname == null || displayname == string.Empty)
                        {
                       
                            Qualerex.Infra.Log.Logger.CreateMessage(
                                CoreBase.PkgID,
                                "V:\\mp\\mp\\src\\REPCORE\\TemplatesManaging\\SynonymTableCFGSerializer.cs", 
                                58,
                                "Read").Error("Read failed to locate display_text for key({0})", new object[1]{tagTree.KeyName});
                        }
                        else
                        {
                            // The container is registered before its condition tables are filled,
                            // so a tag with no condition tables is still kept, empty.
                            conditionedSynonymTable = new ConditionedSynonymTable();
                            
                            tableContainer.Add(dicomTagName, conditionedSynonymTable);
                            tableContainer.AddTag(dicomTagName, displayname);

                            int tableCount = tagTree.get_SubTreeNum(string.Empty);
                            for (int tableIndex = 0; tableIndex < tableCount; ++tableIndex)
                            {
                                CFGLib.CFG_ITree conditionsTableTree = tagTree.get_SubTrees(string.Empty, tableIndex);
                                if (conditionsTableTree != null)
                                {
                                    // The condition reader returns null when the grandchild has no
                                    // "conditions" subtree. That null is stored as the key
                                    // unchanged.
                                    TemplateConditionList template_condition = conditionCfgSerializer.Read(conditionsTableTree) as TemplateConditionList;
                                    synonymTable = new SynonymTable();
                                    conditionedSynonymTable.Add(
                                        new System.Collections.Generic.KeyValuePair<TemplateConditionList, SynonymTable>(template_condition, synonymTable));
                                    CFGLib.CFG_Iterators iterators = new CFGLib.CFG_IteratorsClass();
                                    
                                    CFGLib.CFG_ITree synonymsTree = conditionsTableTree.get_SubTree("synonyms");
                                    iterators.InitTreeIterator(synonymsTree, "synonym");
                                    while (iterators.IsValid() == 1)
                                    {
                                        System.Collections.Generic.List<string> synonyms =
                                            new System.Collections.Generic.List<string>();
                                        
                                        // An empty display name becomes null, which matches Write,
                                        // because Write leaves out "displayname" when it is null.
                                        string synonymDisplayName = iterators.ValueTree.get_Value("displayname");
                                        if (synonymDisplayName == string.Empty)
                                            synonymDisplayName = null;
                                        
                                        CFGLib.CFG_Iterators subValIterator = new CFGLib.CFG_IteratorsClass();
                                        subValIterator.InitValueIterator(iterators.ValueTree, "value");
                                        
                                        while (subValIterator.IsValid() == 1)
                                        {
                                            synonyms.Add(subValIterator.ValueStr);
                                            subValIterator.NextVal();
                                        }
                                        // The first value is the lookup key and stays in the list
                                        // too. For values "CT", "CTA", the entry is keyed "CT"
                                        // with synonyms ["CT", "CTA"]. An entry with no values is
                                        // dropped.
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
            return tableContainer;
        }

        /// <summary>
        /// Builds the whole tree in memory and stores it with a single AddOrReplaceSubTree, so the
        /// entire "synonym_tables" subtree under the path is replaced.
        /// </summary>
        public void Write(string path, SynonymTableContainer tables_container)
        {
            
            TemplateConditionCFGSerializer conditionSerializer = new TemplateConditionCFGSerializer();
            
            CFGLib.CFG_ITree synonymTablesTree = new CFGLib.CFG_SubTreeClass();
            
            synonymTablesTree.InitEmptyTree();
            
            synonymTablesTree.RenameKey(string.Empty, "synonym_tables");
            
            int count = tables_container.Count;
            
            // The container is indexed from 0 while key names count from 1, so the third table is
            // written as "tag0003".
            for (int tagNumber = 1; tagNumber <= count; ++tagNumber)
            {
                CFGLib.CFG_ITree tagTree = new CFGLib.CFG_SubTreeClass();
                tagTree.InitEmptyTree();
                // The four-digit padding keeps keys sorting in order up to 9999 entries, for
                // example "tag0012".
                string key_name = string.Format("tag{0:D4}", tagNumber);
                tagTree.RenameKey(string.Empty, key_name);
                tagTree.set_Value("dicom_tag", tables_container[tagNumber - 1].Key);
                tagTree.set_Value("display_text", tables_container.GetDisplayName(tables_container[tagNumber - 1].Key));
                ConditionedSynonymTable conditioned_synonym_table = tables_container[tagNumber - 1].Value;
                int tableCount = conditioned_synonym_table.Count;
                for (int tableNumber = 1; tableNumber <= tableCount; ++tableNumber)
                {
                    CFGLib.CFG_ITree conditionsTableTree = new CFGLib.CFG_SubTreeClass();
                    conditionsTableTree.InitEmptyTree();
                    // Condition table names are not padded, for example "conditions_table12". Read
                    // fetches them by position, not by name.
                    conditionsTableTree.RenameKey(string.Empty, "conditions_table" + tableNumber.ToString());
                    // This produces a subtree named "conditions", which is the name
                    // TemplateConditionCFGSerializer.Read looks up when reading back.
                    CFGLib.CFG_ITree conditionsTree = conditionSerializer.WriteToCFGTree(conditioned_synonym_table[tableNumber - 1].Key);
                    conditionsTableTree.AddOrReplaceSubTree(string.Empty, conditionsTree);
                    CFGLib.CFG_ITree synonymsTree = new CFGLib.CFG_SubTreeClass();
                    synonymsTree.InitEmptyTree();
                    synonymsTree.RenameKey(string.Empty, "synonyms");
                    int synonymNumber = 1;
                    foreach (System.Collections.Generic.KeyValuePair<string, SynonymTableItem> keyValuePair in conditioned_synonym_table[tableNumber - 1].Value.ValueToSynonymTable)
                    {
                        CFGLib.CFG_ITree synonymTree = new CFGLib.CFG_SubTreeClass();
                        synonymTree.InitEmptyTree();
                        // Synonym keys must start with "synonym" because Read walks them with a
                        // "synonym" tree iterator.
                        synonymTree.RenameKey(string.Empty, string.Format("synonym{0:D4}", synonymNumber));
                        ++synonymNumber;
                        // A null display name is written as an absent value, and Read turns a
                        // missing or empty one back into null.
                        if (keyValuePair.Value.DisplayName != null)
                            synonymTree.set_Value("displayname", keyValuePair.Value.DisplayName);
                        int synonymCount = keyValuePair.Value.Synonyms.Count;
                        for (int valueNumber = 1; valueNumber <= synonymCount; ++valueNumber)
                            synonymTree.set_Value(string.Format("value{0:D4}", valueNumber), keyValuePair.Value.Synonyms[valueNumber - 1]);
                        synonymsTree.AddOrReplaceSubTree(string.Empty, synonymTree);
                    }
                    conditionsTableTree.AddOrReplaceSubTree(string.Empty, synonymsTree);
                    tagTree.AddOrReplaceSubTree(string.Empty, conditionsTableTree);
                }
                synonymTablesTree.AddOrReplaceSubTree(string.Empty, tagTree);
            }
            this.m_cfg.AddOrReplaceSubTree(path, synonymTablesTree);
        }
    }
}
