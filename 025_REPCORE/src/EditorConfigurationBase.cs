using REPINFRA;
using System.Text;
using UPLib;

namespace REPCORE
{
	/// <summary>
	///		General configuration for Editor
	/// </summary>
	public class EditorConfigurationBase : IEditorConfiguration
	{
		/// <summary>
		///		Path to find files in local file system
		/// </summary>
		public string LocalFileDirectory { get; protected set; }

		/// <summary>
		///		Whether to use DoubleNewLineOnNewParagraph
		/// </summary>
		public bool DoubleNewLineOnNewParagraph { get; protected set; }

		/// <summary>
		///		Whether to AlwaysSendInputPositionChangedOnSelect
		/// </summary>
		/// <remarks>
		///		This option is primarily designed to be TRUE when
		///		using findings database in a custom made application
		/// </remarks>
		public bool AlwaysSendInputPositionChangedOnSelect { get; protected set; }

		/// <summary>
		///		Whether to remove the last CRLF when loading a document
		/// </summary>
		/// <remarks>
		///		Made because an authorization would not work with replica files with this
		/// </remarks>
		public bool RemoveLastCrlfWhenLoadingDocument { get; protected set; }

		/// <summary>
		///		Whether to use fast text snapshot (without loading any MS Word components)
		/// </summary>
		public bool UseFastTextSnapshot { get; protected set; }

		/// <summary>
		///		Whether to preserve the prior study images when collapsing text
		/// </summary>
		public bool EnablePriorLink { get; protected set; }
        /// <summary>
        /// This property has a getter only, so the constructor is the only place it can be set. It
        /// is not included in the restart check or in the flag reset.
        /// </summary>
        public MessageFilterOptions MsgFilterOptions { get; }
        /// <summary>
        ///		Whether any config changes for the whole application need an application restart
        ///      (i.e. NeedApplicationRestart = false for all sub configs)
        /// </summary>
        public bool NeedApplicationRestart
        {
            // The result is true as soon as any listed sub-configuration reports that it needs a
            // restart. The || chain short-circuits, so evaluation stops at the first true. The
            // leading literal false does not change the result. A null sub-configuration that is
            // reached in the chain throws NullReferenceException. That happens whenever every flag
            // before it is false, because the constructor stores whatever it is given. A newly
            // added sub-configuration is ignored here until it is added to this chain and to
            // ResetNeedApplicationRestartFlag.
            get
            {
			// Because we don't need application restart for this, we put this here
			// and return "false"
			return false ||
				SmartSelectionConfiguration.NeedApplicationRestart ||
				SpellerConfiguration.NeedApplicationRestart ||
				FormatterConfiguration.NeedApplicationRestart ||
				FieldConfiguration.NeedApplicationRestart ||
				WorkflowConfiguration.NeedApplicationRestart ||
				AppearanceConfiguration.NeedApplicationRestart ||
				DictationConfiguration.NeedApplicationRestart ||
				ObjectInsertionConfiguration.NeedApplicationRestart ||
				KeyboardShortcutsConfiguration.NeedApplicationRestart ||
				PageSetupConfiguration.NeedApplicationRestart ||
				ExportConfiguration.NeedApplicationRestart ||
				ColorCodingConfiguration.NeedApplicationRestart ||
				LinkedStudiesConfiguration.NeedApplicationRestart ||
				InsertProceduresConfiguration.NeedApplicationRestart ||
				MultipleReportForStudyConfiguration.NeedApplicationRestart ||
				BookmarksConfiguration.NeedApplicationRestart ||
				DiagnosticAideConfiguration.NeedApplicationRestart ||
				HyperlinksConfiguration.NeedApplicationRestart ||
				LiveHyperlinksConfiguration.NeedApplicationRestart ||
				PrintingConfiguration.NeedApplicationRestart ||
				WorkflowButtonsConfiguration.NeedApplicationRestart ||
				CopyPriorConfiguration.NeedApplicationRestart ||
				SpecialWordsConfiguration.NeedApplicationRestart ||
				HeaderFooterConfiguration.NeedApplicationRestart ||
				ContextPaneConfiguration.NeedApplicationRestart ||
				AddendumTemplateConfiguration.NeedApplicationRestart ||
				MSWordConfiguration.NeedApplicationRestart ||
				ScrollConfiguration.NeedApplicationRestart ||
				AlternativeCursorConfiguration.NeedApplicationRestart ||
				StructuredFieldsConfiguration.NeedApplicationRestart ||
				SemanticSearchConfiguration.NeedApplicationRestart ||
				SpecialWordsConfiguration.NeedApplicationRestart ||
				CapitalizationConfiguration.NeedApplicationRestart ||
				CharactersMappingConfiguration.NeedApplicationRestart ||
				SymbolDropDownConfiguration.NeedApplicationRestart;
		}
        }

