using System;
using System.Windows.Forms;

using Qualerex.Infra.LogMinfra.Replacement;
using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;
using Infra;
using UILib;
using CFGLib;
using REPCORE;
using REPINFRA;
using REPSTOR;
using LNGM;
using Workflow;

namespace REPEDIT
{
    public partial class DocumentManager : REPCORE.DocumentManagerBase
    {
        /// <summary>
        /// Extends the base parameters with editor-side objects: the form, the local load path,
        /// recovery, audio, workflow buttons and signatures.
        /// </summary>
        public class DocumentManagerParameters : REPCORE.DocumentManagerBase.DocumentManagerBaseParameters
        {
            public ReportingForm Form;
            public string LoadLocalPath;
            public RecoveryHelper RecoveryHelper;
            public string AudioObjectExtension;
            public WorkflowButtonManager WorkflowButtonManager;
            public DigitalSignatureManager DigitalSignatureManager;

            /// <summary>
            /// Constructor for document manager parameters.
            /// </summary>
            /// <param name="editor"> The editor to use.</param>
            public DocumentManagerParameters
                (
                WorkflowEngine workflowEngine,
                EditorMode initMode,
                IEditor editor,
                Report report,
                ReportingForm form,
                IAutoTextTemplateContainer autoTextContainer,
                string loadLocalPath,
                RecoveryHelper recoveryHelper,
                MultipleAccessionsManagerBase multipleAccessionsManager,
                IMasterTemplate masterTemplate,
                IAddendumMasterTemplate addendumMasterTemplate,
                IPreliminaryMasterTemplate preliminaryMasterTemplate,
                IWetreadMasterTemplate wetreadMasterTemplate,
                IReviewedMasterTemplate reviewedMasterTemplate,
                IApprovedMasterTemplate approvedMasterTemplate,
                IFinalMasterTemplate finalMasterTemplate,
                IMasterTemplateContainer masterTemplateContainer,
                string audioObjectExtension,
                Nullable<bool> bRISWithPACSReporting,
                WorkflowButtonManager workflowButtonManager,
                DigitalSignatureManager digitalSignatureManager,
                SECMBManager secmbManager,
                TemplateManagerBase templateManager,
                ReportStorage reportStorage,
                CFG_ITree upManager,
                IEditorConfiguration editorConfiguration,
                ReportReviewManagerBase reportReviewManager
                )
            : base
                (
                workflowEngine,
                initMode,
                (IProcessingDocumentFactory)editor,
                report,
                autoTextContainer,
                multipleAccessionsManager,
                masterTemplate,
                addendumMasterTemplate,
                preliminaryMasterTemplate,
                wetreadMasterTemplate,
                reviewedMasterTemplate,
                approvedMasterTemplate,
                finalMasterTemplate,
                masterTemplateContainer,
                secmbManager,
                templateManager,
                reportStorage,
                upManager,
                editorConfiguration,
                bRISWithPACSReporting,
                reportReviewManager
                )
            {
                Form = form;
                LoadLocalPath = loadLocalPath;
                RecoveryHelper = recoveryHelper;
                AudioObjectExtension = audioObjectExtension;
                WorkflowButtonManager = workflowButtonManager;
                DigitalSignatureManager = digitalSignatureManager;
            }
        }

        public class InitAudioDocumentEventArgs : System.EventArgs
        {
            Exception m_ex;
            Status m_status;

            public InitAudioDocumentEventArgs()
            {
            }

            /// <summary>
            /// An exception always maps to ERROR_TECHNICAL. The parameterless constructor leaves
            /// Result null and Status at its default value.
            /// </summary>
            public InitAudioDocumentEventArgs(Exception ex)
            {
                m_ex = ex;
                m_status = Status.FAILURE;
            }

            public Exception Result
            {
                get { return m_ex; }
            }

            public Status Status
            {
                get { return m_status; }
            }
        }

        /// <summary>
        /// Carries the completion handler for queued work. Subclasses add the payload: a spool
        /// transaction, or save transition data.
        /// </summary>
        private class EnqueueThreadParams
        {
            private EventHandler m_completionHandler;
            public EnqueueThreadParams(EventHandler completionHandler)
            {
                m_completionHandler = completionHandler;
            }
            public EventHandler CompletionHandler
            {
                get { return m_completionHandler; }
            }
        }

        private class EnqueueTransactionParams : EnqueueThreadParams
        {
            SpoolTransaction m_spoolTransaction;
            public EnqueueTransactionParams(SpoolTransaction spoolTransaction, EventHandler completionHandler)
                : base(completionHandler)
            {
                m_spoolTransaction = spoolTransaction;
            }
            public SpoolTransaction SpoolTransaction
            {
                get { return m_spoolTransaction; }
            }
        }

