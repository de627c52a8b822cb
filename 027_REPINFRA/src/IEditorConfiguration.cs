/*
 * Describes the report editor's settings as one object per feature area, each read through a
 * getter-only property, plus two plain values: the local file directory and the paragraph
 * line-break flag. Through this interface callers can read a settings group but cannot replace it.
 * ResetToSystem and LocalSetFileDirectory are its only methods. IEditorConfigurationBuilder
 * produces instances from a configuration level, a user name and a group name, so a user's
 * configuration is obtained by building it for that user and group.
 */
namespace REPINFRA
{
    /// <summary>
    /// Configuration of the report editor
    /// </summary>
    public interface IEditorConfiguration
    {
        CapitalizationConfiguration CapitalizationConfiguration { get; }
        FormatterConfiguration FormatterConfiguration { get; }
        /// <summary>
        /// This property has no setter here; LocalSetFileDirectory is the member on this interface
        /// that takes a directory path.
        /// </summary>
        string LocalFileDirectory { get; }
        bool DoubleNewLineOnNewParagraph { get; }
        SmartSelectionConfiguration SmartSelectionConfiguration { get; }
        SpellerConfiguration SpellerConfiguration { get; }
        MSWordConfiguration MSWordConfiguration { get; }
        ScrollConfiguration ScrollConfiguration { get; }
        FieldConfiguration FieldConfiguration { get; }
        WorkflowConfiguration WorkflowConfiguration { get; }
        AppearanceConfiguration AppearanceConfiguration { get; }
        DictationConfiguration DictationConfiguration { get; }
        ObjectInsertionConfiguration ObjectInsertionConfiguration { get; }
        KeyboardShortcutsConfiguration KeyboardShortcutsConfiguration { get; }
        PageSetupConfiguration PageSetupConfiguration { get; }
        AlternativeCursorConfiguration AlternativeCursorConfiguration { get; }
        CharactersMappingConfiguration CharactersMappingConfiguration { get; }
        ExportConfiguration ExportConfiguration { get; }
        ColorCodingConfiguration ColorCodingConfiguration { get; }
        LinkedStudiesConfiguration LinkedStudiesConfiguration { get; }
        StructuredFieldsConfiguration StructuredFieldsConfiguration { get; }
        ReviewReportConfiguration ReviewReportConfiguration { get; }
        MultipleReportForStudyConfiguration MultipleReportForStudyConfiguration { get; }
        InsertProceduresConfiguration InsertProceduresConfiguration { get; }
        ContextPaneConfiguration ContextPaneConfiguration { get; }
        WorkflowButtonsConfiguration WorkflowButtonsConfiguration { get; }
        HyperlinksConfiguration HyperlinksConfiguration { get; }

        /// <summary>
        /// It takes no arguments, so the caller cannot narrow what is reset; the extent of the
        /// reset is decided by the implementation.
        /// </summary>
        void ResetToSystem();
        void LocalSetFileDirectory(string sPath);
    }

    /// <summary>
    /// Builds the editor configuration for a user
    /// </summary>
    public interface IEditorConfigurationBuilder
    {
        /// <summary>
        /// The level, user and group together decide which configuration layers are merged.
        /// </summary>
        IEditorConfiguration BuildEditorConfiguration(ConfigurationLevel configurationLevel, string sUserName, string sGroupName);
    }
}
