/*
 * Defines the argument and option objects passed with events and editor-opening calls. Most are
 * immutable holders whose values are set in the constructor and read back through getters. The
 * classes deriving from BaseEventArgs hand the base a fixed command string, except
 * WorkflowEventArgs, which takes the caller's. The two creation-argument classes signal failure
 * through a null payload rather than a separate flag. PhoneticTranscription converts a list of
 * transcriptions to and from one semicolon-joined string, the form FieldDataSource writes to a
 * field. OpenEditorOptions groups editor settings, and OpenMasterTemplateEditorOptions changes
 * only its function mode.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Infra;

namespace REPINFRA
{
	//
	// Summary description for PropertyEventArgs.
	//
	public class PropertyEventArgs: EventArgs
	{
		string m_propertyName;
		string m_propertyValue;
	
		/// <summary>
		/// Both name and value are kept as strings with no conversion, so typed values must be
		/// formatted by the caller.
		/// </summary>
		public PropertyEventArgs(string _propertyName, string _propertyValue)
		{
			m_propertyName = _propertyName;
			m_propertyValue = _propertyValue;
		}

		public string Name { get{ return m_propertyName; } }
		public string Value { get{ return m_propertyValue; } }
	}

	/// <summary>
	/// Summary description for PropertyChangedEventArgs.
	/// </summary>
	public class PropertyChangedEventArgs: PropertyEventArgs
	{
		string m_propertyOldValue;

		public PropertyChangedEventArgs(string _propertyName, string _propertyValue, string oldValue)
			: base(_propertyName, _propertyValue)
		{
			// The value before the change, so handlers can compare it with the inherited Value.
			m_propertyOldValue = oldValue;
		}

		public string OldValue { get{ return m_propertyOldValue; } }
	}

	/// <summary>
	/// Summary description for SectionCreatedArgs.
	/// </summary>
	public class SectionCreatedArgs: EventArgs
	{
		ISection m_section;
		
		/// <summary>
		/// Passing null marks creation as failed; Failed is computed from the stored reference on
		/// each read, so it always agrees with Section.
		/// </summary>
		public SectionCreatedArgs(ISection section)
		{
			m_section = section;
		}
		
		public ISection Section { get { return m_section; } }
		
		//
		// indicates Section creation failure
		//
		public bool Failed { get { return m_section == null; } }
	}
	
	/// <summary>
	/// Summary description for FieldCreatedArgs.
	/// </summary>
	public class FieldCreatedArgs: EventArgs
	{
		IField m_field;
		
		/// <summary>
		/// Same scheme as SectionCreatedArgs: a null field means creation failed.
		/// </summary>
		public FieldCreatedArgs(IField field)
		{
			m_field = field;
		}
		
		public IField Field { get { return m_field; } }
		
		//
		// indicates Field creation failure
		//
		public bool Failed { get { return m_field == null; } }
	}
	
	/// <summary>
	/// Summary description for ReadyEventArgs.
	/// </summary>
	public class ReadyEventArgs: EventArgs
	{
		bool m_bFailed;
		
		/// <summary>
		/// Failure here is an explicit flag because there is no payload that could be tested for
		/// null.
		/// </summary>
		public ReadyEventArgs(bool failed)
		{
			m_bFailed = failed;
		}
		
		public bool Failed { get { return m_bFailed; } }
	}
	
	/// <summary>
	/// Summary description for InsertDocumentArgs.
	/// </summary>
	public class InsertDocumentArgs: BaseEventArgs
	{
		IDocumentTemplate m_template_obj;
		bool			  m_replace_tags;
		bool			  m_bApplyColorCoding;
		
		/// <summary>
		/// The command id passed to the base is fixed, so every instance carries the same id and
		/// only the template and the two flags vary.
		/// </summary>
		public InsertDocumentArgs(IDocumentTemplate template_obj, bool bReplaceTags, bool bApplyColorCoding) 
			: base("speech.insert.document")
		{
			m_template_obj = template_obj;
			m_replace_tags = bReplaceTags;
			m_bApplyColorCoding = bApplyColorCoding;
		}
		
		public IDocumentTemplate DocumentTemplate { get { return m_template_obj; } }
		public bool IsReplaceTags { get { return m_replace_tags; } }
		public bool IsApplyColorCoding { get { return m_bApplyColorCoding; } }
	}

	/// <summary>
	/// This is used to carry phonetic transcription around.
	/// </summary>
	public class PhoneticTranscription
	{
		private string m_DisplayName;
		private StringCollection m_PhoneticTranscription;

		public PhoneticTranscription(string _DisplayName)
		{
			m_DisplayName = _DisplayName;
			m_PhoneticTranscription = new StringCollection();
		}

		/// <summary>
		/// The given collection is stored as is, not copied, so later changes by the caller show
		/// through Transcription.
		/// </summary>
		public PhoneticTranscription(string _DisplayName, StringCollection _PhoneticTranscription)
		{
			m_DisplayName = _DisplayName;
			m_PhoneticTranscription = _PhoneticTranscription;
		}

		public string Name { get{ return m_DisplayName; } }
		public StringCollection Transcription { get{ return m_PhoneticTranscription; } }

		/// <summary>
		/// Puts a semicolon between each pair of items: the loop appends all but the last followed
		/// by ';', then appends the last alone, so ["a","b","c"] gives "a;b;c", and an empty
		/// collection gives an empty string.
		/// </summary>
		public static string CollectionToString(StringCollection col)
		{
			int count = col.Count;

			if (count == 0)
			{
				return string.Empty;
			}

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < count-1; i++)
			{
				sb.Append(col[i]);
				sb.Append(';');
			}

			sb.Append(col[count-1]);

			return sb.ToString();
		}

		/// <summary>
		/// Splits on ';', reversing CollectionToString for items that contain no semicolon; an
		/// empty string yields a collection holding one empty item, so an empty collection does not
		/// survive the round trip unchanged.
		/// </summary>
		public static StringCollection StringToCollection(string s)
		{
			StringCollection col = new StringCollection();
			col.AddRange(s.Split(';'));

			return col;
		}
	}
	
	/// <summary>
	/// Summary description for DocumentArgs.
	/// </summary>
	public class DocumentArgs: EventArgs
	{
		private IDocument m_doc;

		public DocumentArgs(IDocument doc)
		{
			m_doc = doc;
		}

		public IDocument document { get { return m_doc; } }
	}
		
	/// <summary>
	/// Options used when opening an editor.
	/// </summary>
	public class OpenEditorOptions
	{
		protected bool m_bUseDocumentPool;
		protected bool m_bIntegrateSpellChecker;
		protected EditorFunctionMode m_editorFunctionMode;
		protected bool m_bApplyColorCoding;
		protected bool m_bUseAccuracyTrainer;
		protected bool m_bEnableAddReportingCRN;
		protected bool m_bForceRemovingWhitespaceCharacters;
		protected bool m_bEnableSpecialWords;

		/// <summary>
		/// Stays null unless a constructor that takes replacers is used.
		/// </summary>
		protected System.Collections.Generic.Dictionary<TagReplacerType, ITagReplacer> m_tagReplacers;
		/// <summary>
		/// Default form: report-editor mode, every switch off and no tag replacers; the document
		/// flags remain all false from their field initializer.
		/// </summary>
		public OpenEditorOptions()
		{
			m_bUseDocumentPool = false;
			m_bIntegrateSpellChecker = false;
			m_editorFunctionMode = EditorFunctionMode.ReportEditor;
			m_bApplyColorCoding = false;
			m_bUseAccuracyTrainer = false;
			m_bEnableAddReportingCRN = false;
			m_tagReplacers = null;
		}

		/// <summary>
		/// Sets only the pool and spell-checker switches; every other field keeps its type default,
		/// and the document flags stay all false.
		/// </summary>
		public OpenEditorOptions(bool _bUseDocumentPool, bool _bIntegrateSpellChecker)
		{
			m_bUseDocumentPool = _bUseDocumentPool;
			m_bIntegrateSpellChecker = _bIntegrateSpellChecker;
		}

		/// <summary>
		/// Chains to the two-switch constructor first, then adds the replacers, color coding,
		/// accuracy trainer and CRN switch.
		/// </summary>
		public OpenEditorOptions(bool _bUseDocumentPool, bool _bIntegrateSpellChecker, 
			Dictionary<TagReplacerType, ITagReplacer> _tagReplacers, bool _bApplyColorCoding, bool _bUseAccuracyTrainer, bool _bEnableAddReportingCRN)
			:this(_bUseDocumentPool, _bIntegrateSpellChecker)
		{
			m_tagReplacers = _tagReplacers;
			m_bApplyColorCoding = _bApplyColorCoding;
			m_bUseAccuracyTrainer = _bUseAccuracyTrainer;
			m_bEnableAddReportingCRN = _bEnableAddReportingCRN;
		}

		/// <summary>
		/// The report editor's form: the replacers, color coding and CRN as above; the document's own
		/// behaviour flags and the message filter are kept for the editor component to read.
		/// </summary>
		public OpenEditorOptions(bool _bToSplitTablesAtNewline, bool _bEnableFormFields,
			Dictionary<TagReplacerType, ITagReplacer> _tagReplacers, bool _bApplyColorCoding, bool _bWordwrap,
			bool _bEnableReportingCRN, bool _bHighlightEditedText, bool _bUsePublicFont, bool _bHonorRepConfig,
			bool _bEnablePrior, bool _bShowObjectPlaceholders, MessageFilterOptions _msgFilterOptions)
			: this()
		{
			m_tagReplacers = _tagReplacers;
			m_bApplyColorCoding = _bApplyColorCoding;
			m_bEnableAddReportingCRN = _bEnableReportingCRN;
			// The array order follows the getters below, not the parameter list: Wordwrap is the
			// fifth parameter but sits at index 2, so a new flag needs its slot and its getter
			// kept in step.
			m_documentFlags = new bool[] { _bToSplitTablesAtNewline, _bEnableFormFields, _bWordwrap, _bHighlightEditedText,
				_bUsePublicFont, _bHonorRepConfig, _bEnablePrior, _bShowObjectPlaceholders };
			m_msgFilterOptions = _msgFilterOptions;
		}
		/// <summary>
		/// Field initializers run before every constructor body, so constructors that don't replace
		/// the array still get eight false flags and the getters never index out of range.
		/// </summary>
		private bool[] m_documentFlags = new bool[8];
		private MessageFilterOptions m_msgFilterOptions;
		public bool SplitTablesAtNewline { get { return m_documentFlags[0]; } }
		public bool EnableFormFields { get { return m_documentFlags[1]; } }
		public bool Wordwrap { get { return m_documentFlags[2]; } }
		public bool HighlightEditedText { get { return m_documentFlags[3]; } }
		public bool UsePublicFont { get { return m_documentFlags[4]; } }
		public bool HonorRepConfig { get { return m_documentFlags[5]; } }
		public bool EnablePrior { get { return m_documentFlags[6]; } }
		public bool ShowObjectPlaceholders { get { return m_documentFlags[7]; } }
		public MessageFilterOptions MsgFilterOptions { get { return m_msgFilterOptions; } }

		public bool UseDocumentPool{	get{	return m_bUseDocumentPool;	}}
		public bool IntegrateSpellChecker{	get {return m_bIntegrateSpellChecker;} }
		/// <summary>
		/// Only color coding and the accuracy trainer can be changed after construction; every
		/// other option is read-only.
		/// </summary>
		public bool ApplyColorCoding{ get { return m_bApplyColorCoding;} set { m_bApplyColorCoding = value; } }
		public bool UseAccuracyTrainer{ get { return m_bUseAccuracyTrainer; } set { m_bUseAccuracyTrainer = value; } }
		public bool EnableAddReportingCRN { get { return m_bEnableAddReportingCRN; } }
		public EditorFunctionMode FunctionMode { get { return m_editorFunctionMode; } }
		public System.Collections.Generic.Dictionary<TagReplacerType, ITagReplacer> TagReplacers { get { return m_tagReplacers; } }
	}

	public class OpenMasterTemplateEditorOptions : OpenEditorOptions
	{
		/// <summary>
		/// The implicit base() call first sets report-editor mode and clears the switches; this
		/// body then switches the mode to master-template editing.
		/// </summary>
		public OpenMasterTemplateEditorOptions()
		{
			m_bEnableAddReportingCRN = false;
			m_editorFunctionMode = EditorFunctionMode.MasterTemplateEditor;
		}
	}

	/// <summary>
	/// Summary description for WorkflowEventArgs.
	/// </summary>
	public class WorkflowEventArgs : BaseEventArgs
	{
		private bool m_bAdvanceWorkList;
		/// <summary>
		/// Unlike the other BaseEventArgs subclasses in this file, the command id comes from the
		/// caller, together with the advanceWorkList flag.
		/// </summary>
		public WorkflowEventArgs (string cmdId, bool bAdvanceWorklist)
			:base(cmdId)
		{
			m_bAdvanceWorkList = bAdvanceWorklist;
		}

		public bool advanceWorkList
		{
			get { return m_bAdvanceWorkList;}
		}
	}

	public class BlockUIEventArgs : BaseEventArgs
	{
		private bool m_IsBlock;
		/// <summary>
		/// Both true and false travel under the same fixed command id, so handlers must read
		/// IsBlock to tell them apart.
		/// </summary>
		public BlockUIEventArgs(bool _IsBlock)
			:base("workflow.block.ui")
		{
			m_IsBlock = _IsBlock;
		}

		public bool IsBlock
		{
			get { return m_IsBlock;}
		}

	}

	public class AddReprotingCrnEventArgs : BaseEventArgs
	{
		private string m_CrnText;
		public AddReprotingCrnEventArgs(string _crnText)
			:base("reporting.add.reporting.crn.notification")
		{
			m_CrnText = _crnText;
		}

		public string CrnText
		{
			get { return m_CrnText; }
		}
	}

	public class TransactionsCounterEventArgs : BaseEventArgs
	{
		private int m_TransactionsCounter;
		public TransactionsCounterEventArgs(int transactionsCounter)
			:base("reporting.transaction.counter.changed")
		{
			m_TransactionsCounter = transactionsCounter;
		}

		public int TransactionsCounter
		{
			get { return m_TransactionsCounter; }
		}
	}

	public class DictateReportWithoutStudyEventArgs : BaseEventArgs
	{
		private IOD_MsgWrapper m_IOD_MessageWrapper;
		public DictateReportWithoutStudyEventArgs(IOD_MsgWrapper IOD_messageWrapper)
			: base("reporting.dictate.report.without.study")
		{
			m_IOD_MessageWrapper = IOD_messageWrapper;
		}

		public IOD_MsgWrapper IOD_MessageWrapper
		{
			get { return m_IOD_MessageWrapper; }
		}
	}

	public class LoadAdditionalStudiesEventArgs : BaseEventArgs
	{
		private System.Collections.Generic.List<string> m_StudyInstanceUIDList;
		/// <summary>
		/// The list is stored by reference, so the caller and every handler share the same list.
		/// </summary>
		public LoadAdditionalStudiesEventArgs(System.Collections.Generic.List<string> siuidList)
			: base("reporting.load.additional.studies")
		{
			m_StudyInstanceUIDList = siuidList;
		}

		public System.Collections.Generic.List<string> StudyInstanceUIDList
		{
			get { return m_StudyInstanceUIDList; }
		}
	}
}