        private class EnqueueSaveParams : EnqueueThreadParams
        {
            private string m_sNextStatus;
            private TransitionID m_transitionID;
            private SessionContextWrapper m_sessionContext;

            public EnqueueSaveParams(TransitionID transitionID, string nextStatus, SessionContextWrapper sessionContext, EventHandler completionHandler)
                : base(completionHandler)
            {
                m_sNextStatus = nextStatus;
                m_transitionID = transitionID;
                m_sessionContext = sessionContext;
            }

            public string NextStatus
            {
                get { return m_sNextStatus; }
            }

            public TransitionID TransitionID
            {
                get { return m_transitionID; }
            }

            public SessionContextWrapper SessionContext
            {
                get { return m_sessionContext; }
            }
        }

        /// <summary>
        /// DoWorkflowTransitionParams Class:
        /// Defines the parameters needed for a workflow transition.
        /// </summary>
        public class DoWorkflowTransitionParams
        {
            public TransitionID transitionID;
            public string workflowCommandID;
            public TransactionCompleteHandler handler;
            public bool unlockStudy;
            public bool alwaysCommit;


            public DoWorkflowTransitionParams
                (
                TransitionID _transitionID,
                string _workflowCommandID,
                TransactionCompleteHandler _handler,
                bool _unlockStudy,
                bool _alwaysCommit
                )
            {
                transitionID = _transitionID;
                workflowCommandID = _workflowCommandID;
                handler = _handler;
                unlockStudy = _unlockStudy;
                alwaysCommit = _alwaysCommit;
            }
        }

        /// <summary> Checks conversion result to structured format.
        /// </summary>
        /// <returns>True conversion succeeded , false otherwise.</returns>
        bool ConversionSucceeded()
        {
            // Reports whether the last conversion to structured fields succeeded. Any status other
            // than exactly Success counts as failure, and the stored result is always reset before
            // returning.
            Log.Notice(PackageID.REPEDIT, "conversion_succeeded started.");

            int iButtonResult = 0;
            bool success = true;

            if (m_ConversionResult.ConversionStatus == Structured_Fields_Converter_Result.CONVERSION_SUCCEEDED)
            {
                Log.Info(PackageID.REPEDIT, "Conversion to Structured Fields Succeeded.");
            }
            else
            {
                success = false;

                var msg = string.Empty;

                if (m_ConversionResult.ConversionStatus.HasFlag(Structured_Fields_Converter_Result.ERROR_ILLEGAL_BRACKETS))
                {
                    msg = "IDS_REP_TEXT_CONTAINS_ILLEGAL_BRACKETS";
                }

                // This check runs after the MissingOpening check, so when both flags are set the
                // nested-fields message replaces the bracket message. Only nested fields cause the
                // offending text to be selected in the document.
                if (m_ConversionResult.ConversionStatus.HasFlag(Structured_Fields_Converter_Result.ERROR_NESTED_FIELDS))
                {
                    m_document.SelectTextError(m_ConversionResult);
                    msg = "IDS_REP_TEXT_CONTAINS_NESTED_FIELDS";
                }
                // The failure is still returned when this setting suppresses the message box; only
                // the prompt to the user is skipped.
                if (((StructuredFieldsConfigurationBase)REPINFRA.ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration).ShowMigrationToStructuredErrorMessage)
                {
                    UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString(msg),
                        1, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref iButtonResult);
                }
            }

            // Reset on every call, including success, so a later call does not see this
            // conversion's result again.
            m_ConversionResult = new StructuredConverterResult();

            Log.Notice(PackageID.REPEDIT, "conversion_succeeded exit.");
            return success;
        }

        public virtual void DeactivateDoc()
        { }

        public virtual void ActivateDoc()
        { }

        public Infra.RawData DataKeyImages
        {
            get { return m_dataKeyImages; }
        }

        public bool AsyncAudioInitialization
        {
            get { return m_bAsyncAudioInitialization; }
        }

        public WorkflowButtonManager WorkflowButtonManager
        {
            get { return m_WorkflowButtonManager; }
        }

        public ReportingForm ReportingForm
        {
            get { return m_form; }
        }

        /// <summary>
        /// The editor is kept in the processing document factory field. The getter casts it, so it
        /// throws if that field holds an object that is not an IEditor.
        /// </summary>
        protected new IEditor Editor
        {
            get { return (IEditor)m_processingDocumentFactory; }
            set { m_processingDocumentFactory = (IProcessingDocumentFactory)value; }
        }

