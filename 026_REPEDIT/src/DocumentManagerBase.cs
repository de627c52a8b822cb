using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Infra;
using AWINLib;
using Talredex;
using WLLib;
using Workflow;
using REPINFRA;
using REPSTOR;
using CFGLib;
using UPLib;
using SECMCOMLib;
using LNGM;
using REPUI;
using DevComponents.DotNetBar;

namespace REPEDIT {
    /// <summary>
    /// Serialized through GetObjectData and the protected deserializing constructor. Most fields
    /// are NonSerialized and must be rebuilt after loading by Init and Deserialize. Only the
    /// version pair, user names, init mode, custom tag dictionary, text locations and master
    /// template GUID travel in the SerializationInfo.
    /// </summary>
    [Serializable]
    public class DocumentManagerBase : AbstractExecuter    {
        /// <summary>
        /// Outcome of audio document initialisation. The parameterless form leaves Result null and
        /// Status at its default value; the exception form sets Status to FAILURE.
        /// </summary>
        public class InitAudioDocumentEventArgs : EventArgs {
            private System.Exception m_ex = null;
            private Status m_status;

            public InitAudioDocumentEventArgs() {}

            public InitAudioDocumentEventArgs(System.Exception ex) {
                m_ex = ex;
                m_status = Status.FAILURE;
            }

            public System.Exception Result {
                get { return m_ex; }
            }

            public Status Status {
                get { return m_status; }
            }
        }

        /// <summary>
        /// Logs the current document bar name, or that the bar is null, and only when the package
        /// log level is Debug. Every message starts with CloseTextDocument whatever the caller, so
        /// the method argument is what tells the call sites apart in the log.
        /// </summary>
        private void debug_print_document_bar(string method) {
            if (Infra.Log.GetMsgLevel(PackageID.REPEDIT) == LogLevel.Debug) {
                if (m_DocumentBar != null) {
                    Infra.Log.Debug(PackageID.REPEDIT, String.Format("CloseTextDocument method = {0} m_DocumentBar.Name = {1}",
                        method, m_DocumentBar.Name));
                } else {
                    Infra.Log.Debug(PackageID.REPEDIT, String.Format("CloseTextDocument m_DocumentBar is now null!!! method = {0}",
                        method));
                }
            }
        }

        public delegate void InitAudioDocumentHandler(object o, InitAudioDocumentEventArgs args);
        public delegate void TransactionCompleteHandler(object sender, CompletionEventArgs e);
        /// <summary>
        /// Outcome of a workflow or spool transaction. The command id goes to BaseEventArgs. Only
        /// DoWorkflowTransition supplies an exception; the derived Sign, Close and Saved arguments
        /// pass null for it.
        /// </summary>
        public class CompletionEventArgs : BaseEventArgs {
            private Status m_status;
            private string m_error_message;
            private TransitionID m_transition_id;
            private System.Exception m_exception;

            public CompletionEventArgs(string commandId,
                TransitionID transition_id,
                Status status,
                string error_message,
                System.Exception ex) : base(commandId) {
                m_transition_id = transition_id;
                m_status = status;
                m_error_message = error_message;
                m_exception = ex;
            }

            public Status Status {
                get { return m_status; }
            }

            public string ErrorMessage {
                get { return m_error_message; }
            }

            public TransitionID TransitionID {
                get { return m_transition_id; }
            }

            public System.Exception Exception {
                get { return m_exception; }
            }
        }
        /// <summary>
        /// Used to marshal RemoveFromUI onto the form's thread through Invoke.
        /// </summary>
        private delegate Infra.Status RemoveFromUIDelegate();
        public delegate void CloseCompleteHandler(object sender, CloseEventArgs e);
        public delegate void SaveCompleteHandler(object sender, SavedEventArgs e);
        public delegate void SignCompleteHandler(object sender, SignEventArgs e);

        /// <summary>
        /// Its command id matches the one Sign and PreliminarySign put into
        /// DoWorkflowTransitionParams, so the spooled path and the workflow path report under the
        /// same id.
        /// </summary>
        public class SignEventArgs : CompletionEventArgs {
            public SignEventArgs(TransitionID transition_id,
                Status status,
                string error_message) :
                base("workflow.sign.complete", transition_id, status, error_message, null) {}
        }

        /// <summary>
        /// Shares its command id with Close, Transcribe and DoneTranscribe, which all use
        /// workflow.close.complete in DoWorkflowTransitionParams.
        /// </summary>
        public class CloseEventArgs : CompletionEventArgs {
            public CloseEventArgs(TransitionID transition_id,
                Status status,
                string error_message) :
                base("workflow.close.complete", transition_id, status, error_message, null) {}
        }
        
        /// <summary>
        /// The transition is fixed to SAVE_TRNS because only EnqueueSave's callback raises this
        /// event.
        /// </summary>
        public class SavedEventArgs : CompletionEventArgs {
            public SavedEventArgs(
                Status status, 
                string error_message) :
                base("workflow.save.complete", TransitionID.SAVE_TRNS, status, error_message, null) { }
        }
        
        /// <summary>
        /// Lets CloseTextDocument call itself again on the form's thread, returning the status
        /// through Invoke.
        /// </summary>
        private delegate Infra.Status CloseTextDocumentDelegate(bool bReplaceTemplate);
        /// <summary>
        /// Used with BeginInvoke, so the caller does not wait for the bar to be hidden.
        /// </summary>
        private delegate void hide_document_bar_delegate();
        /// <summary>
        /// Carries the native message core across ThreadHelper.Invoke to the UI thread and brings
        /// back any exception thrown there, so update_replacers can rethrow it on the calling
        /// thread.
        /// </summary>
        private class update_dicom_tag_replacer_params {
            private nint m_msg_core = System.IntPtr.Zero;
            private System.Exception m_ex = null;

            public update_dicom_tag_replacer_params(nint msg_core) {
                m_msg_core = msg_core;
            }

            public nint MsgCore { 
                get { return m_msg_core; }
            }

            public System.Exception Ex {
                get { return m_ex; }
                set { m_ex = value; }
            }
        }
        private delegate void update_dicom_tag_replacer_delegate(update_dicom_tag_replacer_params p);

        /// <summary>
        /// Selects the tag name prefix in UpdateCustomTagDictionary: Preliminary gives PRELIM_,
        /// Final gives FINAL_, and Current adds no prefix.
        /// </summary>
        private enum UserIdType {
            Preliminary = 0,
            Final = 1,
            Current = 2
        }
        
        #region attributes

        /// <summary>
        /// Replacers used to open and late-replace the document: DICOM, custom, auto-text and SR,
        /// keyed by type. Not serialized, so Deserialize rebuilds them from the restored custom
        /// tags.
        /// </summary>
        [NonSerialized]
        protected Dictionary<TagReplacerType, ITagReplacer> m_tagReplacers = null;

        /// <summary>
        /// Handed to the open document as its AutoTextTagReplacers. Holds DICOM, custom and
        /// auto-text replacers but no SR replacer.
        /// </summary>
        [NonSerialized]
        protected Dictionary<TagReplacerType, ITagReplacer> m_autoTextTagReplacers = null;

        [NonSerialized]
        protected IEditor m_editor;

        [NonSerialized]
        protected Report m_report = null;

        [NonSerialized]
        protected IDocument m_document = null;

        /// <summary>
        /// Set only in append mode by InitAddendumDocument; it holds the existing report content
        /// and is shown read-only beside the editable addendum.
        /// </summary>
        [NonSerialized]
        protected IDocument m_addendum_document = null;

        [NonSerialized]
        protected ReportingForm m_form = null;

        /// <summary>
        /// Docking bar hosting the document tab. AddToForm or AddBar sets it, hide_document_bar
        /// hides it and RemoveFromUI clears it.
        /// </summary>
        [NonSerialized]
        protected DevComponents.DotNetBar.Bar m_DocumentBar = null;

        [NonSerialized]
        protected IAutoTextTemplateContainer m_AutoTextContainer;

        /// <summary>
        /// Reset before each CloseTextDocument and set by notify_close_finished once every pending
        /// document has raised its closed event. CloseInBackground and perform_generic_sign block
        /// on it.
        /// </summary>
        [NonSerialized]
        private ManualResetEvent m_eventWaitForClose = new ManualResetEvent(false);

        /// <summary>
        /// Document parsed by EarlyReplaceTags with tags already replaced. When present,
        /// init_text_document opens its contents instead of parsing the report text again.
        /// </summary>
        [NonSerialized]
        protected IDocumentReplaceTags m_offlineDocument = null;

        /// <summary>
        /// Chooses new, edit or append behaviour throughout; it is serialized and may be
        /// overwritten by DocumentRecovered.
        /// </summary>
        protected EditorMode m_initMode;

        [field: NonSerialized()]
        public event ClosedHandler ClosedTextDocumentEvent;

        /// <summary>
        /// Read once from configuration in the static constructor and shared by every instance; it
        /// is passed to ReplaceAddendumTags.
        /// </summary>
        [NonSerialized]
        private static bool m_bMergeAddendumToStart = false;

        /// <summary>
        /// Shared by all instances; the getter builds it on first use if the static constructor
        /// left it null.
        /// </summary>
        [NonSerialized]
        protected static Dictionary<KeyValuePair<string,string>, KeyValuePair<string,string>> m_LateReplaceDictionary = null;

        /// <summary>
        /// Template filled from report tags by build_report_title to make tab titles.
        /// </summary>
        [NonSerialized]
        private static string m_TitleTemplate;
        /// <summary>
        /// The background session context, workflow engine, wrapped context and executer id are
        /// built by PrepareBackgroundTask on a pool thread from the session saved at
        /// m_LoadLocalPath. The engine is disposed and nulled after each DoWorkflowTransition, so
        /// each transition builds it again.
        /// </summary>
        [NonSerialized]
        protected WL_IContext m_backgroundContext = null;
        [NonSerialized]
        protected WorkflowEngine m_workflowEngine = null;
        [NonSerialized]
        protected RepContextInstance m_backgroundRepContext = null;
        [NonSerialized]
        protected int m_backgroundExecuterId = -1;
        /// <summary>
        /// Non-null only while the constructor builds the custom tags, so UpdateCustomTagDictionary
        /// reuses that one instance. Elsewhere UpdateCustomTagDictionary creates a temporary one
        /// and clears it again.
        /// </summary>
        [NonSerialized]
        protected IComSecurityManager m_secm_if = null;


        /// <summary>
        /// Taken from the logged-in user in the constructor. The first and last names are
        /// serialized and passed to PrepareForSign, PrepareForSave and the spool transactions; the
        /// login is not serialized and Init replaces it.
        /// </summary>
        private string m_userFirstName = string.Empty;
        private string m_userLastName = string.Empty;
        private string m_userLogin = string.Empty;
        
        /// <summary>
        /// Written by GetObjectData; the deserializing constructor requires exactly these two
        /// values and otherwise throws NotSupportedException.
        /// </summary>
        private string m_majorVersion = "mp_11.3";
        private string m_minorVersion = "1.5";

        /// <summary>
        /// Holds the copy produced by PerformSave.
        /// </summary>
        [NonSerialized]
        private Report m_serializedReport = null;

        /// <summary>
        /// Folder the session context and report were serialized to. PrepareBackgroundTask
        /// deserializes the context from it, SetReportSaveToken treats a non-empty value like a new
        /// report, and SPOOL recovery clears it.
        /// </summary>
        [NonSerialized]
        protected string m_LoadLocalPath = string.Empty;

        /// <summary>
        /// Regenerated as a new GUID each time the document is added to a bar.
        /// </summary>
        [NonSerialized]
        private string m_PanelId;
        [NonSerialized]
        private string m_document_title;

        /// <summary>
        /// True only for instances built by the deserializing constructor. It makes
        /// CloseTextDocument and update_replacers run on the calling thread instead of marshalling
        /// to the form.
        /// </summary>
        [NonSerialized]
        private bool m_bIsInBackround = false;

        [NonSerialized]
        private enTransactionStage m_transactionStage;

        /// <summary>
        /// The analysis and key image data are filled by CopyAnalysis and CopyKeyImages, passed to
        /// RenderReport in export_report, and written beside the serialized report. The Empty value
        /// means there is none.
        /// </summary>
        [NonSerialized]
        Infra.RawData m_dataAnalysisReport = Infra.RawData.Empty;
        [NonSerialized]
        Infra.RawData m_dataKeyImages = Infra.RawData.Empty;
        /// <summary>
        /// Snapshot taken by PrepareForStore and used by SaveRecoveryDocumentData when serializing
        /// the document fails during confirm.
        /// </summary>
        [NonSerialized]
        private Infra.RawData m_RtfDocument = Infra.RawData.Empty;

        /// <summary>
        /// Serialized, as a TagReplacerDataItem array, because the custom tag replacers are rebuilt
        /// from it after deserialization.
        /// </summary>
        CustomTagDictionary m_CustomTagDictionary = null;

        /// <summary>
        /// Format for the DATETIME custom tag written at sign time.
        /// </summary>
        [NonSerialized]
        private static string m_sDefaultDateTimeFormat;
        [NonSerialized]
        protected RecoveryHelper m_recoveryHelper;
        [NonSerialized]
        private Exception m_workflowException = null;
        [NonSerialized]
        private MultipleAccessionsManager m_multipleAccessionsManager;

        [NonSerialized]
        private static string m_PlainTextExportFormat;
        [NonSerialized]
        protected static string m_sAudioFileFormat = string.Empty;
        [NonSerialized]
        protected Infra.RawData m_MasterTemplateData;
        /// <summary>
        /// The addendum and preliminary locations and the master template GUID are copied from the
        /// master template setter. They are serialized, while the template contents are written as
        /// separate files.
        /// </summary>
        protected TextLocationOption m_AddendumLocation;
        protected TextLocationOption m_PreliminaryLocation;
        protected string m_MasterTemplateGUID;
        [NonSerialized]
        protected Infra.RawData m_AddendumMasterTemplateData;
        [NonSerialized]
        protected Infra.RawData m_PreliminaryMasterTemplateData;
        /// <summary>
        /// Number of documents whose closed event is still awaited. CloseTextDocument sets it, and
        /// remove_document and remove_addendum_document decrement it.
        /// </summary>
        [NonSerialized]
        private int m_iDocumentsWaitingForClose;
        [NonSerialized]
        private static string m_sDistributionExportFormat;
        [NonSerialized]
        private IMasterTemplateContainer m_MasterTemplateContainer;
        /// <summary>
        /// Passed to each spool transaction as its name string.
        /// </summary>
        [NonSerialized]
        private enReportingApplicationType m_applicationType;
        [NonSerialized]
        private bool disposed;
        [NonSerialized]
        private bool m_bDocumentEncrypted;
        /// <summary>
        /// Enables the RTF snapshot in PrepareForStore.
        /// </summary>
        [NonSerialized]
        private static bool m_bRtfRecoveryPatch = false;
        [NonSerialized]
        protected TemplateManager m_TemplateManager;
        [NonSerialized]
        private LinkedStudiesInfo m_linkedStudiesInfo;
        [NonSerialized]
        protected bool m_bAsyncAudioInitialization;
        #endregion

        /// <summary>
        /// Reads process-wide editor settings once, before the type is first used. A failed read in
        /// a try block leaves the field at its initial value: false for the merge flag and null for
        /// the title template and plain text format. The enable_rtf_recovery read is the exception:
        /// on failure it is set to true explicitly.
        /// </summary>
        static DocumentManagerBase() {
            CFG_ITree cfg = new UP_ManagerClass();
            try {
                // The integer setting, 0 by default, goes through Convert.ToBoolean, so any
                // non-zero value such as 1 turns merging on.
                m_bMergeAddendumToStart = Convert.ToBoolean(cfg.get_DefaultIntValue("reports\\merge_addendum_to_start", 0));
            } catch (Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "DocumentManagerBase failed to read merge addendum to start.", e);
            }

            try {
                // The default is three comma-separated #...# groups of tag names;
                // build_report_title hands the whole string to TextReplaceUtil.ReplaceTags.
                m_TitleTemplate = cfg.get_DefaultValue("reports\\title_template",
                    "#EVVINEX_REPORT_VERSION_STATUS|EVVINEX_REPORT_STATUS|EVVINEX_STUDY_STATUS|MODALITIES_IN_STUDY#," +
                    "#IMAGE_DATE:d|STUDY_DATE:d#," +
                    "#IMAGE_TIME:t|STUDY_TIME:t#");
            } catch (Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "DocumentManagerBase failed to read title template.", e);
            }

            // Builds the shared late replace dictionary here. The LateReplaceDictionary getter
            // repeats the null check, so it never hands out null.
            if (m_LateReplaceDictionary == null) {
                InitializeTagReplacementDictionary();
            }

