/*
 * Keeps a process-wide catalogue of report schema sections read from a configuration tree, and
 * exposes it for lookup, editing and property-grid drop-downs. Load walks the schema library root.
 * Flat schemas become (schema, code, name) triplets through Add, which fills both a per-schema
 * code-to-name dictionary and a name-indexed binding list. Schemas of type tree are flattened
 * recursively into dotted codes that go only into the name index. NameLookup, GetSchemaDictionary
 * and Save depend on Load having run first, and the two StringConverter classes read the singleton
 * to list valid schemas and the codes of the schema chosen in a PropertyTable.
 */
using System;
using CFGLib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Singleton: the private constructor and the static Instance mean all callers share one
    /// catalogue and one configuration object.
    /// </summary>
    public class SchemaManager
    {
        /// <summary>
        /// Schema given to triplets built from a name alone, such as rows created through the
        /// binding list's new-row path.
        /// </summary>
        public static readonly string   DefaultSchema =  "Lanvirio";
        /// <summary>
        /// Configuration path whose child subtrees are each one schema; Load reads from it and Save
        /// merges back into the same path.
        /// </summary>
        public static readonly string   SchemaLibraryRoot = @"imaginet\system\applications\mediprime\reports\schemas";
        public static readonly SchemaManager Instance = new SchemaManager();

        /// <summary>
        /// Where a section is placed in a template; BETWEEN is the only position for which Before
        /// and After are read.
        /// </summary>
        public enum enTemplateItemPosition
        {
            TOP = 0,
            BOTTOM = 1,
            BETWEEN = 2,
        }

        #region class templateEditPosition

        /// <summary>
        /// Read-only placement record; the parameterless constructor yields BOTTOM with empty
        /// Before and After, matching the field initialisers.
        /// </summary>
        public class template_position_item
        {
            public template_position_item()
            {
            }

            public template_position_item(enTemplateItemPosition pos)
            {
                m_pos = pos;
            }

            public template_position_item(enTemplateItemPosition pos, string before, string after)
            {
                m_pos = pos;
                m_before = before;
                m_after = after;
            }


            public enTemplateItemPosition Position
            {
                get { return m_pos; }
            }

            public string Before
            {
                get { return m_before; }
            }

            public string After
            {
                get { return m_after; }
            }

            enTemplateItemPosition m_pos = enTemplateItemPosition.BOTTOM;
            string m_before = String.Empty;
            string m_after = String.Empty;
        }
        #endregion

        public class template_position_item_builder
        {
            /// <summary>
            /// Reads the template_position subtree of a section entry. Returns null when the entry
            /// or that subtree is absent, or when pos cannot be parsed; a missing pos counts as
            /// BOTTOM. Parsing ignores case, so "between" and "Between" both give BETWEEN. Only
            /// BETWEEN reads before and after, turning absent values into empty strings.
            /// </summary>
            public static SchemaManager.template_position_item build_item(CFG_ITree root)
            {
                if (root == null)
                {
                    Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "build_item root is null.");
                    return null;
                }

                CFG_ITree templatePositionTree = root.get_SubTree("template_position");
                if (templatePositionTree == null)
                {
                    Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "build_item template_position is null.");
                    return null;
                }

                String sPosName = templatePositionTree.get_DefaultValue("pos", "BOTTOM");
                enTemplateItemPosition eTempPos = enTemplateItemPosition.BOTTOM;

                try
                {
                    eTempPos = (enTemplateItemPosition)Enum.Parse(typeof(enTemplateItemPosition), sPosName, true);
                }
                catch (Exception ex)
                {
                    Log.Error(ModuleDef.PackageId(enMediPrimeModules.enReports), "build_item Enum.Parse failed.", ex);
                    return null;
                }

                if (eTempPos == enTemplateItemPosition.BETWEEN)
                {
                    String before = templatePositionTree.get_Value("before");
                    if (before == null)
                        before = String.Empty;

                    String after = templatePositionTree.get_Value("after");
                    if (after == null)
                        after = String.Empty;

                    return new template_position_item(eTempPos, before, after);
                }
                else
                    return new template_position_item(eTempPos);
            }
        }

        /// <summary>
        /// Display settings of one section, fixed at construction from the values
        /// triplet_properties_builder reads.
        /// </summary>
        public class triplet_properties
        {
            public triplet_properties(string title, bool bIsMandatory, bool bIsRemoveIfEmpty, string sectionStyle, string titleStyle, bool bBreakTitle)
            {
                m_title = title;
                m_bIsMandatory = bIsMandatory;
                m_bIsRemoveIfEmpty = bIsRemoveIfEmpty;
                m_sectionStyle = sectionStyle;
                m_titleStyle = titleStyle;
                m_bBreakTitle = bBreakTitle;
            }

            public string Title
            {
                get { return m_title; }
            }

            public bool IsMandatory
            {
                get { return m_bIsMandatory; }
            }

            public bool IsRemoveIfEmpty
            {
                get { return m_bIsRemoveIfEmpty; }
            }

            public string SectionStyle
            {
                get { return m_sectionStyle; }
            }

            public string TitleStyle
            {
                get { return m_titleStyle; }
            }

            public bool BreakTitle
            {
                get { return m_bBreakTitle; }
            }
            
            string  m_title = String.Empty;
            bool    m_bIsMandatory = false;
            bool    m_bIsRemoveIfEmpty = false;
            string  m_sectionStyle = String.Empty;
            string  m_titleStyle = String.Empty;
            bool    m_bBreakTitle = true;
        }

        public class triplet_properties_builder
        {
            /// <summary>
            /// Reads the properties subtree of a section entry, or returns null when either tree is
            /// absent. Flags are stored as integers and turned into booleans by Convert.ToBoolean,
            /// so any non-zero value is true: is_mandatory 0 gives false, break_title 2 gives true.
            /// Unset keys fall back to the entry's key name for the title, the default report
            /// styles, and break_title on.
            /// </summary>
            public static SchemaManager.triplet_properties build_properties(CFG_ITree root)
            {
                if (root == null)
                {
                    Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "build_properties root is null.");
                    return null;
                }

                CFG_ITree propertiesTree = root.get_SubTree("properties");
                if (propertiesTree == null)
                {
                    Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "build_properties properties is null.");
                    return null;
                }

                string      title = propertiesTree.get_DefaultValue("title", root.KeyName);
                bool        bIsMandatory = Convert.ToBoolean(propertiesTree.get_DefaultIntValue("is_mandatory", 0));
                bool        bIsRemoveIfEmpty = Convert.ToBoolean(propertiesTree.get_DefaultIntValue("is_remove_if_empty", 0));
                string      sectionStyle = propertiesTree.get_DefaultValue("section_style", "Lanvirio Report Normal");
                string      titleStyle = propertiesTree.get_DefaultValue("title_style", "Lanvirio Report Title");
                bool        bBreakTitle = Convert.ToBoolean(propertiesTree.get_DefaultIntValue("break_title", 1));

                return new triplet_properties(title, bIsMandatory, bIsRemoveIfEmpty, sectionStyle, titleStyle, bBreakTitle);
            }

        }

        #region triplet class

        /// <summary>
        /// One catalogue entry identified by schema and code, with a display name; the three
        /// settable members are filled by Load after the entry is already indexed.
        /// </summary>
        public class triplet
        {
            public triplet(String _schema, String _code, String _name)
            {
                m_schema = _schema;
                m_code = _code;
                m_name = _name;
            }

            /// <summary>
            /// Used for default-child references, where the name simply repeats the code.
            /// </summary>
            public triplet(String _schema, String _code)
            {
                m_schema = _schema;
                m_code = _code;
                m_name = _code;
            }

            /// <summary>
            /// Gives the default schema and a fresh GUID code, so each entry made this way gets its
            /// own code even when names repeat.
            /// </summary>
            public triplet(String _name)
            {
                m_name = _name;
                m_schema = DefaultSchema;
                m_code = System.Guid.NewGuid().ToString();
            }

            public String name
            {
                get { return m_name; }
            }

            public String schema
            {
                get { return m_schema; }
            }

            public String code
            {
                get { return m_code; }
            }

            public triplet DefaultChild
            {
                get { return m_default_child; }
                set { m_default_child = value; }
            }

            public template_position_item TemplatePositionItem
            {
                get { return m_position_item; }
                set { m_position_item = value; }
            }

            public triplet_properties Properties
            {
                get { return m_properties; }
                set { m_properties = value; }
            }

            /// <summary>
            /// Formats as (schema,code,name), the form used in log and exception messages.
            /// </summary>
            public override string ToString()
            {
                return "(" + schema + "," + code + "," + name + ")";
            }
            
            String              m_name = String.Empty;
            String              m_schema = String.Empty;
            String              m_code = String.Empty;
            triplet             m_default_child = null;
            template_position_item m_position_item = null;
            triplet_properties  m_properties = null;
        }

        #endregion

        public class triplet_list : List<SchemaManager.triplet>
        {
        }
 
        #region class NameLookupContainer

        /// <summary>
        /// Binding list that also indexes entries by name. Edit and remove are turned off for bound
        /// controls, while new rows may be added.
        /// </summary>
        class NameLookupContainer : BindingList<SchemaManager.triplet>
        {
            public NameLookupContainer()
            {
                AllowEdit = false;
                AllowNew = true;
                AllowRemove = false;
            }

            /// <summary>
            /// New rows from a bound control get an empty name, the default schema and a GUID code;
            /// Add routes through InsertItem, so the row is indexed under the empty name.
            /// </summary>
            protected override object AddNewCore()
            {
                SchemaManager.triplet new_item = new SchemaManager.triplet(String.Empty);
                Add(new_item);
                return new_item;
            }

            /// <summary>
            /// Keeps the name index in step with the list: entries sharing a name collect in one
            /// triplet_list in insertion order. Tree loading adds two entries with the same code
            /// but different names, so each lands in its own bucket.
            /// </summary>
            protected override void InsertItem(int index, SchemaManager.triplet new_item)
            {
                base.InsertItem(index, new_item);

                SchemaManager.triplet_list triplets;

                if (!m_nameLookup.TryGetValue(new_item.name, out triplets))
                {
                    triplets = new SchemaManager.triplet_list();
                    m_nameLookup[new_item.name] = triplets;
                }

                triplets.Add(new_item);
            }

            /// <summary>
            /// Returns the entries with exactly this name; matching is case-sensitive because the
            /// dictionary uses the default comparer.
            /// </summary>
            public bool NameLookup(string name, out SchemaManager.triplet_list result)
            {
                return m_nameLookup.TryGetValue(name, out result);
            }

            public bool ContaineKey(string name)
            {
                return m_nameLookup.ContainsKey(name);
            }

            Dictionary<string, triplet_list> m_nameLookup = new Dictionary<string, triplet_list>();
        }

        #endregion

        /// <summary>
        /// Builds the catalogue from the configuration tree. For each schema subtree, an empty name
        /// is logged and skipped, type tree is handed to load_tree_schema, and otherwise each child
        /// section becomes a triplet. The loaded flag is set only after the whole walk, so if it
        /// throws part-way, lookups keep refusing although some entries are already added.
        /// </summary>
        public void Load()
        {
            CFG_ITree schema_subtree = m_cfg.get_SubTree(SchemaLibraryRoot);

            for (int i = 0, c = schema_subtree.get_SubTreeNum(""); i < c; ++ i)
            {
                CFG_ITree schema_tree = schema_subtree.get_SubTrees("", i);

                string schema_name = schema_tree.get_Value("name");

                if (schema_name == String.Empty)
                {
                    Log.Warning(ModuleDef.PackageId(enMediPrimeModules.enReports), "Load found unknown schema for key " + schema_tree.KeyName);
                    continue;
                }

                string type = schema_tree.get_Value("type");

                if (type != null && type == "tree")
                {
                    load_tree_schema(schema_tree);
                    continue;
                }

                for (int j = 0, cc = schema_tree.get_SubTreeNum(""); j < cc; ++j)
                {
                    CFG_ITree section_entry_tree = schema_tree.get_SubTrees("", j);

                    string section_name = section_entry_tree.get_Value("name");

                    // A section without a name falls back to its configuration key.
                    if (section_name == String.Empty)
                        section_name = section_entry_tree.KeyName;

                    string code = section_entry_tree.get_Value("code");

                    // Code is the key within a schema, so a section without one cannot be stored.
                    if (code == String.Empty)
                    {
                        Log.Warning(ModuleDef.PackageId(enMediPrimeModules.enReports), "Load " + section_name + " has no code definition");
                        continue;
                    }

                    SchemaManager.triplet new_triplet = new SchemaManager.triplet(schema_name, code, section_name);

                    // Add throws when the schema already holds this code; the duplicate is logged
                    // and its default node, position and properties are not read.
                    try
                    {
                        Add(new_triplet);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ModuleDef.PackageId(enMediPrimeModules.enReports), "Load failed to add triplet " + new_triplet.ToString(), ex);
                        continue;
                    }

                    // Add has already indexed this triplet and holds it by reference, so the
                    // members set below are visible through the lookups too.
                    CFG_ITree default_child_tree = section_entry_tree.get_SubTree("default_node");

                    if (default_child_tree != null)
                    {
                        string default_child_schema = default_child_tree.get_DefaultValue("schema", String.Empty);
                        string default_child_code = default_child_tree.get_DefaultValue("code", String.Empty);

                        // A default child needs both schema and code; otherwise the section keeps
                        // a null DefaultChild.
                        if (default_child_schema != String.Empty && default_child_code != String.Empty)
                            new_triplet.DefaultChild = new SchemaManager.triplet(default_child_schema, default_child_code);
                        else
                            Log.Warning(ModuleDef.PackageId(enMediPrimeModules.enReports), String.Format("Load triplet {0} has default node but no schema or code.", new_triplet.ToString()));
                    }                    

                    // Either builder may return null when its subtree is absent, leaving that
                    // member null.
                    new_triplet.TemplatePositionItem = SchemaManager.template_position_item_builder.build_item(section_entry_tree);
                    new_triplet.Properties = SchemaManager.triplet_properties_builder.build_properties(section_entry_tree);
                }
            }

            m_bLoaded = true;
        }

        /// <summary>
        /// Writes an entry's code and name back under schema\code in the configuration. Throws if
        /// Load has not run or if no loaded entry has this name; the check is by name only, so
        /// schema and code may be new. Missing schema or section trees are created empty and keyed
        /// by the schema and code before being merged in.
        /// </summary>
        public void Save(SchemaManager.triplet item)
        {
            if (!m_bLoaded)
            {
                throw new InvalidOperationException("Save called before Load.");
            }

            if (!m_nameLookupContainer.ContaineKey(item.name))
            {
                throw new ArgumentException("Save unknown item " + item.ToString());
            }

            CFG_ITree schema_tree = m_cfg.get_SubTree(SchemaLibraryRoot + @"\" + item.schema);

            if (schema_tree == null)
            {
                schema_tree = new CFG_SubTreeClass();
                schema_tree.InitEmptyTree();
                schema_tree.RenameKey("", item.schema);
                schema_tree.set_Value("name", item.schema);
            }

            CFG_ITree saving_tree = schema_tree.get_SubTree(item.code);

            if (saving_tree == null)
            {
                saving_tree = new CFG_SubTreeClass();
                saving_tree.InitEmptyTree();
                saving_tree.RenameKey("", item.code);
            }

            // Only code and name are written; position, properties and default child are not.
            saving_tree.set_Value("code", item.code);
            saving_tree.set_Value("name", item.name);

            // The section replaces any same-keyed one in the schema tree, and that schema tree is
            // then merged under the library root.
            schema_tree.AddOrReplaceSubTree("", saving_tree);

            m_cfg.AddOrReplaceSubTreeWithMerge(@"imaginet\system\applications\mediprime\reports\schemas", schema_tree);
        }

        /// <summary>
        /// Before Load this logs and returns false with a null list rather than throwing as Save
        /// does.
        /// </summary>
        public bool NameLookup(string name, out SchemaManager.triplet_list result)
        {
            if (!m_bLoaded)
            {
                Log.Error(ModuleDef.PackageId(enMediPrimeModules.enReports), "NameLookup called before Load.");
                result = null;
                return false;
            }

            return m_nameLookupContainer.NameLookup(name, out result);
        }
        #region Schema List

        /// <summary>
        /// Unlike NameLookup, this answers even before Load.
        /// </summary>
        public bool ContainsKey(string name)
        {
            return m_nameLookupContainer.ContaineKey(name);
        }

        /// <summary>
        /// Names of schemas filled through Add; schemas loaded by load_tree_schema do not appear
        /// here. The key collection is live, so later Adds show up in it.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>>.KeyCollection schemas
        {
            get { return m_schemaDictionaries.Keys; }
        }

        /// <summary>
        /// Gives the code-to-name map of one schema, or false with null before Load or for an
        /// unknown schema.
        /// </summary>
        public bool GetSchemaDictionary(string schemaName, out Dictionary<string, string> schemaDictionary)
        {
            if (!m_bLoaded)
            {
                Log.Error(ModuleDef.PackageId(enMediPrimeModules.enReports), "GetSchemaDictionary called before Load.");
                schemaDictionary = null;
                return false;
            }

            return m_schemaDictionaries.TryGetValue(schemaName, out schemaDictionary);
        }

        Dictionary<string, Dictionary<string, string>> m_schemaDictionaries = new Dictionary<string, Dictionary<string,string>>();
        #endregion

        /// <summary>
        /// Registers an entry in both indexes: the per-schema code map, created on first use, and
        /// the name-indexed list. A repeated code in the same schema throws before either index
        /// changes; adding (A,X,one) then (A,X,two) fails, while (B,X,two) succeeds.
        /// </summary>
        public void Add(SchemaManager.triplet new_item)
        {
            Dictionary<string, string> schemaDictionary;

            if (m_schemaDictionaries.TryGetValue(new_item.schema, out schemaDictionary))
            {
                if (schemaDictionary.ContainsKey(new_item.code))
                {
                    throw new ArgumentException("Add failed, triplet " + new_item.ToString() + " already exists.");
                }
            }
            else
            {
                schemaDictionary = new Dictionary<string, string>();
                m_schemaDictionaries.Add(new_item.schema, schemaDictionary);
            }

            schemaDictionary.Add(new_item.code, new_item.name);
            m_nameLookupContainer.Add(new_item);
        }

        /// <summary>
        /// Exposed for data binding; rows added through a bound control reach the name index but
        /// not the schema dictionaries.
        /// </summary>
        public BindingList<SchemaManager.triplet> NameLookupDataSource
        {
            get { return m_nameLookupContainer; }
        }


        /// <summary>
        /// Only stored here for other components to set and read; nothing in this class uses it.
        /// </summary>
        public IAutoTextTemplateContainer AutoTextTemplateContainer
        {
            get { return m_AutoTextTemplateContainer; }
            set {  m_AutoTextTemplateContainer = value;}
        }

        public IDocumentTemplateContainer DocumentTemplateContainer
        {
            get { return m_DocumentTemplateContainer; }
            set { m_DocumentTemplateContainer = value; }
        }


        private NameLookupContainer m_nameLookupContainer = new NameLookupContainer();
        private CFG_ITree m_cfg = new CFG_CFGClass();
        private bool m_bLoaded = false;

        private IAutoTextTemplateContainer m_AutoTextTemplateContainer;
        private IDocumentTemplateContainer m_DocumentTemplateContainer;

        private SchemaManager()
        {
        }

        /// <summary>
        /// Starts a tree walk at depth 0, where the root adds no part to the dotted schema name.
        /// </summary>
        void load_tree_schema(CFG_ITree rootTree)
        {
            load_tree_schema(rootTree, String.Empty, 0);
        }

        /// <summary>
        /// Flattens a nested schema tree. Below the root each level appends its code, else its
        /// name, else its upper-cased key name, to a dotted prefix. Children without an id are
        /// descended into; any child with a code then yields two entries under SchemaNames.SR with
        /// the full dotted code, one named by that code and one by the child's id. A level with
        /// code CH holding an item with id x1 and code LUNG gives code CH.LUNG, named CH.LUNG and
        /// x1. These entries bypass Add, so they never reach the schema dictionaries.
        /// </summary>
        void load_tree_schema(CFG_ITree rootTree, string schema_name, int depth)
        {
            if (depth > 0)
            {
                string section_code = rootTree.get_Value("code");

                if (section_code == null || section_code == String.Empty)
                {
                    section_code = rootTree.get_Value("name");

                    if (section_code == null || section_code == String.Empty)
                        section_code = rootTree.KeyName.ToUpper();
                }

                if (schema_name != String.Empty)
                    schema_name = schema_name + "." + section_code;
                else
                    schema_name = section_code;

                Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "load_tree_schema schema_name = " + schema_name);
            }

            int itemCount = rootTree.get_SubTreeNum(String.Empty);

            Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), "load_tree_schema nItemCount = " + itemCount);

            for (int i = 0; i < itemCount; ++i)
            {
                CFG_ITree item = rootTree.get_SubTrees(String.Empty, i);

                string item_id = item.get_Value("id");

                // The pre-increment changes depth for this loop too, so each later sibling is
                // passed a larger depth; in the callee any value above zero has the same effect.
                if (item_id == null || item_id == String.Empty)
                    load_tree_schema(item, schema_name, ++depth);
                
                // A child that was descended into still reaches this point, so an id-less group
                // carrying its own code also becomes an entry at this level.
                string code = item.get_Value("code");

                if (code == null || code == String.Empty)
                {
                    Log.Warning(ModuleDef.PackageId(enMediPrimeModules.enReports), String.Format("load_tree_schema code is missing for id {0} schema_name = {1}.", item_id, schema_name));
                    continue;
                }

                // At depth 0 the prefix is empty, so full_code then starts with a dot.
                string full_code = schema_name + "." + code;
                SchemaManager.triplet new_triplet = new SchemaManager.triplet(SchemaNames.SR, full_code, full_code);
                m_nameLookupContainer.Add(new_triplet);

                SchemaManager.triplet mapped_triplet = new SchemaManager.triplet(SchemaNames.SR, full_code, item_id);
                m_nameLookupContainer.Add(mapped_triplet);

                Log.Debug(ModuleDef.PackageId(enMediPrimeModules.enReports), String.Format("load_tree_schema map full_code = {0} id = {1}", full_code, item_id));
            }

        }

    }

    /// <summary>
    /// Lets a property grid offer the loaded schema names as a closed drop-down list.
    /// </summary>
    public class SchemaConverter : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
 	        return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Reads the singleton's live schema names on each call.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(SchemaManager.Instance.schemas);
        }
    }

    /// <summary>
    /// Offers the codes of whichever schema the edited object currently names.
    /// </summary>
    public class CodeConverter : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Expects the edited object to be a PropertyTable with a Schema entry; the cast fails for
        /// any other object. Returns null, after logging, when that schema is unknown or Load has
        /// not run.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            PropertyTable table = (PropertyTable)context.Instance;

            Dictionary<string, string> schemaDictionary;
            if (SchemaManager.Instance.GetSchemaDictionary((string)(table["Schema"]), out schemaDictionary))
            {
                return new TypeConverter.StandardValuesCollection(schemaDictionary.Keys);
            }

            Infra.Log.Error(ModuleDef.PackageId(enMediPrimeModules.enReports), "CodeConverter schema " + table["Schema"] + " not found");
            return null;
        }
    }

}
