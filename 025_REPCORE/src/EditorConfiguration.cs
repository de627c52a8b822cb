using System;
using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;
using REPSTOR;
using repstor = REPSTOR;
using UPLib;

namespace REPCORE
{
    /// <summary>
    /// This class implements the view settings for a user.
    /// This class contains global SEC settings and user specific settings which are stored in %userprofile% folders.
    /// </summary>
    public class EditorConfiguration : EditorConfigurationBase, IEditorConfiguration
    {
        /// <summary>
        /// Root of the local per-machine cfg tree taken from m_UpLocal. It holds temporary values
        /// such as the last folder used.
        /// </summary>
        private CFG_ITree m_LocalRootTree;

        private UP_ILocalCfg m_UpLocal;
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// C'tor
        /// </summary>
        public EditorConfiguration(string sLocalFileDirectory, bool bDoubleNewLineOnNewParagraph, bool bAlwaysSendInputPositionChangedOnSelect,
            bool bRemoveLastCrlfWhenLoadingDocument, bool bUseFastTextSnapshot, bool bEnablePriorLink, bool bRSNAFeaturesEnabled,
            bool bPasteShortcutReactsAsPastePlainTextByDefault, CapitalizationConfiguration oCapitalizationConfiguration,
            SmartSelectionConfiguration oSmartSelectionConfiguration, SpellerConfiguration oSpellerConfiguration,
            FormatterConfiguration oFormatterConfiguration, MSWordConfiguration oMSWordConfiguration, ScrollConfiguration oScrollConfiguration,
            FieldConfiguration oFieldConfiguration, WorkflowConfiguration oWorkflowConfiguration, AppearanceConfiguration oAppearanceConfiguration,
            DictationConfiguration oDictationConfiguration, ObjectInsertionConfiguration oObjectInsertionConfiguration,
            KeyboardShortcutsConfiguration oKeyboardShortcutsConfiguration, PageSetupConfiguration oPageSetupConfiguration,
            AlternativeCursorConfiguration oAlternativeCursorConfiguration, CharactersMappingConfiguration oCharactersMappingConfiguration,
            ExportConfiguration oExportConfiguration, ColorCodingConfiguration oColorCodingConfiguration, LinkedStudiesConfiguration oLinkedStudiesConfiguration,
            InsertProceduresConfiguration oInsertProceduresConfiguration, MultipleReportForStudyConfiguration oMultipleReportForStudyConfiguration,
            BookmarksConfiguration oBookmarksConfiguration, DiagnosticAideConfiguration oDiagnosticAideConfiguration,
            HyperlinksConfiguration oHyperlinksConfiguration, LiveHyperlinksConfiguration oLiveHyperlinksConfiguration,
            PrintingConfiguration oPrintingConfiguration, WorkflowButtonsConfiguration oWorkflowButtonsConfiguration, CopyPriorConfiguration oCopyPriorConfiguration,
            SymbolDropDownConfiguration oSymbolDropDownConfiguration, SpecialWordsConfiguration oSpecialWordsConfiguration,
            HeaderFooterConfiguration oHeaderFooterConfiguration, StructuredFieldsConfiguration oStructuredFieldsConfiguration,
            SemanticSearchConfiguration oSemanticSearchConfiguration, ContextPaneConfiguration oContextPaneConfiguration,
            AddendumTemplateConfiguration oAddendumTemplateConfiguration, ReviewReportConfiguration oReviewReportConfiguration,
            EditorConfigurationBuilderHelper helper, MessageFilterOptions msgFilterOptions)
            : base(sLocalFileDirectory, bDoubleNewLineOnNewParagraph, bAlwaysSendInputPositionChangedOnSelect,
                   bRemoveLastCrlfWhenLoadingDocument, bUseFastTextSnapshot, bEnablePriorLink, bRSNAFeaturesEnabled,
                   bPasteShortcutReactsAsPastePlainTextByDefault, oCapitalizationConfiguration, oSmartSelectionConfiguration,
                   oSpellerConfiguration, oFormatterConfiguration, oMSWordConfiguration, oScrollConfiguration,
                   oFieldConfiguration, oWorkflowConfiguration, oAppearanceConfiguration, oDictationConfiguration,
                   oObjectInsertionConfiguration, oKeyboardShortcutsConfiguration, oPageSetupConfiguration,
                   oAlternativeCursorConfiguration, oCharactersMappingConfiguration, oExportConfiguration, oColorCodingConfiguration, oLinkedStudiesConfiguration,
                   oInsertProceduresConfiguration, oMultipleReportForStudyConfiguration, oBookmarksConfiguration, oDiagnosticAideConfiguration,
                   oHyperlinksConfiguration, oLiveHyperlinksConfiguration, oPrintingConfiguration, oWorkflowButtonsConfiguration, oCopyPriorConfiguration,
                   oSymbolDropDownConfiguration, oSpecialWordsConfiguration, oHeaderFooterConfiguration, oStructuredFieldsConfiguration,
                   oSemanticSearchConfiguration, oContextPaneConfiguration, oAddendumTemplateConfiguration, oReviewReportConfiguration, msgFilterOptions)
        {
            // The helper supplies the user, group, configuration level and CFG manager that every
            // later read and write uses.
            this.m_helper = helper;
            ///Must init this ctor with new instance of Local so the writing \ reading from it will write to a different instance of Local.
            ///This will write to a different cache node map, and since we are calling CFG in write-thru cache mode this issue is critical.
            ///Again, this is more stable then just calling the read\write on the CFGManager.
            this.m_UpLocal = new UP_LocalCfgClass();
            // This tree belongs to this object's own UP_LocalCfgClass instance, so writes through
            // it go to that instance's cache map.
            this.m_LocalRootTree = this.m_UpLocal.CfgTree;
        }

