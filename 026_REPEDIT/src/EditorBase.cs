/*
 * Serves as the shared base of the report editor. It holds the editor's state in fields and
 * answers which editor mode and which workflow transition a worklist context allows. It also
 * creates a report for a patient who has no study, from values entered in a dialog. Both "allowed
 * operation" queries turn an integer id into a context through m_context_manager. They then check
 * the initialization state and the study count before handing the decision to m_WorkflowHelper or
 * to a derived class. The report-without-study path fills a new dataset with tags, prepares it,
 * saves it through m_storage, adjusts its modalities, clears the storage and then raises a command
 * carrying the dataset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UILib;
using UTL2Lib;
using Infra;
using UPLib;
using REPSTOR;
using REPUI;
using REPINFRA;
using System.Diagnostics;
using WLLib;
using CFGLib;
using Talredex;
using WNDM;
using SECMCOMLib;
using IGALib;
using System.Runtime.CompilerServices;
using System.Threading;

namespace REPEDIT
{
    public abstract partial class EditorBase : Workflow.AbstractExecuter, REPINFRA.IEditorApplication, WL_IUIStatesListener, REPINFRA.IBaseHandler, REPINFRA.IBaseProducer, REPINFRA.IHistoryBrowser, WLLib.WL_ISessionContextListener
    {
        /// <summary>
        /// Derived classes supply the raw transition for a context. GetAllowedWorkflowOperation
        /// calls this only after its initialization and study-count checks pass, and may then
        /// replace the result with UNKNOWN_TRNS.
        /// </summary>
        protected abstract Infra.TransitionID get_allowed_workflow_operation(WL_IContext context);
        /// <summary>
        /// Resolves integer context ids to contexts. Its SessionContext ID is also compared against
        /// the queried context to decide whether multi-study selections are allowed.
        /// </summary>
        private WL_IContextManager m_context_manager;

        #region Timers intervals definition
        private const int volumeTimerInterval = 200;
        private const int recognitionTimerInterval = 1000;
        private const int positionTimerInterval = 200;
        #endregion

        private const string cfgEditorPath = "reports\\objects\\editor";

        /// <summary>The configuration key of the editor component (NonReportingMediator and report regeneration create theirs from it).</summary>
        public static string CfgEditorPath
        {
            get { return cfgEditorPath; }
        }
        private const string cfgNoOrderHtmlTemplate = "imaginet\\system\\applications\\mediprime\\reports\\order_no_data_html_template";

        protected REPSTOR.ReportStorage m_storage;

        protected ReportingForm m_form;
        protected TemplateEditorForm m_templateEditorForm;

        protected IOD_MsgWrapper m_currentStudy;

        protected IEditor m_IEditor;
        protected IEditor m_ITemplateEditor;
        protected TemplateManager m_TemplateManager;
        protected EditorMode m_initMode;
        protected REPSTOR.Report m_editedReport;
        protected WL_IContext m_session_context;
        private WLLib.WL_IContext m_worklist_context;

        protected IDocumentObjectInserter m_documentObjectInserter;
        protected Browser m_Browser;
        protected CFGLib.CFG_ITree m_up_manager;
        protected CFGLib.CFG_ICFG m_cfgRepository;
        private UPLib.UP_DXAppEnvParams m_env_params;
        protected SECMCOMLib.IComSecurityManager m_secm_if;
        private string m_TitleTemplate;
        private BatchSignHelper m_batch_sign_helper;

        protected bool m_displayUI = false;
        protected bool m_uiInitialized = false;

        // DocumentObject declarations
        protected DocumentManagerBase m_DocumentManager;

        //Workflow Staff
        protected WorkflowHelper m_WorkflowHelper;
        protected bool m_bPerformFirstTimeDocumentInit = false;
        private bool m_bStateTypeFinal;

        private Color m_BackgroundColor;
        private Color m_PenColor;

        // Print Preview
        protected ReportPrintPreviewForm m_reportPrintPreviewDialog = null;

        //Timer volume Control
        protected int m_iSavePending;
        protected int m_iCountVolumeWarnings;
        protected int m_iMaxVolumeWarnings;
        protected bool m_bVolumeWarnings;

        protected bool m_bKeyImagesCopied;
        protected bool m_bAnalysisReportCopied;

        protected WL_IUIStates m_uiStates;

        protected ReplaceStage m_ReplaceTemplateStage;
        private ReplaceStage m_LoadLocalStage;
        protected WorkflowStage m_SignReportStage;
        protected WorkflowStage m_CloseReportStage;
        protected WorkflowStage m_CancelReportStage;
        protected WorkflowStage m_SaveReportStage;
        protected WorkflowStage m_PreSignReportStage;

        private int m_iExecuterId;
        protected WNDM.WNDM_DefaultBarModel m_WorkflowBarModel;

        private LayoutManager m_LayoutManager;
        private ApplicationStatusManager m_statusManager;
        private ConfirmSignDialog m_ConfirmSignDialog;
        private ConfirmDismissDialog m_ConfirmDismissDialog;

        /// <summary>
        /// Holds an init-state enum despite its bool-style prefix. Both allowed-operation queries
        /// report Uninitialized unless it equals INITIALIZED.
        /// </summary>
        protected EditorInitState m_bInitialized = EditorInitState.UNINITIALIZED;
        protected bool m_bDictationPending = false;
        public event System.EventHandler DocumentLoaded;
        protected bool m_bLayoutLoaded;
        protected UILib.UI_IUI m_UI;
        protected string m_RunTimePath;
        protected string m_DefaultTemplateName;
        protected UTL2Lib.UTL2_IContext m_Utl2Context;
        protected bool m_bPendingDocumentInit;

        /// <summary>
        /// Runs the whole flow in one synchronous call: dialog, tag filling, prepare, save, archive
        /// modality update, storage clear and command. Any failure in prepare or save ends in one
        /// error message box.
        /// </summary>
        public void CreateReportWithoutStudy()
        {
            Log.Info(PackageID.REPEDIT, "Entered CreateReportWithNoStudy");

            // The dialog is created on the first call and the same instance is reused on later
            // calls.
            if (m_ReportWithoutStudyDialog == null)
            {
                m_ReportWithoutStudyDialog = new ReportWithoutStudyDialog();
            }

            // Any result other than OK returns at once, with nothing saved and no message shown.
            if (m_ReportWithoutStudyDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //models instantiations
            CUserDetails userDetails = m_secm_if.GetUserDetails();
            UP_UMWrapper user_manager_wrapper = new UP_UMWrapperClass();
            string emergency_user_name = user_manager_wrapper.get_FullUserName(userDetails.LoginName());

            string firstName = userDetails.FirstName();
            string lastName = userDetails.LastName();

            CFGLib.CFG_ITree cfgRoot = new CFGLib.CFG_CFGClass();
            // Reads the initial study status from configuration, passing "UNREAD" as the default
            // to the lookup. The same value is written to the status tag and passed to the prepare
            // step.
            string init_study_status = cfgRoot.get_DefaultValue("imaginet\\system\\applications\\medistore\\didb\\init_study_status", "UNREAD");

            //create new report

            IOD_MsgWrapper emptyWrapper = new IOD_MsgWrapper();
            // This wrapper carries only the reports token and is passed as the second argument to
            // SaveReport.
            emptyWrapper.AddLocalToken(TmrOperationsManaged.TMR_REPORTS);
            
            IOD_MsgWrapper dataset = new REPSTOR.Report();
            
            dataset.SetTag(StoreConstants.PATIENT_ID, m_ReportWithoutStudyDialog.PatientID);
            // Builds the name as family^first^middle, the caret being the person-name component
            // separator. For example, "Doe", "Jane" and an empty middle name give "Doe^Jane^".
            dataset.SetTag(StoreConstants.PATIENTS_NAME, m_ReportWithoutStudyDialog.PatientFamilyName + "^" + m_ReportWithoutStudyDialog.PatientFirstName + "^" + m_ReportWithoutStudyDialog.PatientMiddleName);
            dataset.SetTag(StoreConstants.PATIENTS_BIRTH_DATE, m_ReportWithoutStudyDialog.PatientBirthDate);
            dataset.SetTag(StoreConstants.PATIENTS_SEX, m_ReportWithoutStudyDialog.PatientGender);
            dataset.SetTag(StoreConstants.ACCESSION_NUMBER, m_ReportWithoutStudyDialog.AccessionNumber);
            dataset.SetTag(StoreConstants.MODALITY, m_ReportWithoutStudyDialog.Modality);
            dataset.SetTag(StoreConstants.MODALITIES_IN_STUDY, m_ReportWithoutStudyDialog.Modality);
            dataset.SetTag(StoreConstants.TAMAR_SITE_ID, m_ReportWithoutStudyDialog.SiteID);
            dataset.SetTag(StoreConstants.TAMAR_STUDY_STATUS, init_study_status);
            dataset.SetTag(StoreConstants.TAMAR_PROCEDURE_CODE, m_ReportWithoutStudyDialog.ProcedureCode);
            dataset.SetTag(REPSTOR.StoreConstants.TAMAR_STUDY_BODY_PART, m_ReportWithoutStudyDialog.BodyPart);
            dataset.SetTag(StoreConstants.STUDY_DESCRIPTION, m_ReportWithoutStudyDialog.StudyDescription);
            // Uses the "G" format, the current culture's short date plus long time pattern, so the
            // stored text depends on the machine's culture.
            dataset.SetTag(StoreConstants.TAMAR_STUDY_DATE_TIME, m_ReportWithoutStudyDialog.StudyDate.ToString("G"));

            // The dataset is both the target and the argument of the prepare call. Any status
            // other than SUCCESS skips saving and leads to the error message.
            Status ret = ((Report)dataset).PrepareForStoreReportWithoutStudy(userDetails.LoginName(), init_study_status, (Report)dataset);
            bool failure = false;
            if (ret == Status.SUCCESS)
            {
                dataset.AddLocalToken();
                enSaveReportResult retfs;
                // The storage result is cast to enSaveReportResult, and only SUCCESS moves on to
                // the token, archive and command steps.
                retfs = (enSaveReportResult)m_storage.SaveReport((Report)dataset, emptyWrapper, null, null, null, null);
                if (retfs == enSaveReportResult.SUCCESS)
                {
                    dataset.AddLocalToken(TmrOperationsManaged.TMR_CURRENT_TAMAR);
                    dataset.AddLocalToken(TmrOperationsManaged.TMR_STUDY);
                    dataset.AddLocalToken(TmrOperationsManaged.TMR_REPORTS);
                    dataset.AddLocalToken(TmrOperationsManaged.TMR_CURRENT_TAMAR);

                    try
                    {
                        IGA_ArchiveManager the_archive_mananger = new IGA_ArchiveManagerClass();
                        // Looks up the archive manager with the dataset's core handle converted to
                        // an int. The same handle is passed as both id arguments to UpdateTag
                        // below.
                        IGA_IDIDBManager LocalManager = (IGA_IDIDBManager)the_archive_mananger.get_ArchiveByToken(((System.IntPtr)dataset.GetCore()).ToInt32());
                        string strFrom = @"\SR\";

                        // Prefixes the modality when one was entered. For example, "CT" gives
                        // "\CT\SR\", while an empty modality leaves "\SR\".
                        if (!string.IsNullOrEmpty(m_ReportWithoutStudyDialog.Modality))
                        {
                            strFrom = @"\" + m_ReportWithoutStudyDialog.Modality + strFrom;
                        }

                        LocalManager.UpdateTag(StoreConstants.MODALITIES_IN_STUDY, ((System.IntPtr)dataset.GetCore()).ToInt32(), ((System.IntPtr)dataset.GetCore()).ToInt32(), strFrom);
                    }
                    catch (Exception exception)
                    {
                        Log.Debug(PackageID.REPEDIT, "CreateReportWithoutStudy failed to set MODALITIES_IN_STUDY", exception);
                    }

                    // Storage is cleared before the command is raised, so handlers of the command
                    // receive the dataset rather than this storage's state.
                    m_storage.Clear();

                    DictateReportWithoutStudyEventArgs args = new DictateReportWithoutStudyEventArgs(dataset);

                    // Hands the saved dataset on through DictateReportWithoutStudyEventArgs.
                    ProduceCommand(this, args);
                }
                else
                {
                    failure = true;
                }
            }
            else
            {
                failure = true;
            }

            // Prepare failures and save failures share this one localized error message.
            if (failure)
            {
                string body = LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_NEW_REPORT_WITHOUT_STUDY_FAILED");
                int answer = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, body, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref answer);
            }
        }

        private bool m_bFilterModalitySR;

        public bool IsAllowedLoadingImages()
        {
            // Non-transcriptionist roles may always load images. Transcriptionists may load them
            // only when AllowLoadingImages is set.
            return !SecurityInterface.Instance.IsTranscriptionistRole || SecurityInterface.Instance.AllowLoadingImages;
        }

        #region IAPP interface

        public bool IsSavePending()
        {
            // Treated as a counter, so any positive count means a save is still outstanding.
            return (m_iSavePending > 0);
        }

        /// <summary>
        /// Discards the error code. An id that resolves to no context yields NoReport.
        /// </summary>
        public EditorMode GetAllowedEditorOperation(int context_id)
        {
            EditorErrorCode error_code;
            WLLib.WL_IContext context = m_context_manager.ContextByID(context_id);
            if (context != null)
                return GetAllowedEditorOperation(context, out error_code);
            return EditorMode.NoReport;
        }

        public EditorMode GetAllowedEditorOperation(int context_id, out EditorErrorCode error_code)
        {
            WLLib.WL_IContext context = m_context_manager.ContextByID(context_id);
            if (context != null)
                return GetAllowedEditorOperation(context, out error_code);

            error_code = EditorErrorCode.NoContext; // context cannot be null

            return EditorMode.NoReport;
        }

        /// <summary>
        /// Checks run in a fixed order: init state, then null context, then an empty selection,
        /// then the multi-study rule. Only the first failing check sets error_code, and every
        /// failure returns NoReport.
        /// </summary>
        private EditorMode GetAllowedEditorOperation(WLLib.WL_IContext context, out EditorErrorCode error_code)
        {
            EditorMode reporting_editor_mode = EditorMode.NoReport;
            error_code = EditorErrorCode.OK;

            if (EditorInitState.INITIALIZED != m_bInitialized)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation editor is uninitialized.");
                error_code = EditorErrorCode.Uninitialized;
            }
            else if (context == null)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation context is null");
                error_code = EditorErrorCode.NoContext;   // context cannot be null
            }
            else if (context.StudyCount < 1)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation no selection exists");
                error_code = EditorErrorCode.NoContext;
            }
            else
            {
                // More than one study is allowed only in the session context and only when it is
                // not multi-patient. For example, two studies in the session context with
                // IsMultiPatient 0 pass, while the same two studies in another context fail.
                if(context.StudyCount > 1 && ((m_context_manager.SessionContext.ID != context.ID) || (context.IsMultiPatient!= 0)) )
                {
                    Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation editor operations are allowed only for a single selection");
                    error_code = EditorErrorCode.NotAllowedMultipleStudies;
                }
                else
                {
                    // Only the first study is evaluated, even when several pass the rule above.
                    // The temporary Report is disposed by the using block right after the helper
                    // returns.
                    using (REPSTOR.Report open_report = new REPSTOR.Report(context.GetStudy(0), REPUI.ReportStorageConfigurationImp.Instance))
                    {
                        reporting_editor_mode = m_WorkflowHelper.GetAllowedEditorOperation(open_report, context, out error_code);
                    }
                }
            }

            Log.Debug(PackageID.REPEDIT, string.Format("GetAllowedEditorOperation mode({0}) error_code({1})", reporting_editor_mode, error_code));
            return reporting_editor_mode;
        }

        /// <summary>
        /// Queries the current session context and drops the error code.
        /// </summary>
        private EditorMode GetAllowedEditorOperation()
        {
            EditorErrorCode error;
            return GetAllowedEditorOperation(m_session_context, out error);
        }

        /// <summary>
        /// An unknown id yields UNKNOWN_TRNS, and the error code is discarded.
        /// </summary>
        public Infra.TransitionID GetAllowedWorkflowOperation(int context_id)
        {
            WLLib.WL_IContext context = m_context_manager.ContextByID(context_id);
            if (context != null)
            {
                EditorErrorCode error_code;
                return GetAllowedWorkflowOperation(context, out error_code);
            }

            return TransitionID.UNKNOWN_TRNS;
        }

        /// <summary>
        /// Applies the same guards as the editor-mode query, then refines the derived class's
        /// transition depending on whether the context is the session context.
        /// </summary>
        private Infra.TransitionID GetAllowedWorkflowOperation(WLLib.WL_IContext context, out EditorErrorCode error_code)
        {
            error_code = EditorErrorCode.OK;
            Infra.TransitionID transition_id = Infra.TransitionID.UNKNOWN_TRNS;
            if (EditorInitState.INITIALIZED != m_bInitialized)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation editor is uninitialized.");
                error_code = EditorErrorCode.Uninitialized;
            }
            else if (context == null)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedWorkflowOperation context is null");
                error_code = EditorErrorCode.NoContext;   // context cannot be null
            }
            else if (context.StudyCount < 1)
            {
                Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation no selection exists");
                error_code = EditorErrorCode.NoContext;
            }
            else
            {

                transition_id = get_allowed_workflow_operation(context);

                // In the session context, batch mode suppresses any transition. In other contexts,
                // the transition must also pass the helper's batch check.
                if (context.ID == m_session_context.ID)
                {
                    if (is_batch_mode())
                    {
                        transition_id = TransitionID.UNKNOWN_TRNS;
                    }
                }
                else
                {
                    // The helper is consulted only when a transition exists, so error_code stays
                    // OK when the derived class already returned UNKNOWN_TRNS. If the batch check
                    // fails, the helper's error_code is returned.
                    if (transition_id != TransitionID.UNKNOWN_TRNS)
                        if (!(m_WorkflowHelper.IsAllowedBatchTransition(transition_id, context, out error_code)))
                            transition_id = TransitionID.UNKNOWN_TRNS;
                }
            }

            Log.Debug(PackageID.REPEDIT, "Allowed Transition = " + transition_id);
            return transition_id;
        }

        #endregion IAPP interface
        private ConfirmSaveDialog m_ConfirmSaveDialog;

        /// <summary>
        /// Derived classes report whether the open document holds changes that are not yet saved.
        /// </summary>
        protected abstract bool has_unsaved_data
        {
            get;
        }

        #region AbstractExecuter interface methods
        
        private bool m_bAllowedToggleProtection;

        private ResumeErrorEventArgs m_errorEventArgs;

        protected RecoveryHelper m_recoveryHelper;
        private ContextValidationHelper m_contextValidationHelper;
        private bool m_bTemplateReplaced;
        private bool m_bSaveTemplate;
        private bool m_bReportWasSaved = false;
        protected MultipleAccessionsManager m_MultipleAccessionsManager;
        protected bool m_bSaveDuringDismiss;

        #endregion AbstractExecuter interface methods

        #region IREPORTINGUIHandler

        protected EditorBaseHandler m_Handler;

        #endregion IREPORTINGUIHandler

        protected bool m_bShowToolsTab;

        protected IOD_MsgWrapper m_ExcludeDataList;

        /// <summary>
        /// Raised to pass reporting commands, such as the one sent after a report without a study
        /// is created, to whoever listens.
        /// </summary>
        public event ReportingEventHandler ProduceCommandEvent;
        public event BarClickHandler ProduceClickEvent;

        /// <summary>
        /// Factory through which derived classes supply the concrete handler type.
        /// </summary>
        protected abstract EditorBaseHandler create_handler();

        private REPINFRA.IDocument m_keep_alive_document;
        private SpoolerWatchDog m_SpoolerWatchDog;
        private bool m_bShowTransactionsAlerts;
        private bool m_bShowTransactionsCounter;
        #region IBaseProducer Interface
        /// <summary>
        /// Derived classes name the application type that extends their configuration path.
        /// </summary>
        public abstract REPINFRA.enReportingApplicationType GetCFGPathExtension();
        #endregion IBaseProducer Interface

        #region context listener

        protected bool m_bLoadPending = false;
        #endregion context listener

        private TextEntryManager m_TextEntryManager;

        protected ReportWithoutStudyDialog m_ReportWithoutStudyDialog;
        private bool m_bEnableAutoSetSupportsConcurrency;

    }
}