		/// <summary>
		///		Whether any RSNA features should be enabled in the current config
		/// </summary>
		public bool RSNAFeaturesEnabled { get; protected set; }

		/// <summary>
		///		Whether to the Paste shortcut should react as the Paste Plain Text when clipboard content is "copy from plain text" editor
		///	</summary>
		public bool PasteShortcutReactsAsPastePlainTextByDefault { get; protected set; }

		/// <summary>
		///		Configuration containing settings for input capitalization.
		/// </summary>
		public CapitalizationConfiguration CapitalizationConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for SmartSelection.
		/// </summary>
		public SmartSelectionConfiguration SmartSelectionConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the Speller.
		/// </summary>
		public SpellerConfiguration SpellerConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the Formatter.
		/// </summary>
		public FormatterConfiguration FormatterConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the MSWord.
		/// </summary>
		public MSWordConfiguration MSWordConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the Scrolling.
		/// </summary>
		public ScrollConfiguration ScrollConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the Field.
		/// </summary>
		public FieldConfiguration FieldConfiguration { get; protected set; }


		/// <summary>
		///		Configuration containing settings for the Workflows.
		/// </summary>
		public WorkflowConfiguration WorkflowConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for appearance.
		/// </summary>
		public AppearanceConfiguration AppearanceConfiguration { get; protected set; }

		/// <summary>
		///		Configuration containing settings for the Dictation.
		/// </summary>
		public DictationConfiguration DictationConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for object insertion
		/// </summary>
		public ObjectInsertionConfiguration ObjectInsertionConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for keyboard shortcuts
		/// </summary>
		public KeyboardShortcutsConfiguration KeyboardShortcutsConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the page setup
		/// </summary>
		public PageSetupConfiguration PageSetupConfiguration { get; protected set; }

        /// <summary>
        ///		Configuration for the alternative cursor
        /// </summary>
        public AlternativeCursorConfiguration AlternativeCursorConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the characters mapping
		/// </summary>
		public CharactersMappingConfiguration CharactersMappingConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the export
		/// </summary>
		public ExportConfiguration ExportConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the color coding
		/// </summary>
		public ColorCodingConfiguration ColorCodingConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the linked studies
		/// </summary>
		public LinkedStudiesConfiguration LinkedStudiesConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the insert procedures
		/// </summary>
		public InsertProceduresConfiguration InsertProceduresConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the multiple report for a study
		/// </summary>
		public MultipleReportForStudyConfiguration MultipleReportForStudyConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the bookmarks
		/// </summary>
		public BookmarksConfiguration BookmarksConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the diagnostic aid
		/// </summary>
		public DiagnosticAideConfiguration DiagnosticAideConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the hyperlinks
		/// </summary>
		public HyperlinksConfiguration HyperlinksConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the hyperlinks
		/// </summary>
		public LiveHyperlinksConfiguration LiveHyperlinksConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the printing hyperlinks
		/// </summary>
		public PrintingConfiguration PrintingConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the workflow buttons
		/// </summary>
		public WorkflowButtonsConfiguration WorkflowButtonsConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the CopyPrior
		/// </summary>
		public CopyPriorConfiguration CopyPriorConfiguration { get; private set; }

		/// <summary>
		///		Configuration for the SymbolDropDown
		/// </summary>
		public SymbolDropDownConfiguration SymbolDropDownConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the special words configuration
		/// </summary>
		public SpecialWordsConfiguration SpecialWordsConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the header footer configuration
		/// </summary>
		public HeaderFooterConfiguration HeaderFooterConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the structured fields configuration
		/// </summary>
		public StructuredFieldsConfiguration StructuredFieldsConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the Semantic Search configuration
		/// </summary>
		public SemanticSearchConfiguration SemanticSearchConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the ContextPane configuration
		/// </summary>
		public ContextPaneConfiguration ContextPaneConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the AddendumTemplate configuration
		/// </summary>
		public AddendumTemplateConfiguration AddendumTemplateConfiguration { get; protected set; }

		/// <summary>
		///		Configuration for the ReviewReport configuration containing what should be hidden and how
		/// </summary>
		public ReviewReportConfiguration ReviewReportConfiguration { get; protected set; }

