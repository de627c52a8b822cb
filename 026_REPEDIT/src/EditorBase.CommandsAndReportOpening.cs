using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infra;
using REPINFRA;
using UILib;
using REPSTOR;
using MINFRA;
using UTL2Lib;
using LNGM;
using WLLib;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO.Compression;
using WNDM;

namespace REPEDIT
{
    /// <summary>
    /// Report editor 
    /// </summary>
    public abstract partial class EditorBase : Workflow.AbstractExecuter, IEditorApplication, WL_IUIStatesListener, IBaseHandler, IBaseProducer, IHistoryBrowser, WL_ISessionContextListener
    {
        #region Produce/Consume Logic
        /// <summary>
        /// Document init that will be called only when CurrentProcedure is initialized
        /// </summary>
        /// <param name="document"></param>
        protected virtual void first_time_dictation_init(IDocument document)
        { 
        }

        /// <summary>
        /// Set the bar model
        /// </summary>
        public void SetBarModel(WNDM_IBarModel managedBarModel)
        {
            m_form.browserControl.SetBarModel(managedBarModel, null);
        }

        public void SetBarModels(WNDM_IBarModel handlerModel, WNDM_IBarModel rootModel, WNDM_IBarModel workflowModel)
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "SetBarModels started.");
            // The handler and workflow models are stored first; later steps (browser control,
            // m_Handler, InitHandler, InitLayout) read them, so this order must be kept.
            BarModel = handlerModel as WNDM_DefaultBarModel;
            m_WorkflowBarModel = workflowModel as WNDM_DefaultBarModel;

            // Setting the root menu, that is the menu that services the minimized form UI.
            // It is required to create it because the application needs to prepare all the
            // actions in WND BC in advance.
            m_form.SetBarModel(rootModel);
            m_templateEditorForm.InitTemplateEditorForm(rootModel);

            // Setting the browser control
            SetBarModel(handlerModel);

            // The handler receives the workflow model only after it has been cast and stored
            // above; a model of another type arrives here as null.
            m_Handler.WorkflowBarModel = this.m_WorkflowBarModel;

            InitHandler();
            InitLayout();