            try {
                m_PlainTextExportFormat = cfg.get_DefaultValue("reports\\editor\\plain_text_export_format",
                    "html");
            } catch (Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "DocumentManagerBase failed to read plain text export format.", e);
            }

            // The audio format, distribution format and datetime format fall back to CELP, txt and
            // G when the keys are absent.
            m_sAudioFileFormat = cfg.get_DefaultValue("reports\\speech\\audio_file_format",
                "CELP");

            m_sDistributionExportFormat = cfg.get_DefaultValue("reports\\distribution_file_type", 
                "txt");
            
            m_sDefaultDateTimeFormat = cfg.get_DefaultValue("reports\\editor\\datetime_format", "G");

            try {
                // Defaults to 1, so the RTF snapshot is on unless configuration turns it off.
                m_bRtfRecoveryPatch = Convert.ToBoolean(cfg.get_DefaultIntValue(@"reports\\editor\\tx_memory_patch\\enable_rtf_recovery", 1));
            } catch (Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "failed to convert enable_rtf_recovery, default to 'true'", e);
                m_bRtfRecoveryPatch = true;
            }
        }

        /// <summary>
        /// Builds the dictionary on demand if it is still null.
        /// </summary>
        public static Dictionary<KeyValuePair<string,string>, KeyValuePair<string,string>> LateReplaceDictionary {
            get {
                if (m_LateReplaceDictionary == null) {
                    InitializeTagReplacementDictionary();
                }
                return m_LateReplaceDictionary;
            }
        }

        /// <summary>
        /// Builds the late replace set from configuration. Each filter subtree supplies a name and
        /// each of its code subtrees a code, and the pair (name, code) is stored as both key and
        /// value. Filters or codes whose value is missing or empty are skipped, and a repeated pair
        /// overwrites itself through the indexer. Example: a filter named X with codes A and B
        /// gives two entries, (X, A) and (X, B).
        /// </summary>
        private static void InitializeTagReplacementDictionary() {
            // Assigned before the try, so after a missing filter tree or an exception the
            // dictionary stays empty rather than null, and the getter does not rebuild it.
            m_LateReplaceDictionary = new Dictionary<KeyValuePair<string,string>, KeyValuePair<string,string>>();
            try {
                CFG_ITree cfg = new CFG_CFGClass();
                CFG_ITree filterTree = cfg.get_SubTree("imaginet\\system\\applications\\mediprime\\reports\\tag replace\\late replace filter");
                if (filterTree == null) {
                    Infra.Log.Warning(PackageID.REPEDIT, "DocumentManagerBase static ctor failed to locate late replace filter.");
                    return;
                }

                // The empty path counts the direct children of this node.
                int iFilterCount = filterTree.get_SubTreeNum(string.Empty);
                for (int iFilter = 0; iFilter < iFilterCount; iFilter++) {
                    CFG_ITree filter = filterTree.get_SubTrees(string.Empty, iFilter);
                    if (filter == null) {
                        continue;
                    }

                    string sName = filter.get_DefaultValue("name", string.Empty);
                    if (sName == string.Empty) {
                        continue;
                    }

                    int iCodeCount = filter.get_SubTreeNum(string.Empty);
                    for (int iCode = 0; iCode < iCodeCount; iCode++) {
                        CFG_ITree codeTree = filter.get_SubTrees(string.Empty, iCode);
                        if (codeTree == null) {
                            continue;
                        }

                        string sCode = codeTree.get_DefaultValue("code", string.Empty);
                        if (sCode == string.Empty) {
                            continue;
                        }

                        KeyValuePair<string,string> entry = new KeyValuePair<string,string>(sName, sCode);
                        m_LateReplaceDictionary[entry] = entry;
                    }
                }
            } catch (Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "DocumentManagerBase static ctor failed.", e);
            }
        }

        #region constructors
        /// <summary>
        /// Binds the manager to an editor, report and form, reads the logged-in user, and builds
        /// the per-user custom tags and both replacer sets. Order matters here: m_report and
        /// m_userLogin must be set before BuildCustomTagDictionary, and m_CustomTagDictionary must
        /// exist before the replacers that are built from it.
        /// </summary>
        public DocumentManagerBase(EditorMode initMode,
            IEditor editor,
            Report report,
            ReportingForm form,
            IAutoTextTemplateContainer autoTextContainer,
            string LoadLocalPath,
            RecoveryHelper recoveryHelper,
            MultipleAccessionsManager multipleAccessionsManager,
            IMasterTemplate masterTemplate,
            IAddendumMasterTemplate addendumMasterTemplate,
            IPreliminaryMasterTemplate preliminaryMasterTemplate,
            IMasterTemplateContainer masterTemplateContainer,
            enReportingApplicationType applicationType) {
            Infra.Log.Notice(PackageID.REPEDIT, "DocumentManagerBase entered init mode = " + initMode + ".");

            m_initMode = initMode;
            m_report = report;
            m_editor = editor;
            m_AutoTextContainer = autoTextContainer;
            m_form = form;
            m_tagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
            // Kept in the field while BuildCustomTagDictionary runs, so UpdateCustomTagDictionary
            // reuses this one security manager rather than creating one per user. It is cleared
            // right after.
            m_secm_if = new CComSecurityManagerClass();
            m_userFirstName = m_secm_if.GetUserDetails().FirstName();
            m_userLastName = m_secm_if.GetUserDetails().LastName();
            m_userLogin = m_secm_if.GetUserDetails().LoginName();
            m_CustomTagDictionary = BuildCustomTagDictionary();
            m_secm_if = null;
            m_applicationType = applicationType;
            m_LoadLocalPath = LoadLocalPath;
            m_recoveryHelper = recoveryHelper;
            m_multipleAccessionsManager = multipleAccessionsManager;
            // These setters also cache the template data, locations and GUID, which are later
            // serialized or written to files.
            MasterTemplate = masterTemplate;
            AddendumMasterTemplate = addendumMasterTemplate;
            PreliminaryMasterTemplate = preliminaryMasterTemplate;
            m_MasterTemplateContainer = masterTemplateContainer;

            // The editor's replacers share m_CustomTagDictionary; the auto-text set below is built
            // separately from the same report and dictionary.
            initialize_tag_replacers(m_tagReplacers, m_report, m_AutoTextContainer, m_CustomTagDictionary);
            initialize_autotext_tag_replacers(report);

            Infra.Log.Notice(PackageID.REPEDIT, "DocumentManagerBase exit.");
       }

        /// <summary>
        /// Supplies what serialization does not carry: the editor, template manager, login,
        /// encryption flag and linked-study info. It must run before Deserialize, which calls
        /// m_TemplateManager, and before export_report and save_report, which read
        /// m_linkedStudiesInfo. The login given here is what UpdateCustomTagsForSign later writes
        /// into the signer tags.
        /// </summary>
        public void Init(IEditor editor,
            TemplateManager templateManager,
            string userId,
            bool bDocumentEncrypted,
            LinkedStudiesInfo linkedStudiesInfo) {
            m_editor = editor;
            m_AutoTextContainer = templateManager.AutoTextContainer;
            m_MasterTemplateContainer = templateManager.MasterTemplateContainer;
            m_userLogin = userId;
            m_bDocumentEncrypted = bDocumentEncrypted;
            m_TemplateManager = templateManager;
            m_linkedStudiesInfo = linkedStudiesInfo;
        }
        #endregion

        #region serialization

        /// <summary>
        /// Restores the serialized fields and marks the instance as running in the background, so
        /// UI-bound calls do not marshal to a form. Only the exact version pair written by
        /// GetObjectData is accepted; any other pair throws NotSupportedException.
        /// </summary>
        protected DocumentManagerBase(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
        {
            m_bIsInBackround = true;

            m_majorVersion = info.GetString("DocumentManagerBase.m_majorVersion");
            m_minorVersion = info.GetString("DocumentManagerBase.m_minorVersion");

            if ((string.Compare(m_majorVersion, "mp_11.3") == 0) && (string.Compare(m_minorVersion, "1.5") == 0)) {
                m_userFirstName = info.GetString("DocumentManagerBase.m_userFirstName");
                m_userLastName = info.GetString("DocumentManagerBase.m_userLastName");
                // Read back as Int32, matching the integer GetObjectData writes.
                m_initMode = (EditorMode)info.GetInt32("DocumentManagerBase.m_initMode");
                // Rebuilt from the array form produced by CustomTagDictionaryToArray.
                m_CustomTagDictionary = ArrayToCustomTagDictionary((TagReplacerDataItem[])info.GetValue("DocumentManagerBase.m_CustomTagDictionaryWrap", typeof(TagReplacerDataItem[])));
                m_AddendumLocation = (TextLocationOption)info.GetValue("DocumentManagerBase.m_AddendumLocation", typeof(TextLocationOption));
                m_PreliminaryLocation = (TextLocationOption)info.GetValue("DocumentManagerBase.m_PreliminaryLocation", typeof(TextLocationOption));
                m_MasterTemplateGUID = info.GetString("DocumentManagerBase.m_MasterTemplateGUID");
            }
            else {
                throw new NotSupportedException(String.Format("Deserialization for version {0} is not supported.", m_majorVersion));
            }
        }
        
        /// <summary>
        /// Writes the version pair first so the reading constructor can check it before reading
        /// anything else. Every key is prefixed with the class name, which keeps it apart from keys
        /// the base class writes.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
            base.GetObjectData(info,ctxt);

            info.AddValue("DocumentManagerBase.m_majorVersion",m_majorVersion);
            info.AddValue("DocumentManagerBase.m_minorVersion",m_minorVersion);
            info.AddValue("DocumentManagerBase.m_userFirstName", m_userFirstName);
            info.AddValue("DocumentManagerBase.m_userLastName", m_userLastName);
            info.AddValue("DocumentManagerBase.m_initMode",(int)m_initMode); // its number: Mono's SOAP formatter reads an enum written here back as 0
            info.AddValue("DocumentManagerBase.m_CustomTagDictionaryWrap", CustomTagDictionaryToArray(m_CustomTagDictionary));
            info.AddValue("DocumentManagerBase.m_AddendumLocation", m_AddendumLocation);
            info.AddValue("DocumentManagerBase.m_PreliminaryLocation", m_PreliminaryLocation);
            info.AddValue("DocumentManagerBase.m_MasterTemplateGUID", m_MasterTemplateGUID);
        }

        /// <summary>
        /// Flattens the dictionary into key and value items in enumeration order. The array length
        /// is the Count taken before the loop, so the index fills it exactly.
        /// </summary>
        private TagReplacerDataItem[] CustomTagDictionaryToArray(CustomTagDictionary customTagDictionary) {
            TagReplacerDataItem[] dataItemList = new TagReplacerDataItem[customTagDictionary.Count];
            int index = 0;
            foreach (string sKey in customTagDictionary.Keys) {
                dataItemList[index] = new TagReplacerDataItem(sKey, customTagDictionary[sKey]);
                index++;
            }
            return dataItemList;
        }

        /// <summary>
        /// Reverse of CustomTagDictionaryToArray, pre-sized to the item count.
        /// </summary>
        private CustomTagDictionary ArrayToCustomTagDictionary(TagReplacerDataItem[] dataItems) {
            CustomTagDictionary customTagDictionary = new CustomTagDictionary(dataItems.Length);
            foreach (TagReplacerDataItem dataItem in dataItems) {
                customTagDictionary.Add(dataItem.Key, dataItem.Value);
            }
            return customTagDictionary;
        }
        #endregion

        /// <summary>
        /// Runs its body at most once, guarded by disposed. References are dropped only when
        /// disposing is true, while the base is disposed in both cases. The analysis and key image
        /// data are disposed only when they hold content other than Empty.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(!disposed) {
                if(disposing) {
                    m_AutoTextContainer = null;

                    if(m_autoTextTagReplacers != null) {
                        m_autoTextTagReplacers.Clear();
                    }
                    m_autoTextTagReplacers = null;

                    m_editor = null;

                    // Closing the wait handle releases its OS handle. Any later Reset or WaitOne
                    // through this field would then meet null.
                    if(m_eventWaitForClose != null) {
                        m_eventWaitForClose.Close();
                    }
                    m_eventWaitForClose = null;

                    m_form = null;
                    m_offlineDocument = null;
                    m_recoveryHelper = null;
                    m_report = null;
                    m_tagReplacers = null;

                    if(m_dataAnalysisReport != null && m_dataAnalysisReport != Infra.RawData.Empty) {
                        m_dataAnalysisReport.Dispose();
                    }
                    if(m_dataKeyImages != null && m_dataKeyImages != Infra.RawData.Empty) {
                        m_dataKeyImages.Dispose();
                    }
                }               
                base.Dispose(disposing);
                disposed = true;
            }
        }

        /// <summary>
        /// Builds the set handed to the open document for auto-text expansion, keyed by each
        /// replacer's own identifier. It holds DICOM, custom and auto-text replacers; unlike
        /// initialize_tag_replacers it has no SR replacer.
        /// </summary>
        private void initialize_autotext_tag_replacers(Report report) {
            m_autoTextTagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();

            DicomTagReplacer dicomReplacer = new DicomTagReplacer(report);
            m_autoTextTagReplacers.Add(dicomReplacer.identifier,dicomReplacer);

            CustomTagReplacer customReplacer = new CustomTagReplacer(m_CustomTagDictionary);
            m_autoTextTagReplacers.Add(customReplacer.identifier,customReplacer);

            AutoTextTagReplacer autoTextTagReplacer = new AutoTextTagReplacer(m_AutoTextContainer,report);
            m_autoTextTagReplacers.Add(autoTextTagReplacer.identifier, autoTextTagReplacer);
        }

        /// <summary>
        /// Fills the given map with four replacers. CreateProcessingDocumentForPrintPreview also
        /// calls it with a throwaway report and cloned tags, so it works only on its arguments. Add
        /// throws on an existing key, so the map must start empty.
        /// </summary>
        private void initialize_tag_replacers(Dictionary<TagReplacerType, ITagReplacer> tagReplacers,
            Report report,
            IAutoTextTemplateContainer autoTextContainer,
            CustomTagDictionary customTagDictionary) {
            tagReplacers.Add(TagReplacerType.DicomTagReplacer, new DicomTagReplacer(report));
            tagReplacers.Add(TagReplacerType.CustomTagReplacer, new CustomTagReplacer(customTagDictionary));
            tagReplacers.Add(TagReplacerType.AutoTextTagReplacer, new AutoTextTagReplacer(autoTextContainer, report));
            tagReplacers.Add(TagReplacerType.SRTagReplacer, new SRTagReplacer(report));
        }

        /// <summary>
        /// Collects name, title and signature tags for up to three users: the current user without
        /// a prefix, the preliminary signer with PRELIM_ and the final signer with FINAL_. A signer
        /// id that is the empty string is skipped, so a report signed by nobody gets only the
        /// unprefixed tags.
        /// </summary>
        private CustomTagDictionary BuildCustomTagDictionary() {
            Infra.Log.Debug(PackageID.REPEDIT, "Entering BuildCustomTagDictionary");

            CustomTagDictionary theDictionary = new CustomTagDictionary();

            //current
            UpdateCustomTagDictionary(theDictionary, m_userLogin, UserIdType.Current);

            //preliminary
            string sPreliminarySignedbyId = m_report.PerliminarySignedByID;
            if (sPreliminarySignedbyId != string.Empty) {
                UpdateCustomTagDictionary(theDictionary, sPreliminarySignedbyId, UserIdType.Preliminary);
            }

            //final 
            string sSignedbyId = m_report.SignedByID;
            if (sSignedbyId != string.Empty) {
                UpdateCustomTagDictionary(theDictionary, sSignedbyId, UserIdType.Final);
            }

            Infra.Log.Debug(PackageID.REPEDIT, "Leaving BuildCustomTagDictionary");
            return theDictionary;
        }

        /// <summary>
        /// Writes six tags for one user, overwriting any value already under the same key. Example:
        /// Final for user u writes FINAL_FIRSTNAME, FINAL_LASTNAME, FINAL_MIDDLENAME, FINAL_TITLE,
        /// FINAL_SIGNATURE_TEXT and FINAL_SIGNATURE_PICTURE. If the security manager returns no
        /// details for the id, nothing is written and a warning is logged, so earlier values stay
        /// in place.
        /// </summary>
        private void UpdateCustomTagDictionary(CustomTagDictionary dictionary, string sUserId, UserIdType userIdType) {
            Infra.Log.Debug(PackageID.REPEDIT, string.Format("UpdateCustomTagDictionary- adding data of user type {0} for user \"{1}\"", userIdType, sUserId));
            string sTagNamePrefix = string.Empty;
            if (userIdType == UserIdType.Preliminary) {
                sTagNamePrefix = "PRELIM_";
            }
            else if (userIdType == UserIdType.Final) {
                sTagNamePrefix = "FINAL_";
            }

            // Creates a security manager only when none is held, and drops it again afterwards, so
            // the field is left as it was found.
            bool bSSMCreated = false;
            if (m_secm_if == null) {
                bSSMCreated = true;
                m_secm_if = new CComSecurityManagerClass();
            }

            CUserDetails oDet = m_secm_if.GetUserDetailsById(sUserId);
            if (bSSMCreated) {
                m_secm_if = null;
            }

            if (oDet != null) {
                dictionary[sTagNamePrefix + "FIRSTNAME"] = new CustomTagTouple(TagType.String, oDet.FirstName());
                dictionary[sTagNamePrefix + "LASTNAME"] = new CustomTagTouple(TagType.String, oDet.LastName());
                dictionary[sTagNamePrefix + "MIDDLENAME"] = new CustomTagTouple(TagType.String, oDet.MiddleName());
                dictionary[sTagNamePrefix + "TITLE"] = new CustomTagTouple(TagType.String, oDet.Title());
                dictionary[sTagNamePrefix + "SIGNATURE_TEXT"] = new CustomTagTouple(TagType.String, oDet.SignatureText());

                // The picture tag stores the user name converted from the id, typed Blob, rather
                // than image bytes.
                string sUserName = REPINFRA.Util.UserID2UserName(sUserId);
                dictionary[sTagNamePrefix + "SIGNATURE_PICTURE"] = new CustomTagTouple(TagType.Blob, sUserName);
            } else {
                Infra.Log.Warning(PackageID.REPEDIT, "UpdateCustomTagDictionary failed to locate user details for user " + sUserId);
            }
        }

        public IDocument Document {
            get { return m_document; }
        }

        public Report Report {
            get { return m_report; }
        }

        /// <summary>
        /// Audio hooks do nothing in the base.
        /// </summary>
        public virtual void InitAudioDocument(InitAudioDocumentHandler initAudioDocumentHandler) {}

        public virtual void RestartAudioDocument() {}

        /// <summary>
        /// Replaces tags in the opened document. A new report uses the filtered replacement, and an
        /// append replaces only the addendum tags, placed at the start when merge_addendum_to_start
        /// is set. Edit mode does nothing. Failures are logged and not rethrown.
        /// </summary>
        public virtual void ReplaceTags() {
            Infra.Log.Notice(PackageID.REPEDIT, "ReplaceTags Started.");
            try {
                if (m_initMode == EditorMode.CreateNewReport) {
                    m_document.FilteredReplaceTags();
                } else if (m_initMode == EditorMode.AppendReport) {
                    m_document.ReplaceAddendumTags(m_tagReplacers, m_bMergeAddendumToStart);
                }
            }catch (System.Exception e) { 
                Infra.Log.Error(PackageID.REPEDIT,"ReplaceTags error:",e);
            }
            Infra.Log.Notice(PackageID.REPEDIT, "ReplaceTags Ended.");
        }

        /// <summary>
        /// Runs before the document is opened in the editor; it parses the report text offline so
        /// init_text_document can open contents that are already replaced.
        /// </summary>
        public virtual void EarlyReplaceTags(bool bReplaceTags) {
            Infra.Log.Notice(PackageID.REPEDIT, "EarlyReplaceTags Started.");
            if (m_initMode == EditorMode.AppendReport) {
                early_replace_addendum_tag(bReplaceTags);
            } else {
                early_replace_new_document_tags(bReplaceTags);
            }
            Infra.Log.Notice(PackageID.REPEDIT, "EarlyReplaceTags Ended.");
        }

        /// <summary>
        /// Only a new report that is not being recovered gets an offline document. In edit mode or
        /// during recovery m_offlineDocument stays null, and init_text_document opens the report
        /// text itself. With bReplaceTags false the offline document is still created, just left
        /// unreplaced.
        /// </summary>
        void early_replace_new_document_tags(bool bReplaceTags) {
            try {
                if(m_initMode == EditorMode.CreateNewReport && m_recoveryHelper.RecoveryFrom == enRecoveryFrom.NONE) {
                Infra.RawData data = m_report.TextData;
                    m_offlineDocument = m_editor.OpenOffline(data, true, m_tagReplacers);
                    if(bReplaceTags) {
                        m_offlineDocument.ReplaceTags();
                    } else {
                        Log.Debug(PackageID.REPEDIT, "early_replace_new_document_tags() m_bReplaceTags is OFF.");
                    }
                }
            } catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "early_replace_new_document_tags() failed replacing tags on offline document.", e);
            }
        }

        /// <summary>
        /// In append mode the offline document is always built from the report text; only the
        /// addendum tags are replaced, and only when asked.
        /// </summary>
        private void early_replace_addendum_tag(bool bReplaceTags) {
            try {
                Infra.RawData data = m_report.TextData;
                m_offlineDocument = m_editor.OpenOffline(data, true, m_tagReplacers);
                if (bReplaceTags) {
                    m_offlineDocument.ReplaceAddendumTags(m_tagReplacers, m_bMergeAddendumToStart);
                } else {
                    Log.Debug(PackageID.REPEDIT, "early_replace_addendum_tag() m_bReplaceTags is OFF.");
                }
            } catch (System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "early_replace_addendum_tag() error", e);
            }
        }

        /// <summary>
        /// Runs inside perform_generic_sign just before serialization and marks the ReplaceTags
        /// stage. By then update_replacers has given the DICOM replacer the signed report's data.
        /// Failures are logged, so signing continues with whatever was replaced.
        /// </summary>
        public virtual void LateReplaceTags(IOD_MsgWrapper msg) {
            Infra.Log.Notice(PackageID.REPEDIT, "LateReplaceTags entered.");

            TransactionStage = enTransactionStage.ReplaceTags;
            try {
                m_document.ReplaceTags();
            } catch (System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "LateReplaceTags failed.", e);
            }

            Infra.Log.Notice(PackageID.REPEDIT, "LateReplaceTags exit.");
        }

        /// <summary>
        /// On failure it returns without logging the exit line.
        /// </summary>
        public virtual void FocusInitialField() {
            Infra.Log.Notice(PackageID.REPEDIT, "FocusInitialField started.");

            try {
                m_document.FocusInitialDocumentField();

            } catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "FocusInitialDocumentField() GetRange failed.", e);
                return;
            }

            Infra.Log.Notice(PackageID.REPEDIT, "FocusInitialField exit.");
        }

        /// <summary>
        /// Addendum range fetched on first use. A failed fetch leaves it null, so the next access
        /// tries again.
        /// </summary>
        IRange m_Addendum = null;
        protected IRange Addendum {
            get {
                if(m_Addendum == null) {
                    try {
                        m_Addendum = m_document.GetRange(enDocumentField.Addendum);
                    }catch(System.Exception e) {
                        Infra.Log.Error(PackageID.REPEDIT, "AddendumDocumentManager.Addendm.get() failed to retreive addendum", e);
                        m_Addendum = null;
                    }
                }
                return m_Addendum;
            }
        }

        /// <summary>
        /// Locks the document, then reopens what the user may edit: every field when writing a full
        /// report, or only the addendum range when appending. Each step logs its own failure and
        /// continues.
        /// </summary>
        public virtual void Protect() {
            Infra.Log.Notice(PackageID.REPEDIT, "Protect started.");

            // Always Protect the document
            try {
                m_document.Protect();
            }catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "Protect failed to protect document", e);
            }

            // In full document mode, unprotect all the fields after protecting the document
            if(!IsAppendingReport) {
                try {
                    m_document.UnprotectFields();
                } catch(System.Exception e) {
                    Infra.Log.Error(PackageID.REPEDIT, "Protect failed to unprotect document's fields", e);
                }
            } else if(Addendum != null) {
                try {
                    Addendum.Unprotect();
                } catch(System.Exception e) {
                    Infra.Log.Error(PackageID.REPEDIT, "Unprotect failed to unprotect addendum", e);
                }
            }
            
            Infra.Log.Notice(PackageID.REPEDIT, "Protect exit.");
        }

        public virtual void Unprotect() {
            try {
                m_document.Unprotect();
            }catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "Unprotect failed to unprotect document", e);
            }
        }

        /// <summary>
        /// Hook for derived classes to adjust the stored data; the base leaves all four values
        /// unchanged.
        /// </summary>
        public virtual void FinalizeData(ref Infra.RawData textData,
            ref Infra.RawData audioData,
            ref Infra.RawData syncData,
            ref Infra.RawData xmlData){}

        /// <summary>
        /// Opens the text document and makes it the editor's active document. The handlers hooked
        /// here forward keyboard and hyperlink events to this object's events, and remove_document
        /// unhooks them. If no document was opened, nothing is wired and m_document stays null.
        /// </summary>
        public void InitTextDocument(bool bReplaceTemplate,
            bool bApplyColorCoding,
            bool bEnableReportingCRN,
            bool bDocumentEncrypted) {
            OpenEditorOptions openEditorOptions =
                new OpenEditorOptions(true,
                true,
                m_tagReplacers,
                bApplyColorCoding,
                false,
                bEnableReportingCRN);

            init_text_document(openEditorOptions, bDocumentEncrypted);
            if(m_document != null) {
                m_editor.ActiveDocument = m_document;
                m_document.AutoTextTagReplacers = m_autoTextTagReplacers;
                m_document.keyboardEvent += new ReportingEventHandler(m_document_keyboardEvent);
                m_document.HyperlinkEvent += new HyperlinkEventHandler(m_document_HyperlinkEvent);
            }
        }

        /// <summary>
        /// An offline document from EarlyReplaceTags takes precedence. Otherwise only NONE and FILE
        /// recovery open the report text, with colour coding forced on; any other recovery source
        /// leaves m_document unchanged.
        /// </summary>
        protected virtual void init_text_document(OpenEditorOptions openEditorOptions, bool bDocumentEncrypted) {
            if(m_offlineDocument != null) {
                // use offline document, save parsing again
                m_document = m_editor.Open(m_offlineDocument.DocContents, openEditorOptions);
            } else {
                switch(m_recoveryHelper.RecoveryFrom) {
                    case enRecoveryFrom.NONE:
                    case enRecoveryFrom.FILE:
                        // Forcing the ActiveX/editor to apply all the color codings
                        openEditorOptions.ApplyColorCoding = true;

                        m_document = m_editor.Open(m_report.TextData, openEditorOptions);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the content of the report being extended as a second document, which
        /// PrepareAddendumControl shows read-only. Outside append mode it only logs an error.
        /// </summary>
        public virtual void InitAddendumDocument(Infra.RawData report_content) {
            if(m_initMode == EditorMode.AppendReport) {
                m_addendum_document = m_editor.Open(report_content, new OpenEditorOptions());
                m_addendum_document.UseAlternativeCursor = false;
            } else {
                Infra.Log.Error(PackageID.REPEDIT, 
                    "InitAddendumDocument was called in mode " + m_initMode);
            }
        }

        /// <summary>
        /// In append mode the addendum document must already exist, since it is notified without a
        /// null check.
        /// </summary>
        public virtual void OnShown() {
            m_document.OnShown();
            if(m_initMode == EditorMode.AppendReport) {
                m_addendum_document.OnShown();
            }
        }

        private void m_document_keyboardEvent(object o, BaseEventArgs e) {
            if(keyboardEvent != null)
                keyboardEvent(o, e);
        }

        private void m_document_HyperlinkEvent(object o, HyperlinkEventArgs e) {
            if(HyperlinkEvent != null) {
                HyperlinkEvent(o, e);
            }
        }

        /// <summary>
        /// Creates the document tab. New and edit modes show the editor control directly; append
        /// mode shows a split control holding the editable and read-only parts. Each call generates
        /// a fresh panel id, and RemoveFromBar and RemoveFromUI act on the bar and id stored by the
        /// latest call.
        /// </summary>
        public virtual void AddToForm() {
            Infra.Log.Notice(PackageID.REPEDIT, "AddToForm started.");

            // generate the title
            generate_title();

            // add the document to the form
            Talredex.WND_BaseUserControl control = null;
            // Any other mode leaves control null and adds the tab without content.
            if ((m_initMode == EditorMode.CreateNewReport) || (m_initMode == EditorMode.EditReport)) {
                control = m_document.ParentControl;
            } else if (m_initMode == EditorMode.AppendReport) {
                control = PrepareAddendumControl();
            }
            m_PanelId = Guid.NewGuid().ToString();
            m_DocumentBar = m_form.dockingForm.AddDocument(m_PanelId,
                                                           m_document_title,
                                                           control);
            
            Infra.Log.Notice(PackageID.REPEDIT, "AddToForm exit.");
        }

        /// <summary>
        /// Docks the new addendum editor and the read-only original in the form's addendum control.
        /// The original is set read-only, its toolbars are hidden, and it is scrolled into view.
        /// </summary>
        private Talredex.WND_BaseUserControl PrepareAddendumControl() {
            m_form.AddendumControl.DockEditableDocument(m_document.ParentControl);
            m_form.AddendumControl.DockNonEditableDocument(m_addendum_document.ParentControl);
            
            m_addendum_document.ReadOnly = true;
            m_addendum_document.ShowToolbars = false;
            m_addendum_document.ScrollIntoView();

            return m_form.AddendumControl;
        }

        /// <summary>
        /// The title falls back to the unknown-document string. New and edit reports use the title
        /// template, wrapped in the draft format when the report is modified, and an addendum uses
        /// a fixed string. A failed template replacement gives an empty title, not the fallback.
        /// </summary>
        private void generate_title() {
            m_document_title = LanguageSupport.Instance.GetGeneralString("IDS_REP_UNKNOWN_DOCUMENT");
            if ((m_initMode == EditorMode.CreateNewReport) || (m_initMode == EditorMode.EditReport)) {
                m_document_title = build_report_title(m_report);
                if (m_report.IsModified) {
                    m_document_title = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_DRAFT_TITLE"), m_document_title);
                }
            } else if(m_initMode == EditorMode.AppendReport) {
                m_document_title = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");
            }
        }

        public void RemoveFromBar() {
            m_form.dockingForm.RemoveDocumentFromBar(m_DocumentBar, m_PanelId);
        }

        /// <summary>
        /// Places the document in an existing bar at index 0 with a fresh panel id;
        /// InitializePriorVersions later adds earlier versions after it, starting at index 1.
        /// </summary>
        public void AddBar(DevComponents.DotNetBar.Bar documentBar) {
            // generate the title
            generate_title();

            m_DocumentBar = documentBar;
            m_PanelId = Guid.NewGuid().ToString();
            m_form.dockingForm.AddDocumentToBar(m_DocumentBar,
                m_PanelId,
                m_document_title,
                m_document.ParentControl,
                0,
                true /* should add style guide */);
        }

        public string PanelID {
            get { return m_PanelId; }
        }

        public DevComponents.DotNetBar.Bar DocumentBar {
            get {return m_DocumentBar; }
        }
        
        #region sign immediate 
        /// <summary>
        /// When set, IsGracePeriod returns false, so a sign is spooled with a grace period of 0.
        /// </summary>
        [NonSerialized]
        bool m_bSignImmediate = false;
        
        public void ToggleSignImmediate() {
            m_bSignImmediate = !m_bSignImmediate;
        }

        public bool SignImmediate {
            get { return m_bSignImmediate; }
        }
        #endregion

        /// <summary>
        /// Fills the configured title template from the message's tags. Any status other than
        /// SUCCESS yields an empty string.
        /// </summary>
        protected string build_report_title(IOD_MsgWrapper msg) {
            string sResult = string.Empty;
            Status rc = Infra.TextReplaceUtil.ReplaceTags(m_TitleTemplate, msg, out sResult);
            if(rc == Infra.Status.SUCCESS) {
                return sResult;
            } else {
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds a read-only browser tab for each earlier version of the current procedure's report,
        /// after the current document's tab. It needs at least two reports in the list. Versions
        /// come from GetSorted(false), and each is shown from its exported text written to a temp
        /// file.
        /// </summary>
        public virtual void InitializePriorVersions() {
            Infra.Log.Notice(PackageID.REPEDIT, "initialize_prior_versions entered");
            if(ReportStorage.Instance.currentProcedure == null ||
               ReportStorage.Instance.currentProcedure.reportList == null
               || ReportStorage.Instance.currentProcedure.reportList.Count < 2) {
                Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions no prior versions");
                return;
            }

            System.Collections.Generic.List<Report> lstPriorVersions = ReportStorage.Instance.currentProcedure.reportList.GetSorted(false);
            Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions lstPriorVersions.Count = " + lstPriorVersions.Count);

            // How many entries flagged new or current-dictation are left out as the report being
            // edited. Entries without either flag are always shown, and once the count reaches
            // zero flagged entries are shown too.
            int iReportsToSkip = 1;
            
            // a draft is saved on a report after a report was finalized
            // we want to issue a new report version for the draft report
            if(! m_report.IsNewVersion) {
                if(Workflow.Workflow.Instance.GetStateType(m_report.ReportStatus) == Workflow.Workflow.Instance.StateTypeFinal) {
                    // draft report after a finalized report, that was not issued from a new-version task
                    if(ReportStorage.Instance.currentProcedure.reportList.Count < 3) {
                        Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions no prior versions (addendum draft use case)");
                        return;
                    }
                    // A report with a final status that is not a new version skips two flagged
                    // entries and needs at least three reports.
                    iReportsToSkip = 2;
                }
            }
            
            // make sure we have a temp directory
            TempFileDirectory tempDir = TempFileManager.Instance.GetTempDir("report_versions");
            Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions temp directory = " + tempDir.Path);

            // we start from 1 because the zero tab is always the current report
            int iTabIndex = 1;
            // The tab id uses the list index, while the tab position advances only after a tab is
            // added, so a skipped or failed version leaves no gap in positions. Example: versions
            // at list indexes 1 and 3 get positions 1 and 2 and ids ending in 1 and 3.
            for(int iIndex = 0; iIndex < lstPriorVersions.Count; ++iIndex) {
                Report theReport = lstPriorVersions[iIndex];
                if(theReport.IsNewReport || theReport.IsCurrentDictationReport) {
                    // skip the report currently in use by the editor accroding to iReportsToSkip
                    if(iReportsToSkip > 0) {
                        Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions skipping report # " + iIndex);
                        --iReportsToSkip;
                        continue;
                    }
                }
                Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions report # " + iIndex);

                // get the report's mht export data
                using(RawData rdExport = theReport.ExportedTextData) {
                    if(rdExport == null) {
                        Infra.Log.Error(PackageID.REPEDIT, "initialize_prior_versions exported text data is null.");
                        continue;
                    }

                    // write it to a temp file
                    string sFile;
                    try {
                        sFile = tempDir.CreateTempFile("report_versions", rdExport.FileType, rdExport);
                    } catch(System.Exception e) {
                        Infra.Log.Error(PackageID.REPEDIT, "initialize_prior_versions failed to create temp file", e);
                        continue;
                    }

                    // create an instance of the browser control
                    BrowserControlInstance browser = new BrowserControlInstance();
                    string sUrl = @"file://" + sFile;
                    browser.webBrowser.Url = new Uri(sUrl);

                    string sTitle = build_report_title(theReport);
                    string sTabId = "REPEDIT.Editor.PriorReport" + Convert.ToString(iIndex);
                    Infra.Log.Debug(PackageID.REPEDIT, "initialize_prior_versions url = " + sUrl + " title = " + sTitle + " tab id = " + sTabId);

                    // create a new tab
                    try {
                        m_form.dockingForm.AddDocumentToBar(m_DocumentBar,
                            sTabId,
                            sTitle,
                            browser,
                            iTabIndex,
                            false /* should add style guide */);

                        ++iTabIndex;
                    } catch(System.Exception e) {
                        Infra.Log.Error(PackageID.REPEDIT,
                            "initialize_prior_versions failed to create temp file", e);
                        continue;
                    }
                }
            }

            Infra.Log.Notice(PackageID.REPEDIT, "initialize_prior_versions ended");
        }

        /// <summary>
        /// Passed to each spool transaction; the base supplies the empty string.
        /// </summary>
        protected virtual string DictationUser {
            get { return string.Empty; }
        }

        public virtual bool WaitForEnqueueCompletion {
            get { return false; }
        }

        /// <summary>
        /// Maps a transition to the method name stored in the spool transaction and used in audit
        /// texts. Any other transition yields the empty string.
        /// </summary>
        private string ConvertTransitionIDToMethod(TransitionID transitionID) {
            switch(transitionID) {
                case TransitionID.SIGN_TRNS:
                    return "Sign";
                case TransitionID.CONFIRM_TRNS:
                    return "Confirm";
                case TransitionID.CLOSE_TRNS:
                    return "Close";
                case TransitionID.TRANSCRIBE_TRNS:
                    return "Transcribe";
                case TransitionID.DONETRANSCRIBE_TRNS:
                    return "DoneTranscribe";
                case TransitionID.HOLD_TRNS:
                    return "Hold";
                case TransitionID.CANCEL_TRNS:
                    return "Cancel";
                case TransitionID.SAVE_TRNS:
                    return "Save";
                case TransitionID.PRELIMINARY_SIGN_TRNS:
                    return "PreliminarySign";
            }
            return string.Empty;
        }

        private bool IsSignTransition(TransitionID transitionID) {
            if(transitionID == TransitionID.SIGN_TRNS ||
               transitionID == TransitionID.PRELIMINARY_SIGN_TRNS) {
                return true;
            }
            return false;
        }
        
        private bool IsTranscribeTransition(TransitionID transitionID) {
            if(transitionID == TransitionID.TRANSCRIBE_TRNS ||
               transitionID == TransitionID.DONETRANSCRIBE_TRNS) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Grants a grace period only to sign or preliminary sign when sign-immediate is off, the
        /// configured period is not 0 and the context is not STAT; the first check that fails
        /// decides. Example: SIGN_TRNS with a configured period of 5 on a non-STAT study gives
        /// true, and EnqueueTransaction passes 5 to the spooler; the same study marked STAT gives
        /// false and 0.
        /// </summary>
        private bool IsGracePeriod(TransitionID transitionID, WL_IContext sessionContext) {
            if(m_bSignImmediate == true) {
                Infra.Log.Debug(PackageID.REPEDIT, "IsGracePeriod sign immediate flag was set.");
                return false;
            }
            
            if(IsSignTransition(transitionID) == false) {
                Infra.Log.Debug(PackageID.REPEDIT, "IsGracePeriod transition " + transitionID + " is not sign.");
                return false;
            }
            
            if(ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod == 0) {
                Infra.Log.Debug(PackageID.REPEDIT, "IsGracePeriod grace period is 0.");
                return false;
            }

            if(sessionContext.STAT == 1) {
                Infra.Log.Debug(PackageID.REPEDIT, "IsGracePeriod context is STAT.");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Hands a transition to the spooler instead of running it now. It checks the study, marks
        /// the session as saving, adds one spool transaction per study (the report's own first,
        /// then any linked ones), and queues workerThreadCallback on the thread pool. It returns
        /// FAILURE without queueing when the study UID is missing, marking fails, a transaction
        /// cannot be created or anything throws.
        /// </summary>
        private Status EnqueueTransaction(WaitCallback workerThreadCallback, TransitionID transitionID) {
            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueTransaction started.");
            try {
                // spool transactions only
                if(SpoolerProcess.Instance.Start(true) != Status.SUCCESS) {
                    Infra.Log.Error(PackageID.REPEDIT, "EnqueueTransaction failed to start the spooler process");
                }

                // The session context supplies the STAT flag for IsGracePeriod and receives the
                // saving mark below.
                WL_ContextManager context_manager = new WL_ContextManagerClass();
                WL_IContext sessionContext = context_manager.SessionContext;

                //Step 3: check we've got something to do
                string study_instance_uid =
                    m_report.GetTag("STUDY_INSTANCE_UID");

                // The study instance UID is required. A null or empty accession number is allowed,
                // becomes the empty string and is only warned about.
                if(study_instance_uid == null ||
                    study_instance_uid == string.Empty) {

                    Infra.Log.Error(PackageID.REPEDIT, "EnqueueTransaction study has no study instance UID.");
                    return Status.FAILURE;
                }

                string sAccessionNumber = m_report.GetTag("ACCESSION_NUMBER");

                if(sAccessionNumber == null) {
                    sAccessionNumber = string.Empty;
                }

                if(sAccessionNumber == string.Empty) {
                    Infra.Log.Warning(PackageID.REPEDIT, 
                        "EnqueueTransaction was called for a study with no accession number, " +
                        "study instance UID = " + study_instance_uid);
                }

                // Use this as convenience position to update of unsaved changes boolean of tokens.
                m_multipleAccessionsManager.PrepareForSign(m_report);
                
                //Step 4: sign the report
                bool bIsGraceP = IsGracePeriod(transitionID, sessionContext);

                // get all study instance UIDs and accession numbers
                List<string> listSiuid = new List<string>();
                // Parallel lists: entry i of each describes one study, with the report's own study
                // first.
                listSiuid.Add(study_instance_uid);
                List<string> listAccession = new List<string>();
                listAccession.Add(sAccessionNumber);

                // Linked procedures are appended in the order the manager lists them.
                if(IsLinkedStudies) {
                    ProcedureList linkedStudies = m_multipleAccessionsManager.LinkedProcedureList;
                    foreach(Procedure procedure in linkedStudies) {
                        listSiuid.Add(procedure.StudyInstanceUID);
                        listAccession.Add(procedure.Accession);
                    }
                }

                // The values are passed as integers: 1 for saving in progress, the init mode name,
                // and 1 or 0 for the grace period.
                try {
                    ((WL_ISessionContext)sessionContext).MarkSavingInProgress(Convert.ToInt32(true),
                                                            m_initMode.ToString(),
                                                            Convert.ToInt32(bIsGraceP));
                } catch(System.Exception ex) {
                    Log.Error(PackageID.REPEDIT, "EnqueueTransaction MarkSavingInProgress failed.", ex);
                    return Status.FAILURE;
                }

                CFG_ITree cfg = new CFG_CFGClass();
                // The user and group are read from the configuration properties, not from the
                // security manager.
                string sUser = cfg.get_Properties("CurrUser");
                string sGroup = cfg.get_Properties("CurrGroup");
                string method = ConvertTransitionIDToMethod(transitionID);
                // Zero unless IsGracePeriod allowed a grace period.
                int iGracePeriod = 0;
                if(bIsGraceP) {
                    iGracePeriod = ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod;
                }
                SpoolTransaction spoolTransaction = null;

                // With linked studies, each spool transaction's path is added to the first
                // transaction, including the first's own path, and that first transaction is what
                // the worker receives. Without linked studies the single transaction is passed.
                // Example: three studies give three spool transactions, and the first holds three
                // study paths.
                for(int iIndex = 0; iIndex < listSiuid.Count; ++iIndex ) {
                    Infra.Log.Info(PackageID.REPEDIT, "EnqueueTransaction, adding transaction for " + listSiuid[iIndex]);
                    LinkedStudiesInfo linkedInfo = new LinkedStudiesInfo();
                    if(IsLinkedStudies) {
                        // Each transaction of a linked group carries the work item id and the
                        // total count.
                        linkedInfo.WorkItemID = m_multipleAccessionsManager.WorkitemID;
                        linkedInfo.TransactionsCount = listSiuid.Count;
                    }

                    // add the report's sign to the spool
                    SpoolTransaction retTransaction = Spooler.Instance.AddTransaction(listSiuid[iIndex],
                                            listAccession[iIndex],
                                            method,
                                            sUser,
                                            DictationUser,
                                            sGroup,
                                            m_userFirstName, m_userLastName,
                                            this,
                                            m_applicationType.ToString(),
                                            iGracePeriod,
                                            linkedInfo);

                    if(retTransaction == null) {
                        Log.Error(PackageID.REPEDIT, "EnqueueSign failed to create spool transaction.");
                        return Status.FAILURE;
                    }

                    if(IsLinkedStudies) {
                        // In case of LS save the first transaction
                        if(spoolTransaction == null) {
                            spoolTransaction = retTransaction;
                        }
                        spoolTransaction.AddMultipleStudyPath(retTransaction.Path);
                        retTransaction = spoolTransaction;
                    }

                    // start a background thread to process the spooled operation
                    if(iIndex == listSiuid.Count-1) {
                        ThreadPool.QueueUserWorkItem(workerThreadCallback, retTransaction);
                    }
                }

            } catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "EnqueueTransaction failed.", e);
                return Status.FAILURE;
            }

            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueTransaction exit.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Turns two-character escape text from configuration into control characters: a backslash
        /// followed by v, n, f, r or t becomes the matching vertical tab, newline, form feed,
        /// carriage return or tab character.
        /// </summary>
        private static string ReplaceEsacpeChars(string original) {
            string sResult = original;
            sResult = sResult.Replace(@"\v", "\v");
            sResult = sResult.Replace(@"\n", "\n");
            sResult = sResult.Replace(@"\f", "\f");
            sResult = sResult.Replace(@"\r", "\r");
            sResult = sResult.Replace(@"\t", "\t");
            return sResult;
        }

        /// <summary>
        /// Builds the linked studies table as one string and stores it under linked_studies. It
        /// writes the configured header, then the body row rendered once per study, the report's
        /// own study first and each linked procedure after it. Example: two linked procedures give
        /// a header and three rows. Without linked studies the dictionary is left unchanged.
        /// </summary>
        private void UpdateCustomTagsForLinkedStudies(CustomTagDictionary customTagsDictionary) {
            Infra.Log.Info(PackageID.REPEDIT, "UpdateCustomTagsForLinkedStudies entered");

            if(IsLinkedStudies) {
                string sLinkedStudiesHeader = ComponentInfra.Instance.IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesMaterTemplateHeader;
                string sLinkedStudiesBody = ComponentInfra.Instance.IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesMaterTemplateBody;
                sLinkedStudiesHeader = ReplaceEsacpeChars(sLinkedStudiesHeader);
                sLinkedStudiesBody = ReplaceEsacpeChars(sLinkedStudiesBody);

                ProcedureList linkedProcs = m_multipleAccessionsManager.LinkedProcedureList;
                // Slot 0 holds the report's own DICOM replacer from m_tagReplacers; slots 1 to
                // Count hold replacers built from each linked procedure's message.
                ITagReplacer[] dicomTagReplacers = new DicomTagReplacer[linkedProcs.Count + 1];
                dicomTagReplacers[0] = m_tagReplacers[TagReplacerType.DicomTagReplacer];
                int iIndex;
                for(iIndex = 0; iIndex < linkedProcs.Count; iIndex++) {
                    dicomTagReplacers[iIndex + 1] = new DicomTagReplacer(linkedProcs[iIndex].IODMsg);
                }
                // The header text goes in as it is; only the body rows pass through tag
                // replacement.
                StringBuilder linkedStudiesTable = new StringBuilder();
                linkedStudiesTable.Append(sLinkedStudiesHeader);
                RawData bodyRow = new RawData(sLinkedStudiesBody, "txt");
                Dictionary<TagReplacerType, ITagReplacer> singleStudyTagReplacer = new Dictionary<TagReplacerType, ITagReplacer>();
                // One processing document is reused for every row.
                IProcessingDocument processingDocument = m_editor.CreateProcessingDocument(bodyRow, singleStudyTagReplacer, null);

                // Each pass puts one study's replacer into the map handed to the processing
                // document, then replaces and exports the row. It then sets the data back to the
                // unreplaced body template and removes the replacer, so the next pass starts from
                // the template and Add meets no duplicate key.
                foreach(ITagReplacer dicomTagReplacer in dicomTagReplacers) {
                    DicomTagReplacer replacer = (DicomTagReplacer)dicomTagReplacer;
                    singleStudyTagReplacer.Add(TagReplacerType.DicomTagReplacer, replacer);
                    processingDocument.ReplaceTags();
                    RawData linkedExport = processingDocument.TrueFormatTextExport();
                    linkedStudiesTable.Append(linkedExport.ToString());
                    processingDocument.Data = bodyRow;
                    singleStudyTagReplacer.Remove(TagReplacerType.DicomTagReplacer);

                }
                // Overwrites the table from any previous call.
                customTagsDictionary[LinkedStudiesDictionaryName] = new CustomTagTouple(TagType.String, linkedStudiesTable.ToString());
            }
            Infra.Log.Info(PackageID.REPEDIT, "UpdateCustomTagsForLinkedStudies left");
        }

        public string LinkedStudiesDictionaryName {
            get { return "linked_studies"; }
        }

        /// <summary>
        /// False when there is no multiple accessions manager.
        /// </summary>
        public bool IsLinkedStudies {
            get {
                return m_multipleAccessionsManager != null && m_multipleAccessionsManager.IsLinkedStudy();
            }
        }

        /// <summary>
        /// The empty string when there is no multiple accessions manager.
        /// </summary>
        public string WorkItemID {
            get {
                string sWorkItemID = string.Empty;
                if(m_multipleAccessionsManager != null) {
                    sWorkItemID = m_multipleAccessionsManager.WorkitemID;
                }
                return sWorkItemID;
            }
        }

        /// <summary>
        /// Prepares the sign-time custom tags and recovery data, then spools the transition. On
        /// success the tab is hidden at once, and T_EnqueueSign later closes it on a pool thread. A
        /// failed enqueue is audited and returned as FAILURE with the tab left visible.
        /// </summary>
        public virtual Infra.Status EnqueueSign(TransitionID transitionID) {
            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueSign started.");

            Infra.Status rc = Status.SUCCESS;

            Infra.Audit.NotifyAudit("Sign Started", m_report);
            
            // Runs before spooling, so the signer tags and DATETIME are in place before the
            // transaction is written.
            UpdateCustomTagsForSign();

            m_recoveryHelper.HandleRecoveryOnConfirm(m_initMode, this);

            if(EnqueueTransaction(T_EnqueueSign, transitionID) == Status.SUCCESS) {
                hide_document_bar();
            } else {
                Infra.Audit.NotifyAudit("Sign Failed", m_report, AuditStatus.Failure);
                rc = Status.FAILURE;
            }

            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueSign exit.");
            return rc;
        }

        /// <summary>
        /// Refreshes the tags that depend on signing: the linked studies table, the signer tags
        /// chosen by the state type of the next status, and DATETIME. The background workflow
        /// engine is used when one exists, otherwise the process-wide workflow.
        /// </summary>
        private void UpdateCustomTagsForSign() {
            UpdateCustomTagsForLinkedStudies(m_CustomTagDictionary);

            string sStateType;
            string sStateTypePreliminary;
            string sStateTypeFinal;
            if(m_workflowEngine != null) {
                sStateType = m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus());
                sStateTypePreliminary = m_workflowEngine.StateTypePreliminary;
                sStateTypeFinal = m_workflowEngine.StateTypeFinal;
            }
            else {
                sStateType = Workflow.Workflow.Instance.GetStateType(Workflow.Workflow.Instance.GetNextStatus());
                sStateTypePreliminary = Workflow.Workflow.Instance.StateTypePreliminary;
                sStateTypeFinal = Workflow.Workflow.Instance.StateTypeFinal;
            }

            // A preliminary sign always rewrites the PRELIM_ tags with the current login. A final
            // sign writes FINAL_ tags only if FINAL_SIGNATURE_PICTURE is absent, so a final signer
            // already in the dictionary is kept.
            if(sStateType == sStateTypePreliminary) {
                UpdateCustomTagDictionary(m_CustomTagDictionary, m_userLogin, UserIdType.Preliminary);
            }
            else if((sStateType == sStateTypeFinal) && (m_CustomTagDictionary.ContainsKey("FINAL_SIGNATURE_PICTURE") == false)) {
                UpdateCustomTagDictionary(m_CustomTagDictionary, m_userLogin, UserIdType.Final);
            }

            // current datetime
            DateTime now = DateTime.Now;
            // Formatted with the configured datetime format, G by default.
            m_CustomTagDictionary["DATETIME"] = new CustomTagTouple(TagType.String, now.ToString(m_sDefaultDateTimeFormat));
        }

        /// <summary>
        /// Runs on a pool thread. The document is closed and removed from the UI before recovery
        /// data is confirmed, and the completion event is raised last. The event always carries
        /// TransitionID.SIGN_TRNS, whatever transition was spooled.
        /// </summary>
        private void T_EnqueueSign(object o) {
            // Runs on a pool thread queued by EnqueueTransaction, with the first spool transaction
            // as its argument.
            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueSign started.");

            string error_message = string.Empty;
            SpoolTransaction spool_transaction = o as SpoolTransaction;
            Status status = CompleteSpoolTransaction(spool_transaction, out error_message, true);

            CloseInBackground();

            m_recoveryHelper.Confirm();

            fireSignCompleteEvent(this, new SignEventArgs(TransitionID.SIGN_TRNS, status, error_message));

            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueSign exit.");
        }

        /// <summary>
        /// The base completion only marks the transaction complete and reports success with an
        /// empty message. bIsFinalized is true for sign and close and false for save.
        /// </summary>
        protected virtual Status CompleteSpoolTransaction(SpoolTransaction spool_transaction,
            out string ErrorMessage,
            bool bIsFinalized) {
            ErrorMessage = string.Empty;
            spool_transaction.IsComplete = true;
            return Status.SUCCESS;
        }

        /// <summary>
        /// Closes and also removes the tab.
        /// </summary>
        private void CloseInBackground() {
            CloseInBackground(true);
        }
        
        /// <summary>
        /// Closes audio, then the text documents, blocking until every closed event has arrived.
        /// The tab is removed only when bCloseUI is true.
        /// </summary>
        private void CloseInBackground(bool bCloseUI) {
            CloseAudioDocument();
            RemoveAudioDocument();

            // Reset before CloseTextDocument so a closed event raised during the call is not lost.
            // When CloseTextDocument reports FAILURE there is no wait.
            m_eventWaitForClose.Reset();
            if(CloseTextDocument() == Infra.Status.SUCCESS) {
                m_eventWaitForClose.WaitOne();
            }

            if(bCloseUI) {
                // Remove document control from ui
                RemoveFromUI();
            }
        }


        /// <summary>
        /// Returns SUCCESS as soon as the work is queued. The real outcome reaches the handler from
        /// DoWorkflowTransition on a pool thread, which also unlocks the study.
        /// </summary>
        public virtual Infra.Status Sign(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.SIGN_TRNS,
                "workflow.sign.complete",
                handler,
                true/*unlockStudy*/,
                false/*alwaysCommit*/)
                );
            return Status.SUCCESS;
        }

        /// <summary>
        /// Same path as Sign, differing only in the transition id.
        /// </summary>
        public virtual Infra.Status PreliminarySign(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.PRELIMINARY_SIGN_TRNS,
                "workflow.sign.complete",
                handler,
                true/*unlockStudy*/,
                false/*alwaysCommit*/)
                );
            return Status.SUCCESS;
        }

        /// <summary>
        /// Local save hook; the base does nothing.
        /// </summary>
        public virtual void SaveLocal(string fileName) {}

        /// <summary>
        /// Per-transition settings read by DoWorkflowTransition: unlockStudy controls the unlock
        /// after the transition, alwaysCommit is passed on to PerformTransition, and the command id
        /// becomes the id of the handler's CompletionEventArgs.
        /// </summary>
        public class DoWorkflowTransitionParams {
            public TransitionID transitionID;
            public string workflowCommandID; 
            public TransactionCompleteHandler handler;
            public bool unlockStudy = true;
            public bool alwaysCommit = false;

            public DoWorkflowTransitionParams(TransitionID _transitionID,
                string _workflowCommandID,
                TransactionCompleteHandler _handler,
                bool _unlockStudy,
                bool _alwaysCommit) {
                transitionID = _transitionID;         
                workflowCommandID = _workflowCommandID;
                handler = _handler;
                unlockStudy = _unlockStudy;
                alwaysCommit = _alwaysCommit;
            }
        }

        /// <summary>
        /// Rebuilds the workflow side on the pool thread. It deserializes the session context from
        /// m_LoadLocalPath, wraps it, creates an engine, registers the context, stores the returned
        /// id back on the context, initializes the engine and adds this object as an executer. A
        /// call made while an engine exists returns at once.
        /// </summary>
        private Status PrepareBackgroundTask() {
            Infra.Log.Notice(PackageID.REPEDIT, "PrepareBackgroundTask started.");

            if(m_workflowEngine != null)
                return Status.SUCCESS;

            try {
                m_backgroundContext = new WL_SessionContextClass();
                ((WL_ISessionContext)m_backgroundContext).Deserialize(m_LoadLocalPath, Convert.ToInt32(m_bDocumentEncrypted));
            } catch (System.Exception ex) {
                Infra.Log.Error(PackageID.REPEDIT, "Deserialize failed in WL context.", ex);
                return Status.FAILURE;
            }

            // The wrapped context is what gets registered with the engine.
            m_backgroundRepContext = new RepContextInstance(m_backgroundContext);

            // Create the workflow engine:
            m_workflowEngine = Workflow.Workflow.Create();
            if (m_workflowEngine == null) {
                Infra.Log.Error(PackageID.REPEDIT, "Sign failed to create workflow engine.");
                return Status.FAILURE;
            }

            // First register the context
            int context_id = -1;
            // The engine writes the new context id through the ref argument.
            Status ifstatus = m_workflowEngine.RegisterContext(m_backgroundRepContext, ref context_id);
            if (ifstatus == Status.FAILURE) {
                Infra.Log.Error(PackageID.REPEDIT, "Sign failed to register context.");
                return Status.FAILURE;
            }

            //readd context id to the WL context
            m_backgroundContext.ID = context_id.ToString();

            m_workflowEngine.Init(m_backgroundContext.WorkFlowPath, m_backgroundContext.CFGSubTree);
            // The engine receives this object, whose Perform... and Pre... overrides are the
            // executer methods.
            m_workflowEngine.AddExecuter(this, ref m_backgroundExecuterId);

            ((WL_ISessionContext)m_backgroundContext).CopySavingInProgress();

            Infra.Log.Notice(PackageID.REPEDIT, "PrepareBackgroundTask ended.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Body of Sign, PreliminarySign, Close, Transcribe, DoneTranscribe and Save on a pool
        /// thread. It prepares the engine, performs the transition, optionally unlocks the study,
        /// disposes the engine and reports to the handler. The report happens in the finally block,
        /// so the handler is also called on failure paths.
        /// </summary>
        private void DoWorkflowTransition(object o) {
            Infra.Log.Notice(PackageID.REPEDIT, "DoWorkflowTransition started.");
            DoWorkflowTransitionParams param = (DoWorkflowTransitionParams)o;
            bool transitioned = false;
            Status status = Status.SUCCESS;
            string error_message = string.Empty;
            System.Exception exception = null;

            try {
                try {
                    // When preparation fails, the documents are still closed but the tab is left,
                    // and the handler gets FAILURE with a fixed message.
                    if(PrepareBackgroundTask() != Status.SUCCESS) {
                        // close the document, otherwise the reportinfo stays on
                        CloseInBackground(false);

                        Infra.Log.Error(PackageID.REPEDIT, "DoWorkflowTransition failed to prepare background task.");
                        status = Status.FAILURE;
                        error_message = "Failed to prepare background task.";
                    } else {
                        //Step 4: do workflow transition
                        try {
                            // Cleared before the transition, so only an exception recorded by
                            // perform_generic_sign or save during this run is seen. When one was
                            // recorded, it is reported instead of the exception the engine threw.
                            m_workflowException = null;
                            // No callback is passed, and the context id from PrepareBackgroundTask
                            // selects the registered context.
                            m_workflowEngine.PerformTransition(param.transitionID,
                                ref transitioned,
                                null /*no callback*/,
                                Convert.ToInt32(m_backgroundContext.ID),
                                param.alwaysCommit);
                        } catch(System.Exception ex) {
                            Infra.Log.Error(PackageID.REPEDIT,
                                string.Format("DoWorkflowTransition transition ID({0}) failed.", param.transitionID), ex);
                            status = Status.FAILURE;
                            if(m_workflowException != null) {
                                exception = m_workflowException;
                            } else {
                                exception = ex;
                            }
                            error_message = LanguageSupport.Instance.GetMsgString("IDS_REP_BACKGROUND_TASK_FAILED");
                        }

                        // An unlock failure replaces the message but leaves the status, so a
                        // transition that succeeded still reports SUCCESS.
                        if(param.unlockStudy) {
                            //Step 5: remove lock on study
                            //  must be unlocked in background because
                            //  GUI-thread will not be alive to process eventhandler for unlocking
                            try {
                                m_backgroundContext.UnlockContext();
                            } catch(System.Exception ex) {
                                Infra.Log.Error(PackageID.REPEDIT, "DoWorkflowTransition UnlockContext failed.", ex);
                                error_message = LanguageSupport.Instance.GetMsgString("IDS_REP_UNLOCK_CONTEXT_FAILED");
                            }
                        }
                    }
                } catch(System.Exception ex) {
                    // Catches failures from preparation itself or from the unlock logging; the
                    // message stays as it was.
                    Infra.Log.Error(PackageID.REPEDIT, "DoWorkflowTransition failed.", ex);
                    status = Status.FAILURE;
                    exception = ex;
                }
            } finally {
                // Step 7: dispose used the objects    
                if(m_workflowEngine != null) {
                    Infra.Log.Notice(PackageID.REPEDIT, "DoWorkflowTransition dispose workflow engine.");
                    m_workflowEngine.Dispose();
                    m_workflowEngine = null;
                } else {
                    Infra.Log.Notice(PackageID.REPEDIT, "DoWorkflowTransition m_workflowEngine is null.");
                }

                // Step 9: we want to finish the accession with status removed
                param.handler(this, new CompletionEventArgs(param.workflowCommandID,
                    param.transitionID,
                    status,
                    error_message,
                    exception));
            }

            Infra.Log.Notice(PackageID.REPEDIT, "DoWorkflowTransition ended.");
        }

        private void mark_processing(bool bProcessing) { }
        #region sign
        /// <summary>
        /// Both sign overrides delegate to perform_generic_sign, which throws on failure.
        /// </summary>
        public override void PerformSign(bool state_type_final, ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformSign started.");
            perform_generic_sign(state_type_final, ref bPending);
            Infra.Log.Notice(PackageID.REPEDIT, "PerformSign ended.");
        }
        #endregion
        #region preliminary sign
        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformPreliminarySign started.");
            perform_generic_sign(state_type_final, ref bPending);
            Infra.Log.Notice(PackageID.REPEDIT, "PerformPreliminarySign ended.");
        }
        #endregion

        #region debug
        protected Control ThreadHelper {
            get {
                // Use the form that contains this control if there's one,
                // otherwise, use the one form the editor control.
                if(m_form != null) {
                    return m_form;
                } else {
                    return m_editor.UiControl;
                }
            }
        }

        /// <summary>
        /// Refreshes the DICOM replacer from the report about to be stored. With no active document
        /// it does nothing.
        /// </summary>
        private void update_replacers(Report report) {
            if(m_editor.ActiveDocument == null)
                return;

            // This method cannot run in a thread other than the GUI-thread,
            // because the method below may end up calling into the editor,
            // which, in turn, may attempt to communicate with the browser.
            if(m_bIsInBackround || !ThreadHelper.InvokeRequired) {
                // In the background there is no form thread to call, and on the UI thread a direct
                // call is already correct.
                update_dicom_tag_replacer_imp(report);
            } else {
                // The report's core is wrapped without copying, and its pointer is passed through
                // Invoke. Invoke is synchronous, so the wrapper is still alive while the UI thread
                // uses the pointer and is disposed only afterwards.
                using (IOD_MsgWrapper msg = 
                    new IOD_MsgWrapper(report.GetCore(), CopyFlag.DONT_COPY)) {
                    update_dicom_tag_replacer_params 
                        p = new update_dicom_tag_replacer_params(msg.GetCore());
                    ThreadHelper.Invoke(new update_dicom_tag_replacer_delegate(update_dicom_tag_replacer), p);
                    // An exception caught on the UI thread is rethrown here, on the caller's
                    // thread.
                    if (p.Ex != null)
                        throw p.Ex;
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread. It catches so the exception is carried back in p rather than
        /// thrown inside Invoke.
        /// </summary>
        private void update_dicom_tag_replacer(update_dicom_tag_replacer_params p) {
            try {
                IOD_MsgWrapper msg = new IOD_MsgWrapper(p.MsgCore);
                update_dicom_tag_replacer_imp(msg);
            }
            catch (System.Exception ex) {
                Infra.Log.Error(PackageID.REPEDIT, "update_dicom_tag_replacer failed.", ex);
                p.Ex = ex;
            }
        }

        /// <summary>
        /// Updates the existing DICOM replacer in place. If the map is null or has no DICOM entry,
        /// nothing happens.
        /// </summary>
        private void update_dicom_tag_replacer_imp(IOD_MsgWrapper msg) {
            ITagReplacer tagReplacer;
            if (m_tagReplacers != null && m_tagReplacers.TryGetValue(TagReplacerType.DicomTagReplacer, out tagReplacer)) {
                ((DicomTagReplacer)tagReplacer).Update(msg);
            }
        }
        #endregion

        /// <summary>
        /// Executer step for sign and preliminary sign. It builds the signed copy of the report,
        /// replaces late tags, renders every export format and saves through the background
        /// context. The nested finally blocks fix the order: audio is closed after serialization
        /// even on failure, EndSerialization follows export, audio is removed after the save, and
        /// the text documents are closed and awaited last.
        /// </summary>
        protected void perform_generic_sign(bool state_type_final, 
            ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "perform_generic_sign started.");
            
            Status status = Status.SUCCESS;

            // Save the current values before lateReplace changes them
            Report newReport = null;
            
            try {
                // The step completes synchronously, so nothing is left pending for the engine.
                bPending = false;

                TransactionStage = enTransactionStage.PrepareForSign;
                
                // Note the OUT cloned report will be owned by newReport, and deallocated in the Dispose method.
                newReport = new Report(m_report.parentProcedure, ReportStorageConfigurationImp.Instance);
                status = m_report.PrepareForSign(m_backgroundContext.User,
                    m_userFirstName,
                    m_userLastName,
                    m_workflowEngine.GetNextStatus(),
                    newReport);
                
                Log.Debug(PackageID.REPEDIT, "perform_generic_sign after PrepareForSign status = " + status);
                // If PrepareForSign fails, the document steps are skipped, but the documents are
                // still closed and the method throws below.
                if(status == Status.SUCCESS) {
                    /// We need to update the dicom tags again, because ctp may have changed the GMT offset.
                    /// (Bug#4449617, [2171508])
                    update_replacers(newReport);
                    
                    // Everything up to EndSerialization runs inside the document's serialization
                    // bracket.
                    m_document.StartSerialization();

                    try {
                        try {
                            try {
                                // Colours are restored and fields protected before late
                                // replacement, so the serialized content carries no colour coding
                                // and locked fields.
                                m_document.RestoreOriginalColors();
                                m_document.ProtectFields();
                                LateReplaceTags(newReport);
                                m_document.ProcessDefaultFields();
                                serialize_report(newReport);
                            } finally {
                                CloseAudioDocument();
                            }
                            
                            // Runs after audio is closed and before export, so export_report sees
                            // the template information stored on the copy.
                            HandleSavingOfMasterTemplate(newReport);

                            export_report(newReport);
                        } finally {
                            m_document.EndSerialization();
                        }

                        // The procedure's save token is used; whether the image context is sent
                        // follows whether that token was set from a report.
                        status = save_report(newReport,
                            m_report.parentProcedure.SaveToken,
                            m_report.parentProcedure.IsTokenSetFromReport);
                        // finalize_document runs only after a successful save.
                        if(status == Status.SUCCESS) {
                            finalize_document(newReport);
                        }
                    } finally {
                        RemoveAudioDocument();
                    }
                }
                
            } catch (System.Exception e) {
                m_workflowException = e;
                status = Status.FAILURE;
            } finally {
                // Reset before closing so the closed events raised by CloseTextDocument are not
                // lost; only a SUCCESS return is waited on.
                m_eventWaitForClose.Reset();
                if (CloseTextDocument() == Infra.Status.SUCCESS) {
                    m_eventWaitForClose.WaitOne();
                }
            }

            // Audits against the signed copy once it exists, otherwise against the original
            // report. The thrown message is generic; the cause stays in m_workflowException for
            // DoWorkflowTransition.
            if(status != Status.SUCCESS) {
                if(newReport == null) {
                    Infra.Audit.NotifyAudit("Sign Failed", m_report, AuditStatus.Failure, string.Empty, m_userLogin);
                } else {
                    Infra.Audit.NotifyAudit("Sign Failed", newReport, AuditStatus.Failure, string.Empty, m_userLogin);
                }
                throw new Exception("Sign Failed.");
            }

            Infra.Audit.NotifyAudit("Sign Completed", newReport, AuditStatus.Success, string.Empty, m_userLogin);
            // Marks the last stage of a successful sign.
            TransactionStage = enTransactionStage.UpdateStudy;
            Infra.Log.Notice(PackageID.REPEDIT, "perform_generic_sign exit.");
        }

        /// <summary>
        /// Decides what master template information is stored in the report. For a final next
        /// status the template is filled with tags and exported as docx into the report, and that
        /// export also replaces m_MasterTemplateData. Otherwise, if the report has neither a stored
        /// template nor a GUID, only the GUID is stored, so the report names its template without
        /// holding its content.
        /// </summary>
        private void HandleSavingOfMasterTemplate(Report dataReport)
        {
            Log.Debug(PackageID.REPEDIT, "HandleSavingOfMasterTemplate- enter");

            // Starts from the instance's template and GUID; GetMasterTemplateFromReport overrides
            // them when the report names its own.
            RawData masterTemplateToUse = m_MasterTemplateData;
            string sMasterTemplateToUseGUID = m_MasterTemplateGUID;
            GetMasterTemplateFromReport(dataReport, ref masterTemplateToUse, ref sMasterTemplateToUseGUID);

            bool bIsFinal;
            if (m_workflowEngine != null) {
                bIsFinal = m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypeFinal;
            } else {
                bIsFinal = Workflow.Workflow.Instance.GetStateType(Workflow.Workflow.Instance.GetNextStatus()) == Workflow.Workflow.Instance.StateTypeFinal;
            }

            if (bIsFinal) {
                Log.Debug(PackageID.REPEDIT, "HandleSavingOfMasterTemplate- Final, saving rendered MasterTemplate to Report IOD");
                // We need to save the whole thing - MasterTemplate content + embedded image in one go
                IProcessingDocument mtProcDoc = m_document.CreateProcessingDocument(masterTemplateToUse);
                mtProcDoc.ReplaceTags();
                dataReport.MasterTemplate = mtProcDoc.Export(InternalEditorFormat);
                m_MasterTemplateData = dataReport.MasterTemplate;
                mtProcDoc.Dispose();
            }
            else if ((dataReport.MasterTemplate == null) || (dataReport.MasterTemplate == RawData.Empty)) {
                if ((dataReport.MasterTemplateGUID == null) || (dataReport.MasterTemplateGUID == string.Empty)) {
                    // We should Save the MT info just in case the DB will have some problems and we will need
                    // to re-render the Final version on all the format
                    Log.Debug(PackageID.REPEDIT, "HandleSavingOfMasterTemplate- saving MasterTemplate GUID to Report IOD");
                    dataReport.MasterTemplateGUID = sMasterTemplateToUseGUID;
                }
            }

            Log.Debug(PackageID.REPEDIT, "HandleSavingOfMasterTemplate- leave");
        }

        /// <summary>
        /// Chooses the template source in order: content stored in the report, then a template
        /// found by the report's GUID, then nothing. It returns false only in the last case,
        /// leaving both ref values as passed. When the GUID is not found in the container, the
        /// content falls back to m_MasterTemplateData while the GUID still becomes the report's.
        /// </summary>
        public bool GetMasterTemplateFromReport(Report dataReport, ref RawData masterTemplateToUse, ref string sMasterTemplateToUseGUID) {
            Infra.Log.Info(PackageID.REPEDIT, "GetMasterTemplateFromReport- enter");
            if ((dataReport.MasterTemplate != null) &&
                    (dataReport.MasterTemplate != RawData.Empty)) {
                Log.Debug(PackageID.REPEDIT, "GetMasterTemplateFromReport- using MasterTemplate from Report IOD");
                // use saved MasterTemplate
                masterTemplateToUse = dataReport.MasterTemplate;
            } else if ((dataReport.MasterTemplateGUID != null) &&
                    (dataReport.MasterTemplateGUID != string.Empty)) {
                // use MasterTemplate from GUID
                Log.Debug(PackageID.REPEDIT, "GetMasterTemplateFromReport- using MasterTemplateGUID from Report IOD");
                IMasterTemplate 
                    masterTemplate = GetMasterTemplateFromGUID(dataReport.MasterTemplateGUID);
                if (masterTemplate != null) {
                    masterTemplateToUse = masterTemplate.data;
                }
                else {
                    Log.Error(PackageID.REPEDIT, "Retrieving Master Template from GUID failed, GUID is:" + dataReport.MasterTemplateGUID);
                    masterTemplateToUse = m_MasterTemplateData;
                }
                sMasterTemplateToUseGUID = dataReport.MasterTemplateGUID;
            } else {
                Log.Debug(PackageID.REPEDIT, "GetMasterTemplateFromReport- using inner MasterTemplate");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive GUID comparison. A null container or no match
        /// logs an error and returns null.
        /// </summary>
        private IMasterTemplate GetMasterTemplateFromGUID(string sGUID) {
            if (m_MasterTemplateContainer != null) {
                foreach (IMasterTemplate template in m_MasterTemplateContainer) {
                    if (sGUID == template.GUID) {
                        return template;
                    }
                }
            }
            Log.Error(PackageID.REPEDIT, "GetMasterTemplateFromGUID- GUID not found");
            return null;
        }

        /// <summary>
        /// Hook for derived classes to write the document into the report; the base writes nothing.
        /// </summary>
        protected virtual void serialize_report(Report report) { }

        /// <summary>
        /// Fills the report's stored representations from the open document. The processing
        /// document's data passes through up to three steps. In append mode the addendum is
        /// rendered and merged into the existing content; for a preliminary next status the result
        /// is placed into the preliminary template; then the master template render produces mht,
        /// docx, editor, plain text, body and the optional impression, PDF and RTF outputs. The
        /// addendum fields are set during the first step, the rest only after every render has
        /// returned.
        /// </summary>
        protected virtual void export_report(Report report) {
            Infra.Log.Notice(PackageID.REPEDIT, "export_report started.");
            IProcessingDocument processingDocument = m_document.CreateProcessingDocument();

            // The processing document starts with the open document's content.
            if (IsAppendingReport) {
                RawData renderedAddendum;
                RawData mergedReportContent;
                ProcessAddendum(processingDocument, out renderedAddendum, out mergedReportContent);

                // Set the processing document data to the rendered addendum, to get the addendum formats

                processingDocument.Data = renderedAddendum;
                // AddendumTextData is the plain text of this addendum alone; AllAddendumsTextData
                // adds it to the report's earlier addendums at the template's addendum location.
                report.AddendumTextData = processingDocument.PlainTextExport(DistributionExportFormat);
                report.AllAddendumsTextData = processingDocument.AppendData(DistributionExportFormat, renderedAddendum, 
                    m_report.AllAddendumsTextData, AddendumLocation);

                // Set the processing document data to the addendum appended to the current report content, to get all the other formats
                processingDocument.Data = mergedReportContent;
            }
            
            if (IsPreliminaryReport) {
                // A missing preliminary template is chosen through the template manager; if none
                // exists the method throws, which fails the whole sign.
                if (PreliminaryMasterTemplateData == null) {
                    Log.Warning(PackageID.REPEDIT, "RenderReport got empty preliminary master template. Try to obtain from CFG.");
                    m_TemplateManager.ChoosePreliminaryMasterTemplate(m_report);
                    if (m_TemplateManager.CurrentPreliminaryMasterTemplate != null) {
                        m_PreliminaryMasterTemplateData = m_TemplateManager.CurrentPreliminaryMasterTemplate.data;
                    }
                    else {
                        Log.Error(PackageID.REPEDIT, "RenderReport no preliminary master template.");
                        throw new Exception("Failed to render preliminary, master template is missing");
                    }
                }

                // Add preliminary template with Preliminary body identifier
                RawData renderedPreliminary;
                // Places the current content into the preliminary template and makes the result
                // the data for the renders below.
                renderedPreliminary = processingDocument.AppendData(InternalEditorFormat, PreliminaryMasterTemplateData,
                    processingDocument.Data, PreliminaryLocation);
                processingDocument.Data = renderedPreliminary;

            }

            // m_linkedStudiesInfo comes from Init, which must have run before this.
            bool bIsLinkedStudies = m_linkedStudiesInfo.IsLinkedStudies;
            // One set of parameters serves every render: the master template with the report body
            // identifier, plus the key images and analysis data with their identifiers.
            RenderReportParams renderParams = new RenderReportParams(MasterTemplateData,
                ReportBodyIdentifier, m_dataKeyImages, TemplateManager.KeyImagesIdentifier, m_dataAnalysisReport,
                TemplateManager.AnalysisIdentifier, bIsLinkedStudies);

            // mht for browser display; the docx render below is stored as XmlData.
            RawData renderedReport = processingDocument.RenderReport(BrowserDisplayExportFormat, renderParams);
            Log.Debug(PackageID.REPEDIT, "export_report text data length = " + renderedReport.length);
            // The base stores an empty audio export.
            RawData audioData = RawData.Empty;

            RawData renderedXMLReport = processingDocument.RenderReport("docx", renderParams);
            Log.Debug(PackageID.REPEDIT, "export_report xml data length = " + renderedXMLReport.length);
            
            // Unrendered docx export of the content, stored as the report's editor data.
            RawData editorData = processingDocument.Export(InternalEditorFormat);
            Log.Debug(PackageID.REPEDIT, "export_report editor data length = " + editorData.length);

            // Plain text uses the configured format (html by default), the body uses the
            // distribution format (txt by default).
            RawData plainTextData = processingDocument.PlainTextExport(PlainTextExportFormat);
            Log.Debug(PackageID.REPEDIT, "export_report plain text data length = " + plainTextData.length);

            RawData bodyData = processingDocument.PlainTextExport(DistributionExportFormat);
            Log.Debug(PackageID.REPEDIT, "export_report body text data length = " + bodyData.length);

            RawData impressionData = RawData.Empty;
            RawData bodyWithoutImpressionData = RawData.Empty;
            // In append mode the impression becomes this addendum's text added to the current
            // report's impression, and the body without impression is carried over unchanged.
            // Otherwise both are split out of the document at the configured section identifier.
            if (ShouldStoreImpressionSection) {
                if (IsAppendingReport) {
                    impressionData = processingDocument.AppendData(DistributionExportFormat, report.AddendumTextData,
                        m_report.ImpressionTextData, AddendumLocation);
                    bodyWithoutImpressionData = m_report.BodyWithoutImpressionTextData;
                }
                else {
                    processingDocument.ImpressionTextExport(DistributionExportFormat,
                        ImpressionSectionIdentifier, out impressionData, out bodyWithoutImpressionData);
                }
                Log.Debug(PackageID.REPEDIT, "export_report impression text data length = " + impressionData.length);
                Log.Debug(PackageID.REPEDIT, "export_report body without impression text data length = " + bodyWithoutImpressionData.length);
            }

            RawData renderedPDFData = RawData.Empty;
            if (ShouldStoreRenderedPDF) {
                renderedPDFData = processingDocument.RenderReport("pdf", renderParams);
                Log.Debug(PackageID.REPEDIT, "export_report rendered PDF data length = " + renderedPDFData.length);
            }

            RawData renderedRTFData = RawData.Empty;
            if (ShouldStoreRenderedRTF) {
                renderedRTFData = processingDocument.RenderReport("rtf", renderParams);
                Log.Debug(PackageID.REPEDIT, "export_report rendered RTF data length = " + renderedRTFData.length);
            }

            // The optional fields are assigned only when their option is on, so disabled formats
            // keep the report's existing values.
            report.ExportedTextData = renderedReport;
            report.ExportedAudioData = audioData;
            report.XmlData = renderedXMLReport;
            report.EditorData = editorData;
            report.PlainTextData = plainTextData;
            report.BodyTextData = bodyData;
            if (ShouldStoreImpressionSection) {
                report.ImpressionTextData = impressionData;
                report.BodyWithoutImpressionTextData = bodyWithoutImpressionData;
            }
            if (ShouldStoreRenderedPDF) {
                report.RenderedPDFData = renderedPDFData;
            }
            if (ShouldStoreRenderedRTF) {
                report.RenderedRTFData = renderedRTFData;
            }
            processingDocument.Dispose();

            Infra.Log.Notice(PackageID.REPEDIT, "export_report exit.");
        }

        /// <summary>
        /// The export formats come from the static configuration, except the browser format mht and
        /// the internal format docx, which are fixed here.
        /// </summary>
        protected virtual string PlainTextExportFormat {
            get { return m_PlainTextExportFormat; }
        }
        
        protected virtual string BrowserDisplayExportFormat {
            get { return "mht"; }
        }

        protected virtual string DistributionExportFormat {
            get { return m_sDistributionExportFormat; }
        }

        public static string InternalEditorFormat {
            get { return "docx"; }
        }

        /// <summary>
        /// Template export hook; the base does nothing.
        /// </summary>
        public virtual void ExportTemplate() { }

        /// <summary>
        /// Post-save hook; the base reports success.
        /// </summary>
        protected virtual Status finalize_document(Report report) {
            return Infra.Status.SUCCESS;
        }

        /// <summary>
        /// Stores the report with the status it will have after the transition, using the
        /// background session context for the study update tags and the commit mode. It fails
        /// without saving when the engine gives no next status, or when ReportStorage returns
        /// anything other than SUCCESS.
        /// </summary>
        protected virtual Status save_report(Report report, IOD_MsgWrapper save_token, bool bUpdateImage) {
            Infra.Log.Notice(PackageID.REPEDIT, "save_report started.");

            TransactionStage = enTransactionStage.Save;

            IOD_MsgWrapper studyContext = null;
            IOD_MsgWrapper studyConditions = null;
            IOD_MsgWrapper imageContext = null;
            IOD_MsgWrapper imageConditions = null;

            // Update report status tag with correct next status
            string sNextStatus = m_workflowEngine.GetNextStatus();
            if(sNextStatus == null || sNextStatus == string.Empty) {
                Infra.Log.Error(PackageID.REPEDIT, "save_report GetNextStatus returned empty status.");
                return Status.FAILURE;
            }
            // The status tag is written before the study context is read from the report.
            report.SetTag("EVVINEX_STUDY_STATUS", sNextStatus);

            // get the context from the session context
            WL_ISessionContext session_context = m_backgroundContext as WL_ISessionContext;

            // Get the context's update tags
            nint study_update_tags = System.IntPtr.Zero;
            nint study_update_conditions = System.IntPtr.Zero;
            nint image_update_tags = new IntPtr();
            nint image_update_conditions = new IntPtr();

            // Commit mode: a linked study that is not the last of its transactions uses
            // WL_COMMIT_BYPASS_LINKED_STUDIES, the last one WL_COMMIT_BYPASS_EXCLUDE_STATUS, and a
            // single study WL_COMMIT_FULL_BYPASS.
            if (m_linkedStudiesInfo.IsLinkedStudies) {
                if (!m_linkedStudiesInfo.IsLastTransaction) {
                    Infra.Log.Debug(PackageID.REPEDIT, "save_report setting WL_COMMIT_BYPASS_LINKED_STUDIES");
                    session_context.SetBypassCommit(WL_CommitType.WL_COMMIT_BYPASS_LINKED_STUDIES);
                } else {
                    Infra.Log.Debug(PackageID.REPEDIT, "save_report setting WL_COMMIT_BYPASS_EXCLUDE_STATUS");
                    session_context.SetBypassCommit(WL_CommitType.WL_COMMIT_BYPASS_EXCLUDE_STATUS);
                }
            }else {
                Infra.Log.Debug(PackageID.REPEDIT, "save_report setting WL_COMMIT_FULL_BYPASS");
                session_context.SetBypassCommit(WL_CommitType.WL_COMMIT_FULL_BYPASS);
            }
            
            // The context fills in native pointers to the tags and conditions of the study update
            // for this report.
            session_context.GetStudyContext(report.GetCore(),
                ref study_update_tags,
                ref study_update_conditions);

            Infra.Log.Debug(PackageID.REPEDIT, String.Format("save_report study_update_tags({0}) study_update_conditions({1}",
                study_update_tags, study_update_conditions));
            
            // propagate up the study context
            studyContext = new IOD_MsgWrapper(study_update_tags, CopyFlag.DONT_COPY);
            studyConditions = new IOD_MsgWrapper(study_update_conditions, CopyFlag.DONT_COPY);

            // The image context is fetched only when the save token was set from a report;
            // otherwise the image arguments stay null.
            if (bUpdateImage) {
                session_context.GetImageContext(report.GetCore(),
                    ref image_update_tags,
                    ref image_update_conditions);

                Infra.Log.Debug(PackageID.REPEDIT, String.Format("save_report image_update_tags({0}) image_update_conditions({1}",
                    image_update_tags, image_update_conditions));
            
                imageContext = new IOD_MsgWrapper(image_update_tags, CopyFlag.DONT_COPY);
                imageConditions = new IOD_MsgWrapper(image_update_conditions, CopyFlag.DONT_COPY);
            }
            
            // SaveReport's result is cast to enSaveReportResult; anything but SUCCESS is logged
            // and turned into FAILURE.
            enSaveReportResult save_result = (enSaveReportResult)
                ReportStorage.Instance.SaveReport(report,
                save_token,
                studyContext,
                studyConditions,
                imageContext,
                imageConditions);
            if(save_result != enSaveReportResult.SUCCESS) {
                Infra.Log.Error(PackageID.REPEDIT, "save_report failed error = " + save_result);
                return Infra.Status.FAILURE;
            }

            Infra.Log.Notice(PackageID.REPEDIT, "save_report exit.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Audio close and remove hooks report success in the base.
        /// </summary>
        virtual public Status CloseAudioDocument() {return Status.SUCCESS;}

        virtual public Status RemoveAudioDocument() {return Status.SUCCESS;}

        [field: NonSerialized()]
        public event ReportingEventHandler keyboardEvent;
        [field: NonSerialized()]
        public event HyperlinkEventHandler HyperlinkEvent;

        /// <summary>
        /// Closes without replacing the template.
        /// </summary>
        virtual public Infra.Status CloseTextDocument() {
            return CloseTextDocument(false);
        }
        
        /// <summary>
        /// Starts closing the editable document and, in append mode, the addendum document,
        /// counting how many closed events are awaited. It returns once Close has been called on
        /// each; completion is signalled later through notify_close_finished. FAILURE means there
        /// was no main document or a Close threw, and callers then do not wait.
        /// </summary>
        virtual public Infra.Status CloseTextDocument(bool bReplaceTemplate) {
            // On a foreground instance, a call from another thread runs on the form's thread and
            // waits for the status; background instances run directly.
            if(m_form != null &&
               m_form.InvokeRequired &&
               m_bIsInBackround == false) {
                return (Infra.Status)m_form.Invoke(new CloseTextDocumentDelegate(CloseTextDocument),
                    new object[]{bReplaceTemplate});
            }

            Infra.Status rc = Status.SUCCESS;
            Infra.Log.Notice(PackageID.REPEDIT, "CloseTextDocument started.");

            // Handlers are attached and counted before any Close call, so a closed event raised
            // during Close already sees the final count. Example: with both documents the count is
            // 2; the first closed event brings it to 1 and the second to 0, which sets
            // m_eventWaitForClose.
            m_iDocumentsWaitingForClose = 0;
            if(m_document != null) {
                Log.Notice(PackageID.REPEDIT, "CloseTextDocument register closedEvent.");
                m_document.closedEvent += new ClosedHandler(m_document_closedEvent);
                m_iDocumentsWaitingForClose++;
            }
            if(m_addendum_document != null) {
                Log.Notice(PackageID.REPEDIT, "CloseTextDocument register addendum closedEvent.");
                m_addendum_document.closedEvent += new ClosedHandler(m_addendum_document_closedEvent);
                m_iDocumentsWaitingForClose++;
            }

            if(m_document != null) {
                debug_print_document_bar("CloseTextDoument 1");
                try {
                    // don't wait here forever, it updates the ui if a report is no longer valid.
                    m_document.Close(bReplaceTemplate);
                } catch (System.Exception e) {
                    // A Close that throws is handled here: the document is removed and the count
                    // decremented without its closed event.
                    Infra.Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to close document.",e);
                    remove_document();
                    rc = Status.FAILURE;
                }

                debug_print_document_bar("CloseTextDoument 2");
            } else {
                Infra.Log.Debug(PackageID.REPEDIT, "CloseTextDocument already uninitialized.");
                // With no main document the result is FAILURE even if an addendum document is
                // closed below, so callers do not wait.
                rc = Status.FAILURE;
            }
            if(m_addendum_document != null) {
                try {
                    m_addendum_document.Close(bReplaceTemplate);
                } catch (System.Exception e) {
                    Infra.Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to close document.",e);
                    remove_addendum_document();
                    rc = Status.FAILURE;
                }
            }

            Infra.Log.Notice(PackageID.REPEDIT, "CloseTextDocument exit.");
            return rc;
        }

        /// <summary>
        /// Hides the tab without removing it. Off the form thread it posts itself with BeginInvoke
        /// and returns at once, so a worker does not block on the UI.
        /// </summary>
        private void hide_document_bar() {
            if(m_form != null && m_form.InvokeRequired) {
                m_form.BeginInvoke(new hide_document_bar_delegate(hide_document_bar));
            } else {
                if(m_DocumentBar != null) {
                    m_DocumentBar.Hide();
                }
            }
        }

        /// <summary>
        /// Removes the tab from the docking form on the form's thread, waiting for it through
        /// Invoke. m_DocumentBar is cleared even when removal throws, so a later call finds nothing
        /// to remove. It returns SUCCESS in every case.
        /// </summary>
        virtual public Infra.Status RemoveFromUI() {
            if(m_form != null &&
               m_form.InvokeRequired) {
                return (Infra.Status)m_form.Invoke(new RemoveFromUIDelegate(RemoveFromUI));
            }

            Infra.Log.Notice(PackageID.REPEDIT, "RemoveFromUI started.");
            if(m_DocumentBar != null &&
               m_form != null &&
               m_form.dockingForm != null) {
                debug_print_document_bar("RemoveFromUI 1");
                try {
                    m_form.dockingForm.RemoveDocument(m_DocumentBar);
                } catch(System.Exception e) {
                    Infra.Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to remove documents from UI.",e);
                } finally {
                    m_DocumentBar = null;   
                }
                debug_print_document_bar("RemoveFromUI 2");
            } else {
                Infra.Log.Debug(PackageID.REPEDIT, "RemoveFromUI already uninitialized.");
            }
            Infra.Log.Notice(PackageID.REPEDIT, "RemoveFromUI exit.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Raised by the main document once its close finishes.
        /// </summary>
        private void m_document_closedEvent(object sender, ReadyEventArgs e) {
            remove_document();
            notify_close_finished(sender, e);
        }

        /// <summary>
        /// Should only be called after all documents have been closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notify_close_finished(object sender, ReadyEventArgs e) {
            // The wait handle and ClosedTextDocumentEvent fire only when the count reaches 0, and
            // the sender passed on is the last document to close.
            if(m_iDocumentsWaitingForClose == 0) {
                Log.Debug(PackageID.REPEDIT, "notify_close_finished all events arrived.");

                // document is now closed.
                m_eventWaitForClose.Set();
                
                if(ClosedTextDocumentEvent != null)
                    ClosedTextDocumentEvent(sender, e);
            } else {
                Log.Debug(PackageID.REPEDIT, "notify_close_finished some events did not return yet.");
            }
        }

        /// <summary>
        /// Removes the document from the editor, unhooks its handlers and forgets it. m_document is
        /// nulled and the count decremented even when removal or unhooking throws, which keeps
        /// notify_close_finished's count consistent.
        /// </summary>
        private void remove_document() {
            Log.Debug(PackageID.REPEDIT, "remove_document entered.");
            try {
                m_editor.Remove(m_document);
            } catch (System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "remove_document failed to remove document.", e);
            }

            // unregister events for the closing document
            try {
                m_document.closedEvent -= new ClosedHandler(m_document_closedEvent);
                m_document.keyboardEvent -= new ReportingEventHandler(m_document_keyboardEvent);
                m_document.HyperlinkEvent -= new HyperlinkEventHandler(m_document_HyperlinkEvent);
            }catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "remove_document failed to unregister events.", e);
            }

            // remove the document
            m_document = null;
            m_iDocumentsWaitingForClose--;
            Log.Debug(PackageID.REPEDIT, "remove_document exit.");
        }

        private void m_addendum_document_closedEvent(object sender, ReadyEventArgs e) {
            remove_addendum_document();
            notify_close_finished(sender, e);
        }

        /// <summary>
        /// Counterpart of remove_document for the addendum document; it also nulls the field and
        /// decrements the count whatever the earlier steps did.
        /// </summary>
        private void remove_addendum_document() {
            Log.Debug(PackageID.REPEDIT, "remove_document entered.");
            try {
                m_editor.Remove(m_addendum_document);
            } catch (System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "remove_document failed to remove document.", e);
            }

            // unregister events for the closing document
            try {
                m_addendum_document.closedEvent -= new ClosedHandler(m_document_closedEvent);
                m_addendum_document.keyboardEvent -= new ReportingEventHandler(m_document_keyboardEvent);
                m_addendum_document.HyperlinkEvent -= new HyperlinkEventHandler(m_document_HyperlinkEvent);
            }catch(System.Exception e) {
                Infra.Log.Error(PackageID.REPEDIT, "remove_document failed to unregister events.", e);
            }

            // remove the document
            m_addendum_document = null;
            m_iDocumentsWaitingForClose--;
            Log.Debug(PackageID.REPEDIT, "remove_document exit.");
        }

        /// <summary>
        /// Only transcribe and done-transcribe transitions are audited here. The completion event
        /// later always reports TransitionID.CLOSE_TRNS.
        /// </summary>
        public virtual Infra.Status EnqueueClose(TransitionID transitionID) {
            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueClose started.");

            Infra.Status rc = Status.SUCCESS;

            if(IsTranscribeTransition(transitionID)) {
                Infra.Audit.NotifyAudit(string.Format("{0} Started", ConvertTransitionIDToMethod(transitionID)), m_report);
            }

            // Recovery data is prepared before spooling, as in EnqueueSign.
            m_recoveryHelper.HandleRecoveryOnConfirm(m_initMode, this);

            // The tab is hidden only after a successful enqueue; T_EnqueueClose closes it later on
            // a pool thread.
            if(EnqueueTransaction(T_EnqueueClose, transitionID) == Status.SUCCESS) {
                hide_document_bar();
            } else {
                if(IsTranscribeTransition(transitionID)) {
                    Infra.Audit.NotifyAudit(string.Format("{0} Failed", ConvertTransitionIDToMethod(transitionID)), m_report);
                }
                rc = Status.FAILURE;
            }

            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueClose exit.");
            return rc;
        }

        /// <summary>
        /// Same sequence as T_EnqueueSign: complete the spool transaction as finalized, close the
        /// documents and remove the tab, confirm recovery, then raise CloseCompleteEvent.
        /// </summary>
        private void T_EnqueueClose(object o) {
            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueClose started.");

            string error_message = string.Empty;
            SpoolTransaction spool_transaction = o as SpoolTransaction;
            Status status = CompleteSpoolTransaction(spool_transaction, out error_message, true);

            CloseInBackground();

            m_recoveryHelper.Confirm();

            fireCloseCompleteEvent(this, new CloseEventArgs(TransitionID.CLOSE_TRNS, status, error_message));

            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueClose exit.");
        }

        // interface method
        public virtual Infra.Status Close(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.CLOSE_TRNS,
                "workflow.close.complete",
                handler,
                true/*unlockStudy*/,
                false /*alwaysCommit*/)
                );

            // Close, Transcribe and DoneTranscribe all report under workflow.close.complete and
            // unlock the study; only the transition id differs.
            return Status.SUCCESS;
        }

        public virtual Infra.Status Transcribe(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.TRANSCRIBE_TRNS,
                "workflow.close.complete",
                handler,
                true/*unlockStudy*/,
                false /*alwaysCommit*/)
                );

            return Status.SUCCESS;
        }

        public virtual Infra.Status DoneTranscribe(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.DONETRANSCRIBE_TRNS,
                "workflow.close.complete",
                handler,
                true/*unlockStudy*/,
                false /*alwaysCommit*/)
                );
            return Status.SUCCESS;
        }

        /// <summary>
        /// Confirm saves nothing in the base; it only logs.
        /// </summary>
        public override void PerformConfirm(ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformConfirm started & ended.");
        }

        #region close
        /// <summary>
        /// Close, Transcribe and DoneTranscribe share perform_generic_close; the string is used
        /// only in the audit texts.
        /// </summary>
        public override void PerformClose(ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformClose started.");

            perform_generic_close(ref bPending, "Close");

            Infra.Log.Notice(PackageID.REPEDIT, "PerformClose exit.");
        }
        #endregion

        #region transcribe
        public override void PerformTranscribe(ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformTranscribe started.");

            perform_generic_close(ref bPending, "Transcribe");

            Infra.Log.Notice(PackageID.REPEDIT, "PerformTranscribe exit.");
        }
        #endregion

        #region done transcribe
        public override void PerformDoneTranscribe(ref bool bPending) {
            Infra.Log.Notice(PackageID.REPEDIT, "PerformDoneTranscribe started.");

            perform_generic_close(ref bPending, "DoneTranscribe");

            Infra.Log.Notice(PackageID.REPEDIT, "PerformDoneTranscribe exit.");
        }
        #endregion

        /// <summary>
        /// Saves the report without the late tag replacement and export that signing does, then
        /// closes the documents whatever the save result, leaving the tab for the caller. Example:
        /// a failed Transcribe is audited as Transcribe Failed, against the saved copy if it was
        /// created, and then an exception is thrown for the workflow engine.
        /// </summary>
        protected void perform_generic_close(ref bool bPending, string sTransition) {
            Infra.Log.Notice(PackageID.REPEDIT, "perform_generic_close started.");

            Status status = Status.SUCCESS;
            bPending = false;
            Report newReport = null;
            try {
                status = save(m_backgroundContext,
                              m_workflowEngine,
                              out newReport);
            } finally {
                // Closing runs in the finally block, so the documents are released even when save
                // throws.
                CloseInBackground(false);
            }

            if(status != Status.SUCCESS) {
                if(newReport == null) {
                    Infra.Audit.NotifyAudit(string.Format("{0} Failed", sTransition), m_report, AuditStatus.Failure, string.Empty, m_userLogin);
                } else {
                    Infra.Audit.NotifyAudit(string.Format("{0} Failed", sTransition), newReport, AuditStatus.Failure, string.Empty, m_userLogin);
                }
                throw new Exception("perform_generic_close Failed.");
            }

            Infra.Audit.NotifyAudit(string.Format("{0} Completed", sTransition), newReport, AuditStatus.Success, string.Empty, m_userLogin);
            TransactionStage = enTransactionStage.UpdateStudy;
            Infra.Log.Notice(PackageID.REPEDIT, "perform_generic_close exit.");
        }

        /// <summary>
        /// Shared by close-like transitions and PerformSave. It builds a copy with PrepareForSave,
        /// refreshes the DICOM replacer, serializes inside the document's serialization bracket
        /// when a document exists, records master template information and stores the copy.
        /// Exceptions are caught and kept in m_workflowException, so callers see only FAILURE.
        /// </summary>
        private Status save(WL_IContext context,
            WorkflowEngine engine,
            out Report serializedReport) {
            Infra.Log.Notice(PackageID.REPEDIT, "save started.");

            Status status = Status.SUCCESS;

            serializedReport = null;
            try {
                // The PrepareForSign stage is reused for the save path.
                TransactionStage = enTransactionStage.PrepareForSign;
                
                // Note the OUT cloned report will be owned by serializedReport, and deallocated in the Dispose method.
                serializedReport = new Report(m_report.parentProcedure, ReportStorageConfigurationImp.Instance);
                
                status = m_report.PrepareForSave(context.User,
                    m_userFirstName,
                    m_userLastName,
                    engine.GetNextStatus(),
                    serializedReport);

                if(status == Status.SUCCESS) {
                    // We need to update the dicom tags again, because ctp may have changed the GMT offset.
                    // (Bug#4449617, [2171508])
                    update_replacers(serializedReport);

                    // Unlike perform_generic_sign, this path allows the document to be gone
                    // already.
                    if(m_document != null) {
                        m_document.StartSerialization();
                    }
                    try {
                        serialize_report(serializedReport);
                    } finally {
                        if(m_document != null) {
                            m_document.EndSerialization();
                        }
                    }
                    
                    HandleSavingOfMasterTemplate(serializedReport);

                    status = save_report(serializedReport,
                        m_report.parentProcedure.SaveToken,
                        m_report.parentProcedure.IsTokenSetFromReport);
                }

            } catch(System.Exception e) {
                m_workflowException = e;
                status = Status.FAILURE;
            }
            
            Infra.Log.Notice(PackageID.REPEDIT, "save ended.");
            return status;
        }

        // notify subscribers about transaction complete
        [field: NonSerialized()]
        public event SaveCompleteHandler SaveCompleteEvent;
        [field: NonSerialized()]
        public event SignCompleteHandler SignCompleteEvent;
        [field: NonSerialized()]
        public event CloseCompleteHandler CloseCompleteEvent;

        /// <summary>
        /// Each event is raised only when it has subscribers.
        /// </summary>
        protected void fireSaveCompleteEvent(SavedEventArgs e) {
            if(SaveCompleteEvent != null)
                SaveCompleteEvent(this, e);
        }

        protected void fireSignCompleteEvent(object sender, SignEventArgs e) {
            if(SignCompleteEvent != null)
                SignCompleteEvent(sender, e);
        }

        protected void fireCloseCompleteEvent(object sender, CloseEventArgs e) {
            if(CloseCompleteEvent != null)
                CloseCompleteEvent(sender, e);
        }

        #region serialization overidables

        /// <summary>
        /// Adjusts state after recovery. Recovering from a file restores the init mode saved with
        /// the recovery data; recovering from the spool also clears the load path. NONE and any
        /// other source change nothing.
        /// </summary>
        virtual public void DocumentRecovered() {
            switch(m_recoveryHelper.RecoveryFrom) {
                case enRecoveryFrom.NONE:
                    break;
                case enRecoveryFrom.FILE:
                    // bug# 4747704
                    m_initMode = m_recoveryHelper.InitMode;
                    break;
                case enRecoveryFrom.SPOOL:
                    m_initMode = m_recoveryHelper.InitMode;
                    m_LoadLocalPath = string.Empty;
                    break;
                default:
                    // enRecoveryFrom.DRYRUN
                    break;
            }
        }

        /// <summary>
        /// Chooses where the save token comes from. A new report, or one loaded from a local path,
        /// that has no token gets a report UID if it has none, then takes the token from the image,
        /// or from the context if that fails. Every other case, including such a report that
        /// already carries a token, takes the token from the report itself.
        /// </summary>
        virtual public Status SetReportSaveToken(IOD_MsgWrapper context) {
            if(m_initMode == EditorMode.CreateNewReport || m_LoadLocalPath != string.Empty) {
                // new document: it gets its report UID here, as a new version does, so that its later saves replace it
                if(m_report.ReportUID.Length == 0) {
                    // The N format gives 32 hexadecimal digits without hyphens.
                    m_report.ReportUID = Guid.NewGuid().ToString("N");
                }
                if(! m_report.IsContainingSaveToken()) {
                    Status statusSaveTokenSet = (Status)m_report.parentProcedure.SetSaveTokenFromImage();

                    // in case no image was loaded, and it's a new document
                    if(statusSaveTokenSet != Status.SUCCESS) {
                        statusSaveTokenSet = (Status)m_report.parentProcedure.SetSaveTokenFromContext(context);
                    }

                    return statusSaveTokenSet;
                }
            }
            return (Status)m_report.parentProcedure.SetSaveTokenFromReport(m_report, context);
        }

        /// <summary>
        /// Spools a save without audit, recovery handling or hiding the tab; the editor stays open.
        /// </summary>
        virtual public Status EnqueueSave() {
            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueSave started.");
            
            Status rc = EnqueueTransaction(T_EnqueueSave, TransitionID.SAVE_TRNS);

            Infra.Log.Notice(PackageID.REPEDIT, "EnqueueSave exit.");
            return rc;
        }

        /// <summary>
        /// Unlike sign and close, the documents are not closed here. maintain_saved_state runs
        /// first, then the transaction is completed as not finalized and SaveCompleteEvent is
        /// raised.
        /// </summary>
        private void T_EnqueueSave(object o) {
            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueClose started.");

            maintain_saved_state();
            
            string error_message = string.Empty;
            SpoolTransaction spool_transaction = o as SpoolTransaction;
            Status status = CompleteSpoolTransaction(spool_transaction, out error_message, false);

            fireSaveCompleteEvent(new SavedEventArgs(status, error_message));

            Infra.Log.Notice(PackageID.REPEDIT, "T_EnqueueClose exit.");
        }

    // interface method
        virtual public Infra.Status Save(TransactionCompleteHandler handler) {
            // pass the transition's data to the workflow engine
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition,
                new DoWorkflowTransitionParams(TransitionID.SAVE_TRNS,
                "workflow.save.complete",
                handler,
                false /*unlockStudy*/,
                true /*alwaysCommit*/)
                );

            // Save keeps the study locked and passes alwaysCommit true, unlike the other
            // transitions queued here.
            return Infra.Status.SUCCESS;
        }
        #endregion

    #region workflow
        public override void PerformHold(ref bool bPending) {
            // implement at derived class
        }

        public override void PerformCancel(ref bool bPending) {
            // implement at derived class
        }

        /// <summary>
        /// Keeps the saved copy in m_serializedReport and throws on failure so the engine sees it.
        /// No document is closed here.
        /// </summary>
        public override void PerformSave(ref bool bPending) {
            Status status = save(m_backgroundContext,
                              m_workflowEngine,
                              out m_serializedReport);
            if(status != Status.SUCCESS) {
                throw new System.Exception("Save failed.");
            }
        }

        /// <summary>
        /// The pre-transition hooks and the activity hooks below do nothing in the base.
        /// </summary>
        public override void PreSign(ref bool bPending){}

        public override void PrePreliminarySign(ref bool bPending) {}
        
        public override void PreConfirm(ref bool bPending){}

        public override void PreClose(ref bool bPending){}

        public override void PreTranscribe(ref bool bPending){}

        public override void PreDoneTranscribe(ref bool bPending){}

        public override void PreHold(ref bool bPending){}

        public override void PreCancel(ref bool bPending){}

        public override void PreSave(ref bool bPending){}
        
        #region virtual methods for executor
        public override void PerformPreTransitionActivity(string activity,
                Dictionary<string, string> properties,
                ref bool bPending){}
        
        public override void PerformPostTransitionActivity(string activity,
                Dictionary<string, string> properties,
                ref bool bPending) {}
        #endregion

        /// <summary>
        /// Each change is logged. A sign runs through PrepareForSign, ReplaceTags, Save and
        /// UpdateStudy; a close skips ReplaceTags.
        /// </summary>
        public enTransactionStage TransactionStage {
            get { return m_transactionStage; }
            set {
                m_transactionStage = value;
                Infra.Log.Notice(PackageID.REPEDIT,
                    string.Format("TransactionStage changes({0})", m_transactionStage));
            }
        }
        #endregion

        #region MasterTemplate information
        [NonSerialized]
        protected IMasterTemplate m_MasterTemplate = null;
        /// <summary>
        /// Setting a non-null template also caches its data, addendum and preliminary locations and
        /// GUID; setting null keeps the cached values.
        /// </summary>
        public IMasterTemplate MasterTemplate { get { return m_MasterTemplate; }
            set {
                m_MasterTemplate = value;
                if (m_MasterTemplate != null) {
                    m_MasterTemplateData = m_MasterTemplate.data;
                    m_AddendumLocation = m_MasterTemplate.AddendumLocation;
                    m_PreliminaryLocation = m_MasterTemplate.PreliminaryLocation;
                    m_MasterTemplateGUID = m_MasterTemplate.GUID;
                }
            }
        }
        /// <summary>
        /// These file names are shared by Serialize and Deserialize; all of them use the docx file
        /// type.
        /// </summary>
        protected string MasterTemplateFileName { get { return "master_template." + MasterTemplateFileType; } }
        protected string MasterTemplateFileType { get { return "docx"; } }
        protected RawData MasterTemplateData { get { return m_MasterTemplateData; } }
        protected TextLocationOption AddendumLocation { get { return m_AddendumLocation; } }
        protected string MasterTemplateGUID { get { return m_MasterTemplateGUID; } }
        [NonSerialized]
        protected IAddendumMasterTemplate m_AddendumMasterTemplate = null;
        /// <summary>
        /// A non-null value also caches the addendum template data that ProcessAddendum renders
        /// with.
        /// </summary>
        public IAddendumMasterTemplate AddendumMasterTemplate { get { return m_AddendumMasterTemplate; }
            set {
                m_AddendumMasterTemplate = value;
                if (m_AddendumMasterTemplate != null) {
                    m_AddendumMasterTemplateData = m_AddendumMasterTemplate.data;
                }
            }
        }
        protected string AddendumMasterTemplateFileName { get { return "addendum_master_template." + MasterTemplateFileType; } }
        protected RawData AddendumMasterTemplateData { get { return m_AddendumMasterTemplateData; } }
        protected TextLocationOption PreliminaryLocation { get { return m_PreliminaryLocation; } }
        [NonSerialized]
        protected IPreliminaryMasterTemplate m_PreliminaryMasterTemplate = null;
        /// <summary>
        /// A non-null value also caches the data that export_report wraps a preliminary report in.
        /// </summary>
        public IPreliminaryMasterTemplate PreliminaryMasterTemplate {
            get { return m_PreliminaryMasterTemplate; }
            set {
                m_PreliminaryMasterTemplate = value;
                if (m_PreliminaryMasterTemplate != null) {
                    m_PreliminaryMasterTemplateData = m_PreliminaryMasterTemplate.data;
                }
            }
        }
        protected string AnalysisFileName { get { return "analysis." + MasterTemplateFileType; } }
        protected string KeyImagesFileName { get { return "key_images." + MasterTemplateFileType; } }
        protected string PreliminaryMasterTemplateFileName { get { return "preliminary_master_template." + MasterTemplateFileType; } }
        protected RawData PreliminaryMasterTemplateData { get { return m_PreliminaryMasterTemplateData; } }
        /// <summary>
        /// These read the editor configuration on every access, so a configuration change is seen
        /// by the next export.
        /// </summary>
        protected string ReportBodyIdentifier { get { return TemplateManager.ReportBodyIdentifier; } }
        protected bool ShouldStoreImpressionSection { get { return ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ShouldStoreImpressionSection; } }
        protected string ImpressionSectionIdentifier { get { return ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ImpressionSectionIdentifier; } }
        protected bool ShouldStoreRenderedPDF { get { return ComponentInfra.Instance.IEditorConfiguration.ExportConfiguration.EnablePDFExport; } }
        protected bool ShouldStoreRenderedRTF { get { return ComponentInfra.Instance.IEditorConfiguration.ExportConfiguration.EnableRTFExport; } }
        #endregion

        /// <summary>
        /// True in append mode, or while recovering a session that was started in append mode even
        /// if m_initMode has not been updated yet.
        /// </summary>
        protected virtual bool IsAppendingReport {
            get {
                return (m_initMode == EditorMode.AppendReport ||
                        (m_recoveryHelper != null && m_recoveryHelper.RecoveryFrom != enRecoveryFrom.NONE &&
                        m_recoveryHelper.InitMode == EditorMode.AppendReport));
            }
        }

        /// <summary>
        /// True when the next status has the preliminary state type, using the background engine if
        /// one exists and otherwise the process-wide workflow.
        /// </summary>
        protected bool IsPreliminaryReport {
            get {
                bool bPreliminary = false;
                if(m_workflowEngine != null) {
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypePreliminary) {
                        bPreliminary = true;
                    }
                } else {
                    if (Workflow.Workflow.Instance != null 
                        && Workflow.Workflow.Instance.GetStateType(Workflow.Workflow.Instance.GetNextStatus()) == 
                        Workflow.Workflow.Instance.StateTypePreliminary) {
                        bPreliminary = true;
                    }
                }
                return bPreliminary;
            }
        }

        /// <summary>
        /// Builds a processing document rendered as it would be stored, without changing the
        /// editor's report or tags. A new report is prepared for sign into itself with the next
        /// status, user tags go into a clone of the custom tags, and fresh replacers are built from
        /// both. The document is returned undisposed.
        /// </summary>
        public virtual IProcessingDocument CreateProcessingDocumentForPrintPreview() {
            // initialize the workflow - this time only to get the report status and next status
            string sNextStatus = string.Empty;
            Report report = new Report(m_report.parentProcedure, ReportStorageConfigurationImp.Instance);
            CustomTagDictionary customTagDictionary = m_CustomTagDictionary.Clone();
            string sUserFirstName = m_userFirstName;
            string sUserLastName = m_userLastName;
            string sUser = m_userLogin;

            // Short-circuit order sets sNextStatus from the first transition that is available:
            // sign, then preliminary sign, then done-transcribe. The draft author's details are
            // used only when done-transcribe alone is available.
            if(Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS, ref sNextStatus) == false &&
               Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.PRELIMINARY_SIGN_TRNS, ref sNextStatus) == false &&
               Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.DONETRANSCRIBE_TRNS, ref sNextStatus) == true) {
                // Build the custom tags for the last physician who typed on the report
                //bug #4184996
                string sSignedById = m_report.GetTag("EVVINEX_REPORT_DRAFT_BY");
                // The draft author's names and login replace the current user's for this preview.
                SECMCOMLib.IComSecurityManager secman = new SECMCOMLib.CComSecurityManagerClass();
                SECMCOMLib.CUserDetails userDetails = secman.GetUserDetailsById(sSignedById);
                sUserFirstName = userDetails.FirstName();
                sUserLastName = userDetails.LastName();
                sUser = userDetails.LoginName();
                secman = null;

            }
                        
            report.PrepareForSign(sUser, sUserFirstName, sUserLastName, sNextStatus, report);

            // A final or transcribed status writes FINAL_ tags and a preliminary one writes
            // PRELIM_ tags, all for the user chosen above.
            if(Workflow.Workflow.Instance.GetStateType(report.ReportStatus) == Workflow.Workflow.Instance.StateTypeFinal ||
                Workflow.Workflow.Instance.GetStateType(report.ReportStatus) == Workflow.Workflow.Instance.StateTypeTranscribed) {
                UpdateCustomTagDictionary(customTagDictionary, sUser, UserIdType.Final);
            } else if(Workflow.Workflow.Instance.GetStateType(report.ReportStatus) == Workflow.Workflow.Instance.StateTypePreliminary) {
                UpdateCustomTagDictionary(customTagDictionary, sUser, UserIdType.Preliminary);
            }

            UpdateCustomTagsForLinkedStudies(customTagDictionary);
            
            // create the processing document
            Dictionary<TagReplacerType, ITagReplacer> tagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
            // An empty late replace dictionary is passed to the processing document.
            Dictionary<KeyValuePair<string,string>, KeyValuePair<string,string>> lateReplaceDictionary = new Dictionary<KeyValuePair<string,string>,KeyValuePair<string,string>>();
            initialize_tag_replacers(tagReplacers, report, m_AutoTextContainer, customTagDictionary);

            // Works from a serialized copy of the open document, so the editor's content is not
            // changed.
            RawData serializedDocument = m_document.Serialize();
            IProcessingDocument processingDocument = m_editor.CreateProcessingDocument(serializedDocument,
                    tagReplacers, lateReplaceDictionary, m_document.HasColorCoding);
            
            if (IsAppendingReport) {
                RawData renderedAddendum;
                RawData mergedDocument;
                ProcessAddendum(processingDocument, out renderedAddendum, out mergedDocument);
                // Overwrite the document with the merge one - Don't save over the source.
                processingDocument.Data = mergedDocument; 
            }

            return processingDocument;
        }
        
        /// <summary>
        /// Renders the addendum into the addendum master template, then merges it into the stored
        /// report content at the addendum location. If no addendum template object is set, one is
        /// chosen through the template manager and its data is used; if none exists, it throws.
        /// </summary>
        protected virtual void ProcessAddendum(IProcessingDocument processingDocument, out RawData renderedAddendum, out RawData mergedReportContent) {
            if (m_AddendumMasterTemplate == null) {
                Log.Warning(PackageID.REPEDIT, "ProcessAddendum got empty addendum master template. Try to obtain from CFG.");
                m_TemplateManager.ChooseAddendumMasterTemplate(m_report);
                if (m_TemplateManager.CurrentAddendumMasterTemplate != null) {
                    m_AddendumMasterTemplateData = m_TemplateManager.CurrentAddendumMasterTemplate.data;
                }
                else {
                    Log.Error(PackageID.REPEDIT, "ProcessAddendum no addendum master template.");
                    throw new Exception("Failed to render addendum, master template is missing");
                }
            }

            // Add the addendum template in addendum body identifier
            renderedAddendum = processingDocument.RenderReport(InternalEditorFormat,
                new RenderReportParams(AddendumMasterTemplateData, ReportBodyIdentifier));

            // The merge uses m_report's editor data, not the processing document's own content.
            mergedReportContent = processingDocument.AppendData(InternalEditorFormat, renderedAddendum, m_report.EditorData, AddendumLocation);
        }

        /// <summary>
        /// Writes everything the background process needs into path: the session context, the
        /// report or a linked-study copy of it, the template and data files, and this object by
        /// SOAP in document_manager. A study UID different from the report's means the call is for
        /// a linked study.
        /// </summary>
        public virtual Status Serialize(string path, string studyInstanceUID, LinkedStudiesInfo linkedStudyInfo) {
            WL_ContextManager contextManager = new WL_ContextManagerClass();
            WL_ISessionContext sessionContext = contextManager.SessionContext as WL_ISessionContext;

            // The same encryption flag is used for the context and the report.
            bool bIsEncrypted =
                ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;

            // Get the report value for comparison
            string sReportStudyInstanceUid = m_report.GetTag("STUDY_INSTANCE_UID");
            bool bSavingLinkedStudies = (sReportStudyInstanceUid != studyInstanceUID);
            // The report's own study is primary when a work item id is present.
            bool bIsPrimaryLinkedStudy = !bSavingLinkedStudies && !string.IsNullOrEmpty(linkedStudyInfo.WorkItemID);

            try {
                if (bSavingLinkedStudies) {
                    sessionContext.SerializeLinkedStudy(studyInstanceUID, path, Convert.ToInt32(bIsEncrypted));
                }
                else {
                    sessionContext.Serialize(path, Convert.ToInt32(bIsEncrypted));
                }
            } catch(System.Exception e) {
                Log.Error(PackageID.REPEDIT, "Serialize failed in WL context.", e);
                return Status.FAILURE;
            }

            if(m_report == null) {
                Log.Error(PackageID.REPEDIT, "Serialize report is null.");
                return Status.FAILURE;
            }
            try {
                if(bSavingLinkedStudies) {
                    // Copy of the report for the linked procedure. In edit or append mode it takes
                    // its identity from that procedure's latest report: a new version copies
                    // IMAGE_NUMBER and then becomes a new version, and otherwise it reuses the
                    // latest SOP instance UID, or the empty string when the procedure has none.
                    Procedure cloneProcedure = m_multipleAccessionsManager.GetProcedure(studyInstanceUID);
                    Report cloneReport = new Report(cloneProcedure, m_report, ReportStorageConfigurationImp.Instance);
                    if(m_initMode == EditorMode.EditReport || m_initMode == EditorMode.AppendReport) {

                        Report summaryReport = null;
                        int iReportIndex = -1;
                        cloneProcedure.reportList.GetLatestReport(ref summaryReport, ref iReportIndex, true);
                        if(m_report.IsNewVersion) {
                            if(summaryReport != null) {
                                cloneReport.SetTag("IMAGE_NUMBER", summaryReport.GetTag("IMAGE_NUMBER"));
                            }
                            cloneReport = cloneReport.CreateNewVersion(ReportStorageConfigurationImp.Instance);
                        }
                        else {
                            if(summaryReport != null) {
                                cloneReport.SetTag("SOP_INSTANCE_UID", summaryReport.GetTag("SOP_INSTANCE_UID"));
                            }
                            else {
                                cloneReport.SetTag("SOP_INSTANCE_UID", "");
                            }
                        }
                    }
                    cloneReport.SetTag("EVVINEX_LINKED_STUDY_TYPE", "LINKED");
                    cloneReport.SetTag("EVVINEX_IS_LINKED_STUDY", "Y");
                    cloneReport.SetTag("EVVINEX_WORKITEM_ID", linkedStudyInfo.WorkItemID);
                    // The copy shares the primary's save token, so every study is stored with the
                    // same token.
                    cloneReport.parentProcedure.SaveToken = m_report.parentProcedure.SaveToken;
                    cloneReport.parentProcedure.IsTokenSetFromReport = m_report.parentProcedure.IsTokenSetFromReport;
                    cloneReport.Serialize(path, bIsEncrypted);
                }
                else {
                    if(bIsPrimaryLinkedStudy) {
                        m_report.SetTag("EVVINEX_LINKED_STUDY_TYPE", "PRIMARY");
                        m_report.SetTag("EVVINEX_IS_LINKED_STUDY", "Y");
                        m_report.SetTag("EVVINEX_WORKITEM_ID", linkedStudyInfo.WorkItemID);
                    }
                    m_report.Serialize(path, bIsEncrypted);
                }
                    
            } catch (System.Exception e){
                Log.Error(PackageID.REPEDIT, "Serialize failed in report.", e);
                return Status.FAILURE;	
            }

            // Files are written only when their data exists, with the addendum and preliminary
            // files only for those kinds of report; Deserialize loads whichever files it finds.
            if(m_MasterTemplateData != null) {
                m_MasterTemplateData.Save(Path.Combine(path, MasterTemplateFileName));
            }
            if(IsAppendingReport && m_AddendumMasterTemplateData != null) {
                m_AddendumMasterTemplateData.Save(Path.Combine(path, AddendumMasterTemplateFileName));
            }
            if(IsPreliminaryReport && m_PreliminaryMasterTemplateData != null) {
                m_PreliminaryMasterTemplateData.Save(Path.Combine(path, PreliminaryMasterTemplateFileName));
            }
            if(m_dataAnalysisReport != null && m_dataAnalysisReport != Infra.RawData.Empty) {
                m_dataAnalysisReport.Save(Path.Combine(path, AnalysisFileName));
            }
            if(m_dataKeyImages != null && m_dataKeyImages != Infra.RawData.Empty) {
                m_dataKeyImages.Save(Path.Combine(path, KeyImagesFileName));
            }

            // The result depends on SerializationHelper's boolean, not on the files above.
            if(SerializationHelper.Serialize(this, Path.Combine(path, "document_manager"), SerializationMethod.SOAP)) {
                return Infra.Status.SUCCESS;
            } else {
                return Infra.Status.FAILURE;
            }
        }

        /// <summary>
        /// Restores state in the spooler after the SOAP deserializing constructor. It loads the
        /// report from path, starts a background template session, rebuilds both replacer sets from
        /// the restored custom tags, and reloads any template and data files found.
        /// m_TemplateManager and m_AutoTextContainer are not serialized, so Init must have supplied
        /// them first.
        /// </summary>
        public virtual Status Deserialize(string path, bool bTransactionEncrypted) {
            Infra.Log.Debug(PackageID.REPSPOOL, "iterate_transaction bounce.");

            // in spooler, the document manager is deserialized again, so the LoadLocalPath is null.
            m_LoadLocalPath = path;

            try {
                // A throw or a null result both stop the restore with FAILURE, before any replacer
                // is built.
                m_report = Report.Deserialize(path, ReportStorageConfigurationImp.Instance, bTransactionEncrypted);
            } catch(System.Exception e) {
                Log.Error(PackageID.REPEDIT, "Deserialize failed in report.", e);
                return Status.FAILURE;
            }

            if(m_report == null) {
                Log.Error(PackageID.REPEDIT, "Deserialize failed in report.");
                return Status.FAILURE;
            }

            // Establish a new context
            m_TemplateManager.NewBackgroundSession(m_report);

            // recreate the tag replacers
            m_tagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
            // Rebuilt against the loaded report, since the maps are not serialized.
            initialize_tag_replacers(m_tagReplacers, m_report, m_AutoTextContainer, m_CustomTagDictionary);
            initialize_autotext_tag_replacers(m_report);

            //Templates
            // Serialize writes the master template only when the report has one.
            string sMaster = Path.Combine(path, MasterTemplateFileName);
            if(System.IO.File.Exists(sMaster)) {
                m_MasterTemplateData = RawData.Load(sMaster, MasterTemplateFileType, false/*compressed*/);
            }
            string sAddendum = Path.Combine(path, AddendumMasterTemplateFileName);
            if(System.IO.File.Exists(sAddendum)) {
                m_AddendumMasterTemplateData = RawData.Load(sAddendum, MasterTemplateFileType, false/*compressed*/);
            }
            string sPreliminary = Path.Combine(path, PreliminaryMasterTemplateFileName);
            if (System.IO.File.Exists(sPreliminary)) {
                m_PreliminaryMasterTemplateData = RawData.Load(sPreliminary, MasterTemplateFileType, false/*compressed*/);
            }

            // Analysis Data
            string sAnalysis = Path.Combine(path, AnalysisFileName);
            if(System.IO.File.Exists(sAnalysis)) {
                // The analysis and key image files are loaded with the docx type they were saved
                // under.
                m_dataAnalysisReport = RawData.Load(sAnalysis, MasterTemplateFileType, false/*compressed*/);
            }

            string sKeyImages = Path.Combine(path, KeyImagesFileName);
            if(System.IO.File.Exists(sKeyImages)) {
                m_dataKeyImages = RawData.Load(sKeyImages, MasterTemplateFileType, false/*compressed*/);
            }

            return Status.SUCCESS;
        }

        /// <summary>
        /// Takes an RTF snapshot of the open document while it is still available, when the
        /// recovery patch is enabled; SaveRecoveryDocumentData uses it if serializing fails.
        /// </summary>
        public void PrepareForStore() {
            if (m_bRtfRecoveryPatch && (m_document != null)) {
                m_RtfDocument = m_document.RtfFromClipboard;
            }
        }

        /// <summary>
        /// Writes the open document to the recovery file, encrypted when configured. When
        /// serialization fails during confirm and an RTF snapshot exists, the snapshot is saved
        /// under the same name with an rtf extension, unencrypted, and the method returns. If that
        /// save also fails, the original serialization error is rethrown. Without a document
        /// nothing is written and bIsEncrypted stays false.
        /// </summary>
        public virtual void SaveRecoveryDocumentData(string path, out bool bIsEncrypted, bool bIsWriteOnConfirm) {
            try {
                bIsEncrypted = false;
                RawData data = null;
                string sFilePath = Path.Combine(path, m_recoveryHelper.RecoveryFileName);
                if (Document != null) {
                    try {
                        // Retrieve the active document if it is available - can be called within updatememento
                        data = Document.Serialize();
                    } catch (Exception eSerialize) {
                        if (bIsWriteOnConfirm && (m_RtfDocument != Infra.RawData.Empty)) {
                            Infra.Log.Error(PackageID.REPEDIT, "SaveRecoveryDocumentData failed to write recovery on confirm, try to save rtf...", eSerialize);
                            try {
                                data = m_RtfDocument;
                                sFilePath = Path.ChangeExtension(sFilePath, "rtf");
                                data.Save(sFilePath);
                                return;
                            } catch (Exception eRtf) {
                                Infra.Log.Error(PackageID.REPEDIT, "SaveRecoveryDocumentData failed to write recovery rtf.", eRtf);
                                throw eSerialize;
                            }
                        }
                        else {
                            throw;
                        }
                    }

                    bIsEncrypted =
                        ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;
                    if (bIsEncrypted) {
                        data = RawData.EncryptRawData(data);
                    }

                    data.Save(sFilePath);
                }
            } finally {
                // The snapshot is cleared in every case, so each snapshot is used at most once.
                m_RtfDocument = RawData.Empty;
            }
        }

        /// <summary>
        /// Hook run first in T_EnqueueSave; the base does nothing.
        /// </summary>
        virtual protected void maintain_saved_state() {
            //nothing to be done
        }

        /// <summary>
        /// Converts HTML into editor data through a temporary processing document. export_report
        /// renders the result with the report and Serialize saves it. If no processing document is
        /// created, the previous value stays.
        /// </summary>
        public void CopyAnalysis(string reportData) {
            IProcessingDocument processingDocument = m_editor.CreateProcessingDocument(RawData.Empty);
            if(processingDocument != null) {
                try {
                    processingDocument.InsertHtml(reportData);
                    m_dataAnalysisReport = processingDocument.Data;
                }
                finally {
                    processingDocument.Dispose();
                }
            }
        }

        public RawData DataAnalysisReport {
            get { return m_dataAnalysisReport; }
        }

        /// <summary>
        /// Same approach as CopyAnalysis, turning a raster layout into editor data that is disposed
        /// with this object and saved by Serialize.
        /// </summary>
        public void CopyKeyImages(Infra.RasterLayout rasterLayout) {
            IProcessingDocument processingDocument = m_editor.CreateProcessingDocument(RawData.Empty);
            if(processingDocument != null) {
                try {
                    processingDocument.InsertRasterLayout(rasterLayout);
                    m_dataKeyImages = processingDocument.Data;
                }
                finally {
                    processingDocument.Dispose();
                }
            }
        }

        public RawData DataKeyImages {
            get { return m_dataKeyImages; }
        }

        public bool AsyncAudioInitialization {
            get { return m_bAsyncAudioInitialization; }
        }
    }
}