		/// <summary>
		///		Constructor
		/// </summary>
		/// <param name="sLocalFileDirectory">
		///		Path to find files in local file system
		/// </param>
		/// <param name="bDoubleNewLineOnNewParagraph">
		///		Whether to use DoubleNewLineOnNewParagraph
		/// </param>
		/// <param name="bAlwaysSendInputPositionChangedOnSelect">
		///		Whether to AlwaysSendInputPositionChangedOnSelect
		///		This option is primarily designed to be TRUE when
		///		using findings database in a custom made application
		/// </param>
		/// <param name="bRemoveLastCrlfWhenLoadingDocument">
		///		Whether to always remove the last CRLF when loading a document
		/// </param>
		/// <param name="bUseFastTextSnapshot">
		///		Whether to use fast text snapshot (without loading any MS Word components)
		/// </param>
		/// <param name="bEnablePriorLink">
		///		Whether to preserve the prior study images when collapsing text
		/// </param>
		/// <param name="bRSNAFeaturesEnabled">
		///		Whether any RSNA features should be enabled in the current config (Unused)
		/// </param>
		/// <param name="bPasteShortcutReactsAsPastePlainTextByDefault">
		///		Whether to the Paste shortcut should react as the Paste Plain Text when clipboard content is "copy from plain text" editor
		///	</param>
		/// <param name="oFormatterConfiguration">
		///		Configuration containing settings for the Formatter.
		/// </param>
		/// <param name="oMSWordConfiguration">
		///		Configuration containing settings for the MSWord.
		/// </param>
		/// <param name="oScrollConfiguration">
		///		Configuration containing settings for the Scrolling.
		/// </param>
		/// <param name="oFieldConfiguration">
		///		Configuration containing settings for the Field.
		/// </param>
		/// <param name="oSmartSelectionConfiguration">
		///		Configuration containing settings for the SmartSelection.
		/// </param>
		/// <param name="oSpellerConfiguration">
		///		Configuration containing settings for the Speller.
		/// </param>
		/// <param name="oWorkflowConfiguration">
		///		Configuration containing settings for the Workflows.
		/// </param>
		/// <param name="oAppearanceConfiguration">
		///		Configuration containing settings for the appearence.
		/// </param>
		/// <param name="oDictationConfiguration">
		///		Configuration containing settings for the Dictation.
		/// </param>
		/// <param name="oObjectInsertionConfiguration">
		///		Configuration for object insertion
		/// </param>
		/// <param name="oKeyboardShortcutsConfiguration">
		///		Configuration for keyboard shortcuts
		/// </param>
		/// <param name="oContextPaneConfiguration">
		///		Configuration for the ContextPane
		/// </param>
		/// <param name="oAddendumTemplateConfiguration">
		///		Configuration for the AddendumTemplate
		/// </param>
		/// <param name="oReviewReportConfiguration">
		///		Configuration for the ReviewReport
		/// </param>
		/// <param name="msgFilterOptions">
		///		Configuration for Filtering Messages
		/// </param>
		public EditorConfigurationBase(
			string sLocalFileDirectory,
			bool bDoubleNewLineOnNewParagraph,
			bool bAlwaysSendInputPositionChangedOnSelect,
			bool bRemoveLastCrlfWhenLoadingDocument,
			bool bUseFastTextSnapshot,
			bool bEnablePriorLink,
			bool bRSNAFeaturesEnabled,
			bool bPasteShortcutReactsAsPastePlainTextByDefault,
			CapitalizationConfiguration oCapitalizationConfiguration,
			SmartSelectionConfiguration oSmartSelectionConfiguration,
			SpellerConfiguration oSpellerConfiguration,
			FormatterConfiguration oFormatterConfiguration,
			MSWordConfiguration oMSWordConfiguration,
			ScrollConfiguration oScrollConfiguration,
			FieldConfiguration oFieldConfiguration,
			WorkflowConfiguration oWorkflowConfiguration,
			AppearanceConfiguration oAppearanceConfiguration,
			DictationConfiguration oDictationConfiguration,
			ObjectInsertionConfiguration oObjectInsertionConfiguration,
			KeyboardShortcutsConfiguration oKeyboardShortcutsConfiguration,
			PageSetupConfiguration oPageSetupConfiguration,
            AlternativeCursorConfiguration oAlternativeCursorConfiguration,
			CharactersMappingConfiguration oCharactersMappingConfiguration,
			ExportConfiguration oExportConfiguration,
			ColorCodingConfiguration oColorCodingConfiguration,
			LinkedStudiesConfiguration oLinkedStudiesConfiguration,
			InsertProceduresConfiguration oInsertProceduresConfiguration,
			MultipleReportForStudyConfiguration oMultipleReportForStudyConfiguration,
			BookmarksConfiguration oBookmarksConfiguration,
			DiagnosticAideConfiguration oDiagnosticAideConfiguration,
			HyperlinksConfiguration oHyperlinksConfiguration,
			LiveHyperlinksConfiguration oLiveHyperlinksConfiguration,
			PrintingConfiguration oPrintingConfiguration,
			WorkflowButtonsConfiguration oWorkflowButtonsConfiguration,
			CopyPriorConfiguration oCopyPriorConfiguration,
			SymbolDropDownConfiguration oSymbolDropDownConfiguration,
			SpecialWordsConfiguration oSpecialWordsConfiguration,
			HeaderFooterConfiguration oHeaderFooterConfiguration,
			StructuredFieldsConfiguration oStructuredFieldsConfiguration,
			SemanticSearchConfiguration oSemanticSearchConfiguration,
			ContextPaneConfiguration oContextPaneConfiguration,
			AddendumTemplateConfiguration oAddendumTemplateConfiguration,
			ReviewReportConfiguration	 oReviewReportConfiguration,
			MessageFilterOptions msgFilterOptions
		)
		{
			// The constructor only copies references and values. It performs no null checks and
			// makes no copies, so sub-configuration objects stay shared with the caller. Flags
			// changed through those objects are seen by NeedApplicationRestart.
			LocalFileDirectory = sLocalFileDirectory;
			DoubleNewLineOnNewParagraph = bDoubleNewLineOnNewParagraph;
			AlwaysSendInputPositionChangedOnSelect = bAlwaysSendInputPositionChangedOnSelect;
			RemoveLastCrlfWhenLoadingDocument = bRemoveLastCrlfWhenLoadingDocument;
			UseFastTextSnapshot = bUseFastTextSnapshot;
			EnablePriorLink = bEnablePriorLink;
			RSNAFeaturesEnabled = bRSNAFeaturesEnabled;
			PasteShortcutReactsAsPastePlainTextByDefault = bPasteShortcutReactsAsPastePlainTextByDefault;
			CapitalizationConfiguration = oCapitalizationConfiguration;
			SmartSelectionConfiguration = oSmartSelectionConfiguration;
			SpellerConfiguration = oSpellerConfiguration;
			FormatterConfiguration = oFormatterConfiguration;
			MSWordConfiguration = oMSWordConfiguration;
			ScrollConfiguration = oScrollConfiguration;
			FieldConfiguration = oFieldConfiguration;
			WorkflowConfiguration = oWorkflowConfiguration;
			AppearanceConfiguration = oAppearanceConfiguration;
			DictationConfiguration = oDictationConfiguration;
			ObjectInsertionConfiguration = oObjectInsertionConfiguration;
			KeyboardShortcutsConfiguration = oKeyboardShortcutsConfiguration;
			PageSetupConfiguration = oPageSetupConfiguration;
            AlternativeCursorConfiguration = oAlternativeCursorConfiguration;
			CharactersMappingConfiguration = oCharactersMappingConfiguration;
			ExportConfiguration = oExportConfiguration;
			ColorCodingConfiguration = oColorCodingConfiguration;
			LinkedStudiesConfiguration = oLinkedStudiesConfiguration;
			InsertProceduresConfiguration = oInsertProceduresConfiguration;
			MultipleReportForStudyConfiguration = oMultipleReportForStudyConfiguration;
			BookmarksConfiguration = oBookmarksConfiguration;
			DiagnosticAideConfiguration = oDiagnosticAideConfiguration;
			HyperlinksConfiguration = oHyperlinksConfiguration;
			LiveHyperlinksConfiguration = oLiveHyperlinksConfiguration;
			PrintingConfiguration = oPrintingConfiguration;
			WorkflowButtonsConfiguration = oWorkflowButtonsConfiguration;
			// CopyPriorConfiguration has a private setter, so unlike the other sub-configurations
			// it can be assigned only here and never by a derived class.
			CopyPriorConfiguration = oCopyPriorConfiguration;
			SymbolDropDownConfiguration = oSymbolDropDownConfiguration;
			SpecialWordsConfiguration = oSpecialWordsConfiguration;
			HeaderFooterConfiguration = oHeaderFooterConfiguration;
			StructuredFieldsConfiguration = oStructuredFieldsConfiguration;
			SemanticSearchConfiguration = oSemanticSearchConfiguration;
			ContextPaneConfiguration = oContextPaneConfiguration;
			AddendumTemplateConfiguration = oAddendumTemplateConfiguration;
			ReviewReportConfiguration = oReviewReportConfiguration;
            // The message filter options can be assigned only in this constructor, because the
            // property has no setter.
            MsgFilterOptions = msgFilterOptions;
		}
        
