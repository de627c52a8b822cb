/*
 * Shared enums and delegates of the reporting layer. Most enums list their members without values,
 * so the first member is zero and is the default. TemplateType, TemplateScope, TemplateError,
 * TemplatePriority, TextLocationOption, ReplaceMissingDataField and most of
 * VoiceProfileOfflineSyncMode assign explicit numbers. TemplateScope is the only enum declared
 * with the Flags attribute. The delegates give the event signatures used by the speech, recorder,
 * synchronization and workflow interfaces, and most of them follow the sender plus event-args
 * pattern.
 */
using System;
using System.Windows.Forms;
using WNDM;
using Infra;
using UPLib;
using CFGLib;

namespace REPINFRA
{
	#region Enums
	/// <summary>
	/// Passed to IUserInterface.InvokeMessageBox; QUESTION is zero and is therefore the default.
	/// </summary>
	public enum SeverityLevelType
	{
		QUESTION,
		INFORMATION,
		WARNING,
		ERROR
	}

	/// <summary>
	/// SELECTION has the value zero, so an unset field of this type holds it.
	/// </summary>
	public enum ObjectInsertionPoint
	{
		SELECTION,
		END_OF_BODY,
		FIELD_NAME,
		BOTTOM
	}

	/// <summary>
	/// These are the keys for ILanguage.GetText. Members get implicit sequential values, so
	/// inserting a member in the middle shifts every later value, including any value that was
	/// stored as a number.
	/// </summary>
	public enum MessageTag
	{
		REP_TOOLBAR_BOLD,
		REP_TOOLBAR_ITALIC,
		REP_TOOLBAR_UNDERLINE,
		REP_TOOLBAR_ALGN_LEFT,
		REP_TOOLBAR_ALGN_CENTER,
		REP_TOOLBAR_ALGN_RIGHT,
		REP_TOOLBAR_JUSTIFY,
		REP_TOOLBAR_SHOW_HIDE,
		REP_TOOLBAR_PAGE_BREAK,
		REP_TOOLBAR_PAGE_SETUP,
		REP_TOOLBAR_PARAGRAPH_FORMAT,
		REP_TOOLBAR_NUMBER_LIST,
		REP_TOOLBAR_BULLET_LIST,
		REP_TOOLBAR_STYLE,
		REP_TOOLBAR_ZOOM,
		REP_TOOLBAR_FONT,
		REP_TOOLBAR_FONT_SIZE,
		REP_TOOLBAR_HIGHLIGHT,
		REP_TOOLBAR_PEN,
		REP_TOOLBAR_STYLE_OPTION,
		REP_TOOLBAR_NEW,
		REP_TOOLBAR_OPEN,
		REP_TOOLBAR_SAVE,
		REP_TOOLBAR_UNDO,
		REP_TOOLBAR_REDO,
		REP_TOOLBAR_CUT,
		REP_TOOLBAR_COPY,
		REP_TOOLBAR_PASTE,
		REP_TOOLBAR_TABLE,
		REP_TOOLBAR_FIND,
		REP_TOOLBAR_SPELLER,
		REP_TOOLBAR_SPELLER_SUGGESTIONS,
		REP_TOOLBAR_PAGE_LAYOUT,
		REP_TOOLBAR_COPY_REPORT,
		REP_TOOLBAR_PASTE_REPORT,
		REP_TOOLBAR_TOGGLE_COLOR_CODING,
		REP_FILE_DIALOG_ALL,
		REP_FILE_DIALOG_DOC,
        REP_FILE_DIALOG_DOCX,
		REP_FILE_DIALOG_HTM,
		REP_FILE_DIALOG_PDF,
		REP_FILE_DIALOG_PLAIN,
        REP_FILE_DIALOG_RTF,
        REP_FILE_DIALOG_XML,
		REP_TABLE_DIALOG_TITLE,
		REP_TABLE_DIALOG_ROWS,
		REP_TABLE_DIALOG_COLUMNS,
		REP_TABLE_DIALOG_OK,
		REP_TABLE_DIALOG_CANCEL,
		REP_TABLE_MENU_INSERT_TABLE,
		REP_TABLE_MENU_ADD_ROW,
		REP_TABLE_MENU_DELETE_TABLE,
		REP_TABLE_MENU_DELETE_ROW,
		REP_TABLE_MENU_CELL_PROPERTIES,
		REP_CONTEXT_MENU_CUT,
		REP_CONTEXT_MENU_COPY,
		REP_CONTEXT_MENU_PASTE,
		REP_CONTEXT_MENU_IMAGE_FORMAT,
		REP_CONTEXT_MENU_SPELL_ADD_TO_DICTIONARY,
		REP_CONTEXT_MENU_SPELL_IGNORE,
		REP_CONTEXT_MENU_SPELL_IGNORE_ALL,
		REP_CONTEXT_MENU_SPELL_NO_SUGGESTIONS,
		REP_CONTEXT_MENU_ACCURACY_TRAINER,
		REP_CONTEXT_MENU_ADD_CRITICAL_RESULT,	
		REP_CONTEXT_MENU_PAGE_BREAK,
		REP_CONTEXT_MENU_PAGE_SETUP,
		REP_CONTEXT_MENU_PARAGRAPH_FORMAT,
		REP_SPELL_CHECKER_TITLE,
		REP_SPELL_CHECKER_SUGGESTIONS,
		REP_SPELL_CHECKER_ERRORS,
		REP_SPELL_CHECKER_CHANGE,
		REP_SPELL_CHECKER_CHANGE_ALL,
		CANCEL
	}

