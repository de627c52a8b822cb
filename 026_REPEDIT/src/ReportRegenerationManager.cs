using System;
using System.ComponentModel;
using WND = Talredex;
using UIL = UILib;
using USR = UPLib;
using INFRA = Infra;
using WFLOW = Workflow;
using REPEDIT;
using REPCORE;
using REPINFRA;
using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
    public partial class ReportRegenerationManager : IDisposable
    {
        /// <summary>
        /// Queries timeout in milliseconds. It is read from configuration in the constructor and
        /// falls back to 60000 (one minute) when the key is absent.
        /// </summary>
        private int m_iQueriesTimeoutInMS = DEFAULT_QUERIES_TIMEOUT_IN_MS;
        private ReportProcessingHelper m_ReportProcessingHelper;
        private WLLib.WL_IContextManager m_ContextManager;
        private ReportingForm m_ReportingForm;
        private REPCORE.SECMBManager m_SECMBManager;
        private REPSTOR.ReportStorageConfiguration m_StorageConfiguration;
        /// <summary>
        /// Private storage created and initialised in the constructor from the storage
        /// configuration. Procedure and report loading go through this one, while m_GlobalStorage
        /// is only mirrored from it and cleared.
        /// </summary>
        private REPSTOR.ReportStorage m_Storage;
        /// <summary>
        /// Shared storage passed in by the caller. Cleanup() clears it, so its contents last only
        /// for one regeneration run.
        /// </summary>
        private REPSTOR.ReportStorage m_GlobalStorage;
        private REPINFRA.IEditor m_IEditor;
        private REPCORE.TemplateManagerBase m_TemplateManager;
        private RecoveryHelper m_RecoveryHelper;
        private MultipleAccessionsManagerBase m_MultipleAccessionsManager;
        private DigitalSignatureManager m_DigitalSignatureManager;
        private string m_ReportRegenerationCustomTagName;
        private string m_ReportRegenerationCustomTagValue;
        private bool m_bCreateNewReportVersion = DEFAULT_CREATE_NEW_REPORT_VERSION;
        private REPCORE.WorklistContextWrapper m_WorklistContext;
        private ReportRegenerationForm m_Dialog;
        /// <summary>
        /// Set only when the dialog's Generate button fires. ReportRegenerationFormClosed reads it
        /// to decide whether linked-study changes are kept or rolled back, so it must be reset
        /// before each ShowDialog.
        /// </summary>
        private bool m_bDialogGenerateReportClicked;
        /// <summary>
        /// Only meaningful while m_bDialogGenerateReportClicked is true. DisplayDialog returns it
        /// in place of its own default success.
        /// </summary>
        private bool m_bGenerateReportSucceeded;
        private SyncProgressBar m_ProgressBar;
        private BackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Id returned when the executer is registered with the workflow. SignReportCompleted
        /// passes it to ResumeTransition so that the pending transition is resumed for this
        /// executer.
        /// </summary>
        private int m_ExecuterId;
        private CFGLib.CFG_ITree m_upManager;
        private bool m_bDisplayUI;
        /// <summary>
        /// The tag is written onto the report before rendering in DoSignReport. An empty name or
        /// value in configuration skips the tagging.
        /// </summary>
        private const string DEFAULT_CUSTOM_TAG_NAME = "TAMAR_REPORT_IS_REGENERATED";
        private const string DEFAULT_CUSTOM_TAG_VALUE = "Y";
        private const int DEFAULT_QUERIES_TIMEOUT_IN_MS = 60000;
        private const bool DEFAULT_CREATE_NEW_REPORT_VERSION = true;
        public static string ConfigurationPath
        {
            // Configuration keys below are read as this prefix plus a key name, e.g.
            // "reports\report_regeneration\custom_tag_name".
            get { return @"reports\report_regeneration\"; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ReportRegenerationManager(
            ReportingForm reportingForm,
            REPCORE.SECMBManager secmbManager,
            REPSTOR.ReportStorageConfiguration storageConfiguration,
            REPSTOR.ReportStorage storage,
            REPINFRA.IEditor editor,
            REPCORE.TemplateManagerBase templateManager,
            RecoveryHelper recoveryHelper,
            MultipleAccessionsManagerBase multipleAccessionsManager,
            DigitalSignatureManager digitalSignatureManager)
        {
            Log.Debug((PackageID)4810000, "ReportRegenerationManager constructor started.");
            // Owns its own worklist context manager. The selected study is read from it at every
            // RegenerateReport call, not cached here.
            m_ContextManager = new WLLib.WL_ContextManager();
            m_ReportingForm = reportingForm;
            m_SECMBManager = secmbManager;
            m_StorageConfiguration = storageConfiguration;
            m_Storage = new REPSTOR.ReportStorage();
            m_Storage.Init(m_StorageConfiguration);
            m_GlobalStorage = storage;
            m_IEditor = editor;
            m_TemplateManager = templateManager;
            m_RecoveryHelper = recoveryHelper;
            m_MultipleAccessionsManager = multipleAccessionsManager;
            // Keeps the dialog's Link Studies button in step with the accessions manager. Nothing
            // in this class unsubscribes the handler, so the manager keeps this object reachable.
            m_MultipleAccessionsManager.OnEnableMultipleAccessionCommand += new MultipleAccessionsManagerBase.EnableMultipleAccessionCommand(MultipleAccessionsManager_OnEnableMultipleAccessionCommand);
            m_DigitalSignatureManager = digitalSignatureManager;
            m_upManager = new UPLib.UP_Manager();
            m_ReportRegenerationCustomTagName = m_upManager.get_DefaultValue(ConfigurationPath + @"custom_tag_name", DEFAULT_CUSTOM_TAG_NAME);
            m_ReportRegenerationCustomTagValue = m_upManager.get_DefaultValue(ConfigurationPath + @"custom_tag_value", DEFAULT_CUSTOM_TAG_VALUE);
            Log.Debug((PackageID)4810000, string.Format("ReportRegenerationManager: m_ReportRegenerationCustomTagName = '{0}', m_ReportRegenerationCustomTagValue = '{1}'.",
                m_ReportRegenerationCustomTagName, m_ReportRegenerationCustomTagValue));
            // Stored as an integer in configuration: 0 means false and any other value means true.
            // The default true becomes 1 through Convert.ToInt32.
            m_bCreateNewReportVersion = Convert.ToBoolean(m_upManager.get_DefaultIntValue(ConfigurationPath + @"create_new_report_version", Convert.ToInt32(DEFAULT_CREATE_NEW_REPORT_VERSION)));
            Log.Debug((PackageID)4810000, string.Format("ReportRegenerationManager: m_bCreateNewReportVersion = {0}.", m_bCreateNewReportVersion));
            m_iQueriesTimeoutInMS = m_upManager.get_DefaultIntValue(ConfigurationPath + @"queries_timeout_in_ms", DEFAULT_QUERIES_TIMEOUT_IN_MS);
            Log.Debug((PackageID)4810000, string.Format("ReportRegenerationManager: m_iQueriesTimeoutInMS = '{0}'.", m_iQueriesTimeoutInMS));

            // The first argument is passed as false. The queries timeout read above is handed on
            // to the helper.
            m_ReportProcessingHelper = new ReportProcessingHelper(false, m_iQueriesTimeoutInMS);
            Log.Debug((PackageID)4810000, "ReportRegenerationManager constructor ended.");
        }
        /// <summary>
        /// Regenerates a signed report
        /// </summary>
        public bool RegenerateReport(bool bDisplayUI)
        {
            Log.Debug((PackageID)4810000, string.Format("RegenerateReport started, bDisplayUI={0}.", bDisplayUI));
            // Stored here because ContinueReportRegeneration runs later, after preparation, and
            // chooses between the dialog and silent generation from this flag.
            m_bDisplayUI = bDisplayUI;
            bool bSuccess = StartReportRegeneration();
            Log.Debug((PackageID)4810000, string.Format("RegenerateReport ended {0}.", bSuccess ? "successfully" : "with failure"));
            return bSuccess;
        }
        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Log.Debug((PackageID)4810000, "Dispose started.");
            // The LinkStudiesClicked and DialogClosed handlers added in DisplayDialog are not
            // removed here, only the two below.
            if (m_Dialog != null)
            {
                m_Dialog.OnChangedMasterTemplateEvent -= new ReportPrintPreviewForm.OnChangedMasterTemplate(DialogMasterTemplateChanged);
                m_Dialog.GenerateReportClicked -= new ReportRegenerationForm.GenerateReportEventHandler(DialogGenerateReportClicked);
                m_Dialog.Dispose();
                m_Dialog = null;
            }
            if (m_ProgressBar != null)
            {
                m_ProgressBar.ButtonClick -= new EventHandler(ProgressBarButtonClick);
                m_ProgressBar.Dispose();
                m_ProgressBar = null;
            }
            Log.Debug((PackageID)4810000, "Dispose ended.");
        }
        /// <summary>
        /// Is regeneration allowed by CFG transitions for current report status
        /// </summary>
        private bool IsRegenerationAllowedForCurrentStatus(REPCORE.SessionContextWrapper context)
        {
            Log.Notice((PackageID)4810000, "started.");
            var result = false;
            try
            {
                INFRA.IOD_MsgWrapper study = new INFRA.IOD_MsgWrapper(context.GetStudy(0));
                // A freshly constructed wrapper is never null, so the else branch cannot run. An
                // empty context surfaces as an exception from GetStudy and is caught below.
                if (study != null)
                {
                    // Upper-cased before the lookup, so the status comparison in the workflow does
                    // not depend on the tag's case.
                    string sStatus = study.GetTag("TAMAR_STUDY_STATUS").ToUpper();
                    result = Workflow.Workflow.Instance.IsTransitionAvailable(INFRA.TransitionID.REPORT_REGENERATION, sStatus);
                }
                else
                {
                    Log.Error((PackageID)4810000, "context is empty.");
                }
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)4810000, "an error occurred.", ex);
            }
            Log.Notice((PackageID)4810000, string.Format("returning {0}", result.ToString()));
            return result;
        }
        /// <summary>
        /// Start report regeneration.
        /// 
        /// The 1st phase is synchronuous - worklist context needs to be pulled, 
        /// choosing master template, figuring out report status for report 
        /// processing data should not last long hence we don't display a
        /// progress bar while doing all this.
        /// </summary>
        private bool StartReportRegeneration()
        {
            Log.Debug((PackageID)4810000, "StartReportRegeneration started.");
            bool bSucceeded = true;
            // Create processing data
            REPCORE.ReportProcessingData reportProcessingData = null;
            // Rebuilt on every run and kept in a field, because DoPrepareReport later reads its
            // WorkFlowPath on the worker thread.
            m_WorklistContext = new REPCORE.WorklistContextWrapper(m_ContextManager.WorklistContext as WLLib.WL_IWorklistContext, m_ReportingForm);

            // Create session context
            REPCORE.SessionContextWrapper context = GetSessionContext(m_WorklistContext);
            if (context == null)
            {
                Log.Error((PackageID)4810000, string.Format("StartReportRegeneration: Failed to create session context."));
                bSucceeded = false;
            }
            else if (!IsRegenerationAllowedForCurrentStatus(context))
            {
                Log.Warning((PackageID)4810000, string.Format("StartReportRegeneration: Report regeneration is not allowed for current report status."));
                bSucceeded = false;
                int resolution = 0;
                UIHelper.Instance.MessageBox(
                    string.Empty,
                    0,
                    LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_STATUS_NOT_ALLOWED_MESSAGE"),
                    1,
                    UIL.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL,
                    ref resolution);
            }
            else
            {
                reportProcessingData = m_ReportProcessingHelper.CreateReportProcessingData(context, INFRA.TransitionID.REPORT_REGENERATION);
                if (reportProcessingData == null)
                {
                    Log.Error((PackageID)4810000, string.Format("StartReportRegeneration: Failed to start study processing."));
                    bSucceeded = false;
                }
            }

            if (bSucceeded)
            {
                bSucceeded = PrepareReportAsync(reportProcessingData);
            }

            Log.Debug((PackageID)4810000, string.Format("StartReportRegeneration ended {0}.", bSucceeded ? "successfully" : "with failure"));
            return bSucceeded;
        }
        /// <summary>
        /// Continue report regeneration after report editor started.
        /// </summary>
        private void ContinueReportRegeneration(REPCORE.ReportProcessingData reportProcessingData)
        {
            Log.Debug((PackageID)4810000, "ContinueReportRegeneration started.");

            if (m_bDisplayUI)
            {
                DisplayDialog(reportProcessingData);
            }
            else
            {
                GenerateReport(reportProcessingData);
            }
            // Ends processing whatever the outcome of the dialog or of generation. The return
            // values of DisplayDialog and GenerateReport are ignored.
            if (reportProcessingData != null)
            {
                m_ReportProcessingHelper.EndReportProcessing(reportProcessingData);
            }

            Log.Debug((PackageID)4810000, "ContinueReportRegeneration ended.");
        }
        /// <summary>
        /// Gets the current context of the selected study in the worklist
        /// </summary>
        private REPCORE.SessionContextWrapper GetSessionContext(REPCORE.WorklistContextWrapper worklist)
        {
            Log.Debug((PackageID)4810000, "GetSessionContext started.");

            REPCORE.SessionContextWrapper context = null;

            try
            {
                if (worklist.StudyCount > 0)
                {
                    if (worklist.StudyCount != 1)
                    {
                        Log.Warning((PackageID)4810000, string.Format("GetSessionContext: Worklist context contains {0} studies, taking the first one.", worklist.StudyCount));
                    }
                    INFRA.IOD_MsgWrapper studyIod = new INFRA.IOD_MsgWrapper(worklist.GetStudy(0));
                    if (studyIod != null)
                    {
                        string sStudyInstanceUID = studyIod.GetTag("STUDY_INSTANCE_UID");
                        Log.Debug((PackageID)4810000, string.Format("GetSessionContext: StudyInstanceUID = '{0}'.", sStudyInstanceUID));
                        // The context is rebuilt from the study instance UID, so it reflects that
                        // study as stored rather than the worklist row object.
                        context = worklist.CreateContextFromStudyInstanceUID(sStudyInstanceUID);
                    }
                    else
                    {
                        Log.Error((PackageID)4810000, "GetSessionContext: Error creating the study's IOD_MsgWrapper.");
                    }
                }
                else
                {
                    Log.Error((PackageID)4810000, "GetSessionContext: Worklist context is empty.");
                }
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "GetSessionContext failed.", ex);
            }

            Log.Debug((PackageID)4810000, "GetSessionContext ended.");
            return context;
        }
        /// <summary>
        /// Show report regeneration dialog
        /// </summary>
        private bool DisplayDialog(REPCORE.ReportProcessingData reportProcessingData)
        {
            Log.Debug((PackageID)4810000, "DisplayDialog started.");

            bool bSuccess = true;

            try
            {
                // Document manager object needed for print preview form.
                REPINFRA.IProcessingDocument processing_document = ((DocumentManager)reportProcessingData.DocumentManager).CreateProcessingDocumentForPrintPreview(INFRA.TransitionID.REPORT_REGENERATION);

                // Initialize dialog
                if (m_Dialog == null)
                {
                    m_Dialog = new ReportRegenerationForm(
                        m_ReportingForm,
                        EditorBase.CfgEditorPath,
                        m_SECMBManager.ActiveSECMB.UserDetails.LoginName,
                        m_SECMBManager.ActiveSECMB.UserDetails.GroupName);
                    m_Dialog.OnChangedMasterTemplateEvent += new ReportPrintPreviewForm.OnChangedMasterTemplate(DialogMasterTemplateChanged);
                    m_Dialog.GenerateReportClicked += new ReportRegenerationForm.GenerateReportEventHandler(DialogGenerateReportClicked);
                    m_Dialog.LinkStudiesClicked += new ReportRegenerationForm.LinkedStudiesEventHandler(DialogLinkedStudiesClicked);
                    m_Dialog.DialogClosed += new EventHandler(ReportRegenerationFormClosed);
                }
                m_Dialog.Initialize(reportProcessingData, processing_document, m_TemplateManager.MasterTemplateContainer, m_TemplateManager.CurrentMasterTemplate, m_ReportingForm);

                // Show preview form
                m_bDialogGenerateReportClicked = false;
                m_Dialog.SetShowOwnerWindow(m_Dialog.Handle);
                m_Dialog.ShowDialog();
                if (m_bDialogGenerateReportClicked)
                {
                    bSuccess = m_bGenerateReportSucceeded;
                }
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "DisplayDialog failed.", ex);
                bSuccess = false;
            }
            finally
            {
                Cleanup();
            }

            Log.Debug((PackageID)4810000, string.Format("DisplayDialog ended {0}.", bSuccess ? "successfully" : "with failure"));

            return bSuccess;
        }
        /// <summary>
        /// Master template changed event handler
        /// </summary>
        private void DialogMasterTemplateChanged(IMasterTemplate selectedMT)
        {
            Log.Debug((PackageID)4810000, "DialogMasterTemplateChanged started.");

            try
            {
                Log.Debug((PackageID)4810000, string.Format("DialogMasterTemplateChanged: Selected Master Template name = '{0}'.",
                    selectedMT.name));
                m_TemplateManager.ChooseMasterTemplate(selectedMT);
                Log.Debug((PackageID)4810000, string.Format("DialogMasterTemplateChanged: Template manager CurrentMasterTemplate changed to '{0}'.",
                    m_TemplateManager.CurrentMasterTemplate.name));

                m_Dialog.UpdateMasterTemplate(selectedMT.data, true, false);

            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "DialogMasterTemplateChanged failed.", ex);
            }

            Log.Debug((PackageID)4810000, "DialogMasterTemplateChanged ended.");
        }

        /// <summary>
        /// Also called from Cleanup with null arguments. If Generate was not clicked, links made in
        /// this session are removed, or earlier link edits are reverted. The session is ended in
        /// every case.
        /// </summary>
        private void ReportRegenerationFormClosed(object sender, EventArgs e)
        {
            if (m_MultipleAccessionsManager != null)
            {
                if (!m_bDialogGenerateReportClicked)
                {
                    if (m_MultipleAccessionsManager.LinkedInCurrentSession)
                    {
                        m_MultipleAccessionsManager.UnlinkStudies();
                    }
                    else if (m_MultipleAccessionsManager.LinkedStudiesModifiedSinceLastSave)
                    {
                        m_MultipleAccessionsManager.RevertLinkedStudiesChanges();
                    }
                }
                m_MultipleAccessionsManager.EndSession();
            }
        }
        /// <summary>
        /// Dialog Linked Studies event handler
        /// </summary>
        private void DialogLinkedStudiesClicked(object sender, ReportRegenerationForm.GenerateReportEventArgs e)
        {
            Log.Debug((PackageID)4810000, "DialogLinkedStudiesClicked started.");

            try
            {
                m_MultipleAccessionsManager.HandleCommand(null, new BaseEventArgs("reporting.multiple.accessions"));
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "DialogLinkedStudiesClicked failed.", ex);
            }

            Log.Debug((PackageID)4810000, "DialogLinkedStudiesClicked ended.");
        }
        /// <summary>
        /// Dialog Generate Report event handler
        /// </summary>
        private void DialogGenerateReportClicked(object sender, ReportRegenerationForm.GenerateReportEventArgs e)
        {
            Log.Debug((PackageID)4810000, "DialogGenerateReportClicked started.");

            try
            {
                REPCORE.ReportProcessingData reportProcessingData = e.ReportProcessingData;

                Log.Debug((PackageID)4810000, string.Format("DialogGenerateReportClicked: Template manager CurrentMasterTemplate is '{0}'.",
                    m_TemplateManager.CurrentMasterTemplate.name));
                reportProcessingData.DocumentManager.MasterTemplate = m_TemplateManager.CurrentMasterTemplate;

                m_bDialogGenerateReportClicked = true;
                m_bGenerateReportSucceeded = GenerateReport(reportProcessingData);
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "DialogGenerateReportClicked failed.", ex);
                m_bGenerateReportSucceeded = false;
            }

            Log.Debug((PackageID)4810000, "DialogGenerateReportClicked ended.");
        }
        /// <summary>
        /// Generates report
        /// </summary>
        private bool GenerateReport(REPCORE.ReportProcessingData reportProcessingData)
        {
            Log.Debug((PackageID)4810000, "GenerateReport started.");

            bool bSuccess = true;

            // Workflow executer is added here and not in the preparation phase,
            // so that this executer wont be called twice - once from the dialog OK button
            // and later on from the task_done which is called at the end of the scope.
            bSuccess = m_ReportProcessingHelper.AddWorkflowExecuter(reportProcessingData, new ReportRegenerationExecuter(this, reportProcessingData), ref m_ExecuterId);

            if (bSuccess)
            {
                bool bPending = false;
                bSuccess = m_ReportProcessingHelper.PerformWorkflowTransition(reportProcessingData, INFRA.TransitionID.REPORT_REGENERATION, ref bPending, null, true);
            }

            Log.Debug((PackageID)4810000, string.Format("GenerateReport ended {0}.", bSuccess ? "successfully" : "with failure"));
            return bSuccess;
        }
        /// <summary>
        /// End report regeneration and releases resources
        /// </summary>
        private void Cleanup()
        {
            Log.Debug((PackageID)4810000, "Cleanup started.");
            ReportRegenerationFormClosed(null, null);
            if (m_GlobalStorage != null)
            {
                m_GlobalStorage.Clear();
            }
            Log.Debug((PackageID)4810000, "Cleanup ended.");
        }
        /// <summary>
        /// Performs the UI preparation phase asynchronuously, displaying a progress bar
        /// </summary>
        private bool PrepareReportAsync(REPCORE.ReportProcessingData reportProcessingData)
        {
            Log.Debug((PackageID)4810000, "PrepareReportAsync started.");
            bool bSuccess = true;
            try
            {
                StartProgressIndication(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PREVIEW_PREPARATION_PROGRESS_MESSAGE"));

                m_BackgroundWorker = new BackgroundWorker();
                m_BackgroundWorker.WorkerReportsProgress = true;
                m_BackgroundWorker.DoWork += new DoWorkEventHandler(DoPrepareReport);
                m_BackgroundWorker.ProgressChanged +=
                    new ProgressChangedEventHandler(WorkerProgressChanged);
                m_BackgroundWorker.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(PrepareReportCompleted);
                // The processing data travels to the worker as its argument and comes back as
                // e.Result.
                m_BackgroundWorker.RunWorkerAsync(reportProcessingData);
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)4810000, "PrepareReportAsync failed.", ex);
                bSuccess = false;
            }

            Log.Debug((PackageID)4810000, string.Format("PrepareReportAsync ended {0}.", bSuccess ? "successfully" : "with failure"));

            return bSuccess;
        }
        /// <summary>
        /// Worker thread for the UI preparation part
        /// </summary>
        private void DoPrepareReport(object sender, DoWorkEventArgs e)
        {
            Log.Debug((PackageID)4810000, "DoPrepareReport started.");

            // Cast arguments
            BackgroundWorker bw = sender as BackgroundWorker;
            REPCORE.ReportProcessingData reportProcessingData = e.Argument as REPCORE.ReportProcessingData;

            bool bSuccess = true;
            try
            {
                // Lock session context
                bSuccess = m_ReportProcessingHelper.LockSessionContext(reportProcessingData);

                // Report progress
                bw.ReportProgress(10);

                // Initialize workflow engine
                if (bSuccess)
                {
                    bSuccess = m_ReportProcessingHelper.InitializeWorkflowEngine(reportProcessingData, m_WorklistContext.WorkFlowPath, System.IntPtr.Zero);
                }

                // Report progress
                bw.ReportProgress(20);

                // Get Procedure Object
                if (bSuccess)
                {
                    bSuccess = m_ReportProcessingHelper.LoadProcedure(reportProcessingData, m_Storage);
                }

                // Report progress
                bw.ReportProgress(30);

                // Load Report
                if (bSuccess)
                {
                    bSuccess = m_ReportProcessingHelper.LoadLatestReport(reportProcessingData, m_Storage);                    
                    if (bSuccess)
                    {
                        // The procedure loaded into the private storage is copied into the global
                        // storage so that code using the shared storage sees the same procedure.
                        m_GlobalStorage.CreateAndQueryCurrentProcedure(m_Storage.currentProcedure.IODMsg, null);
                    }
                }

                // Report progress
                bw.ReportProgress(40);

                // Create new report version
                if (bSuccess && m_bCreateNewReportVersion)
                {
                    // Runs only after the latest report is loaded and before templates and the
                    // document manager are initialised, so those work on the new version when one
                    // is made.
                    bSuccess = m_ReportProcessingHelper.CreateNewVersionOfCurrentReport(reportProcessingData, m_StorageConfiguration);
                }

                // Report progress
                bw.ReportProgress(50);

                // Initialize MasterTemplate
                if (bSuccess)
                {
                    bSuccess = m_ReportProcessingHelper.InitializeTemplates(reportProcessingData, m_TemplateManager, null);
                }

                // Report progress
                bw.ReportProgress(60);

                // Load linked studies and link the current session context with the linked studies
                if (bSuccess)
                {
                    bSuccess = m_ReportProcessingHelper.LoadLinkedStudies(reportProcessingData, m_MultipleAccessionsManager, m_Storage, REPINFRA.EditorMode.EditReport, false, true, true);
                }

                // Report progress
                bw.ReportProgress(80);

                // Initialize document manager
                if (bSuccess)
                {
                    // Reports with an addendum have their text data replaced by the editor data
                    // before the document manager is built from them.
                    bool bReportHasAddendum = reportProcessingData.Report.GetTag("TAMAR_REPORT_HAS_ADDENDUM") == "Y";
                    Log.Debug((PackageID)4810000, string.Format("DoPrepareReport: bReportHasAddendum = {0}.", bReportHasAddendum));
                    if (bReportHasAddendum)
                    {
                        reportProcessingData.Report.TextData = reportProcessingData.Report.EditorData;
                    }
                    bSuccess = m_ReportProcessingHelper.InitializeDocumentManager(reportProcessingData,
                        REPINFRA.EditorMode.EditReport, m_IEditor, m_ReportingForm, m_TemplateManager,
                        string.Empty, m_RecoveryHelper, "typing", (bool?)null,
                        null, m_DigitalSignatureManager, m_SECMBManager, m_Storage, m_upManager, REPINFRA.ComponentInfra.Instance.IEditorConfiguration);
                }
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "DoPrepareReport failed.", ex);
                bSuccess = false;
            }
            finally
            {
                // Report progress
                bw.ReportProgress(100);
            }

            if (!bSuccess)
            {
                Cleanup();
            }

            // Return arguments
            e.Result = reportProcessingData;

            Log.Debug((PackageID)4810000, string.Format("DoPrepareReport ended {0}.", bSuccess ? "successfully" : "with failure"));
        }
        /// <summary>
        /// UI preparation part is completed event handler
        /// </summary>
        private void PrepareReportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cast returned result
            REPCORE.ReportProcessingData reportProcessingData = e.Result as REPCORE.ReportProcessingData;

            // Check for success
            bool bSuccess = (reportProcessingData.ErrorReasonCode == REPCORE.ReportProcessingErrorReasonCodeEnum.None);
            string progressMessage = bSuccess ?
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PREVIEW_PREPARATION_PROGRESS_MESSAGE") :
                string.Format("{0} {1}",
                    LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PREVIEW_PREPARATION_FAILURE_MESSAGE"),
                    ReportProcessingErrorReasonCode.GetUserDescritpion(reportProcessingData.ErrorReasonCode));
            // On success the bar is hidden, because the dialog or generation follows. On failure
            // it stays with the error message and an enabled Close button.
            StopProgressIndication(progressMessage, bSuccess);

            // Finalize process
            m_BackgroundWorker.DoWork -= new DoWorkEventHandler(DoPrepareReport);
            m_BackgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(WorkerProgressChanged);
            m_BackgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(PrepareReportCompleted);
            m_BackgroundWorker.Dispose();
            // Cleared so the signing phase can create its own worker in the same field. Only one
            // worker is used at a time.
            m_BackgroundWorker = null;

            if (bSuccess)
            {
                // Call continuation function
                if (m_ReportingForm != null)
                {
                    // Queued rather than called directly, so the completion handler returns before
                    // the modal dialog is shown. Nothing continues when m_ReportingForm is null.
                    m_ReportingForm.BeginInvoke(new ContinueReportRegenerationDelegate(ContinueReportRegeneration), new object[] { reportProcessingData });
                }
            }
            else if (reportProcessingData != null)
            {
                m_ReportProcessingHelper.EndReportProcessing(reportProcessingData);
            }
        }
        /// <summary>
        /// Signs a report asynchronuosly
        /// </summary>
        private bool SignReportAsync(REPCORE.ReportProcessingData reportProcessingData, INFRA.TransitionID transition)
        {
            Log.Debug((PackageID)4810000, "SignReportAsync started.");
            bool bSuccess = true;
            try
            {
                StartProgressIndication(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_PROGRESS_MESSAGE"));

                m_BackgroundWorker = new BackgroundWorker();
                m_BackgroundWorker.WorkerReportsProgress = true;
                m_BackgroundWorker.DoWork += new DoWorkEventHandler(DoSignReport);
                m_BackgroundWorker.ProgressChanged +=
                    new ProgressChangedEventHandler(WorkerProgressChanged);
                m_BackgroundWorker.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(SignReportCompleted);
                m_BackgroundWorker.RunWorkerAsync(new SignReportParameters(reportProcessingData, transition));
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)4810000, "SignReportAsync failed.", ex);
                bSuccess = false;
            }

            Log.Debug((PackageID)4810000, string.Format("SignReportAsync ended {0}.", bSuccess ? "successfully" : "with failure"));

            return bSuccess;
        }
        /// <summary>
        /// Signs the report
        /// </summary>
        private void DoSignReport(object sender, DoWorkEventArgs e)
        {
            Log.Debug((PackageID)4810000, "DoSignReport started.");

            // Cast arguments
            BackgroundWorker bw = sender as BackgroundWorker;
            REPCORE.ReportProcessingData reportProcessingData = (e.Argument as SignReportParameters).ReportProcessingData;

            bool bSuccess = true;

            string status = reportProcessingData.WorkflowEngine.GetNextStatus();
            Log.Debug((PackageID)4810000, string.Format("DoSignReport: next status from workflow engine is {0}", status));
            INFRA.TransitionID nTransitionId = reportProcessingData.WorkflowEngine.GetCurrentTransitionID();
            Log.Debug((PackageID)4810000, string.Format("DoSignReport: transition from workflow engine is {0}", reportProcessingData.WorkflowEngine.GetTransitionName(nTransitionId)));

            // Report progress
            bw.ReportProgress(10);

            // Set custom tags
            if (bSuccess)
            {
                try
                {
                    if (m_ReportRegenerationCustomTagName != string.Empty &&
                        m_ReportRegenerationCustomTagValue != string.Empty)
                    {
                        reportProcessingData.Report.SetTag(m_ReportRegenerationCustomTagName, m_ReportRegenerationCustomTagValue);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error((PackageID)4810000, "DoSignReport: Failed setting custom tag.", ex);
                    bSuccess = false;
                }
            }

            // Render report
            if (bSuccess)
            {
                // Make sure the master template guid will have no value when rendering 
                // report during report regenration. Since, the XRL model gets processed initially before report
                // would have reached  read only state. This will ensure the xml render creates a new template and 
                // regenerate rtf report. 
                reportProcessingData.Report.MasterTemplateGUID = string.Empty;
                bSuccess = m_ReportProcessingHelper.RenderReports(reportProcessingData, status, true, false);
            }

            // Report progress
            bw.ReportProgress(50);

            // Notify audit
            bool bAuditNotified = false;
            if (bSuccess)
            {
                try
                {
                    INFRA.Audit.NotifyAudit(string.Format("{0} Started (In Report Regeneration Mode)", reportProcessingData.WorkflowEngine.GetTransitionName(nTransitionId)),
                        reportProcessingData.Report, INFRA.AuditStatus.Success, string.Empty, m_SECMBManager.ActiveSECMB.UserDetails.LoginName);
                    bAuditNotified = true;
                }
                catch (Exception ex)
                {
                    Log.Error((PackageID)4810000, "DoSignReport: Failed to notify audit.", ex);
                }
            }

            // Perform digital signature
            if (bSuccess)
            {
                bSuccess = m_ReportProcessingHelper.PerformDigitalSignature(reportProcessingData, false, m_ReportingForm, true);
            }

            // Report progress
            bw.ReportProgress(60);

            // Save rendered reports
            if (bSuccess)
            {
                bSuccess = m_ReportProcessingHelper.SaveRenderedReports(reportProcessingData, status);
            }

            // Report progress
            bw.ReportProgress(100);

            if (bAuditNotified)
            {
                try
                {
                    if (bSuccess)
                    {
                        INFRA.Audit.NotifyAudit(string.Format("{0} Completed (In Report Regeneration Mode)", reportProcessingData.WorkflowEngine.GetTransitionName(nTransitionId)),
                            reportProcessingData.Report, INFRA.AuditStatus.Success, string.Empty, m_SECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                    else
                    {
                        INFRA.Audit.NotifyAudit(string.Format("{0} Failed (In Report Regeneration Mode)", reportProcessingData.WorkflowEngine.GetTransitionName(nTransitionId)),
                            reportProcessingData.Report, INFRA.AuditStatus.Failure, string.Empty, m_SECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error((PackageID)4810000, "DoSignReport: Failed to notify audit.", ex);
                }
            }
            // Return arguments
            e.Result = reportProcessingData;

            Log.Debug((PackageID)4810000, string.Format("DoSignReport ended."));
        }
        /// <summary>
        /// Worker thread reports progress event handler
        /// </summary>
        private void WorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UpdateProgressIndication(e.ProgressPercentage);
        }
        /// <summary>
        /// Worker thread is done
        /// </summary>
        private void SignReportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cast returned result
            REPCORE.ReportProcessingData reportProcessingData = e.Result as REPCORE.ReportProcessingData;

            // Check for success
            bool bSuccess = (reportProcessingData.ErrorReasonCode == REPCORE.ReportProcessingErrorReasonCodeEnum.None);
            string progressMessage = bSuccess ?
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_SUCCESS_MESSAGE") :
                string.Format("{0} {1}",
                    LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_FAILURE_MESSAGE"),
                    ReportProcessingErrorReasonCode.GetUserDescritpion(reportProcessingData.ErrorReasonCode));
            // The bar stays with the outcome, success or failure and its reason, and an enabled
            // Close button.
            StopProgressIndication(progressMessage, false);

            // Finalize process
            m_BackgroundWorker.DoWork -= new DoWorkEventHandler(DoSignReport);
            m_BackgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(WorkerProgressChanged);
            m_BackgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(SignReportCompleted);
            m_BackgroundWorker.Dispose();
            m_BackgroundWorker = null;

            var bPending = true;
            // Releases the transition left pending by PerformSign, PerformPreliminarySign or
            // PerformApprovedSign. m_ExecuterId must still hold the id from GenerateReport.
            reportProcessingData.WorkflowEngine.ResumeTransition(ref bPending, m_ExecuterId);
        }
        /// <summary>
        /// Starts UI progress indication
        /// </summary>
        private void StartProgressIndication(string message)
        {
            Log.Debug((PackageID)4810000, string.Format("StartProgressIndication started, message = '{0}'.", message));

            try
            {
                if (m_ProgressBar == null)
                {
                    m_ProgressBar = new SyncProgressBar(
                        LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_DIALOG_TITLE"),
                        message,
                        LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CLOSE"),
                        false,
                        null);
                    m_ProgressBar.ButtonClick += new EventHandler(ProgressBarButtonClick);
                }
                if (m_ProgressBar != null)
                {
                    // When signing starts from the dialog's Generate click, the bar is owned by
                    // the open modal dialog so that it stays in front of it.
                    m_ProgressBar.Owner = m_Dialog == null ? (System.Windows.Forms.Form)m_ReportingForm : m_Dialog;
                    m_ProgressBar.DisableButton();
                    m_ProgressBar.Show(message, 0 /*Progress*/);
                }
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "StartProgressIndication failed.", ex);
            }

            Log.Debug((PackageID)4810000, "StartProgressIndication ended.");
        }
        /// <summary>
        /// Updates UI progress indication
        /// </summary>
        private void UpdateProgressIndication(int progress)
        {
            Log.Debug((PackageID)4810000, string.Format("UpdateProgressIndication started, progress = {0}.", progress));

            try
            {
                m_ProgressBar.Progress = progress;
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "UpdateProgressIndication failed.", ex);
            }

            Log.Debug((PackageID)4810000, "UpdateProgressIndication ended.");
        }
        /// <summary>
        /// Stops UI progress indication
        /// </summary>
        private void StopProgressIndication(string message, bool bHide)
        {
            Log.Debug((PackageID)4810000, string.Format("StopProgressIndication started, message = '{0}', bHide = {1}.", message, bHide));

            try
            {
                m_ProgressBar.Progress = 100;
                m_ProgressBar.Message = message;
                m_ProgressBar.EnableButton();
                if (bHide)
                {
                    m_ProgressBar.Hide();
                }
            }
            catch (System.Exception ex)
            {
                Log.Error((PackageID)4810000, "StopProgressIndication failed.", ex);
            }

            Log.Debug((PackageID)4810000, "StopProgressIndication ended.");
        }
        /// <summary>
        /// Cancel event handler
        /// </summary>
        private void ProgressBarButtonClick(object sender, EventArgs e)
        {
            Log.Debug((PackageID)4810000, "ProgressBarButtonClick ended.");

            if (m_Dialog != null)
            {
                m_Dialog.Close();
            }

            Log.Debug((PackageID)4810000, "ProgressBarButtonClick ended.");
        }
        
        private void MultipleAccessionsManager_OnEnableMultipleAccessionCommand(bool bEnabled)
        {
            if (m_Dialog != null)
            {
                //Enable Link studies button
                m_Dialog.EnableLinkStudiesButton(bEnabled);
            }
        }
    }
}