		/// <summary>
		/// Local client configuration when base path changed:
		/// Sets a new directory for finding external files
		/// Method is virtual for debugging purpose, so we may change values using config manager
		/// </summary>
		/// <param name="sPath"> New path </param>
		virtual public void LocalSetFileDirectory(string sPath)
		{
			// Only the stored path is replaced. Nothing here checks that the directory exists or
			// reloads anything that was resolved from the previous path.
			LocalFileDirectory = sPath;
		}


		/// <summary>
		/// For easy use of component - trace all its members
		/// </summary>
		/// <returns> Component current members </returns>
		public override string ToString()
		{
			// The output starts with the "EditorConfiguration:" header line, followed by whatever
			// ComponentInfra.PropertiesToString produces for this instance.
			StringBuilder sb = new StringBuilder("EditorConfiguration:\n");
			sb.Append(ComponentInfra.PropertiesToString(this));

			return sb.ToString();
		}

		/// <summary>
		/// This function resets the configuration to system value (reset the ReportConfiguration value)
		/// </summary>
		virtual public void ResetToSystem()
		{
			
		}

		/// <summary>
		///		This function reset NeedApplicationRestart flag to each configuration of the Editor configuration 
		/// </summary>
		public virtual void ResetNeedApplicationRestartFlag()
		{
			// The flags are cleared in sequence with no null checks. If one sub-configuration is
			// null, NullReferenceException stops the method there. Flags before it are already
			// false and flags after it keep their old values, so NeedApplicationRestart may still
			// report true. This method is virtual, so a derived class that overrides it without
			// calling the base version skips all of these resets.
			SmartSelectionConfiguration.NeedApplicationRestart = false;
			SpellerConfiguration.NeedApplicationRestart = false;
			FormatterConfiguration.NeedApplicationRestart = false;
			FieldConfiguration.NeedApplicationRestart = false;
			WorkflowConfiguration.NeedApplicationRestart = false;
			AppearanceConfiguration.NeedApplicationRestart = false;
			DictationConfiguration.NeedApplicationRestart = false;
			ObjectInsertionConfiguration.NeedApplicationRestart = false;
			KeyboardShortcutsConfiguration.NeedApplicationRestart = false;
			PageSetupConfiguration.NeedApplicationRestart = false;
			ExportConfiguration.NeedApplicationRestart = false;
			ColorCodingConfiguration.NeedApplicationRestart = false;
			LinkedStudiesConfiguration.NeedApplicationRestart = false;
			InsertProceduresConfiguration.NeedApplicationRestart = false;
			MultipleReportForStudyConfiguration.NeedApplicationRestart = false;
			BookmarksConfiguration.NeedApplicationRestart = false;
			DiagnosticAideConfiguration.NeedApplicationRestart = false;
			HyperlinksConfiguration.NeedApplicationRestart = false;
			LiveHyperlinksConfiguration.NeedApplicationRestart = false;
			PrintingConfiguration.NeedApplicationRestart = false;
			WorkflowButtonsConfiguration.NeedApplicationRestart = false;
			CopyPriorConfiguration.NeedApplicationRestart = false;
			HeaderFooterConfiguration.NeedApplicationRestart = false;
			ContextPaneConfiguration.NeedApplicationRestart = false;
			AddendumTemplateConfiguration.NeedApplicationRestart = false;
			MSWordConfiguration.NeedApplicationRestart = false;
			ScrollConfiguration.NeedApplicationRestart = false;
			AlternativeCursorConfiguration.NeedApplicationRestart = false;
			StructuredFieldsConfiguration.NeedApplicationRestart = false;
			SemanticSearchConfiguration.NeedApplicationRestart = false;
			SpecialWordsConfiguration.NeedApplicationRestart = false;
			CapitalizationConfiguration.NeedApplicationRestart = false;
			CharactersMappingConfiguration.NeedApplicationRestart = false;
			SymbolDropDownConfiguration.NeedApplicationRestart = false;
		}
	}
}
