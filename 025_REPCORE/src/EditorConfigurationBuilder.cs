/*
 * Assembles the complete editor configuration for one user, group and configuration level.
 * BuildEditorConfiguration creates a fresh helper, reads several top-level flags and a message
 * filter option through its CFGManager, and reads the last used directory from a local
 * configuration tree. It then calls one static Build method per settings area. Each of those asks
 * the matching BuildXConfigurationBase for a base object and wraps it in an Imp class that also
 * receives the helper. As a result, every area and the final EditorConfiguration share one helper,
 * and so one user, group and level.
 */
using System;
using REPINFRA;
using UPLib;
using CFGLib;
using Qualerex.Infra.Log;

namespace REPCORE
{
    /// <summary>
    /// Only BuildEditorConfiguration needs an instance, because it reads the local tree. The
    /// per-area Build methods are static and can be called with a helper built elsewhere.
    /// </summary>
    public class EditorConfigurationBuilder : EditorConfigurationBuilderBase, IEditorConfigurationBuilder
    {
        //PRIVATE MEMBERS
        private CFG_ITree m_LocalRootTree = null;
        /// <summary>
        /// Keeps the UP_LocalCfg for this builder; m_LocalRootTree is its CfgTree, taken once in
        /// the constructor.
        /// </summary>
        private UP_ILocalCfg m_UpLocal = null;

        //CTOR
        public EditorConfigurationBuilder()
        {
            // Both fields are set here and never reassigned in this class, so every
            // BuildEditorConfiguration call on one instance reads the same local tree.
            m_UpLocal = new UP_LocalCfg();  
            m_LocalRootTree = m_UpLocal.CfgTree;
        }

        //PUBLIC FUNCTIONS
        public IEditorConfiguration BuildEditorConfiguration(ConfigurationLevel configurationLevel, string sUserName, string sGroupName)
        {
            // A new helper, and with it a new CFGManager from the three-argument constructor, is
            // made on every call. Every Build call below receives this same helper in turn.
            EditorConfigurationBuilderHelper helper = new EditorConfigurationBuilderHelper(configurationLevel, sUserName, sGroupName);
            //GENERAL
            string sLocalFileDirectory = m_LocalRootTree.get_DefaultValue(sUserName + @"\reports\files\last_directory_entered", string.Empty);
            // Each setting is logged at Debug level right after it is read, which shows the value
            // actually obtained for this user, group and level.
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration sLocalFileDirectory = {0}.", sLocalFileDirectory);

            // Reads pass the bare application path and key plus user, group and level, leaving the
            // level lookup to GetIntegerValue; the Imp writers instead build a full path with
            // TranslateCFGReportsPath. Convert.ToBoolean maps 0 to false and any other integer to
            // true, so a stored 2 also enables the flag. The third argument here is 0.
            bool bDoubleNewLineOnNewParagraph = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"two_new_lines_on_new_paragraph", 0, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bDoubleNewLineOnNewParagraph = {0}.", bDoubleNewLineOnNewParagraph);

            // The third argument switches to 1 here and stays 1 for the following flags, except
            // enable_wip_features.
            bool bAlwaysSendInputPositionChangedOnSelect = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"always_send_input_position_changed_on_select", 1, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bAlwaysSendInputPositionChangedOnSelect = {0}.", bAlwaysSendInputPositionChangedOnSelect);

            bool bRemoveLastCrlfWhenLoadingDocument = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"remove_last_crlf_when_loading_document", 1, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bRemoveLastCrlfWhenLoadingDocument = {0}.", bRemoveLastCrlfWhenLoadingDocument);

            bool bUseFastTextSnapshot = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"use_fast_text_snapshot", 1, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bUseFastTextSnapshot = {0}.", bUseFastTextSnapshot);

            // Read from the prior_link node under the key enable, rather than from the editor
            // node.
            bool bEnablePriorLink = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\prior_link", @"enable", 1, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bEnablePriorLink = {0}.", bEnablePriorLink);

            // Read from the reports node itself with key enable_wip_features and third argument 0.
            // The variable name differs from the key, so search by the key when tracing this
            // setting.
            bool bRSNAFeaturesEnabled = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports", @"enable_wip_features", 0, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bRSNAFeaturesEnabled = {0}.", bRSNAFeaturesEnabled);

