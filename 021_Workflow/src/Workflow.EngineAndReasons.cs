using System;
using System.Runtime.CompilerServices;
using Infra;


namespace Workflow
{
    public class WorkflowReason
    {
        public WorkflowReason(WorkflowReasonCode _code, String _text, int _parent_window)
        {
            this.code = _code;
            this.text = _text;
            this.parent_window = _parent_window;
        }

        public WorkflowReason(WorkflowReasonCode _code, String _text)
        {
            this.code = _code;
            this.text = _text;
            this.parent_window = 0;
        }

        /// <summary>
        /// A code-only reason carries an empty text and no owning window.
        /// </summary>
        public WorkflowReason(WorkflowReasonCode _code)
        {
            this.code = _code;
            this.text = String.Empty;
            this.parent_window = 0;
        }

        public unsafe WorkflowReason(WF_Reason* reason)
        {
            // The native reason is read at fixed byte offsets: an int code at 0, a native
            // std::string at 4, and the parent window int at 36, so the string occupies bytes 4 to
            // 35.
            byte* raw = (byte*)reason;
            this.code = (WorkflowReasonCode)(*(int*)raw);
            this.text = new String(NativeFunctions.StdStringCStr((NativeStdString*)(raw + 4)));
            this.parent_window = *(int*)(raw + 36);
        }

        /// <summary>
        /// Writes into an existing native reason in place using the same offsets as the reading
        /// constructor; the string at offset 4 is assigned, not constructed, so it must already be
        /// initialised.
        /// </summary>
        public unsafe void ToNative(WF_Reason* reason)
        {
            byte* raw = (byte*)reason;
            *(int*)raw = Convert.ToInt32(code);
            // The temporary native copy of the text is released on leaving this block, after the
            // assignment has taken its own copy.
            using (NonManagedString nativeText = new NonManagedString(text))
            {
                NativeFunctions.StdStringAssign((NativeStdString*)(raw + 4), nativeText);
            }
            *(int*)(raw + 36) = parent_window;
        }

        public WorkflowReasonCode code;
        public String text;
        public int parent_window;
    }

    public class WorkflowException : ApplicationException
    {
        public WorkflowException(String message, WorkflowReasonCode reason_code, int parent_window) : base(message)
        {
            m_reason = new WorkflowReason(reason_code, message, parent_window);
        }

        public WorkflowException(String message, WorkflowReasonCode reason_code)
            : base(message)
        {
            m_reason = new WorkflowReason(reason_code, message);
        }

        /// <summary>
        /// With no code given, the reason defaults to OTHER_FAILURE and the message doubles as the
        /// reason text.
        /// </summary>
        public WorkflowException(String message)
            : base(message)
        {
            m_reason = new WorkflowReason(WorkflowReasonCode.OTHER_FAILURE, message);
        }

        public WorkflowReason Reason
        {
            get
            {
                return m_reason;
            }
        }
        
        private WorkflowReason m_reason;
    }

    public class Workflow
    {

        protected Workflow() { }
               
        /// <summary>
        /// One engine instance, created when Workflow is first used, is shared by the whole
        /// application.
        /// </summary>
        public static WorkflowEngine Instance = new WorkflowEngine();

        /// <summary>
        /// A separate engine, for work that runs beside the shared one (background transitions).
        /// </summary>
        public static WorkflowEngine Create()
        {
            return new WorkflowEngine();
        }
    }

    // The valid Workflow state/transition/activity reason codes.
    public enum WorkflowReasonCode : int
    {
        OTHER_FAILURE = 13,
        NOT_ALLOWED = 12,
        PERMISSION_FAILURE = 11,
        LOCK_FAILURE = 10,
        TRANSITION_CANCELLED = 9,
        LOAD_FAILURE = 8,
        COMMIT_FAILURE = 7,
        EXECUTER_FAILURE = 6,
        USER_ABORT = 5,
        NOT_PENDING = 4,
        INVALID_STATE = 3,
        INVALID_ARGS = 2,
        NOT_INITIALIZED = 1,
        SUCCESS = 0,
        // Reasons of the report rendering that runs before a transition commits.
        UNDEFINED = -1,
        ERROR_READING_LINKED_STUDY = 14,
        ERROR_READING_LINKED_REPORT = 15,
        ERROR_TIMEOUT_READING_LINKED_REPORT = 16,
        ERROR_RENDERING_REPORT = 17,
        SaveReportNotSucceeded = 18,
        // Reasons of a document that could not be made for the rendering (template, sections,
        // provider, document manager).
        NoTemplate = 19,
        NoTemplates = 20,
        NoTemplateManager = 21,
        WrongTemplate = 22,
        FailedToGetTemplateFile = 23,
        FailedToGetTemplateSectionsOrder = 24,
        FailedToParseTemplateSectionsOrder = 25,
        NoProviderInMultiProvidersMode = 26,
        SectionDialogFailed = 27,
        NoDocumentManager = 28,
        DocumentTypeIsNone = 29,
        FailedToCreateDocument = 30,
        // Reasons of a report rendering for print or distribution that failed.
        PrintReportFailedNotAllowedState = 31,
        PrintReportFailedNotSignedStatus = 32,
        PrintReportFailedServerVersionValidation = 33,
        PrintReportFailedBackupModeStation = 34,
        PrintReportFailedMandatoryFields = 35,
        PrintReportFailedLocalDB = 36,
        PrintReportFailedSpellCheck = 37,
        PrintReportFailedValidateReportData = 38,
        PrintReportFailedPrintingTemplateId = 39,
        PrintReportFailedUpdateTypingState = 40,
        PrintReportFailedSaveMessageTaskEvent = 41,
        PrintReportFailedReadOnlyObjects = 42,
        PrintReportFailedGeneric = 43
    }
}