	/// <summary>
	/// The title tags passed to InvokeMessageBox; EMPTY comes last, with the value 6.
	/// </summary>
	public enum UserInterfaceTitleTag
	{
		REP_TITLE_ERROR_LOADING_FILE,
		REP_TITLE_ERROR_SAVING_FILE,
		REP_TITLE_ERROR_PASTING_REPORT,
		REP_TITLE_ERROR_COPYING_REPORT,
		REP_REPORTING_TITLE,
		REP_SPELL_CHECKER_TITLE,
		EMPTY
	}

	public enum UserInterfaceMessageTag
	{
		REP_CONFIRM_OPEN_DOCUMENT,
		REP_CONFIRM_NEW_DOCUMENT,
		REP_ERROR_LOADING_FILE,
		REP_ERROR_SAVING_FILE,
		REP_ERROR_PASTING_REPORT,
		REP_ERROR_COPYING_REPORT,
		REP_ASYMMETRIC_LAYOUT_NOT_SUPPORTED,
		REP_SPELL_CHECKER_COMPLETE
	}

	/// <summary>
	/// Returned by IRecorder.State; Unknown is zero and the default.
	/// </summary>
	public enum RecorderState
	{
		Unknown,	
		Stop,
		Playback,
		FastForward,
		FastRewind,
		Record,
		NoSoundBuffer
	}

	/// <summary>
	/// Used by IRecognizer.Type and ISpeech.ActivateRecognizer; None is zero, so an unset value
	/// names no recognizer.
	/// </summary>
	public enum RecognizerType
	{		
		None,
		Command,
		Dictation,
		Spelling,
		DictationOnly,
		Correction,
		Combined,
		TemplateCommand,
		PACSCommand,
		AutoTextName,
		TemplateName,
		TagName,
		Select,
		Dictation_Idle,
		Correction_Idle,
		ReadOnlyField,
		AppendOptionName
	}

	/// <summary>
	/// Read and set through IRecorder.RecordingMode; Insert is zero and the default.
	/// </summary>
	public enum RecordingMode
	{
		Insert,
		Overwrite,
		SELECT_N_HOLD
	}

    /// <summary>
    /// The values are explicit and skip 1 and 2, so casting either of those numbers gives an
    /// unnamed value; Specific is 0 and thus the default.
    /// </summary>
    public enum TemplateType
	{
		Specific = 0,
		Default = 3,
		Addendum = 4,
		Header = 5,
		Footer = 6,
		DefaultHeader = 7,
		DefaultFooter = 8,
		Preliminary = 9,
		Wetread = 10,
		Reviewed = 11,
		Approved = 12,
		Final = 13,
		Template = 14,
		VirtualTemplate = 15
	}

    /// <summary>
    /// Bit flags. All is 0x70000000, the OR of User 0x40000000, Group 0x20000000 and System
    /// 0x10000000; it leaves out Default 0x08000000 and every lower bit. READ_ONLY can be ORed on
    /// top, so User | READ_ONLY is 0x44000000. Compare scopes with a mask rather than plain
    /// equality.
    /// </summary>
    [Flags]
    public enum TemplateScope : int
    {
        Default		= 0x08000000,
        User		= 0x40000000,
        Group		= 0x20000000,		
        System		= 0x10000000,
		None		= 0,	
        All			= 0x70000000,
		/// <summary>
		/// Marks a template that may be used but not overwritten; ORed onto its scope.
		/// </summary>
		READ_ONLY	= 0x04000000,
		/// <summary>
		/// Scopes of the template chooser's scope stage; each takes a bit of its own.
		/// </summary>
		BangImaging	= 0x02000000,
		/// <summary>
		/// Institution 0x01000000 and Organization 0x00800000 are single bits that lie outside All,
		/// so a mask with All does not include them.
		/// </summary>
		Institution	= 0x01000000,
		Organization	= 0x00800000,
    }

	/// <summary>
	/// SUCCESS is zero, and each other value is a distinct single bit from 0x01 to 0x20.
	/// </summary>
	public enum TemplateError
	{
		SUCCESS         = 0x00,
		FAILURE			= 0x01,
		LOAD_ERRORS     = 0x02,
		ALREADY_EXIST   = 0x04,
		UNKNOWN_TEMPLATE = 0x08,
		SOME_FILES_CORRUPT = 0x10,
		ALL_FILES_CORRUPT = 0x20
	}
	
	/// <summary>
	/// The values are spaced 100 apart, from 100 to 500, so numeric comparison ranks priority. A
	/// default-initialized field holds 0, which matches no member.
	/// </summary>
	public enum TemplatePriority
	{
		VeryLow   = 100, //WAS USED FOR PURE GENERIC TEMPLATES 
		Low       = 200,