        /// <summary>
        /// this function writes the given localFileDirectory to
        /// the configuration under the subtree path:
        ///     reports\files\last_directory_entered
        /// as the given string value val.
        ///
        /// notes:
        /// 1) name begining with 'local' means that the r/w operation is done to the Local file of reporting.
        /// 2) this function does not close the config file!!
        /// this is because the settings stored in local are temporary!
        /// i.e. we may write to the Local file this setting just before closing the reporting system
        /// and there is no need to physically close the file.
        /// consider it as cache. the cache is bound to a single machine. opening more than one
        /// configuration files (with cfg connector within the app is very costly).
        /// </summary>
        /// <param name="sPath">Path of last save</param>
        public override void LocalSetFileDirectory(string sPath)
        {
            // The key is placed under the user's name, so each user on the machine keeps a
            // separate last folder.
            m_LocalRootTree.set_Value(m_helper.UserName + @"\reports\files\" + "last_directory_entered", sPath);

            // Flushes the local file right away, because the value is often written just before
            // the application closes.
            m_UpLocal.UpdateFile();

            // The base value is updated after the local write, so the in-memory copy is set only
            // once the write call has returned.
            base.LocalSetFileDirectory(sPath);
        }

        /// <summary>
        /// Resets configuration to the system
        /// </summary>
        public override void ResetToSystem()
        {
            // Clears the application's stored settings first. The builds below then read values
            // from the system and group levels, not the old user values.
            this.m_helper.CleanApplicationSettingsInCFG();
            // Reads with a default of 0, so if no level defines the key the setting comes back
            // false.
            this.DoubleNewLineOnNewParagraph = Convert.ToBoolean(this.m_helper.CFGManager.GetIntegerValue("applications\\mediprime\\reports\\editor", "two_new_lines_on_new_paragraph", 0, this.m_helper.UserName, this.m_helper.GroupName, this.m_helper.ConfigurationLevel));

            // Only the sections rebuilt below are reset. Other sections, such as the speller or
            // export, keep their current objects.
            this.CapitalizationConfiguration = EditorConfigurationBuilder.BuildCapitalizationConfiguration(this.m_helper);
            this.FormatterConfiguration = EditorConfigurationBuilder.BuildFormatterConfiguration(this.m_helper);
            this.MSWordConfiguration = EditorConfigurationBuilder.BuildMSWordConfiguration(this.m_helper);
            this.ScrollConfiguration = EditorConfigurationBuilder.BuildScrollConfiguration(this.m_helper);
            this.FieldConfiguration = EditorConfigurationBuilder.BuildFieldConfiguration(this.m_helper);
            this.WorkflowConfiguration = EditorConfigurationBuilder.BuildWorkflowConfiguration(this.m_helper);
            this.AppearanceConfiguration = EditorConfigurationBuilder.BuildAppearanceConfiguration(this.m_helper);
            this.ColorCodingConfiguration = EditorConfigurationBuilder.BuildColorCodingConfiguration(this.m_helper);
            this.DictationConfiguration = EditorConfigurationBuilder.BuildDictationConfiguration(this.m_helper);
            this.ObjectInsertionConfiguration = EditorConfigurationBuilder.BuildObjectInsertionConfiguration(this.m_helper);
            this.KeyboardShortcutsConfiguration = EditorConfigurationBuilder.BuildKeyboardShortcutsConfiguration(this.m_helper);
            this.PageSetupConfiguration = EditorConfigurationBuilder.BuildPageSetupConfiguration(this.m_helper);
        }
    }
}