            bool bPasteShortcutReactsAsPastePlainTextByDefault = Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"paste_shortcut_reacts_as_paste_plain_text_by_default", 1, helper.UserName, helper.GroupName, helper.ConfigurationLevel));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration bPasteShortcutReactsAsPastePlainTextByDefault = {0}.", bPasteShortcutReactsAsPastePlainTextByDefault);

            // Enum.ToObject converts any integer to MessageFilterOptions, including numbers with
            // no named member; such values print as digits in the log below.
            MessageFilterOptions msgFilterOptions = (MessageFilterOptions)(Enum.ToObject(typeof(MessageFilterOptions), helper.CFGManager.GetIntegerValue(@"applications\mediprime\reports\editor", @"message_filter_options", 0, helper.UserName, helper.GroupName, helper.ConfigurationLevel)));
            Logger.CreateMessage(PkgID.REP).Debug("BuildEditorConfiguration msgFilterOptions = {0}.", msgFilterOptions);
            
            //CAPITALIZATION
            CapitalizationConfiguration capitalizationConfiguration = BuildCapitalizationConfiguration(helper);

            //SMART SELECTION
            SmartSelectionConfiguration smartSelectionConfiguration = BuildSmartSelectionConfiguration(helper);

            //SPELLER
            SpellerConfiguration spellerConfiguration = BuildSpellerConfiguration(helper);

            //FORMATTER
            FormatterConfiguration formatterConfiguration = BuildFormatterConfiguration(helper);

            //MS WORD
            MSWordConfiguration msWordConfiguration = BuildMSWordConfiguration(helper); 

            //SCROLL
            ScrollConfiguration scrollConfiguration = BuildScrollConfiguration(helper);
            
            //FIELD
            FieldConfiguration fieldConfiguration = BuildFieldConfiguration(helper);

            //WORKFLOW
            WorkflowConfiguration workflowConfiguration = BuildWorkflowConfiguration(helper);

            //APPEARANCE
            AppearanceConfiguration appearanceConfiguration = BuildAppearanceConfiguration(helper);
            
            //DICTATION
            DictationConfiguration dictationConfiguration = BuildDictationConfiguration(helper);

            //OBJECT INSERTION
            ObjectInsertionConfiguration objectInsertionConfiguration = BuildObjectInsertionConfiguration(helper);

            //KEYBOARD SHORTCUTS
            KeyboardShortcutsConfiguration keyboardShortcutsConfiguration = BuildKeyboardShortcutsConfiguration(helper);

            //PAGE SETUP
            PageSetupConfiguration pageSetupConfiguration = BuildPageSetupConfiguration(helper);

            //ALTERNATIVE CURSOR
            AlternativeCursorConfiguration alternativeCursorConfiguration = BuildAlternativeCursorConfiguration(helper);

            //CHARACTERS MAPPING
            CharactersMappingConfiguration charactersMappingConfiguration = BuildCharactersMappingConfiguration(helper);

            //EXPORT
            ExportConfiguration exportConfiguration = BuildExportConfiguration(helper);

            //COLOR CODING
            ColorCodingConfiguration colorCodingConfiguration = BuildColorCodingConfiguration(helper);
            
            //LINKED STUDIES
            LinkedStudiesConfiguration linkedStudiesConfification = BuildLinkedStudiesConfiguration(helper);

            //INSERT PROCEDURES
            InsertProceduresConfiguration insertProceduresConfiguration = BuildInsertProceduresConfiguration(helper);

            //MULTIPLE REPORT FOR STUDY
            MultipleReportForStudyConfiguration multipleReportForStudyConfiguration = BuildMultipleReportForStudyConfiguration(helper);
            
            //BOOKMARKS
            BookmarksConfiguration bookmarksConfiguration = BuildBookmarksConfiguration(helper);

            //DIAGNOSTIC AIDE
            DiagnosticAideConfiguration diagnosticAideConfiguration = BuildDiagnosticAideConfiguration(helper);

            //HYPERLINKS
            HyperlinksConfiguration hyperlinksConfiguration = BuildHyperlinksConfiguration(helper);

            //LIVE HYPERLINKS
            LiveHyperlinksConfiguration liveHyperlinksConfiguration = BuildLiveHyperlinksConfiguration(helper);

            //PRINTING
            PrintingConfiguration printingConfiguration = BuildPrintingConfiguration(helper);

            //WORKFLOW BUTTONS
            WorkflowButtonsConfiguration workflowButtonsConfiguration = BuildWorkflowButtonsConfiguration(helper);

            //COPY PRIOR
            CopyPriorConfiguration copyPriorConfiguration = BuildCopyPriorConfiguration(helper);

            //SYMBOL DROPDOWN
            SymbolDropDownConfiguration symbolDropDownConfiguration = BuildSymbolDropDownConfiguration(helper);

            //SPECIAL WORDS
            SpecialWordsConfiguration specialWordsConfiguration = BuildSpecialWordsConfiguration(helper);

            //HEADER FOOTER
            HeaderFooterConfiguration headerFooterConfiguration = BuildHeaderFooterConfiguration(helper);

            //STRUCTURED FIELDS
            StructuredFieldsConfiguration structuredFieldsConfiguration = BuildStructuredFieldsConfiguration(helper);

            //SEMANTIC SEARCH
            SemanticSearchConfiguration semanticSearchConfiguration = BuildSemanticSearchConfiguration(helper);

            //CONTEXT PANE
            ContextPaneConfiguration contextPaneConfiguration = BuildContextPaneConfiguration(helper);

            //ADDENDUM TEMPLATE HTML CSS
            AddendumTemplateConfiguration addendumTemplateConfiguration = BuildAddendumTemplateConfiguration(helper);

            //REVIEW REPORT
            ReviewReportConfiguration reviewReportConfiguration = BuildReviewReportConfiguration(helper);

            // Arguments are positional and must follow EditorConfiguration's parameter order
            // exactly. The seven bools sit side by side, so a swap among them would still compile.
            // msgFilterOptions goes last although it is read before the sub-configurations. The
            // same helper instance the wrappers hold is passed too, so the result and its parts
            // refer to one user, group and level.
            return new EditorConfiguration(sLocalFileDirectory,
                                           bDoubleNewLineOnNewParagraph,
                                           bAlwaysSendInputPositionChangedOnSelect,
                                           bRemoveLastCrlfWhenLoadingDocument,
                                           bUseFastTextSnapshot,
                                           bEnablePriorLink,
                                           bRSNAFeaturesEnabled,
                                           bPasteShortcutReactsAsPastePlainTextByDefault,
                                           capitalizationConfiguration,
                                           smartSelectionConfiguration,
                                           spellerConfiguration,
                                           formatterConfiguration,
                                           msWordConfiguration,
                                           scrollConfiguration,
                                           fieldConfiguration,
                                           workflowConfiguration,
                                           appearanceConfiguration,
                                           dictationConfiguration,
                                           objectInsertionConfiguration,
                                           keyboardShortcutsConfiguration,
                                           pageSetupConfiguration,
                                           alternativeCursorConfiguration,
                                           charactersMappingConfiguration,
                                           exportConfiguration,
                                           colorCodingConfiguration,
                                           linkedStudiesConfification,
                                           insertProceduresConfiguration,
                                           multipleReportForStudyConfiguration,
                                           bookmarksConfiguration,
                                           diagnosticAideConfiguration,
                                           hyperlinksConfiguration,
                                           liveHyperlinksConfiguration,
                                           printingConfiguration,
                                           workflowButtonsConfiguration,
                                           copyPriorConfiguration,
                                           symbolDropDownConfiguration,
                                           specialWordsConfiguration,
                                           headerFooterConfiguration,
                                           structuredFieldsConfiguration,
                                           semanticSearchConfiguration,
                                           contextPaneConfiguration,                                           
                                           addendumTemplateConfiguration,
                                           reviewReportConfiguration,
                                           helper,
                                           msgFilterOptions);
        }

        /// <summary>
        /// Builds the export base object first, since ExportConfigurationImp takes it in its
        /// constructor. It returns the ExportConfiguration type, so callers do not see the Imp
        /// class.
        /// </summary>
        public static ExportConfiguration BuildExportConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ExportConfigurationBase exportConfigurationBase = BuildExportConfigurationBase(helper);

            return new ExportConfigurationImp(exportConfigurationBase, helper); 
        }

        /// <summary>
        /// Static, so it needs no builder instance: any helper, including one made with a
        /// caller-supplied ICFGManager, yields a ColorCodingConfigurationImp bound to that helper.
        /// </summary>
        public static ColorCodingConfiguration BuildColorCodingConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ColorCodingConfigurationBase colorCodingConfigurationBase = BuildColorCodingConfigurationBase(helper);

            return new ColorCodingConfigurationImp(colorCodingConfigurationBase, helper);
        }

        /// <summary>
        /// The symbol drop-down wrapper receives the same helper instance as every other area built
        /// in one BuildEditorConfiguration call.
        /// </summary>
        public static SymbolDropDownConfiguration BuildSymbolDropDownConfiguration(EditorConfigurationBuilderHelper helper)
        {
            SymbolDropDownConfigurationBase symbolDropDownConfigurationBase = BuildSymbolDropDownConfigurationBase(helper);

            return new SymbolDropDownConfigurationImp(symbolDropDownConfigurationBase, helper);
        }

        /// <summary>
        /// Called twenty-ninth in BuildEditorConfiguration, after the symbol drop-down and before
        /// the header and footer settings.
        /// </summary>
        public static SpecialWordsConfiguration BuildSpecialWordsConfiguration(EditorConfigurationBuilderHelper helper)
        {
            SpecialWordsConfigurationBase specialWordsConfigurationBase = BuildSpecialWordsConfigurationBase(helper);

            return new SpecialWordsConfigurationImp(specialWordsConfigurationBase, helper);
        }

        /// <summary>
        /// Its result lands in the variable linkedStudiesConfification in BuildEditorConfiguration
        /// and is passed on in the linked-studies position.
        /// </summary>
        public static LinkedStudiesConfiguration BuildLinkedStudiesConfiguration(EditorConfigurationBuilderHelper helper)
        {
            LinkedStudiesConfigurationBase linkedStudiesConfigurationBase = BuildLinkedStudiesConfigurationBase(helper);

            return new LinkedStudiesConfigurationImp(linkedStudiesConfigurationBase, helper);
        }

        /// <summary>
        /// Base object first, wrapper second. If BuildInsertProceduresConfigurationBase throws, no
        /// wrapper is created and BuildEditorConfiguration fails with the same exception.
        /// </summary>
        public static InsertProceduresConfiguration BuildInsertProceduresConfiguration(EditorConfigurationBuilderHelper helper)
        {
            InsertProceduresConfigurationBase insertProceduresConfigurationBase = BuildInsertProceduresConfigurationBase(helper);

            return new InsertProceduresConfigurationImp(insertProceduresConfigurationBase, helper);
        }

        /// <summary>
        /// Wraps the MultipleReportForStudyConfigurationBase in its Imp class together with this
        /// call's helper.
        /// </summary>
        public static MultipleReportForStudyConfiguration BuildMultipleReportForStudyConfiguration(EditorConfigurationBuilderHelper helper)
        {
            MultipleReportForStudyConfigurationBase multipleReportForStudyConfigurationBase = BuildMultipleReportForStudyConfigurationBase(helper);

            return new MultipleReportForStudyConfigurationImp(multipleReportForStudyConfigurationBase, helper);
        }

        /// <summary>
        /// BookmarksConfigurationImp later uses this helper's CFGManager and
        /// TranslateCFGReportsPath when a bookmark flag is written, so those writes go to this
        /// helper's level.
        /// </summary>
        public static BookmarksConfiguration BuildBookmarksConfiguration(EditorConfigurationBuilderHelper helper)
        {
            BookmarksConfigurationBase bookmarksConfigurationBase = BuildBookmarksConfigurationBase(helper);

            return new BookmarksConfigurationImp(bookmarksConfigurationBase, helper);
        }

        /// <summary>
        /// Called twenty-second, between the bookmarks and hyperlinks areas.
        /// </summary>
        public static DiagnosticAideConfiguration BuildDiagnosticAideConfiguration(EditorConfigurationBuilderHelper helper)
        {
            DiagnosticAideConfigurationBase diagnosticAideConfigurationBase = BuildDiagnosticAideConfigurationBase(helper);

            return new DiagnosticAideConfigurationImp(diagnosticAideConfigurationBase, helper);
        }

        /// <summary>
        /// HyperlinksConfigurationImp saves hyperlink-to-priors choices as the enum name through
        /// this helper, under the helper's configuration level.
        /// </summary>
        public static HyperlinksConfiguration BuildHyperlinksConfiguration(EditorConfigurationBuilderHelper helper)
        {
            HyperlinksConfigurationBase hyperlinksConfigurationBase = BuildHyperlinksConfigurationBase(helper);

            return new HyperlinksConfigurationImp(hyperlinksConfigurationBase, helper);
        }

        /// <summary>
        /// LiveHyperlinksConfigurationImp writes its enable flag as 1 or 0 through this helper, so
        /// the helper's level decides which CFG branch receives it.
        /// </summary>
        public static LiveHyperlinksConfiguration BuildLiveHyperlinksConfiguration(EditorConfigurationBuilderHelper helper)
        {
            LiveHyperlinksConfigurationBase liveHyperlinksConfigurationBase = BuildLiveHyperlinksConfigurationBase(helper);

            return new LiveHyperlinksConfigurationImp(liveHyperlinksConfigurationBase, helper);
        }

        /// <summary>
        /// Printing settings follow the same two steps: a base object built from the helper, then
        /// PrintingConfigurationImp wrapping it.
        /// </summary>
        public static PrintingConfiguration BuildPrintingConfiguration(EditorConfigurationBuilderHelper helper)
        {
            PrintingConfigurationBase printingConfigurationBase = BuildPrintingConfigurationBase(helper);

            return new PrintingConfigurationImp(printingConfigurationBase, helper);
        }

        /// <summary>
        /// Called twenty-sixth, right after printing; its result fills the workflow buttons slot of
        /// the EditorConfiguration constructor.
        /// </summary>
        public static WorkflowButtonsConfiguration BuildWorkflowButtonsConfiguration(EditorConfigurationBuilderHelper helper)
        {
            WorkflowButtonsConfigurationBase workflowButtonsConfigurationBase = BuildWorkflowButtonsConfigurationBase(helper);

            return new WorkflowButtonsConfigurationImp(workflowButtonsConfigurationBase, helper);
        }

        /// <summary>
        /// Wraps the copy-prior base object; the helper argument is passed unchanged to both the
        /// base builder and the wrapper.
        /// </summary>
        public static CopyPriorConfiguration BuildCopyPriorConfiguration(EditorConfigurationBuilderHelper helper)
        {
            CopyPriorConfigurationBase copyPriorConfigurationBase = BuildCopyPriorConfigurationBase(helper);

            return new CopyPriorConfigurationImp(copyPriorConfigurationBase, helper);
        }

        /// <summary>
        /// Second area built in BuildEditorConfiguration, directly after capitalization, and passed
        /// second among the sub-configurations to EditorConfiguration.
        /// </summary>
        public static SmartSelectionConfiguration BuildSmartSelectionConfiguration(EditorConfigurationBuilderHelper helper)
        {
            SmartSelectionConfigurationBase smartSelectionConfigurationBase = BuildSmartSelectionConfigurationBase(helper);

            return new SmartSelectionConfigurationImp(smartSelectionConfigurationBase, helper);
        }

        /// <summary>
        /// The helper carrying this build's user, group and level goes to
        /// BuildPageSetupConfigurationBase, then the result is wrapped with that same helper.
        /// </summary>
        public static PageSetupConfiguration BuildPageSetupConfiguration(EditorConfigurationBuilderHelper helper)
        {
            PageSetupConfigurationBase pageSetupConfigurationBase = BuildPageSetupConfigurationBase(helper);

            return new PageSetupConfigurationImp(pageSetupConfigurationBase, helper);
        }

        /// <summary>
        /// AlternativeCursorConfigurationImp only forwards the base object and keeps the helper; it
        /// declares no writer methods.
        /// </summary>
        public static AlternativeCursorConfiguration BuildAlternativeCursorConfiguration(EditorConfigurationBuilderHelper helper)
        {
            AlternativeCursorConfigurationBase alternativeCursorConfigurationBase = BuildAlternativeCursorConfigurationBase(helper);

            return new AlternativeCursorConfigurationImp(alternativeCursorConfigurationBase, helper);
        }

        /// <summary>
        /// Keyboard shortcuts are the twelfth area; any exception from the base builder stops the
        /// whole editor configuration build.
        /// </summary>
        public static KeyboardShortcutsConfiguration BuildKeyboardShortcutsConfiguration(EditorConfigurationBuilderHelper helper)
        {
            KeyboardShortcutsConfigurationBase keyboardShortcutsConfigurationBase = BuildKeyboardShortcutsConfigurationBase(helper);
          
            return new KeyboardShortcutsConfigurationImp(keyboardShortcutsConfigurationBase, helper);       
        }

        /// <summary>
        /// Speller settings come third, both in build order and among the sub-configuration
        /// arguments.
        /// </summary>
        public static SpellerConfiguration BuildSpellerConfiguration(EditorConfigurationBuilderHelper helper)
        {
            SpellerConfigurationBase spellerConfigurationBase = BuildSpellerConfigurationBase(helper);

            return new SpellerConfigurationImp(spellerConfigurationBase, helper);
        }

        /// <summary>
        /// Returns ObjectInsertionConfiguration, the type EditorConfiguration's constructor
        /// receives for this area.
        /// </summary>
        public static ObjectInsertionConfiguration BuildObjectInsertionConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ObjectInsertionConfigurationBase objectInsertionConfigurationBase = BuildObjectInsertionConfigurationBase(helper);

            return new ObjectInsertionConfigurationImp(objectInsertionConfigurationBase, helper);
        }

        /// <summary>
        /// Dictation settings, the tenth area, are built before object insertion and keyboard
        /// shortcuts.
        /// </summary>
        public static DictationConfiguration BuildDictationConfiguration(EditorConfigurationBuilderHelper helper)
        {
            DictationConfigurationBase dictationConfigurationBase = BuildDictationConfigurationBase(helper);

            return new DictationConfigurationImp(dictationConfigurationBase, helper);
        }

        /// <summary>
        /// Appearance is built ninth; like the others, it gets a wrapper tied to the helper created
        /// for this build call.
        /// </summary>
        public static AppearanceConfiguration BuildAppearanceConfiguration(EditorConfigurationBuilderHelper helper)
        {
            AppearanceConfigurationBase appearanceConfigurationBase = BuildAppearanceConfigurationBase(helper);

            return new AppearanceConfigurationImp(appearanceConfigurationBase, helper);
        }

        /// <summary>
        /// First area built by BuildEditorConfiguration. CapitalizationConfigurationImp only
        /// forwards the base object and keeps the helper.
        /// </summary>
        public static CapitalizationConfiguration BuildCapitalizationConfiguration(EditorConfigurationBuilderHelper helper)
        {
            CapitalizationConfigurationBase capitalizationConfigurationBase = BuildCapitalizationConfigurationBase(helper);

            return new CapitalizationConfigurationImp(capitalizationConfigurationBase, helper);
        }

        /// <summary>
        /// Formatter settings are built fourth and passed fourth among the sub-configurations.
        /// </summary>
        public static FormatterConfiguration BuildFormatterConfiguration(EditorConfigurationBuilderHelper helper)
        {
            FormatterConfigurationBase formatterConfigurationBase = BuildFormatterConfigurationBase(helper);

            return new FormatterConfigurationImp(formatterConfigurationBase, helper);
        }

        /// <summary>
        /// MSWordConfigurationImp declares no writers, so this returns a wrapper whose only
        /// addition is the stored helper.
        /// </summary>
        public static MSWordConfiguration BuildMSWordConfiguration(EditorConfigurationBuilderHelper helper)
        {
            MSWordConfigurationBase msWordConfigurationBase = BuildMSWordConfigurationBase(helper);

            return new MSWordConfigurationImp(msWordConfigurationBase, helper);
        }

        /// <summary>
        /// Scroll settings, sixth in order, are wrapped by ScrollConfigurationImp, which forwards
        /// the base object and stores the helper.
        /// </summary>
        public static ScrollConfiguration BuildScrollConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ScrollConfigurationBase scrollConfigurationBase = BuildScrollConfigurationBase(helper);

            return new ScrollConfigurationImp(scrollConfigurationBase, helper);
        }

        /// <summary>
        /// Field settings are built seventh, after scroll and before workflow.
        /// </summary>
        public static FieldConfiguration BuildFieldConfiguration(EditorConfigurationBuilderHelper helper)
        {
            FieldConfigurationBase fieldConfigurationBase = BuildFieldConfigurationBase(helper);

            return new FieldConfigurationImp(fieldConfigurationBase, helper);
        }

        /// <summary>
        /// Workflow settings come eighth; this is a separate area from the workflow buttons built
        /// later.
        /// </summary>
        public static WorkflowConfiguration BuildWorkflowConfiguration(EditorConfigurationBuilderHelper helper)
        {
            WorkflowConfigurationBase workflowConfigurationBase = BuildWorkflowConfigurationBase(helper);

            return new WorkflowConfigurationImp(workflowConfigurationBase, helper);
        }

        /// <summary>
        /// Characters mapping is fifteenth, between alternative cursor and export.
        /// </summary>
        public static CharactersMappingConfiguration BuildCharactersMappingConfiguration(EditorConfigurationBuilderHelper helper)
        {
            CharactersMappingConfigurationBase charactersMappingConfigurationBase = BuildCharactersMappingConfigurationBase(helper);

            return new CharactersMappingConfigurationImp(charactersMappingConfigurationBase, helper);
        }

        /// <summary>
        /// Header and footer settings are thirtieth, followed by structured fields, semantic search
        /// and context pane.
        /// </summary>
        public static HeaderFooterConfiguration BuildHeaderFooterConfiguration(EditorConfigurationBuilderHelper helper)
        {
            HeaderFooterConfigurationBase headerFooterConfigurationBase = BuildHeaderFooterConfigurationBase(helper);

            return new HeaderFooterConfigurationImp(headerFooterConfigurationBase, helper);
        }

        /// <summary>
        /// Semantic search is built thirty-second; its wrapper receives the same helper as every
        /// other area of this build.
        /// </summary>
        public static SemanticSearchConfiguration BuildSemanticSearchConfiguration(EditorConfigurationBuilderHelper helper)
        {
            SemanticSearchConfigurationBase semanticSearchConfigurationBase = BuildSemanticSearchConfigurationBase(helper);

            return new SemanticSearchConfigurationImp(semanticSearchConfigurationBase, helper);
        }

        /// <summary>
        /// ContextPaneConfigurationImp forwards the base object and keeps the helper; this is the
        /// thirty-third area built.
        /// </summary>
        public static ContextPaneConfiguration BuildContextPaneConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ContextPaneConfigurationBase contextPaneConfigurationBase = BuildContextPaneConfigurationBase(helper);

            return new ContextPaneConfigurationImp(contextPaneConfigurationBase, helper);
        }

        /// <summary>
        /// Structured fields come thirty-first, right after header and footer.
        /// </summary>
        public static StructuredFieldsConfiguration BuildStructuredFieldsConfiguration(EditorConfigurationBuilderHelper helper)
        {
            StructuredFieldsConfigurationBase structuredFieldsConfigurationBase = BuildStructuredFieldsConfigurationBase(helper);

            return new StructuredFieldsConfigurationImp(structuredFieldsConfigurationBase, helper);
        }

        /// <summary>
        /// Addendum template settings are thirty-fourth, the last area before the review report.
        /// </summary>
        public static AddendumTemplateConfiguration BuildAddendumTemplateConfiguration(EditorConfigurationBuilderHelper helper)
        {
            AddendumTemplateConfigurationBase addendumTemplateConfigurationBase = BuildAddendumTemplateConfigurationBase(helper);

            return new AddendumTemplateConfigurationImp(addendumTemplateConfigurationBase, helper);
        }

        /// <summary>
        /// Last of the thirty-five areas. ReviewReportConfigurationImp passes only the base object
        /// to its base class and does not store the helper.
        /// </summary>
        public static ReviewReportConfiguration BuildReviewReportConfiguration(EditorConfigurationBuilderHelper helper)
        {
            ReviewReportConfigurationBase reviewReportConfigurationBase = BuildReviewReportConfigurationBase(helper);

            return new ReviewReportConfigurationImp(reviewReportConfigurationBase, helper);
        }
    }
}
