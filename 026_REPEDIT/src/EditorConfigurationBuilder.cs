/*
 * Builds the editor's whole configuration for one user, group or system level by reading keys from
 * a configuration tree through EditorConfigurationHelper and turning them into typed section
 * objects. BuildEditorConfiguration maps the role to an UP_LEVEL and creates one helper. It then
 * registers a matching REPCORE builder helper for that helper in a static weak table, calls each
 * static Build* method in turn, and passes every section to the EditorConfiguration constructor.
 * Several sections are returned by REPCORE's builder, which is reached through CoreHelper, so the
 * registration has to come before those calls. Private helpers turn backslash escapes, character
 * strings and child subtrees into strings, lists and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UPLib;
using CFGLib;

namespace REPEDIT
{
    /// <summary>
    /// Implements the builder interface twice: publicly, taking a ConfigurationUserRole, and
    /// explicitly, taking a ConfigurationLevel. The two enums are cast into each other by
    /// underlying value, so their members must keep matching numbers.
    /// </summary>
    public class EditorConfigurationBuilder : REPINFRA.IEditorConfigurationBuilder
    {
        private CFGLib.CFG_ITree m_UPManager;
        /// <summary>
        /// Tree of the local configuration object, taken from m_UpLocal. BuildEditorConfiguration
        /// reads the last directory entered from it under a key that starts with the user name, not
        /// through the level-aware helper.
        /// </summary>
        private CFGLib.CFG_ITree m_LocalRootTree;
        /// <summary>
        /// Local configuration object that owns m_LocalRootTree.
        /// </summary>
        private UP_ILocalCfg m_UpLocal;

        /// <summary>
        /// Creates the configuration objects once per builder, so every BuildEditorConfiguration
        /// call on this instance shares the same local tree.
        /// </summary>
        public EditorConfigurationBuilder()
        {
            m_UPManager = new UP_ManagerClass();
            m_UpLocal = new UP_LocalCfgClass();
            // Depends on m_UpLocal having been created on the line above.
            m_LocalRootTree = m_UpLocal.CfgTree;
        }

        /// <summary>
        /// Produces one complete configuration: it picks the level, creates the shared helper,
        /// registers REPCORE's helper for it, builds each section from that helper, and hands them
        /// all to EditorConfiguration. The sections are built one after another, and each returns a
        /// new object.
        /// </summary>
        public REPINFRA.IEditorConfiguration BuildEditorConfiguration(
            REPINFRA.ConfigurationUserRole _role,
            string sUserName, string sGroupName)
        {
            // UP_USER is the starting value, so a role outside the three cases below keeps the
            // user level, because the default branch changes nothing.
            UP_LEVEL UpLevel = UP_LEVEL.UP_USER;

            switch (_role)
            {
                case REPINFRA.ConfigurationUserRole.USER:
                    UpLevel = UP_LEVEL.UP_USER;
                    break;
                case REPINFRA.ConfigurationUserRole.GROUP:
                    UpLevel = UP_LEVEL.UP_GROUP;
                    break;
                // SYSTEM maps to UP_DEFAULT, the level used for system-wide values.
                case REPINFRA.ConfigurationUserRole.SYSTEM:
                    UpLevel = UP_LEVEL.UP_DEFAULT;
                    break;
                default:
                    break;
            }

            // One helper serves every section, so all sections read the same level, user and
            // group.
            EditorConfigurationHelper helper = new EditorConfigurationHelper(UpLevel, sUserName,sGroupName);
            // Has to run before any Build* call below, because the sections that delegate to
            // REPCORE look up this entry through CoreHelper and would get null without it. The
            // role is cast to ConfigurationLevel by underlying value. Each call creates a new
            // helper, so Add never meets a key that is already present.
            s_coreHelpers.Add(helper, new REPCORE.EditorConfigurationBuilderHelper((REPINFRA.ConfigurationLevel)_role, sUserName, sGroupName));
            REPINFRA.CapitalizationConfiguration capitalizerConf = BuildCapitalizationConfiguration(helper);
            REPINFRA.FormatterConfiguration formatterConf = BuildFormatterConfiguration(helper);
            // Any nonzero stored integer counts as true, because Convert.ToBoolean(int) only tests
            // against zero. The default 0 gives false.
            bool m_bTwoNewLinesWhenNewParagraph = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\two_new_lines_on_new_paragraph", 0));
            REPINFRA.SmartSelectionConfiguration smartSelectionConfiguration = BuildSmartSelectionConfiguration(helper);
            REPINFRA.MSWordConfiguration msWordConfiguration = BuildMSWordConfiguration(helper);
            REPINFRA.ScrollConfiguration scrollConfiguration = BuildScrollConfiguration(helper);
            REPINFRA.FieldConfiguration fieldConfiguration = BuildFieldConfiguration(helper);
            REPINFRA.WorkflowConfiguration workflowConfiguration = BuildWorkflowConfiguration(helper);
            REPINFRA.AppearanceConfiguration appearanceConfiguration = BuildAppearanceConfiguration(helper);
            REPINFRA.DictationConfiguration DictationConfiguration = BuildDictationConfiguration(helper);
            REPINFRA.ObjectInsertionConfiguration ObjectInsertionConfiguration = BuildObjectInsertionConfiguration(helper);
            REPINFRA.KeyboardShortcutsConfiguration KeyboardShortcutsConfiguration = BuildKeyboardShortcutsConfiguration(helper);
            // The speller is the only section that also takes the raw user and group names, which
            // it uses to read locale keys under per-user and per-group absolute paths.
            REPINFRA.SpellerConfiguration SpellerConfiguration = BuildSpellerConfiguration(helper, sUserName, sGroupName);
            REPINFRA.PageSetupConfiguration PageSetupConfiguration = BuildPageSetupConfiguration(helper);
            REPINFRA.AlternativeCursorConfiguration alternativeCursorConfiguration = BuildAlternativeCursorConfiguration(helper);
            REPINFRA.CharactersMappingConfiguration charactersMappingConfiguration = BuildCharactersMappingConfiguration(helper);
            REPINFRA.ExportConfiguration exportConfiguration = BuildExportConfiguration(helper);
            REPINFRA.ColorCodingConfiguration ColorCodingConfiguration = BuildColorCodingConfiguration(helper);
            REPINFRA.LinkedStudiesConfiguration LinkedStudiesConfiguration = BuildLinkedStudiesConfiguration(helper);
            // Read from the local tree with the user name as the first path segment. For user u1
            // the key is u1\reports\files\last_directory_entered. An empty string is the default
            // passed.
            string sDefLastDirEnter = this.m_LocalRootTree.get_DefaultValue(
                sUserName + "\\reports\\files\\last_directory_entered", string.Empty);
            // The argument order has to match EditorConfiguration's constructor. The helper goes
            // last, next to the sections that were read through it.
            REPINFRA.IEditorConfiguration conf = new EditorConfiguration(
                capitalizerConf, formatterConf, SpellerConfiguration, sDefLastDirEnter,
                m_bTwoNewLinesWhenNewParagraph, smartSelectionConfiguration,
                msWordConfiguration, scrollConfiguration, fieldConfiguration,
                workflowConfiguration, appearanceConfiguration, DictationConfiguration,
                ObjectInsertionConfiguration, KeyboardShortcutsConfiguration,
                PageSetupConfiguration, alternativeCursorConfiguration, charactersMappingConfiguration,
                exportConfiguration, ColorCodingConfiguration, LinkedStudiesConfiguration,
                helper);
            // The sections of the newer configuration are built by REPCORE's builder at the same level.
            ((EditorConfiguration)conf).BuildCoreSections(CoreHelper(helper));
            // The core sections have already been filled in by the call above, so the caller gets
            // a finished configuration.
            return conf;
        }

        /// <summary>
        /// REPCORE's builder helper for the same level, user and group as helper. The sections of the
        /// current REPINFRA hold more settings than this builder reads; REPCORE's builder reads them.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<EditorConfigurationHelper, REPCORE.EditorConfigurationBuilderHelper> s_coreHelpers =
            new System.Runtime.CompilerServices.ConditionalWeakTable<EditorConfigurationHelper, REPCORE.EditorConfigurationBuilderHelper>();

        /// <summary>
        /// Finds REPCORE's helper for the same level, user and group as helper. The table holds its
        /// keys weakly, so an entry lasts only while the helper itself is reachable.
        /// </summary>
        internal static REPCORE.EditorConfigurationBuilderHelper CoreHelper(EditorConfigurationHelper helper)
        {
            REPCORE.EditorConfigurationBuilderHelper coreHelper;
            // TryGetValue leaves coreHelper null when the helper was never registered, for example
            // when a public static Build* method is called directly with a helper made elsewhere.
            // That null is then passed on to REPCORE's builder.
            s_coreHelpers.TryGetValue(helper, out coreHelper);
            return coreHelper;
        }

        /// <summary>
        /// Explicit interface form, reached only through a REPINFRA.IEditorConfigurationBuilder
        /// reference. It forwards to the public method so both entry points follow the same path.
        /// </summary>
        REPINFRA.IEditorConfiguration REPINFRA.IEditorConfigurationBuilder.BuildEditorConfiguration(
            REPINFRA.ConfigurationLevel configurationLevel, string sUserName, string sGroupName)
        {
            // The cast keeps the underlying number. A level whose number matches none of the USER,
            // GROUP or SYSTEM cases ends up at the user level in the switch.
            return BuildEditorConfiguration((REPINFRA.ConfigurationUserRole)configurationLevel, sUserName, sGroupName);
        }

        /// <summary>
        /// Reads the plain-text, PDF and RTF export keys through helper.CFG at the helper's level.
        /// The section that comes back is the one REPCORE builds from the registered core helper.
        /// </summary>
        public static REPINFRA.ExportConfiguration BuildExportConfiguration(
            EditorConfigurationHelper helper)
        {
            // Column padding is an integer with a default of 3.
            int nBlankPadding = helper.CFG.get_DefaultIntValue("editor\\export\\plain_text\\table_column_blank_padding", 3);
            // Backslash sequences in the stored suffix become real characters: a stored backslash
            // followed by t and a bar becomes a tab followed by a bar. A lone trailing backslash
            // is logged and dropped.
            string sColSuffix = TranslateEscapeSequences(
                helper.CFG.get_DefaultValue("editor\\export\\plain_text\\table_column_suffix", string.Empty));
            bool bPdfExportEnabled = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\export\\pdf\\enable", 0));
            bool bRtfExportEnabled = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\export\\rtf\\enable", 0));
            bool pdfDigitalSignatureEnable = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\export\\pdf\\digital_signature\\enable", 0));
            string pdfDigitalSignatureCertificateFile = helper.CFG.get_DefaultValue(
                "editor\\export\\pdf\\digital_signature\\certificate_file", string.Empty);
            string pdfDigitalSignatureCertificatePassword = helper.CFG.get_DefaultValue(
                "editor\\export\\pdf\\digital_signature\\certificate_password", string.Empty);
            string pdfDigitalSignatureTimeServerUrl = helper.CFG.get_DefaultValue(
                "editor\\export\\pdf\\digital_signature\\time_server_url", string.Empty);
            // ExportConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildExportConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// This is the only section built from a serialized container. The neutral colors and the
        /// always-apply flag come from a fixed absolute path, while the apply flag and the
        /// container come from the relative editor\color_coding key.
        /// </summary>
        public static REPINFRA.ColorCodingConfiguration BuildColorCodingConfiguration(
            EditorConfigurationHelper helper)
        {
            string sColorCodingPath = 
                "imaginet\\system\\applications\\mediprime\\reports\\editor\\color_coding\\";
            // get_Value passes no default of its own. CreateColorFromString gets the name of the
            // system Window color as its fallback, and the text color below gets the name of the
            // WindowText color.
            System.Drawing.Color neutralBackColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(sColorCodingPath + "neutral_background_color"),
                System.Drawing.SystemColors.Window.Name);
            System.Drawing.Color neutralForeColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(sColorCodingPath + "neutral_text_color"),
                System.Drawing.SystemColors.WindowText.Name);
            bool alwaysApplyNeutral = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                sColorCodingPath + "always_apply_neutral_colors", 0));
            bool defaultColorCoding = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\color_coding\\apply", 0));

            REPINFRA.ColorCodingSerializer serializer = new REPINFRA.ColorCodingSerializer();
            // This subtree also holds the apply key read just above, so the serializer sees the
            // whole color_coding branch, apply flag included.
            CFG_ITree colorCodingTree = helper.CFG.get_SubTree("editor\\color_coding");

            REPINFRA.ColorCodingContainer ColorCodingContainer = serializer.Read(colorCodingTree);
            // The container is passed with the apply flag and the neutral colors in this order,
            // followed by the helper.
            return new ColorCodingConfigurationImp(
                    ColorCodingContainer, defaultColorCoding,
                    neutralBackColor, neutralForeColor, alwaysApplyNeutral, helper);
        }

        /// <summary>
        /// Reads the master-template text used when several studies are reported together, along
        /// with a flag for adding the location by hand. The section itself comes from REPCORE.
        /// </summary>
        public static REPINFRA.LinkedStudiesConfiguration BuildLinkedStudiesConfiguration(
            EditorConfigurationHelper helper)
        {
            // The default header and body both end in a vertical tab ('\v'). The body uses <#...#>
            // tags, the same form as the default readonly replace-tag delimiters '<#' and '#>' in
            // BuildFieldConfiguration.
            string header = helper.CFG.get_DefaultValue("linked_studies_master_templates\\master_template_header",
                "Multiple Studies Reported:\v");
            string body = helper.CFG.get_DefaultValue("linked_studies_master_templates\\master_template_body",
                "Accession: <#Accession Number#>, Date: <#Study Date#>, Procedure: <#Study Description#>\v");
            bool add_location_manually = 
                Convert.ToBoolean(helper.CFG.get_DefaultIntValue("linked_studies_master_templates\\add_location_manually", 0));
            // LinkedStudiesConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildLinkedStudiesConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Reads three smart-selection flags. keep_end_line defaults to on, and omit_half_field and
        /// select_word_edges default to off.
        /// </summary>
        public static REPINFRA.SmartSelectionConfiguration BuildSmartSelectionConfiguration(EditorConfigurationHelper helper)
        {
            bool m_bKeepEndLine = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\smart_selection\\keep_end_line", 1));
            bool m_bOmitHalfField = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\smart_selection\\omit_half_field", 0));
            bool m_bSelectWordEdges = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\smart_selection\\select_word_edges", 0));
            // SmartSelectionConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildSmartSelectionConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Reads four margins and the paper size as plain integers: 80 per margin by default, and
        /// 850 by 1100 for the paper. No range or ordering check is made, so values are passed to
        /// PageSetupConfigurationImp exactly as stored.
        /// </summary>
        public static REPINFRA.PageSetupConfiguration BuildPageSetupConfiguration(
            EditorConfigurationHelper helper)
        {
            int m_nMarginTop = helper.CFG.get_DefaultIntValue("editor\\page_setup\\margins\\top", 80);
            int m_nMarginBottom = helper.CFG.get_DefaultIntValue("editor\\page_setup\\margins\\bottom", 80);
            int m_nMarginLeft = helper.CFG.get_DefaultIntValue("editor\\page_setup\\margins\\left", 80);
            int m_nMarginRight = helper.CFG.get_DefaultIntValue("editor\\page_setup\\margins\\right", 80);
            int m_nPaperWidth = helper.CFG.get_DefaultIntValue("editor\\page_setup\\paper\\width", 850);
            int m_nPaperHeight = helper.CFG.get_DefaultIntValue("editor\\page_setup\\paper\\height", 1100);

            // Margins go in the order top, bottom, left, right, then paper width and height, then
            // the helper.
            PageSetupConfigurationImp retVal = new PageSetupConfigurationImp(
                m_nMarginTop, m_nMarginBottom, m_nMarginLeft,m_nMarginRight,m_nPaperWidth,
                m_nPaperHeight, helper);
            return retVal;
        }

        /// <summary>
        /// Reads the alternative cursor's on flag (default on), its width (default 1) and its
        /// color, whose fallback name is black.
        /// </summary>
        public static REPINFRA.AlternativeCursorConfiguration BuildAlternativeCursorConfiguration(
            EditorConfigurationHelper helper)
        {
            bool enable = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\alternative_cursor\\enable", 1));
            int width = helper.CFG.get_DefaultIntValue("editor\\alternative_cursor\\width", 1);
            System.Drawing.Color color =
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value("editor\\alternative_cursor\\color"),
                "black");

            // AlternativeCursorConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildAlternativeCursorConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// The chosen shortcuts come from helper.CFG at the level in use. The lists of possible
        /// shortcuts come from a fixed system-wide path, so those lists are the same for every user
        /// and group.
        /// </summary>
        public static REPINFRA.KeyboardShortcutsConfiguration BuildKeyboardShortcutsConfiguration(
            EditorConfigurationHelper helper)
        {
            // Shortcuts stay as text such as the default Alt+Right, and are passed on without
            // being parsed here.
            string sNextFieldShortcut = helper.CFG.get_DefaultValue("editor\\keyboard_shortcuts\\next_field\\shortcut",
                "Alt+Right");
            string sPrevFieldShortcut = helper.CFG.get_DefaultValue("editor\\keyboard_shortcuts\\previous_field\\shortcut",
                "Alt+Left");

            // When a possible list can't be read, an empty array comes back, not null.
            string[] sPossNextFieldShortcut = GetPossibleKeyboardShortcutsConfiguration("next_field");
            string[] sPossPrevFieldShortcut = GetPossibleKeyboardShortcutsConfiguration("previous_field");

            REPINFRA.KeyboardShortcutsConfiguration retVal = new KeyboardShortcutsConfigurationImp(
                sNextFieldShortcut, sPrevFieldShortcut,sPossNextFieldShortcut, sPossPrevFieldShortcut,helper);
            return retVal;
        }

        /// <summary>
        /// Builds the speller section from helper.CFG keys, a dictionary folder under the
        /// application temp directory, a per-user dictionary file name, and a locale found by a
        /// user, group, system fallback through a separate absolute-path tree.
        /// </summary>
        public static REPINFRA.SpellerConfiguration BuildSpellerConfiguration(
            EditorConfigurationHelper helper, string sUserName, string sGroupName)
        {
            // The dictionary folder sits under the application's temp directory: a temp directory
            // of C:\Temp gives C:\Temp\Dictionaries.
            UP_IDXAppEnvParams UpLocal = new UP_DXAppEnvParamsClass();
            string dictDirectory = string.Format(@"{0}\Dictionaries", UpLocal.DXTempDirectory);
            // Each user gets a separate file name. User u1 gives user_dictionary_u1.txd.
            string userDictionaryName = string.Format("user_dictionary_{0}.txd", sUserName);

            // A separate tree read with absolute paths and used only for the locale lookup, so the
            // locale chain does not depend on the helper's level.
            CFG_ITree cfg_tree = new CFG_CFGClass();

            // Checking and suggestions both default to on.
            bool enabled = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\spell_checker\\enable", 1));
            bool showSuggestions = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\spell_checker\\show_suggestions", 1));

            // Both dictionary lists are built the same way from the children of their subtree, and
            // either one may come back empty.
            List<string> openOfficeDicts = fill_dictionary_list(helper.CFG, "editor\\spell_checker\\open_office_dict");
            List<string> customDicts = fill_dictionary_list(helper.CFG, "editor\\spell_checker\\custom_dict");
            string medicalDict = helper.CFG.get_DefaultValue("editor\\spell_checker\\medical_suffix", "OpenMedSpel.dic");

            // The ignore options are passed on as the raw comma-separated text. The defaults list
            // two case options and four word options.
            string enabledIgnoreCaseOptions = helper.CFG.get_DefaultValue(
                "editor\\spell_checker\\ignore_case_options", "AllUpper,WordBeginUpper");
            string enabledIgnoreWordOptions = helper.CFG.get_DefaultValue(
                "editor\\spell_checker\\ignore_word_options", "InUpperCase,IsEmail,IsURL,WithNumbers");
            string sDictionaryOption = helper.CFG.get_DefaultValue("editor\\spell_checker\\dictionary_option",
                REPINFRA.enDictionaryOption.ALL.ToString());

            // ALL is both the default text and the catch fallback, so a missing key and an
            // unparsable value give the same option.
            REPINFRA.enDictionaryOption option = REPINFRA.enDictionaryOption.ALL;
            try
            {
                // Parsing is case-sensitive, so "all" fails, is logged, and falls back to ALL.
                option = (REPINFRA.enDictionaryOption)Enum.Parse(
                    typeof(REPINFRA.enDictionaryOption), sDictionaryOption);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "BuildSpellerConfiguration Failed to parse dictionary option.", ex);
                option = REPINFRA.enDictionaryOption.ALL;
            }

            // The locale is looked up for the user first, then the group, then the system. Each
            // later step runs only if the earlier one gave null or an empty string.
            string locale = cfg_tree.get_Value(string.Format(
                "imaginet\\users\\{0}\\applications\\default\\i18n\\locale", sUserName));

            if ((locale == null) || (locale == string.Empty))
            {
                locale = cfg_tree.get_Value(string.Format(
                    "imaginet\\groups\\{0}\\applications\\default\\i18n\\locale", sGroupName));
            }
            // If the system key is empty too, locale stays null or empty and is passed on in that
            // state.
            if ((locale == null) || (locale == string.Empty))
            {
                locale = cfg_tree.get_Value(
                    "imaginet\\system\\applications\\default\\i18n\\locale");
            }

            string sOpenOfficeDefaultDictionary = helper.CFG.get_DefaultValue(
                "editor\\spell_checker\\dictionary_name", "");

            // With no dictionary name configured, the name is built from the locale: locale en_US
            // gives en_US.dic. A null locale gives just .dic, because C# string concatenation
            // treats null as empty.
            if (string.IsNullOrEmpty(sOpenOfficeDefaultDictionary))
            {
                sOpenOfficeDefaultDictionary = locale + ".dic";
            }

            return new SpellerConfigurationImp(
                locale, userDictionaryName,
                enabled, showSuggestions, dictDirectory,
                openOfficeDicts, customDicts, 
                medicalDict,
                enabledIgnoreCaseOptions,
                enabledIgnoreWordOptions, option, helper, sOpenOfficeDefaultDictionary);
        }

        /// <summary>
        /// Collects the value key of each child of path, in child index order. A missing subtree, a
        /// null child or an empty value is skipped, so the result can be empty but is never null.
        /// For children holding a.dic, an empty string and b.dic, the list is a.dic, b.dic.
        /// </summary>
        private static List<string> fill_dictionary_list(CFG_ITree root_tree, string path)
        {
            List<string> Retval = new List<string>();
            CFG_ITree openOfficeTree = root_tree.get_SubTree(path);
            if (openOfficeTree != null)
            {
                // The count and the indexed fetch both get an empty name, so they address the same
                // set of children.
                int iCount = openOfficeTree.get_SubTreeNum(string.Empty);
                for (int i = 0; i < iCount; i++)
                {
                    CFG_ITree tree = openOfficeTree.get_SubTrees(string.Empty, i);
                    if (tree != null)
                    {
                        string value = tree.get_Value("value");
                        if (!string.IsNullOrEmpty(value))
                        {
                            Retval.Add(value);
                        }
                    }
                }
            }
            return Retval;
        }

        /// <summary>
        /// Reads where new objects are inserted by default, along with the placeholder color and
        /// three image-layout flags.
        /// </summary>
        public static REPINFRA.ObjectInsertionConfiguration BuildObjectInsertionConfiguration(
            EditorConfigurationHelper helper)
        {
            string defaultInsertionPoint = helper.CFG.get_DefaultValue("editor\\default_object_insertion_point", 
                REPINFRA.ObjectInsertionPoint.SELECTION.ToString());
            REPINFRA.ObjectInsertionPoint m_DefaultInsertionPoint;
            try
            {
                // Parsing is case-sensitive. Any invalid text falls back to SELECTION, the same value
                // as the default.
                m_DefaultInsertionPoint = (REPINFRA.ObjectInsertionPoint)Enum.Parse(
                    typeof(REPINFRA.ObjectInsertionPoint), defaultInsertionPoint);
            }
            catch
            {
                m_DefaultInsertionPoint = REPINFRA.ObjectInsertionPoint.SELECTION;
            }

            // The placeholder color stays a color name string here, with Black as the default.
            string sColor = helper.CFG.get_DefaultValue("editor\\placeholder_image_color",
                "Black");
            // Simplified layout and asymmetric layout default to on, and placeholder images
            // default to off.
            bool m_bSimplifyImageLayout = System.Convert.ToBoolean(
                helper.CFG.get_DefaultIntValue("editor\\use_simplified_image_layout", 1));
            bool bUsePlaceHolderImages = System.Convert.ToBoolean(
                helper.CFG.get_DefaultIntValue("editor\\use_placeholder_images", 0));
            bool asymmetric = System.Convert.ToBoolean(
                helper.CFG.get_DefaultIntValue("editor\\support_asymmetric_image_layout", 1));

            // The insertion point goes first, then the color text, the three flags and the helper.
            REPINFRA.ObjectInsertionConfiguration retVal = new ObjectInsertionConfigurationImp(
                m_DefaultInsertionPoint, sColor, m_bSimplifyImageLayout, bUsePlaceHolderImages, asymmetric, helper);
            return retVal;
        }

        /// <summary>
        /// Reads playback, feedback, punctuation, synchronization, speech context, language,
        /// recording-mode and device keys under speech. Every enum or text value is converted with
        /// a fallback, so a bad stored value does not stop the section from being built.
        /// </summary>
        public static REPINFRA.DictationConfiguration BuildDictationConfiguration(
            EditorConfigurationHelper helper)
        {
            bool m_bSyncPlayback = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "speech\\sync_playback", 1));
            bool m_bAcousticFeedback = System.Convert.ToBoolean(
                helper.CFG.get_DefaultIntValue("speech\\acoustic_feedback", 1));
            // This key holds text, not an integer. Convert.ToBoolean(string) accepts True or false
            // in any case, with spaces around it. Values such as 1 or yes throw FormatException,
            // and the catch turns them into false.
            string sAutoPunctuation = helper.CFG.get_DefaultValue("speech\\recognizers\\dictation\\auto_punctuation", "False");
            bool m_bAutoPunctuation = false;
            try
            {
                m_bAutoPunctuation = System.Convert.ToBoolean(sAutoPunctuation);
            }
            catch
            {
                m_bAutoPunctuation = false;
            }

            // Unlike the other enum keys in this file, this parse passes ignoreCase as true, so
            // auto matches AUTO.
            string sStreamingSyncMode = helper.CFG.get_DefaultValue("speech\\streaming_sync_mode",
                REPINFRA.VoiceProfileOfflineSyncMode.AUTO.ToString());
            REPINFRA.VoiceProfileOfflineSyncMode m_VoiceProfileOfflineSyncMode;
            try
            {
                m_VoiceProfileOfflineSyncMode =
                    (REPINFRA.VoiceProfileOfflineSyncMode)Enum.Parse(
                    typeof(REPINFRA.VoiceProfileOfflineSyncMode), sStreamingSyncMode, true);
            }
            catch
            {
                m_VoiceProfileOfflineSyncMode = REPINFRA.VoiceProfileOfflineSyncMode.AUTO;
            }

            // Index 0 holds the fast setting and index 1 the slow one. m_nMinInterval below uses
            // the same order, and both arrays have exactly two entries.
            bool[] m_bSyncOnLoginEnabled = new bool[2];
            m_bSyncOnLoginEnabled[0] =
                System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("speech\\fast\\synchronize_on_login", 1));
            m_bSyncOnLoginEnabled[1] =
                System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("speech\\slow\\synchronize_on_login", 1));
            int[] m_nMinInterval = new int[2];
            // Both intervals default to 720, and each can be set separately.
            m_nMinInterval[0] = helper.CFG.get_DefaultIntValue("speech\\fast\\synchronization_min_interval", 720);
            m_nMinInterval[1] = helper.CFG.get_DefaultIntValue("speech\\slow\\synchronization_min_interval", 720);
            string m_sSpeechContext = helper.CFG.get_DefaultValue("speech\\context",
                "Radiology - English US - 510.200 - Inst001");
            // The language id is an integer with a default of 54, passed on unchanged.
            int m_nSpeechLanguage = helper.CFG.get_DefaultIntValue("speech\\language_id", 54);
            // The recording mode is parsed case-sensitively, so overwrite in lower case falls into
            // the catch below.
            string sDefaultSpeechRecordingMode = helper.CFG.get_DefaultValue("speech\\default_recording_mode",
                REPINFRA.RecordingMode.Overwrite.ToString());
            REPINFRA.RecordingMode m_SpeechDefaultRecordingMode;
            try
            {
                m_SpeechDefaultRecordingMode =
                    (REPINFRA.RecordingMode)Enum.Parse(
                    typeof(REPINFRA.RecordingMode), sDefaultSpeechRecordingMode);
            }
            catch
            {
                // An unparsable recording mode falls back to SELECT_N_HOLD, not to the Overwrite default
                // used when the key is missing.
                m_SpeechDefaultRecordingMode = REPINFRA.RecordingMode.SELECT_N_HOLD;
            }

            // Device models are stored as text and turned into enMicrophoneType by
            // MicrophoneTypeHelper. Each default is made by converting a type to text first, so a
            // missing key goes through FromType and then ToType.
            string sMicModel = helper.CFG.get_DefaultValue("speech\\mic_model",
                REPINFRA.MicrophoneTypeHelper.FromType(REPINFRA.enMicrophoneType.DragonBuiltIn));
            REPINFRA.enMicrophoneType enMicModel = REPINFRA.MicrophoneTypeHelper.ToType(sMicModel);

            // The auto-backspace interval defaults to 0.
            int nAutoBackSpace = helper.CFG.get_DefaultIntValue(
                "speech\\auto_backspace_interval", 0);

            string sFootPedalModel = helper.CFG.get_DefaultValue("speech\\foot_pedal_model",
               REPINFRA.MicrophoneTypeHelper.FromType(REPINFRA.enMicrophoneType.GrundigFootControl));
            REPINFRA.enMicrophoneType enFootPedalModel = REPINFRA.MicrophoneTypeHelper.ToType(sFootPedalModel);

            string sDictationMicrophone = helper.CFG.get_DefaultValue("speech\\dictation_mic_model",
                REPINFRA.MicrophoneTypeHelper.FromType(REPINFRA.enMicrophoneType.DragonBuiltIn));
            REPINFRA.enMicrophoneType enDictationMicrophone = REPINFRA.MicrophoneTypeHelper.ToType(sDictationMicrophone);

            return new DictationConfigurationImp(m_bSyncPlayback, m_bAcousticFeedback, m_bAutoPunctuation,
                m_VoiceProfileOfflineSyncMode, m_bSyncOnLoginEnabled, m_nMinInterval, m_sSpeechContext,
                m_nSpeechLanguage, m_SpeechDefaultRecordingMode, nAutoBackSpace, enMicModel, enFootPedalModel, enDictationMicrophone, helper);
        }

        /// <summary>
        /// Builds the appearance section. It combines per-application-type arrays for playback
        /// controls and default report view with editor view, indentation, context-menu, padding
        /// and template-view settings.
        /// </summary>
        public static REPINFRA.AppearanceConfiguration BuildAppearanceConfiguration(EditorConfigurationHelper helper)
        {

            string sEditorDefaultViewMode = helper.CFG.get_DefaultValue(
                    "editor\\tx\\view_mode", "FloatingText");

            // Both per-type arrays are sized by the number of enReportingApplicationType members
            // and indexed by (int)e. This requires the members to be numbered 0 to count minus 1;
            // a member with a larger value would throw IndexOutOfRangeException.
            Array values = Enum.GetValues(typeof(REPINFRA.enReportingApplicationType));
            bool[] m_showPlaybackControls = new bool[values.Length];
            foreach (REPINFRA.enReportingApplicationType e in values)
            {
                // The key contains the member name, so a member named X is read from
                // layout\X\show_playback_controls, with playback controls shown by default.
                m_showPlaybackControls[(int)e] =
                    System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                        string.Format("layout\\{0}\\show_playback_controls", e),1));
            }

            {
                REPINFRA.AppearanceConfiguration.enLayoutType[] defaultReportView =
                    new REPINFRA.AppearanceConfiguration.enLayoutType[values.Length];
                foreach (REPINFRA.enReportingApplicationType e in values)
                {
                    // Each application type has its own view key. A missing key and an unparsable
                    // value both give DEFAULT_SINGLE_WINDOW.
                    string sDefaultReportView = helper.CFG.get_DefaultValue(
                        string.Format("layout\\{0}\\default_view_type", e),
                        REPINFRA.AppearanceConfiguration.enLayoutType.DEFAULT_SINGLE_WINDOW.ToString());

                    try
                    {
                        defaultReportView[(int)e] = (REPINFRA.AppearanceConfiguration.enLayoutType)Enum.Parse
                            (typeof(REPINFRA.AppearanceConfiguration.enLayoutType), sDefaultReportView);
                    }
                    catch
                    {
                        defaultReportView[(int)e] = REPINFRA.AppearanceConfiguration.enLayoutType.DEFAULT_SINGLE_WINDOW;
                    }
                }

                // Indentation size defaults to 200, and indentation itself defaults to off.
                int m_nIndentSize = helper.CFG.get_DefaultIntValue(
                    "editor\\tx\\indentation_size", 200);

                bool m_bEnableIndentation = System.Convert.ToBoolean(
                    helper.CFG.get_DefaultIntValue("editor\\tx\\enable_indentation", 0));

                // The three context-menu entries default to hidden.
                bool m_bEnableContextMenuParagraphFormat = System.Convert.ToBoolean(
                    helper.CFG.get_DefaultIntValue("editor\\tx\\enable_context_menu_paragraph_format", 0));

                bool m_bEnableContextMenuPageSetup = System.Convert.ToBoolean(
                    helper.CFG.get_DefaultIntValue("editor\\tx\\enable_context_menu_page_setup", 0));

                bool m_bEnableContextMenuPageBreak = System.Convert.ToBoolean(
                    helper.CFG.get_DefaultIntValue("editor\\tx\\enable_context_menu_page_break", 0));

                bool m_bLimitedView =  
                    System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("layout\\enable_limited_view",0));

                // Only a stored 1 means true here. A stored 2 gives false, while Convert.ToBoolean
                // elsewhere in this file would treat 2 as true.
                bool bKeepCopyFormatting =
                        (helper.CFG.get_DefaultIntValue("editor\\keep_format_on_paste", 1) == 1);

                // The normal-view padding defaults to 10 on the left and 10 on top.
                int m_nImpressionLeftMargin = helper.CFG.get_DefaultIntValue("editor\\tx\\normal_view_left_padding", 10);
                int m_nImpressionTopMargin = helper.CFG.get_DefaultIntValue("editor\\tx\\normal_view_top_padding", 10);

                string sTemplateViewMode = helper.CFG.get_DefaultValue(
                    "editor\\appearance\\template_view\\template_view_mode", 
                        REPINFRA.AppearanceConfiguration.enTemplateViewMode.SortedByClassification.ToString());
                string sAutotextViewMode = helper.CFG.get_DefaultValue(
                    "editor\\appearance\\template_view\\autotext_view_mode", 
                        REPINFRA.AppearanceConfiguration.enTemplateViewMode.SortedByClassification.ToString());

                REPINFRA.AppearanceConfiguration.enTemplateViewMode templateViewMode, autotextViewMode;
                // Both values are parsed in one try block. If either is invalid, both fall back to
                // SortedByClassification, including a template mode that was valid.
                try
                {
                    templateViewMode = (REPINFRA.AppearanceConfiguration.enTemplateViewMode)Enum.Parse(
                            typeof(REPINFRA.AppearanceConfiguration.enTemplateViewMode), sTemplateViewMode);
                    autotextViewMode = (REPINFRA.AppearanceConfiguration.enTemplateViewMode)Enum.Parse(
                            typeof(REPINFRA.AppearanceConfiguration.enTemplateViewMode), sAutotextViewMode);
                }
                catch
                {
                    templateViewMode = REPINFRA.AppearanceConfiguration.enTemplateViewMode.SortedByClassification;
                    autotextViewMode = REPINFRA.AppearanceConfiguration.enTemplateViewMode.SortedByClassification;
                }

                // The order has to match AppearanceConfigurationImp's constructor, where the
                // helper comes fourth, not last.
                REPINFRA.AppearanceConfiguration m_appearanceConfig = new AppearanceConfigurationImp(
                    sEditorDefaultViewMode,
                    m_showPlaybackControls,
                    defaultReportView,
                    helper,
                    m_nIndentSize,
                    m_bEnableIndentation,
                    m_bEnableContextMenuParagraphFormat,
                    m_bEnableContextMenuPageSetup,
                    m_bEnableContextMenuPageBreak,
                    m_bLimitedView, bKeepCopyFormatting,
                    m_nImpressionLeftMargin,
                    m_nImpressionTopMargin,
                    templateViewMode,
                    autotextViewMode);

                return m_appearanceConfig;
            }
        }

        /// <summary>
        /// Reads the capitalization switch, character sets that mark word, sentence and line
        /// boundaries, and a list of exception words. Each character set is read as text and turned
        /// into a list or dictionary of single characters.
        /// </summary>
        public static REPINFRA.CapitalizationConfiguration BuildCapitalizationConfiguration(EditorConfigurationHelper helper)
        {
            bool m_bAutoCapitalization = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("editor\\capitalization\\capitalize", 1));

            // The default is computed before the lookup on every call, by scanning all 65536
            // UTF-16 code units. The stored or default string becomes a dictionary that maps each
            // character to itself.
            Dictionary<char, char> m_postWordAllowedChars = CreateCharDictionaryFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\post_word_allowed_chars",
                MakeDefaultPunctuation()));

            // By default only the apostrophe counts as an extra in-word character.
            List<char> m_additionalInWordChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\additional_in_word_chars",
                "'"));
            List<char> m_endSentenceChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\end_sentence_chars",
                ".?!"));
            // By default a carriage return ends a line.
            List<char> m_endLineChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\end_line_chars",
                "\r"));
            // The C# defaults already hold real control characters, such as the tab here. Stored
            // values may write them as backslash sequences, which CreateCharListFromString
            // translates.
            List<char> m_postEndLineAllowedChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\post_end_line_allowed_chars",
                " \"\t[]<>"));
            // The empty default gives an empty list, so by default no character is required after
            // a line end.
            List<char> m_postEndLineMustChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\post_end_line_must_chars",
                ""));
            List<char> m_postEndSentenceAllowedChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\post_end_sentence_allowed_chars",
                "\"[]<>"));
            // By default a space or a tab has to follow a sentence end.
            List<char> m_postEndSentenceMustChars = CreateCharListFromString(
                helper.CFG.get_DefaultValue("editor\\capitalization\\post_end_sentence_must_chars",
                " \t"));

            List<string> m_inWordExceptions = new List<string>();
            // Repeated word values under editor\capitalization\words are collected in the order
            // the iterator returns them.
            CFG_ITree inWordExceptionProper = helper.CFG.get_SubTree("editor\\capitalization\\words");
            CFG_Iterators iterWord = new CFG_IteratorsClass();
        	iterWord.InitValueIterator(inWordExceptionProper,"word");
        	// IsValid returns an integer, 1 while the iterator points at a value. Each ValueStr is
        	// taken before NextVal moves on.
        	while (iterWord.IsValid()==1)
        	{
        		m_inWordExceptions.Add(iterWord.ValueStr);
        		iterWord.NextVal();
        	}
            
            // CapitalizationConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildCapitalizationConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Reads font-size limits (8 to 36, default 10), zoom limits (75 to 400, default 120), a
        /// whitespace flag, four colors, the default font and the list precursor text. The values
        /// are passed as read, with no check that minimum, default and maximum are in order.
        /// </summary>
        public static REPINFRA.FormatterConfiguration BuildFormatterConfiguration(EditorConfigurationHelper helper)
        {
            int m_nMinFontSize = helper.CFG.get_DefaultIntValue("editor\\formatting\\minimum_font_size", 8);
            int m_nMaxFontSize = helper.CFG.get_DefaultIntValue("editor\\formatting\\maximum_font_size", 36);
            int m_nDefFontSize = helper.CFG.get_DefaultIntValue("editor\\formatting\\default_font_size", 10);

            int m_nMinZoom = helper.CFG.get_DefaultIntValue("editor\\formatting\\minimum_zoom", 75);
            int m_nMaxZoom = helper.CFG.get_DefaultIntValue("editor\\formatting\\maximum_zoom", 400);
            int m_nDefZoom = helper.CFG.get_DefaultIntValue("editor\\formatting\\default_zoom", 120);

            bool m_bShowWhiteSpaceChars = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\formatting\\show_whitespace_chars", 0));

            // Each color falls back to a named color: yellow for highlight, black for pen and
            // text, lightGray for background.
            System.Drawing.Color m_HighlightColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(
                "editor\\formatting\\highlight_color"), "yellow");
            System.Drawing.Color m_PenColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(
                "editor\\formatting\\pen_color"), "black");
            System.Drawing.Color m_ForeColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(
                "editor\\formatting\\fore_color"), "black");
            System.Drawing.Color m_BackColor = 
                REPINFRA.Util.CreateColorFromString(helper.CFG.get_Value(
                "editor\\formatting\\back_color"), "lightGray");
            string sDefaultFont = 
                helper.CFG.get_DefaultValue("editor\\formatting\\default_font", "Arial");
            // The list precursor stays text, with Space as the default.
            string sListText = 
                helper.CFG.get_DefaultValue("editor\\formatting\\text_precursor_in_list", "Space");

            REPINFRA.FormatterConfiguration retVal = new FormatterConfigurationImp(
                m_nMinFontSize, m_nMaxFontSize, m_nDefFontSize,
                m_nMinZoom, m_nMaxZoom, m_nDefZoom,
                m_bShowWhiteSpaceChars, m_HighlightColor, m_PenColor, m_ForeColor,
                m_BackColor, sDefaultFont, sListText, helper);
            return retVal;
        }

        /// <summary>
        /// Reads the protection window opacity, two spell-check flags and the framer count. The
        /// section returned comes from REPCORE.
        /// </summary>
        public static REPINFRA.MSWordConfiguration BuildMSWordConfiguration(EditorConfigurationHelper helper)
        {
            int m_nMSWordOpacityPercentage = 0;
            m_nMSWordOpacityPercentage = helper.CFG.get_DefaultIntValue("protection_window_opacity", 0);

            // The percentage becomes a fraction by dividing by 100d, so 75 gives 0.75. The d
            // suffix makes this floating-point division; integer division would give 0.
            double m_dOpacity = m_nMSWordOpacityPercentage / 100d;

            bool m_bShouldRestoreSpellCheck = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\restore_word_spell_check", 1));

            bool m_bShouldDisableSpellCheck = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\disable_word_spell_check", 1));

            // The framer count defaults to 1.
            int m_nAllocateWordFramers = helper.CFG.get_DefaultIntValue("editor\\allocate_framers_count", 1);

            // MSWordConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildMSWordConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Reads whether to scroll to the initial field, what to scroll to, and how many lines an
        /// autoscroll jumps. The section returned comes from REPCORE.
        /// </summary>
        public static REPINFRA.ScrollConfiguration BuildScrollConfiguration(EditorConfigurationHelper helper)
        {
            bool autoScrollOnInitialField =
                System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("editor\\scroll_to_initial_field", 0));

            REPINFRA.ScrollToFieldType scroll_option;
            try
            {
                // The fallback is InitialFocusedField, not the PageStart default used when the key is
                // missing. An unparsable value therefore behaves differently from an absent one.
                // The parse is case-sensitive.
                scroll_option = (REPINFRA.ScrollToFieldType)System.Enum.Parse(
                    typeof(REPINFRA.ScrollToFieldType),
                    helper.CFG.get_DefaultValue("editor\\scroll_to_type", 
                    REPINFRA.ScrollToFieldType.PageStart.ToString()), false);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "invalid CFG value scroll_to_type", ex);
                scroll_option = REPINFRA.ScrollToFieldType.InitialFocusedField;
            }

            // An autoscroll jumps 2 lines by default.
            int ScrollByLines =
                helper.CFG.get_DefaultIntValue("editor\\lines_to_jump_in_autoscroll", 2);

            // ScrollConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildScrollConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Returns the concrete FieldConfigurationImp type, not the REPINFRA interface, so callers
        /// can use its members directly.
        /// </summary>
        public static FieldConfigurationImp BuildFieldConfiguration(EditorConfigurationHelper helper)
        {
            bool checkMandatoryTextFields =
                System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\check_mandatory_text_fields",1));
            // Field delimiters default to square brackets, and default-field delimiters to angle
            // brackets.
            string lFieldChar = helper.CFG.get_DefaultValue(
                "editor\\fields\\left_field_delimiter", "[");
            string rFieldChar = helper.CFG.get_DefaultValue(
                "editor\\fields\\right_field_delimiter", "]");
            string lMacroChar = helper.CFG.get_DefaultValue(
                "editor\\fields\\default_left_field_delimiter", "<");
            string rMacroChar = helper.CFG.get_DefaultValue(
                "editor\\fields\\default_right_field_delimiter", ">");

            // Replace tags default to << and >>, and their readonly form below to <# and #>.
            string m_replaceTagLeftDelimiter = helper.CFG.get_DefaultValue("editor\\fields\\replace_tag_left_delimiter", "<<");
            string m_replaceTagRightDelimiter = helper.CFG.get_DefaultValue("editor\\fields\\replace_tag_right_delimiter", ">>");
            {
                string m_replaceTagLeftReadonlyDelimiter = helper.CFG.get_DefaultValue("editor\\fields\\replace_tag_left_readonly_delimiter", "<#");
                string m_replaceTagRightReadonlyDelimiter = helper.CFG.get_DefaultValue("editor\\fields\\replace_tag_right_readonly_delimiter", "#>");

                bool m_bImpressionSectionStorage = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                    "editor\\store_impression_section", 1));
                // Nesting of recursive fields defaults to 3 levels.
                int m_nRecursiveNetings = helper.CFG.get_DefaultIntValue("editor\\fields\\number_of_recursions", 3);
                // The impression section is found by the identifier IMPRESSION: by default.
                string m_sIdentifier = helper.CFG.get_DefaultValue("editor\\impression_section_identifier", "IMPRESSION:");
                string m_sAdditionalMandatoryFields = helper.CFG.get_DefaultValue("editor\\additional_mandatory_sections", "");
                bool m_bAdditionalMandatoryFieldsCaseSensitive = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue("editor\\additional_mandatory_sections_case_sesitive", 0));

                // SMART_SELECTION is both the default text and the catch fallback, so missing and
                // unparsable values agree.
                string sFiledOption = helper.CFG.get_DefaultValue("editor\\fields\\field_option", REPINFRA.FieldOption.SMART_SELECTION.ToString());

                REPINFRA.FieldOption fieldOption;
                try
                {
                    fieldOption = (REPINFRA.FieldOption)Enum.Parse(
                        typeof(REPINFRA.FieldOption), sFiledOption);
                }
                catch
                {
                    fieldOption = REPINFRA.FieldOption.SMART_SELECTION;
                }

                // The order has to match FieldConfigurationImp's constructor: the flags and
                // recursion count come first, then the four delimiter pairs, then the identifier,
                // mandatory sections, option and helper.
                FieldConfigurationImp retVal = new FieldConfigurationImp(
                    checkMandatoryTextFields, m_bImpressionSectionStorage, m_nRecursiveNetings,
                    lFieldChar, rFieldChar,
                    lMacroChar, rMacroChar,
                    m_replaceTagLeftDelimiter, m_replaceTagRightDelimiter, m_replaceTagLeftReadonlyDelimiter, m_replaceTagRightReadonlyDelimiter,
                    m_sIdentifier, m_sAdditionalMandatoryFields, m_bAdditionalMandatoryFieldsCaseSensitive, fieldOption, helper);

                return retVal;
            }
        }

        /// <summary>
        /// Reads confirmation, template-choice, recovery, control-pool, spooler grace-period and
        /// serialization keys into one workflow section.
        /// </summary>
        public static WorkflowConfigurationImp BuildWorkflowConfiguration(EditorConfigurationHelper helper)
         
        {
            // This flag is stored as text and compared with true ignoring case. TRUE gives true,
            // while 1, yes or any other text gives false.
            string sSignConfirmPassword = helper.CFG.get_DefaultValue("sign_confirm_password", "true");
            bool signConfirmPassword;
            if (string.Compare(sSignConfirmPassword, "true", true) == 0)
            {
                signConfirmPassword = true;
            }
            else
            {
                signConfirmPassword = false;
            }

            bool confirmTemplateReplace = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\confirm_replace_template_text_modified", 1));
            bool showConfWindow = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\confirm_sign_unchanged_template", 0));
            bool confirmQuit = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\confirm_save_before_dismiss", 1));
            bool focusInitialField = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\focus_initial_field", 0));

            // Sized and indexed like the arrays in BuildAppearanceConfiguration, with the same
            // requirement that the members are numbered 0 to count minus 1.
            Array values = Enum.GetValues(typeof(REPINFRA.enReportingApplicationType));
            bool[] chooseTemplateFromMultipleAllowed = new bool[values.Length];
            foreach (REPINFRA.enReportingApplicationType e in values)
            {
                // The verbatim string uses single backslashes, so member X is read from
                // templates\template_choosing\X. Choosing among several templates is off by
                // default.
                chooseTemplateFromMultipleAllowed[(int)e] =
                    System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                    @"templates\template_choosing\" + e.ToString(),0));
            }


            // The recovery timer interval defaults to 10, and the recovery write timer is on by
            // default.
            int recoveryTimer = helper.CFG.get_DefaultIntValue("editor\\recovery\\recovery_timer_interval", 10);

            bool ActivateOSRecoveryTimer =
                System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\recovery\\activate_write_recovery_timer", 1));

            // Pooling is on by default, with up to 5 controls in the pool.
            int nControlPoolSize = helper.CFG.get_DefaultIntValue("editor\\max_control_pool_size", 5);

            bool bUsePooling = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\use_control_pooling", 1));

            // The grace period defaults to 0, and by default it is ignored during shutdown.
            int nReportProcessorGracePeriod = helper.CFG.get_DefaultIntValue("spooler\\grace_period", 0);
            bool bIgnoreGracePeriodInShutdown = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "spooler\\ignore_grace_period_in_shutdown", 1));

            bool m_bReportTestEnabled = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "crn\\enable_reporting_crn", 1));

            bool bIgnoreErrorsInWavSerialization = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "speech\\ignore_erros_in_wav_serialization", 0));

            // init workflow config parameters
            return new WorkflowConfigurationImp(signConfirmPassword, confirmTemplateReplace,
                showConfWindow, confirmQuit,
                focusInitialField, chooseTemplateFromMultipleAllowed,
                recoveryTimer,
                ActivateOSRecoveryTimer, nControlPoolSize,
                bUsePooling,
                nReportProcessorGracePeriod,
                bIgnoreGracePeriodInShutdown, helper, m_bReportTestEnabled, bIgnoreErrorsInWavSerialization);
        }

        /// <summary>
        /// Reads character replacement pairs from the children of editor\character_mapping, but
        /// only when replacement is on. The section returned comes from REPCORE.
        /// </summary>
        public static REPINFRA.CharactersMappingConfiguration BuildCharactersMappingConfiguration(
            EditorConfigurationHelper helper)
        {
            bool enableCharReplacement = System.Convert.ToBoolean(helper.CFG.get_DefaultIntValue(
                "editor\\character_mapping\\enable_char_replacement", 1));

            Dictionary<int, int> charReplacementDict = new Dictionary<int, int>();
            // When replacement is off, the dictionary stays empty and no mapping keys are read.
            if (enableCharReplacement)
            {
                CFG_ITree mappingTree = helper.CFG.get_SubTree("editor\\character_mapping");
                if (mappingTree != null)
                {
                    // Each child holds one pair, and an empty name is passed to both the count and
                    // the indexed fetch.
                    int iCount = mappingTree.get_SubTreeNum("");
                    for (int i = 0; i < iCount; i++)
                    {
                        CFG_ITree mapping = mappingTree.get_SubTrees("", i);
                        if (mapping != null)
                        {
                            try
                            {
                                // new_val is read before old_val. If either read throws, the pair
                                // is logged and skipped. A repeated old_val makes Add throw
                                // ArgumentException, which the catch logs, so the first pair for a
                                // code wins: children mapping 10 to 20 and then 10 to 30 keep 10
                                // to 20.
                                int newValue = mapping.get_IntValue("new_val");
                                int oldValue = mapping.get_IntValue("old_val");
                                charReplacementDict.Add(oldValue, newValue);
                            }
                            catch (Exception ex)
                            {
                                Infra.Log.Error(Infra.PackageID.REPEDIT,
                                    "BuildCharactersMappingConfiguration found unknown mapping for key " + mapping.KeyName, ex);
                            }
                        }
                    }
                }
                else
                {
                    // A missing subtree while replacement is on only logs a warning, and the
                    // dictionary stays empty.
                    Infra.Log.Warning(Infra.PackageID.REPEDIT,
                        "BuildCharactersMappingConfiguration \"editor\\character_mapping\" was not found");
                }
            }
            // CharactersMappingConfiguration is abstract in the current REPINFRA: REPCORE's builder makes the section.
            return REPCORE.EditorConfigurationBuilder.BuildCharactersMappingConfiguration(CoreHelper(helper));
        }

        /// <summary>
        /// Turns a string into a list of characters, translating each backslash pair through
        /// ChangeCharToEscape. For the stored text a, backslash, t, b the list is a, tab, b. A lone
        /// trailing backslash is logged and dropped.
        /// </summary>
        private static List<char> CreateCharListFromString(string sChars)
        {
            List<char> chars = new List<char>();
            for (int i = 0; i < sChars.Length; i++)
            {
                if (sChars[i] == '\\')
                {
                    if (i + 1 < sChars.Length)
                    {
                        chars.Add(ChangeCharToEscape(sChars[i + 1]));
                        // Skips the character after the backslash so it is not added a second time
                        // as a literal.
                        i++;
                    }
                    else
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, "Wrong CFG parameter for the Editor Capitalizer-" +
                            " ends with single \\");
                    }
                }
                else
                {
                    chars.Add(sChars[i]);
                }
            }
            return chars;
        }

        /// <summary>
        /// Maps every character of the string to itself. Dictionary.Add throws ArgumentException
        /// when a character appears twice, for example in a stored text of two periods, and nothing
        /// here catches it. The computed default never repeats a character because each code unit
        /// is visited once.
        /// </summary>
        private static Dictionary<char, char> CreateCharDictionaryFromString(string sChars)
        {
            Dictionary<char, char> chars = new Dictionary<char, char>();
            for (int i = 0; i < sChars.Length; i++)
            {
                chars.Add(sChars[i], sChars[i]);
            }
            return chars;
        }

        /// <summary>
        /// Turns the letter after a backslash into its control character, the same set C# uses for
        /// escapes: n gives newline, t gives tab, 0 gives the null character. Any other character
        /// comes back as itself, so a backslash before q gives q and a doubled backslash gives one
        /// backslash.
        /// </summary>
        private static char ChangeCharToEscape(char cOrigin)
        {
            switch (cOrigin)
            {
                case '0': return '\0';
                case '\\': return '\\';
                case 'a': return '\a';
                case 'b': return '\b';
                case 'f': return '\f';
                case 'n': return '\n';
                case 'r': return '\r';
                case 't': return '\t';
                case 'v': return '\v';
                default:
                    break;
            }
            return cOrigin;
        }

        /// <summary>
        /// Builds every UTF-16 code unit for which char.IsPunctuation is true, in ascending order.
        /// The result is used only as the default for post-word allowed characters.
        /// </summary>
        private static string MakeDefaultPunctuation()
        {
            StringBuilder result = new StringBuilder();
            // The loop counter is an int, so reaching 0xFFFF ends the loop at 65536 instead of
            // wrapping around as a char counter would.
            for (int i = Convert.ToInt32('\u0000'); i <= Convert.ToInt32('\uFFFF'); i++)
            {
                char c = (char)i;
                if (char.IsPunctuation(c))
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads the list of allowed shortcuts for one command from a fixed system-wide path
        /// through a new tree, not through the helper. Any failure is logged and turned into an
        /// empty array, so callers always get an array.
        /// </summary>
        private static string[] GetPossibleKeyboardShortcutsConfiguration(string command)
        {
            string[] retVal = null;
            try
            {
                CFG_ITree tree = new CFG_CFGClass();
                string path = string.Format(
                    "imaginet\\system\\applications\\mediprime\\reports\\editor\\keyboard_shortcuts\\{0}\\possible_shortcuts", command);
                CFG_ITree root = tree.get_SubTree(path);
                // If the subtree is missing, root is null and this call throws. The catch then
                // returns an empty array.
                int iCount = root.get_SubTreeNum(string.Empty);
                retVal = new string[iCount];

                for (int i = 0; i < iCount; i++)
                {
                    CFG_ITree child = root.get_SubTrees(string.Empty, i);
                    // Entries keep the children's index order, one shortcut text per child.
                    string shortcut = child.get_Value("shortcut");
                    retVal[i] = shortcut;
                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "GetPossibleKeyboardShortcutsConfiguration failed:", ex);
                retVal = new string[0];
            }

            return retVal;
        }

        /// <summary>
        /// Applies the same backslash translation as CreateCharListFromString but returns a string.
        /// The stored text backslash, t, x becomes a tab followed by x, and a lone trailing
        /// backslash is logged with the whole input and dropped.
        /// </summary>
        private static string TranslateEscapeSequences(string str)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\\')
                {
                    if (i + 1 < str.Length)
                    {
                        result.Append(ChangeCharToEscape(str[i + 1]));
                        i++;
                    }
                    else
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT,
                            string.Format("TranslateEscapeSequences: Error parsing parameter '{0}' - ends with single \\", str));
                    }
                }
                else
                {
                    result.Append(str[i]);
                }
            }

            return result.ToString();
        }
    }
}