            Log.Notice(Infra.Constants.ReportingLogEntry, "SetBarModels exit.");
        }
        
        protected void UI_Device_OnCommand(object o, BaseEventArgs e)
        {
            Log.Debug(Infra.Constants.ReportingLogEntry, "UI_Device_OnCommand started with cmdId = " + e.cmdId);
            // Derived editors may map a device command id to a standard id; the prefix and enabled
            // checks below use the translated id, while ui_device_oncommand still receives the raw
            // one.
            string stdCmdId = ui_device_translate(o, e);

            //if cmd is for this module, and is not enabled
            if(stdCmdId.StartsWith("scn.", true, null) ||
                stdCmdId.StartsWith("reporting.", true, null) ||
                stdCmdId.StartsWith("speech.", true, null) ||
                stdCmdId.StartsWith("status.", true, null) ||
                stdCmdId.StartsWith("workflow.", true, null))
            {
                // A module command is dropped unless at least one of the two bar models has it
                // enabled. The handler model is dereferenced, so SetBarModels must have run before
                // any device command arrives; a missing workflow model counts as not enabled.
                if (!BarModel.GetEnabled(stdCmdId) && (m_WorkflowBarModel == null || !m_WorkflowBarModel.GetEnabled(stdCmdId)))
                {
                    Log.Warning(Infra.Constants.ReportingLogEntry, "UI_Device_OnCommand command " + stdCmdId + " is not available at this state");
                    return;
                }
            }

            // Only commands that passed the enabled check, or carry no module prefix, reach the
            // derived hook and the click producer.
            ui_device_oncommand(e.cmdId);

            Log.Debug(Infra.Constants.ReportingLogEntry, "UI_Device_OnCommand processing command...");
            WNDM_UiEventArgs args = new WNDM_UiEventArgs();
            args.ToolID = stdCmdId;
            this.ProduceClick(args);
        }

        protected virtual string ui_device_translate(object o, BaseEventArgs e)
        {
            return e.cmdId;
        }

        protected virtual void ui_device_oncommand(string cmdId)
        { 
        }

        private void Document_HyperlinkEvent(object o, HyperlinkEventArgs e)
        {
            ProduceCommand(o, e);
        }

        private void OnRibbonClick(object sender, EventArgs e)
        {
            WNDM.WNDM_UiEventArgs args = e as WNDM.WNDM_UiEventArgs;
            if (args == null)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "OnRibbonClick got null or invalid event args.");
                return;
            }

            ProduceClick(args);
        }

        public void ToggleEditor()
        {
            // A visible editor that is not in front is brought forward rather than hidden, so one
            // toggle never hides a window the user cannot see.
            if (m_form.Visible && WNDA.WndA_Utils.IsInFront(m_form))
            {
                m_form.Hide();
            }
            else
            {
                OnShowUI();
            }
        }

        public Rectangle GetEditorBounds()
        {
            // An empty rectangle (all zero) is returned while the editor is hidden, so callers
            // must treat a zero size as "no editor on screen".
            Rectangle result = new Rectangle();

            if(m_form.Visible)
            {
                result = m_form.Bounds;
            }

            return result;
        }

        public Rectangle GetBrowserBounds()
        {
            return m_Browser.GetBrowserBounds();
        }

        #region Event Handlers

        private void session_log_started(IOD_MsgWrapper primary_study)
        {
            string study_UID = primary_study.GetTag("STUDY_INSTANCE_UID");
            string acc_UID = primary_study.GetTag("ACCESSION_NUMBER");
            string mod_UID = primary_study.GetTag("MODALITIES_IN_STUDY");
            string body_part = primary_study.GetTag("TAMAR_STUDY_BODY_PART");
            string study_desc = primary_study.GetTag("STUDY_DESCRIPTION");
            string study_date = primary_study.GetTag("STUDY_DATE");

            // Each missing tag becomes "Unknown" so the formatted session-log context never
            // contains an empty field for a missing value.
            if (study_UID == null)
                study_UID = "Unknown";

            if (acc_UID == null)
                acc_UID = "Unknown";

            if (mod_UID == null)
                mod_UID = "Unknown";

            if (body_part == null)
                body_part = "Unknown";

            if (study_desc == null)
                study_desc = "Unknown";

            if (study_date == null)
                study_date = "Unknown";

            SessionLog.Context("Dictation", "Dictate Report", 12288, String.Format("Study UID: {0}; Acc# {1}; mod: {2}; body part: {3}; descr: {4}; date: {5};", study_UID, acc_UID, mod_UID, body_part, study_desc, study_date));
        }

        /// <summary>
        /// to be overriden by WL Editor
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsOnHold()
        {
            return false;
        }

        public void DictateReport(IOD_MsgWrapper primary_study, out bool bIsAsync)
        {
            bIsAsync = true;
            // Immediate signing is unchecked for every dictation request, including ones that
            // return early below.
            BarModel.SetChecked("reporting.sign.immediate", false);

            // The study and the user's group tag are set before the on-hold check, so they are in
            // place even when dictation stops there.
            m_currentStudy = primary_study;

            // TAMAR-29416
            // save the current user's group name in primary study's tag
            // to be used later when saving to PACS
            m_currentStudy.SetTag("TAMAR_REPORT_CURRENT_USER_GROUP", ((SECMCOMLib.IUserDetails)m_secm_if.GetUserDetails()).GroupName());

            if (IsOnHold())
            {
                return;
            }

            Log.Notice(Infra.Constants.ReportingLogEntry, "DictateReport started");

            session_log_started(primary_study);

            // CR#21381 addendum for single kv removed
            start_recording_after_dictate_completes();

            // Per-session flags and counters are reset before any asynchronous step starts, so
            // callbacks from this session never see values left by the previous one.
            m_LoadLocalPath = string.Empty;
            m_bTemplateReplaced = false;
            m_ReplaceTemplateStage = ReplaceStage.INITIAL;
            m_bSaveTemplate = false;
            m_bReportWasSaved = false;
            m_iCountVolumeWarnings = 0;

            //TAMAR-32048
            m_TemplateManager.NewSession(m_currentStudy);

            try
            {
                // Set before the initialization check; when initialization is still pending,
                // m_bDictationPending records that this request must be resumed later.
                m_bLoadPending = true;

                // check if Module is initialized 
                // if on initialization process, show notification and pend Dictation process
                // if fail to initialize, show message and abort operation
                // if success to initialize, continue to dictation process
                if (EditorInitState.UNINITIALIZED == m_bInitialized)
                {
                    Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetGeneralString("IDS_REP_SPEECH_INITIALIZATION_PENDING"), 10000);

                    m_bDictationPending = true;

                    Log.Debug(Infra.Constants.ReportingLogEntry, "DictateReport not initialized, pending.");
                    return;
                }
                else if (EditorInitState.FAILED == m_bInitialized)
                {
                    Log.Debug(Infra.Constants.ReportingLogEntry, "DictateReport trying to dictate report when editor initialization failed, raising an error message and canceling operation.");
                    raiseDocumentLoaded(Status.FAILURE, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.NOT_INITIALIZED, LanguageSupport.Instance.GetMsgString("IDS_REP_MODULE_INITIALIZATION_FAILED")));
                    return;
                }
                // No matter the condition, all we will switch on after initialization
                hold_recorder();

                // Cleared so that DisplayUI rebuilds the editor for the new study instead of
                // returning early as already initialized.
                m_uiInitialized = false;
                m_Browser.Clear();
                Log.Debug(Infra.Constants.ReportingLogEntry, "DictateReport after browser Clear");

                InitializeEditorUI();
                Log.Notice(Infra.Constants.ReportingLogEntry, "DictateReport after InitializeEditorUI");

                string has_report = m_currentStudy.GetTag("TAMAR_STUDY_HAS_REPORT");

                // Only an explicit "y" (any case) selects the edit path; a missing tag or any
                // other value is treated as a new report.
                if (has_report != null &&
                     has_report.Equals("y", StringComparison.OrdinalIgnoreCase))
                {
                    // in case that report already exist dictate is equals to edit report
                    // TAMAR-32652 76Q phase II (blow up phone home server)
                    Log.Debug(Infra.Constants.ReportingLogEntry, "DictateReport - edit report scenario.");
                    m_storage.CreateAndQueryCurrentProcedure(m_currentStudy, CurrentProcedureCreated);
                }
                else if (m_uiStates.state == WL_ApplicationState.AE && m_recoveryHelper.RecoveryFrom == enRecoveryFrom.NONE)
                {
                    raiseDocumentLoaded(Status.FAILURE, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.NOT_ALLOWED, LanguageSupport.Instance.GetGeneralString("IDS_REP_CANT_DICTATE_FROM_AE")));
                }
                else
                {
                    // in case of a new report we will query for prior any modality reports but only display prior SRs
                    // because that is the modality we store
                    // TAMAR-32652 76Q phase II (blow up phone home server)
                    m_storage.CreateAndQueryCurrentProcedure(m_currentStudy, NewReportWithModalitySR);
                }
            }
            catch (Exception e)
            {
                exception_handler("DictateReport", Workflow.WorkflowReasonCode.OTHER_FAILURE, "IDS_REP_DICTATE_FAILURE", e);
            }
        }
        #endregion

        #region protected, virtual methods for derived class

        // TAMAR-32652 76Q phase II (blow up phone home server)
        private void CurrentProcedureCreated(object sender, EventArgs args)
        {
            try
            {
                Log.Notice(Infra.Constants.ReportingLogEntry, "CurrentProcedureCreated after CreateProcedure");

                // in case that report already exist dictate is equals to edit report
                // TAMAR-32652 76Q phase II (blow up phone home server) - additional fetch just for the current procedure
                m_storage.currentProcedure.IODMsg.SetTag("MODALITY", "SR");
                // A false return means the fetch did not start and EditReportCallBack will never
                // run, so the load failure must be raised here or the caller waits forever.
                if (!m_storage.FetchCurrentReports(EditReportCallBack))
                {
                    Log.Error(Constants.ReportingLogEntry, "FetchCurrentReports error (sending document loaded failure)");
                    raiseDocumentLoaded(Status.FAILURE, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.OTHER_FAILURE, LanguageSupport.Instance.GetGeneralString("IDS_REP_LOAD_REPORT_FAILURE")));
                }
            }
            catch (Exception e)
            {
                exception_handler("CurrentProcedureCreated", Workflow.WorkflowReasonCode.OTHER_FAILURE, "IDS_REP_LOAD_REPORT_FAILURE", e);
                return;
            }
            Log.Notice(Infra.Constants.ReportingLogEntry, "CurrentProcedureCreated exit");
        }

        protected virtual void start_recording_after_dictate_completes()
        {
        }

        private void InitializeOrderTab(object sender, EventArgs args)
        {
            initialize_order_tab();
        }

        private void InitializeEditorUI()
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "InitializeEditorUI() entered");

            // Protection can be toggled only when the user is allowed to and the report is not
            // being appended; otherwise the button is always disabled.
            if (m_bAllowedToggleProtection)
            {
                BarModel.SetEnabled("reporting.toggle.protection", !IsAppendingReport);
            }
            else
            {
                BarModel.SetEnabled("reporting.toggle.protection", false);
            }

            initialize_editor_ui();

            Log.Notice(Infra.Constants.ReportingLogEntry, "InitializeEditorUI() exit");
        }


        /// <summary>
        /// Update the relevant workflow buttons according to state
        /// </summary>
        /// <param name="bEnable"></param>
        /// <param name="bIsWorklist"></param>
        public void UpdateWorkflowButtons(bool bEnable, bool bIsWorklist)
        {
            // this is because the enhanced editor will use the default bar model (and not the PACS bar model) thus
            // we will not have a PACS bar model and we will not be able to overcome the if statement that is below
            // TAMAR-32748 Enhanced editor will activate the verify/sign and for that it should have a PACS bar model,
            // which currently does not exist, hence the if statement
            if (m_WorkflowBarModel == null)
                return;

            // Disabling clears every sign, confirm and transcribe action; enabling here only
            // re-evaluates save, and the derived hook decides the rest.
            if (!bEnable)
            {
                m_WorkflowBarModel.SetEnabled("scn.sign", false);
                m_WorkflowBarModel.SetEnabled("scn.sign.end", false);
                m_WorkflowBarModel.SetEnabled("scn.confirm", false);
                m_WorkflowBarModel.SetEnabled("scn.preliminary.sign", false);
                m_WorkflowBarModel.SetEnabled("scn.confirm.end", false);
                m_WorkflowBarModel.SetEnabled("scn.transcribe", false);
                m_WorkflowBarModel.SetEnabled("scn.transcribe.end", false);
                m_WorkflowBarModel.SetEnabled("scn.done.transcribe", false);
                m_WorkflowBarModel.SetEnabled("scn.done.transcribe.end", false);
            }
            else
            {
                BarModel.SetEnabled("reporting.save", Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SAVE_TRNS));
            }

            update_workflow_buttons(bEnable, bIsWorklist);
        }

        /// <summary>
        /// to be overriden by wl editor
        /// </summary>
        /// <param name="bEnable"></param>
        /// <param name="bIsWorklist"></param>
        protected virtual void update_workflow_buttons(bool bEnable, bool bIsWorklist)
        {
        }

        /// <summary>
        /// When the module is about to be busy processing a Message Request then 
        /// a window message will notify the module that it is not available at the moment
        /// </summary>
        /// <param name="bEnable"></param>
        public void UpdateDictationButtons(bool bEnable)
        {
            if (m_WorkflowBarModel == null)
                return;

            // TAMAR-35390 Only enable the "Dictate" buttons in the reporting toolbar group after it successfully loads
            bEnable = bEnable && (m_bInitialized == EditorInitState.INITIALIZED);

            bool bAllowed = GetAllowedEditorOperation() != EditorMode.NoReport;

            // In an editor session the toggle replaces the dropdown, and it stays allowed even if
            // the user's rights would give EditorMode.NoReport, so editing can always be switched on
            // and off.
            bool bInEditorSession = (m_initMode == EditorMode.NoReport) ? false : bEnable;

            // allow editing toggle endlessly
            if (bInEditorSession)
            {
                bAllowed = true;
            }

            Log.Debug(Constants.ReportingLogEntry, string.Format("m_bInitialized({0}) bEnable({1}) bAllowed({2}) bInEditorSession({3}) m_initMode({4})",
                m_bInitialized, bEnable, bAllowed, bInEditorSession, m_initMode));

            // disable in dictation mode
            m_WorkflowBarModel.SetVisible("scn.dictate.toggle", bInEditorSession);
            m_WorkflowBarModel.SetVisible("scn.dictate.dropdownbase", !bInEditorSession);
            m_WorkflowBarModel.SetVisible("scn.dictate.dropdownitem", !bInEditorSession);

            // Exactly one of toggle and dropdown is visible; each is enabled only when allowed,
            // enabled and matching the session state.
            m_WorkflowBarModel.SetEnabled("scn.dictate.toggle", (bAllowed && bEnable) ? bInEditorSession : false);
            m_WorkflowBarModel.SetEnabled("scn.dictate.dropdownbase", bAllowed && bEnable != false && !bInEditorSession);
            m_WorkflowBarModel.SetEnabled("scn.dictate.dropdownitem", bAllowed && bEnable != false && !bInEditorSession);
        }
        #endregion

        private void NewReportCallBack(object sender, EventArgs e)
        {
            Producer.ProduceCommand(this, new NewReportArgs());
        }

        // TAMAR-32652 76Q phase II (blow up phone home server)
        private void NewReportWithModalitySR(object sender, EventArgs args)
        {
            try
            {
                Log.Notice(Infra.Constants.ReportingLogEntry, "NewReportWithModalitySR after CreateProcedure");
                //TAMAR-37008: Moved the initialization of order tab here
                //because it should be done after CreateAndQueryCurrentProcedure
                //is completed
                initialize_order_tab();

                // TAMAR-32652 76Q phase II (blow up phone home server)
                if (!m_bFilterModalitySR && Report.HasModalitySR(m_currentStudy))
                {
                    m_storage.currentProcedure.IODMsg.SetTag("MODALITY", "SR");
                    // A false return means NewReportCallBack will not fire, so the failure is
                    // raised here instead.
                    if (!m_storage.FetchCurrentReports(NewReportCallBack))
                    {
                        Log.Error(Constants.ReportingLogEntry, "FetchCurrentReports error (sending document loaded failure)");
                        raiseDocumentLoaded(Status.FAILURE, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.OTHER_FAILURE, LanguageSupport.Instance.GetGeneralString("IDS_REP_LOAD_REPORT_FAILURE")));
                    }
                }
                else
                {
                    Producer.ProduceCommand(this, new NewReportArgs());
                }
            }
            catch (Exception e)
            {
                exception_handler("NewReportWithModalitySR", Workflow.WorkflowReasonCode.OTHER_FAILURE, "IDS_REP_LOAD_REPORT_FAILURE", e);
                return;
            }
            Log.Notice(Infra.Constants.ReportingLogEntry, "NewReportWithModalitySR exit");
        }

        private void NewReport()
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "NewReport() entered");

            try
            {
                // The mode is set first; initialize_browser, the accession manager and DisplayUI
                // all read it.
                m_initMode = EditorMode.CreateNewReport;

                initialize_browser();

                m_MultipleAccessionsManager.NewSession(m_currentStudy, m_initMode);

                m_editedReport = m_storage.currentProcedure.CreateReport(m_currentStudy);
                if (Log.GetMsgLevel(Constants.ReportingLogEntry) >= LogLevel.Debug)
                {
                    m_editedReport.Print();
                }

                bool bAsync = false;

                if (ShouldDisplayUI)
                {
                    DisplayUI(out bAsync);
                }
                else
                {
                    InitEditorWithoutUI();
                }

                // When the document initializes asynchronously, event registration and the loaded
                // notification are done later by show_report_editor.
                if (!bAsync)
                {
                    this.register_document_events();

                    Log.Debug(Infra.Constants.ReportingLogEntry, "NewReport RegisterSpeechEvents completed");
                    raiseDocumentLoaded(Status.SUCCESS, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.SUCCESS));
                }
            }
            catch (Exception e)
            {
                exception_handler("NewReport", Workflow.WorkflowReasonCode.OTHER_FAILURE, "IDS_REP_NEW_REPORT_FAILURE", e);
                return;
            }

            Log.Notice(Infra.Constants.ReportingLogEntry, "NewReport() exit");
        }

        private void InitEditorWithoutUI()
        {
            init_editor_without_ui();
        }

        protected virtual void init_editor_without_ui()
        { 
        }

        protected virtual void choose_template_if_empty_report()
        {
        }

        private void DisplayUI(out bool bAsync)
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "DisplayUI entered.");

            bAsync = false;

            // Guards against building the editor twice for one session; DictateReport clears this
            // flag.
            if (m_uiInitialized)
            {
                Log.Notice(Infra.Constants.ReportingLogEntry, "DisplayUI exit, already initialized.");
                return;
            }
            
            //1-60WERH TAMAR-59485
            choose_template_if_empty_report(); 
            choose_master_template();
            choose_addendum_master_template();
            choose_preliminary_master_template();

            switch (m_initMode)
            {
                case EditorMode.CreateNewReport:
                    //TAMAR - 2712
                    //Changed from create_report_new to create_report because we can dictate undictated report which has content
                    create_report(true, false);
                    //do not perform initialize order tab for new report
                    if (m_editedReport != null && m_editedReport.IsEmptyStudy)
                    {
                        initialize_order_tab();
                    }
                    break;

                case EditorMode.EditReport:
                    create_report(true, false);

                    initialize_order_tab();
                    break;

                case EditorMode.AppendReport:
                    append_report();

                    initialize_order_tab();
                    break;

                default:
                    Log.Warning(Infra.Constants.ReportingLogEntry, "DisplayUI can't show UI");
                    break;
            }

            // Each step below is wrapped on its own so that a failure in one still lets the editor
            // be shown.
            try
            {
                // should be called after document intialized. TAMAR-42588
                m_DocumentManager.InitializePriorVersions();
            }
            catch (Exception e)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "DisplayUI failed to initialize prior versions.", e);
            }

            try
            {
                m_form.TemplateControl.ClearFilter();  // preset the filter for the new study.
            }
            catch (Exception e)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "DisplayUI failed to clear templates control filter.", e);
            }

            try
            {
                m_form.AutoTextsControl.ClearFilter();  // preset the filter for the new study.
            }
            catch (Exception e)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "DisplayUI failed to clear auto-texts control filter.", e);
            }

            // If the document is not ready, showing is deferred to Document_initializedEvent and
            // the caller is told the load is asynchronous.
            bAsync = !m_DocumentManager.Document.IsInitialized;

            if (!bAsync)
            {
                show_report_editor();
            }
            else
            {
                // Marks that show_report_editor must register events and raise the loaded
                // notification, since the caller skipped them.
                m_bPendingDocumentInit = true;
                m_DocumentManager.Document.initializedEvent += new InitializedHandler(Document_initializedEvent);
            }

            Log.Notice(Infra.Constants.ReportingLogEntry, "DisplayUI exit.");
        }

        private void show_report_editor()
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "show_report_editor started.");

            try
            {
                update_buttons();

                if (!m_form.Visible)
                {
                    Log.Notice(Infra.Constants.ReportingLogEntry, "DisplayUI before Show.");
                    m_form.Show();
                    OnShown();
                    Log.Notice(Infra.Constants.ReportingLogEntry, "DisplayUI after Show.");
                    
                    // Enable Built in mike after report Editor is open       
                    activate_microphone();
                }

                m_form.Focus();

                m_DocumentManager.FocusInitialField();
                m_DocumentManager.Document.ScrollIntoView(); // TAMAR-62867

                // Recovery state is applied after focus and scrolling, and before m_uiInitialized
                // is set.
                document_recovered();

                m_uiInitialized = true;

                // Only the deferred path raises the loaded notification here; on the synchronous
                // path the caller raises it, so it is never raised twice.
                if (m_bPendingDocumentInit)
                {
                    m_bPendingDocumentInit = false;

                    this.register_document_events();

                    raiseDocumentLoaded(Status.SUCCESS, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.SUCCESS));
                }
            }
            catch (Exception e)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "show_report_editor failed.", e);

                // On the synchronous path the error is only logged, because the caller has already
                // reported success.
                if (m_bPendingDocumentInit)
                {
                    m_bPendingDocumentInit = false;
                    exception_handler("show_report_editor", Workflow.WorkflowReasonCode.LOAD_FAILURE, "IDS_REP_DICTATE_FAILURE", e);
                    return;
                }
            }

            Log.Notice(Infra.Constants.ReportingLogEntry, "show_report_editor ended.");
        }

        protected virtual void activate_microphone()
        { 
        }

        private void update_buttons()
        {
            bool bHasDefaultTemplate = m_TemplateManager.TemplateContainer.DefaultTemplate != null;
            // In compare mode the original report is appended, so template insertion is blocked;
            // auto-texts stay insertable in every mode.
            bool bIsAdded = m_initMode == EditorMode.AppendReport;

            BarModel.SetEnabled("reporting.default.template", bHasDefaultTemplate && !bIsAdded);
            m_form.TemplateControl.SetEnabled("reporting.insert.template", !bIsAdded);
            m_form.TemplateControl.SetEnabled("reporting.insert.template.for.editing", !bIsAdded);
            m_form.TemplateControl.SetCommunityEnabled("reporting.insert.community.template", !bIsAdded);
            m_form.TemplateControl.IsAllowInsertion = !bIsAdded;
            m_form.AutoTextsControl.IsAllowInsertion = true;
        }

        private void document_recovered()
        {
            // TAMAR-33855 
            switch (m_recoveryHelper.RecoveryFrom)
            {
                case enRecoveryFrom.FILE:
                    // The recovered mode replaces the mode chosen by the edit or new path.
                    m_initMode = m_recoveryHelper.InitMode;
                    break;

                case enRecoveryFrom.SPOOL:
                    m_initMode = m_recoveryHelper.InitMode;

                    // this reporting module recovered from a spool file that was created by WL module
                    // we need to reset the flag so we could inject new report from InjectEditedReport
                    // This causes that refresh any currently open report with WL correct data
                    m_LoadLocalPath = string.Empty;
                    break;
            }

            m_DocumentManager.DocumentRecovered();
        }

        protected virtual void set_unchanged_data()
        {
            if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.AlertSignTemplate)
                if (m_DocumentManager != null)
                    if (m_DocumentManager.Document != null)
                        m_DocumentManager.Document.FreezeUnchangedData();
        }

        private void Document_initializedEvent(object sender, REPINFRA.ReadyEventArgs e)
        {
            Log.Notice(Infra.Constants.ReportingLogEntry, "Document_initializedEvent started.");

            // Unsubscribed first so that one initialization is handled once, even if the document
            // raises the event again.
            m_DocumentManager.Document.initializedEvent -= new InitializedHandler(Document_initializedEvent);

            // A pending template replacement or local load takes the event before the normal show
            // path; only one of the three runs.
            if (m_ReplaceTemplateStage == ReplaceStage.OPEN_DOCUMENT)
            {
                string msg = String.Empty;
                if (e.Failed) msg = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                replace_template(sender, new AsyncStageArgs(e.Failed, msg));
            }
            else if (m_LoadLocalStage == ReplaceStage.OPEN_DOCUMENT)
            {
                string msg = String.Empty;
                if (e.Failed) msg = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                load_local(sender, new AsyncStageArgs(e.Failed, msg));
            }
            else
            {
                show_report_editor();
            }

            Log.Notice(Infra.Constants.ReportingLogEntry, "Document_initializedEvent ended.");
        }

        // TAMAR-32652 76Q phase II (blow up phone home server)
        private void EditReportCallBack(object sender, EventArgs e)
        {
            Producer.ProduceCommand(this, new EditReportArgs());
        }

        private void EditReport()
        {
            Log.Debug(Infra.Constants.ReportingLogEntry, "EditReport() entered");

            try
            {
                Procedure procedure = m_storage.currentProcedure;
                m_initMode = EditorMode.EditReport;


                int latest_index = 0;
                // Returns the latest report in m_editedReport; null means storage has no report
                // and loading fails.
                procedure.reportList.GetLatestReport(ref m_editedReport, ref latest_index);
                
                if (m_editedReport == null)
                {
                    Log.Error(Infra.Constants.ReportingLogEntry, "Failed to retrieve currently edited report from storage");

                    raiseDocumentLoaded(Status.FAILURE, new Workflow.WorkflowReason(Workflow.WorkflowReasonCode.OTHER_FAILURE, LanguageSupport.Instance.GetGeneralString("IDS_REP_FETCH_REPORT_FAILED")));
                    return;
                }

                if (m_editedReport.IsClinicalReport)
                {
                    //TAMAR - 2712
                    //If the latest report is a Mediprime clinical report we need to get the last non Mediprime report.
                    //if we cannot (the undictated case) we start a new report here
                    procedure.reportList.GetLatestReport(ref m_editedReport, ref latest_index, true);

                    if (m_editedReport == null)
                    {
                        Log.Debug(Constants.ReportingLogEntry, "EditReport: Latest report is a Mediprime clinical report, start a new report.");
                        NewReport();
                        return;
                    }
                }

                bool bAsync = false;

                bool bOutOfSystem = false;
                // The incompatible-system check runs only when the external-system handler did not
                // handle the report.
                if (!handle_external_dictation_system(out bOutOfSystem))
                {
                    // BUG 31733 - 1-2KBVKS LNV:  Dictation clinical report in desktop (TARGET7)
                    // If it is handled we will ignore this, otherwise - this is prior behaviour
                    handle_incompatible_dictation_system(out bOutOfSystem);
                }
                if (!bOutOfSystem) // both helpers give whether the report can be edited
                {
                    Log.Error(Infra.Constants.ReportingLogEntry, "Cannot edit report which was not generated by our system. Dictate report action aborted.");
                    raiseDocumentLoaded(Status.FAILURE,
                        new Workflow.WorkflowReason(
                            Workflow.WorkflowReasonCode.NOT_ALLOWED,
                            LanguageSupport.Instance.GetGeneralString("IDS_REP_OTHER_SYSTEM_REPORT")));
                    return;
                }

                //TAMAR-21922 Update the initmode only for final status - it is used for document initialization
                WL_IContext context = get_active_context();
                string statusType = Workflow.Workflow.Instance.GetStateType(context.CurrentStatus);

                // A sealed or final report is never edited in place: a new version, an addendum in
                // compare mode, or read-only browsing is chosen by the user's rights.
                if (m_editedReport.IsSealed || statusType == Workflow.WorkflowConstants.s_strStatusFinal)
                {
                    if (Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowedit"))
                    {
                        m_editedReport = m_editedReport.CreateNewVersion(REPUI.ReportStorageConfigurationImp.Instance);

                        if (ShouldDisplayUI)
                        {
                            DisplayUI(out bAsync);
                        }
                        else
                        {
                            InitEditorWithoutUI();
                        }
                    }
                    else if (m_WorkflowHelper.IsAllowedAddendum(m_session_context))
                    {
                        m_initMode = EditorMode.AppendReport;
                        DisplayUI(out bAsync);
                    }
                    else
                    {
                        browse_report();
                    }
                }
                else if (ShouldDisplayUI || m_editedReport.HasTextData || m_editedReport.IsEmptyStudy)
                {
                    DisplayUI(out bAsync);
                }
                else
                {
                    InitEditorWithoutUI();
                }

                if (!bAsync)
                {
                    this.register_document_events();

                    Log.Debug(Infra.Constants.ReportingLogEntry, "EditReport RegisterSpeechEvents completed");
                    raiseDocumentLoaded(Status.SUCCESS, null);
                }
            }
            catch (Exception e)
            {
                exception_handler("EditReport", Workflow.WorkflowReasonCode.OTHER_FAILURE, "IDS_REP_EDIT_REPORT_FAILURE", e);
                return;
            }

            // A report that is only browsed keeps the browse that shows it: the editor's browser and
            // the accession session (its procedure query rebinds the browsers) are for an edit.
            if (m_initMode == EditorMode.NoReport)
            {
                return;
            }

            // The browser and accession session are set up after the report is loaded, and a
            // browser failure does not fail the edit.
            try
            {
                initialize_browser();
            }
            catch (Exception e)
            {
                Log.Error(Infra.Constants.ReportingLogEntry, "EditReport failed to initialize browser", e);
            }

            m_MultipleAccessionsManager.NewSession(m_currentStudy, m_initMode);

            Log.Debug(Infra.Constants.ReportingLogEntry, "EditReport() exit");
        }

        protected virtual bool ShouldDisplayUI
        {
            get { return m_displayUI; }
        }
        
        /// <summary>
        /// built in application browser only
        /// </summary>
        protected virtual void initialize_browser()
        {
            m_Browser.Browse(m_currentStudy, true, m_form.browserControl);
        }

        private void set_template_selected_indication(TemplateManager.TemplateMatchingType matching_type)
        {
            set_template_indication("TAMAR_REPORT_TEMPLATE_SELECTED", ((int)matching_type).ToString());
        }

        private void set_template_used_indication()
        {
            set_template_indication("TAMAR_REPORT_TEMPLATE_USED", null);
        }

        private void set_template_indication(string tag, string matching_type)
        {
            string template_status = "UNKNOWN";
            ITemplate template = m_TemplateManager.CurrentTemplate;

            // Result is "<matching>.<first letter of scope>.<name>", e.g. "2.S.Chest"; without a
            // named template the tag is "UNKNOWN".
            if (template != null && template.name != null && template.name != string.Empty)
            {
                System.Text.StringBuilder buf = new System.Text.StringBuilder();
                if (matching_type != null)
                {
                    buf.Append(matching_type);
                    buf.Append('.');
                }
                buf.Append(template.scope.ToString().ToCharArray()[0]);
                buf.Append('.');
                buf.Append(template.name);
                template_status = buf.ToString();
            }

            // The tag value is cut to 40 characters, e.g. a 45-character status keeps its first
            // 40.
            if (template_status.Length > 40)
            {
                Log.Warning(Constants.ReportingLogEntry, string.Format("set_template_indication truncated template_name = ({0})", template_status));

                template_status = template_status.Substring(0, 40);
            }
            m_editedReport.SetTag(tag, template_status);
        }

        protected virtual void choose_template()
        {
            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_template entered.");

            TemplateManager.TemplateMatchingType matching_type = m_TemplateManager.ChooseTemplate(m_editedReport);
            set_template_selected_indication(matching_type);
            set_template_used_indication();

            try
            {
                // Removing before adding keeps exactly one subscription when a template is chosen
                // more than once.
                m_TemplateManager.TemplateContainer.ContainerChanged -= TemplateContainer_ContainerChanged;
            }
            catch { } // don't throw in case this handler wasn't registered.
            m_TemplateManager.TemplateContainer.ContainerChanged += TemplateContainer_ContainerChanged;

            string errString = string.Empty;

            try
            {
                switch (m_recoveryHelper.RecoveryFrom)
                {
                    case enRecoveryFrom.NONE:
                        errString = LanguageSupport.Instance.GetGeneralString("IDC_REP_ERROR_SETTING_TEMPLATE");
                        // The error text is set before each step so the message box names the step
                        // that failed.
                        m_editedReport.TextData = m_TemplateManager.CurrentTemplate.data;
                        break;

                    case enRecoveryFrom.FILE:
                        errString = LanguageSupport.Instance.GetGeneralString("IDC_REP_ERROR_SETTING_RECOVERY");
                        LoadRecoveryData(m_recoveryHelper.RecoveryMetaData.Data);
                        break;

                    // Spool recovery leaves the report text as it is.
                    case enRecoveryFrom.SPOOL:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error(Constants.ReportingLogEntry, "Error setting template/recovery data! Reverting to default template", e);
                int iClickedButton = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, 
                    errString, 0, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref iClickedButton);
                // Any failure falls back to the default template, so the report always gets text;
                // a missing default template would throw here.
                m_TemplateManager.CurrentTemplate = m_TemplateManager.TemplateContainer.DefaultTemplate;
               
                m_editedReport.TextData = m_TemplateManager.CurrentTemplate.data;
            }

            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_template exit.");
        }
        
        protected void choose_master_template()
        {
            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_master_template entered.");

            m_TemplateManager.ChooseMasterTemplate(m_editedReport);

            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_master_template exit.");
        }

        private void choose_addendum_master_template()
        {
            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_addendum_master_template entered.");

            m_TemplateManager.ChooseAddendumMasterTemplate(m_editedReport);

            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_addendum_master_template exit.");
        }

        private void choose_preliminary_master_template()
        {
            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_preliminary_master_template entered.");

            m_TemplateManager.ChoosePreliminaryMasterTemplate(m_editedReport);

            Infra.Log.Notice(Constants.ReportingLogEntry, "choose_preliminary_master_template exit.");
        }

        private void TemplateContainer_ContainerChanged(object sender, TemplateContainerChangedArgs e)
        {
        }

        /// <summary>
        /// file will be open into Reporting module or will be checked for old version
        /// by WL module.
        /// </summary>
        //TAMAR-20696 Maked open_report virtual since it needs to be
        //overridden in wl editor
        //TAMAR43901: Removed obsolet parameter from open_report()
        protected virtual void open_report(bool bReplaceTemplate)
        {
            Log.Notice(Constants.ReportingLogEntry, "open_report started");

            bool encrypted = false;
            // Encryption is known only for recovered data; a normal open always uses false.
            if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.SPOOL)
            {
                encrypted = m_recoveryHelper.SpoolTransaction.MetaData.TransactionEncrypted;
            } else if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.FILE)
            {
                encrypted = m_recoveryHelper.RecoveryMetaData.TransactionEncrypted;
            }

            bool bAddReportingCrnFeature = ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnableReportingCRN;

            // Bug fix 1-4QTZY9 -  TAMAR-36104   Replace with default template doesn't work for reports with encrypted content
            // The new information about what was encrypted is stored...
            m_DocumentManager.InitTextDocument(bReplaceTemplate, m_bApplyColorCoding, bAddReportingCrnFeature, encrypted);

            // Bug fix 1-ANSN4V - TAMAR-43855 "Recovery from any Reporting failure for the 2nd time does not work"
            if (m_recoveryHelper.RecoveryFrom != enRecoveryFrom.NONE)
            {
                m_DocumentManager.Document.ForceDataChanged = true;
            }

            m_DocumentManager.Document.PrintPreviewEvent += new PrintPreviewShortcutHandler(PrintPreviewShorcutHandler);

            if (bAddReportingCrnFeature)
            {
                m_DocumentManager.Document.AddReportingCrnEvent += new AddReportingCrnHandler(AddReportingCrnEvent);
            }

            Log.Notice(Constants.ReportingLogEntry, "open_report ended");
        }
        #endregion Protected Properties
    }
}
