namespace REPINFRA
{
    /// <summary>
    /// Bit flags that can be combined, for example OK | CANCEL = 0x3.
    /// </summary>
    public enum ButtonOptions
    {
        OK = 0x1,
        CANCEL = 0x2,
        APPLY = 0x4,
        CANCEL_AS_DEFAULT = 0x8,
        YES = 0x10,
        NO = 0x20,
        NO_AS_DEFAULT = 0x40
    }

    /// <summary>
    /// Kinds of content that get separate colour coding.
    /// </summary>
    public enum ColorCodingAreaType
    {
        AREA_TEMPLATE,
        AREA_AUTOTEXT,
        AREA_MANDATORY_FIELD,
        AREA_DEFAULT_FIELD,
        AREA_REPLACED_DICOM_FIELD,
        AREA_REPLACED_DATA_FIELD,
        AREA_REPLACED_SR_FIELD,
        AREA_DICTATED_TEXT,
        AREA_TYPED_TEXT
    }

    /// <summary>
    /// The level a configuration setting belongs to.
    /// </summary>
    public enum ConfigurationUserRole
    {
        USER,
        GROUP,
        SYSTEM
    }

    /// <summary>
    /// Values are fixed explicitly and should not be renumbered.
    /// </summary>
    /// <summary>
    /// Describes error conditions for opening a document in report or master template editor
    /// </summary>
    public enum EditorErrorCode
    {
        /// <summary>
        /// OK must stay zero. The remaining codes count upward from it.
        /// </summary>
        OK = 0,
        Uninitialized,
        NoContext,
        NotAllowedDraftByOtherUser,
        NotAllowedEdit,
        NotAllowedAddendum,
        NotAllowedForRole,
        NotAllowedMultipleStudies,
        NotAllowedBatchSign,
        NonReportingSession,
        InvalidState,
        UnknownFormat
    }

    /// <summary>
    /// Determines if EditorApplication is running 
    /// in report editor or master template editor mode
    /// </summary>
    public enum EditorFunctionMode
    {
        /// <summary>
        /// Report editor mode is the zero default.
        /// </summary>
        ReportEditor = 0,
        MasterTemplateEditor,
        ReadOnlyEditor,
        ContextPaneEditor
    }

    /// <summary>
    /// What the editor may do with a report in the current context.
    /// </summary>
    public enum EditorMode
    {
        NoReport,
        CreateNewReport,
        EditReport,
        AppendReport,
        Normal,
        View,
        Preview,
        AfterReport,
        Batch,
        /// <summary>Dictation modes of the older editor: educating, transcribing, administering.</summary>
        Educate,
        Transcribe,
        Admin,
        /// <summary>Report content kinds the speech editor opens with: text only, or from a WAV dictation.</summary>
        TextData,
        FromWav
    }

    /// <summary>
    /// The user's role in the editor.
    /// </summary>
    public enum EditorRole
    {
        Attending,
        Resident,
        Transcriptionist,
        Unknown
    }
   
    /// <summary>
    /// ExportAction
    /// </summary>
    public enum ExportAction
    {
        /// <summary>
        /// Values count from zero in declaration order, so new entries belong at the end.
        /// </summary>
        PDF_UPDATE = 0,
        PDF_UPDATE_KEEP_FILE,
        PDF_UPDATE_APPEND,
        PDF_CREATE,
        PDF_SPLIT_FILE,
        DICOM_SR,
        SEARCHABLE_PDF,
        CUSTOM_SPEECH
    }

    /// <summary>
    /// Specifies a set of options for FieldInfo interface.
    /// Used by IDocument.CreateField interface method.
    /// </summary>
    public enum FieldOption
    {
        /// <summary>
        /// Flag values meant to be combined, so new options need the next power of two.
        /// </summary>
        CheckBeforeSign = 1,
        ProcessField = 2,
        SMART_SELECTION
    }

    /// <summary>
    /// Order matters: the names map to text through Util. Undefined is also the result for unknown
    /// text.
    /// </summary>
    public enum DictationState
    {
        Uninitialized = 0,
        Initialized,
        Idle,
        Stopping, 
        Recording, 
        Playing, 
        Winding, 
        Undefined,
        RecordStandby,
        CommandStandby
    }
}