        public delegate void InitAudioDocumentHandler(object o, InitAudioDocumentEventArgs args);


        /// <summary>
        /// Common completion data for workflow commands. Sign, close and save each fix their own
        /// command id and transition.
        /// </summary>
        public class CompletionEventArgs : BaseEventArgs
        {
            private Status m_status;
            private string m_error_message;
            private TransitionID m_transition_id;
            private Exception m_exception;

            public CompletionEventArgs(string commandId, TransitionID transition_id, Status status, string error_message, Exception ex)
                : base(commandId)
            {
                m_transition_id = transition_id;
                m_status = status;
                m_error_message = error_message;
                m_exception = ex;
            }

            public Status Status
            {
                get { return m_status; }
            }

            public string ErrorMessage
            {
                get { return m_error_message; }
            }
            public TransitionID TransitionID
            {
                get { return m_transition_id; }
            }
            public Exception Exception
            {
                get { return m_exception; }
            }
        }
        /// <summary>
        /// A Delegate for sign transactions (eHR) complete handler 
        /// </summary>
        public delegate void TransactionCompleteHandler(object sender, CompletionEventArgs e);

        /// <summary>
        /// A Delegate for sign complete handler 
        /// </summary>
        public delegate void SignCompleteHandler(object sender, SignEventArgs e);
        public class SignEventArgs : CompletionEventArgs
        {
            /// <summary>
            /// Sign completion always reports TRANSITION_TO_PENDING_VERIFIED with no exception
            /// attached.
            /// </summary>
            public SignEventArgs(Status status, string error_message)
                : base("workflow.sign.complete", TransitionID.SIGN_TRNS, status, error_message, null)
            {
            }
        }

        /// <summary>
        /// A Delegate for close complete handler 
        /// </summary>
        public delegate void CloseCompleteHandler(object sender, CloseEventArgs e);
        public class CloseEventArgs : CompletionEventArgs
        {
            /// <summary>
            /// Close completion always reports TRANSITION_TO_FINAL with no exception attached.
            /// </summary>
            public CloseEventArgs(Status status, string error_message)
                : base("workflow.close.complete", TransitionID.CLOSE_TRNS, status, error_message, null)
            {
            }
        }

        /// <summary>
        /// A Delegate for save complete handler 
        /// </summary>
        public delegate void SaveCompleteHandler(object sender, SavedEventArgs e);
        public class SavedEventArgs : CompletionEventArgs
        {
            /// <summary>
            /// Save completion always reports SAVE_REQUEST with no exception attached.
            /// </summary>
            public SavedEventArgs(Status status, string error_message)
                : base("workflow.save.complete", TransitionID.SAVE_TRNS, status, error_message, null)
            {
            }
        }
        private delegate Status CloseTextDocumentDelegate(bool bReplaceTemplate);

        private delegate void update_dicom_tag_replacer_delegate(update_dicom_tag_replacer_params p);
        private class update_dicom_tag_replacer_params
        {
            private System.Exception m_ex;
            private System.IntPtr m_msg_core = System.IntPtr.Zero;

            public update_dicom_tag_replacer_params(System.IntPtr msg_core)
            {
                m_msg_core = msg_core;
            }

            public System.IntPtr MsgCore
            {
                get { return m_msg_core; }
            }

            /// <summary>
            /// Writable after construction, unlike MsgCore.
            /// </summary>
            public System.Exception Ex
            {
                get { return m_ex; }
                set { m_ex = value; }
            }
        }

        private delegate string GetFullUserNameDelegate();
        /// <summary>
        /// Bundles the arguments for rendering reports, so they can be passed as a single object.
        /// </summary>
        private class RenderReportsParams
        {
            public SessionContextWrapper context;
            public string sUserId;
            public string sNextStatus;
            public bool bPrepareForSign;
            public REPCORE.DocumentManagerBase.ServerGracePeriodParam serverGracePeriodParam;
            public WorkflowStage WorkflowStage;


            public RenderReportsParams(SessionContextWrapper context, string sUserId, string sNextStatus, bool bPrepareForSign,
                REPCORE.DocumentManagerBase.ServerGracePeriodParam serverGracePeriodParam, WorkflowStage WorkflowStage)
            {
                this.context = context;
                this.sUserId = sUserId;
                this.sNextStatus = sNextStatus;
                this.bPrepareForSign = bPrepareForSign;
                this.WorkflowStage = WorkflowStage;
                this.serverGracePeriodParam = serverGracePeriodParam;
            }
        }

        private delegate void hide_document_bar_delegate();
    } // DocumentManager class
} // namespace REPEDIT