		Medium    = 300, //WAS USED FOR HYBRID TEMPLATES 
		
		High      = 400, //WAS USED FOR TEMPLATES WITH MANY FIELDS YET FEW CONDITIONS 
		VeryHigh  = 500 //WAS USED FOR SPECIFIC TEMPLATES WITH MANY CONDITIONS 
	};

	/// <summary>
	/// Used for the IMasterTemplate text locations and by IProcessingDocument.AppendData; AboveBody
	/// is zero and the default.
	/// </summary>
	public enum TextLocationOption
	{
		AboveBody = 0,
		BelowBody = 1
	};
    /// <summary>
    /// Returned by ITagReplacer.HowToReplace; the values 0 to 5 are all explicit.
    /// </summary>
    public enum ReplaceMissingDataField
    {
        FieldType = 0,
        MandatoryField = 1,
		DefaultField = 2,
		DO_NOTHING = 3,
		ReplaceWithNAValue = 4,
		NOT_EDITABLE = 5
    };
	/// <summary>
	/// AUTO has no explicit value, so it takes 4, one after ALWAYS_SKIP.
	/// </summary>
	public enum VoiceProfileOfflineSyncMode
	{
		ALWAYS_OFFLINE = 0,
		ALWAYS_ONLINE = 1,
		SHOW_DIALOG = 2,
		ALWAYS_SKIP = 3,
		AUTO
	}
	/// <summary>
	/// Returned by ITagReplacer.identifier and used as the key of the replacer dictionary passed to
	/// ISpeech.Deserialize; DicomTagReplacer is zero.
	/// </summary>
	public enum TagReplacerType
    { 
         DicomTagReplacer,
		 CustomTagReplacer,
		 AutoTextTagReplacer,
         CountTagReplacer,
		 SRTagReplacer,
		 RISTagReplacer
	};
	#endregion

	#region Delegates
	#region Event Handlers
    public delegate void StateEventHandler(object sender, RecorderStateEventArgs args);
	public delegate void SerializeEventHandler(object sender, SerializeEventArgs args);
	public delegate void BufferEventHandler(object sender, BufferEventArgs args);
	public delegate void ResumeEventHandler(object sender, ResumeDictateEventArgs args);
	public delegate void VolumeEventHandler(object sender, VolumeEventArgs args);
	public delegate void RecognizerTypeHandler(object sender, RecognizerEventArgs args);
	public delegate void CommandTextHandler(object sender, CommandTextEventArgs args);


	public delegate void StateChangedHandler(object sender, DictationStateEventArgs args);
	public delegate void InsertDocumentEventHandler(object sender, InsertDocumentArgs args);
	public delegate void MicEventHandler(object sender, MicEventArgs args);
	public delegate void SchemaElementChangedHandler(object o, SchemaElementChangedArgs e);
    public delegate void ReportingEventHandler(object o, BaseEventArgs e);
    public delegate void SpeechAsyncEventHandler(object sender, SpeechAsyncEventArgs args);
    public delegate void OpenSessionEventHandler(object sender, OpenSessionEventArgs args);

    public delegate void QuerySynchronizationEventHandler(object sender, QuerySynchronizationEventArgs args);
    public delegate void SynchronizationEventHandler(object sender, SynchronizationEventArgs args);
    public delegate void SynchronizeAdaptationEventHandler(object sender, SynchronizeAdaptationEventArgs args);
    public delegate void ExportProfileEventHandler(object sender, ExportProfileEventArgs args);
    public delegate void UploadInitialTrainingEventHandler(object sender, UploadInitialTrainingEventArgs args);
	/// <summary>
	/// Unlike most handlers here, it receives no sender or args, only the integer counter.
	/// </summary>
	public delegate void SynchronizationProgressHandler(int progress_counter);
    #endregion

    #region Init / Ready
	public delegate void InitializedHandler(object sender, ReadyEventArgs e);
	public delegate void ReadyForEditingHandler(object sender, ReadyEventArgs e);
	public delegate void ReadyForRecordingHandler(object sender, ReadyEventArgs e);
    #endregion

    #region Recorder                                                                                                                                                   
    /// <summary>
    /// A parameterless callback with no sender or arguments.
    /// </summary>
    public delegate void RecorderAction();
    #endregion

    #region Event Handlers
    public delegate void ErrorHandler(object sender, SpeechErrorEventArgs args);
	public delegate void InitialTrainingEndedHandler(object sender, InitialTrainingEventArgs args);

    public delegate void SectionCreatedHandler(object sender, SectionCreatedArgs e);
    #endregion

	
	#region Workflow Events
	public delegate void WorkflowEventHandler(object o, BaseEventArgs e);
    public delegate void WarningHandler(object sender, SpeechWarningEventArgs args);
	#endregion
   
    /// <summary>
    /// Takes no arguments and passes no sender.
    /// </summary>
    public delegate void PrintPreviewShortcutHandler();

	#endregion

}
