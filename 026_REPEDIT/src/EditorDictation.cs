using LNGM;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using Infra;
using WLLib;
using SECMCOMLib;
using REPINFRA;
using UPLib;
using UILib;
using REPUI;
using WNDM;
namespace REPEDIT
{
    //=====================================================EditorDictation ====================
    class EditorDictation : EditorAudioBase
    {

        #region inner classes
        /// <summary>
        /// class that selects the workflow button states according to the editor mode,
        /// the report state and the user privileges
        /// </summary>
        private class DictationStateHelper
        {
            /// <summary>
            /// Ctor needs to do some initializations
            /// </summary>
            static DictationStateHelper()
            {
                // The table is built once per process by the static constructor and shared by
                // every helper instance. Only 13 combinations are listed, and any combination not
                // listed matches nothing.
                m_states = new List<DictationStateCriteria>();

                // Each entry gets its own fresh dictionary. The same instance must not be reused
                // after it has been added, because each criteria keeps a reference to its
                // dictionary rather than a copy.
                Dictionary<string, bool> buttons_status = new Dictionary<string, bool>();
                // setup conditions 1
                /// setting initialisation mode to EM_EDIT
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                // The constructor arguments run in the order mode, has text, sign available,
                // transcribe available, then the button map. UpdateWorkflowButtons compares all
                // four of the first values.
                DictationStateCriteria criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.EditReport, 
                                                            false, // doc has no text
                                                            true, // sign is aviable
                                                            true, // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 2
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_EDIT
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = true;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.EditReport,
                                                            true, // doc has text
                                                            true, // sign is aviable
                                                            true, // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 3
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_EDIT
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.EditReport,
                                                            false, // doc has no text
                                                            false, // sign is NOT aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 4
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_EDIT
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.EditReport,
                                                            true, // doc has text
                                                            false,// sign is NOT available
                                                            true, // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 5
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Educate
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Educate,
                                                            false, // doc has no text
                                                            true, // sign is aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 6
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Educate
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = true;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Educate,
                                                            true, // doc has text
                                                            true, // sign is aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 7
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Educate
                buttons_status["scn.sign"] = false;
                buttons_status["scn.transcribe"] = true;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Educate,
                                                            false, // doc has no text
                                                            false, // sign is NOT aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 8
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Educate
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = true;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Educate,
                                                            true, // doc has text
                                                            false, //sign is NOT aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 9
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Educate
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Educate,
                                                            true, // doc has text
                                                            true, // sign is aviable
                                                            false,  // transcribe is NOT aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 10
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Transcribe
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                // In EM_TRANSCRIBE every listed entry shows sign and hides transcribe, whatever
                // the text and rights flags are.
                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Transcribe,
                                                            false, // doc has no text
                                                            true, // sign is aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 11
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Transcribe
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Transcribe,
                                                            true, // doc has text
                                                            true, // sign is aviable
                                                            true,  // transcribe is aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 12
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Transcribe
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Transcribe,
                                                            false, // doc has no text
                                                            true, // sign is aviable
                                                            false,  // transcribe is NOT aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);

                // setup conditions 13
                buttons_status = new Dictionary<string, bool>();
                /// setting initialisation mode to EM_Transcribe
                buttons_status["scn.sign"] = true;
                buttons_status["scn.transcribe"] = false;
                buttons_status["scn.direct.sign"] = false;
                buttons_status["scn.direct.transcribe"] = false;

                criteria = new DictationStateCriteria
                                                        (
                                                            EditorMode.Transcribe,
                                                            true, // doc has text
                                                            true, // sign is aviable
                                                            false, //transcribe is NOT aviable
                                                            buttons_status
                                                         );
                m_states.Add(criteria);
            }

            /// <summary>
            /// Ctor keeps the button model the states are applied to
            /// </summary>
            public DictationStateHelper(WNDM_DefaultBarModel model)
            {
                // The model is the workflow bar model that update_workflow_buttons later reads
                // back with GetEnabled.
                m_model = model;
            }

            /// <summary>
            /// The Function updates the workflow buttons according to the current status of the report and user privileges
            /// </summary>
            /// <param name="init_mode">The current mode</param>
            /// <param name="has_text_data">weather the report has text</param>
            /// <param name="is_sign_available">weather the user can sign</param>
            /// <param name="is_transcribe_available">weather the user can transcribe</param>
            public void UpdateWorkflowButtons(EditorMode init_mode, bool has_text_data, bool is_sign_available, bool is_transcribe_available)
            {
                // The first matching entry wins. If no entry matches, the buttons keep whatever
                // enabled and visible state they already had.
                foreach (DictationStateCriteria criteria in m_states)
                {
                    if( 
                            (criteria.init_mode == init_mode) &&
                            (criteria.has_text_data == has_text_data) &&
                            (criteria.is_transcribe_available == is_transcribe_available) &&
                            (criteria.is_sign_available == is_sign_available)
                       )
                    {
                        // Initialize all our buttons
                        foreach (KeyValuePair<string, bool> button in criteria.buttons) 
                        {
                            // Each button's enabled and visible flags are set to the same value,
                            // so a button that is disabled is also hidden.
                            m_model.SetEnabled(button.Key, button.Value);
                            m_model.SetVisible(button.Key, button.Value);
                        }
                        // The remaining entries are not scanned after a match, so a later
                        // duplicate of the same criteria would never apply.
                        break;
                    }
                }
            }


            /// <summary>
            /// a list of static crieteria for changing the edit button states acording 
            /// to init_mode, has_text_data, is_sign_available, and is_transcribe_available
            /// the function skanes the list until a match is found and applyes the apropiate states to the 
            /// buttons
            /// </summary>
            private static List<DictationStateCriteria> m_states;


            /// <summary>
            /// a single criteria made of an init mode, the document state, 
            /// the user states for sign and transcribe, and the resulting button states
            /// </summary>
            private class DictationStateCriteria
            {
                public DictationStateCriteria(  EditorMode init_mode, 
                                                bool has_text_data,
                                                bool is_sign_available,
                                                bool is_transcribe_available,
                                                Dictionary<string, bool> buttons
                                             )
                {
                    this.init_mode = init_mode;
                    this.has_text_data = has_text_data;
                    this.is_sign_available = is_sign_available;
                    this.is_transcribe_available = is_transcribe_available;
                    this.buttons = buttons;
                }

                public EditorMode init_mode;
                public bool has_text_data;
                public bool is_sign_available;
                public bool is_transcribe_available;
                public Dictionary<string, bool> buttons;
            }


            /// <summary>
            /// The default button model for the document
            /// </summary>
            WNDM_DefaultBarModel m_model;
        }

        /// <summary>
        /// The handler will react to message in the system. The handler should be different 
        /// for each of the different editors but must always derived from the EditorHandler
        /// base class
        /// </summary>
        private class EditorDictationHandler : EditorAudioBaseHandler
        {
            public EditorDictationHandler(EditorBase editor) : base(editor)
            {
            }

            /// <summary>
            /// This function inits the buttons for the document. This way the buttons will be visible enabled
            /// acording to our documents behaviour. if we change the current mode we must reinit the buttons again
            /// </summary>
            protected override void init_button_manager()
            {
                // The base registrations run first, and then these workflow buttons start hidden.
                // They only become visible once update_workflow_buttons applies a state entry.
                base.init_button_manager();
                m_WorkflowBarModel.SetVisible("scn.sign", false);
                m_WorkflowBarModel.SetVisible("scn.sign.end", false);
                m_WorkflowBarModel.SetVisible("scn.transcribe", false);
                m_WorkflowBarModel.SetVisible("scn.transcribe.end", false);
                m_WorkflowBarModel.SetVisible("scn.done.transcribe", false);
                m_WorkflowBarModel.SetVisible("scn.done.transcribe.end", false);

                BarModel.RegisterRibbonBar("reporting.bar.tools");
                BarModel.SetVisible("reporting.bar.tools", false);

                BarModel.RegisterRibbonBar("reporting.bar.modes");
                BarModel.SetVisible("reporting.bar.modes", false);

                BarModel.RegisterPushButton("reporting.audio.wizard");
                BarModel.RegisterPushButton("reporting.training.wizard");
                BarModel.SetVisible("reporting.training.wizard", false);

                BarModel.RegisterRibbonBar("reporting.bar.playback");
                // The playback bar follows PlaybackControlsVisible but is always enabled. The
                // individual playback buttons are driven by UpdatePlaybackButtons.
                BarModel.SetVisible("reporting.bar.playback", PlaybackControlsVisible);
                BarModel.SetEnabled("reporting.bar.playback", true);

                BarModel.RegisterPushButton("reporting.toggle.recording.mode");
                BarModel.RegisterLabelElement("reporting.recording.mode");

                // The helper is created on every button manager init. update_workflow_buttons
                // calls StateHelper without checking it, so it relies on this having run first.
                m_StateHelper = new DictationStateHelper(m_WorkflowBarModel); 
            }

            public DictationStateHelper StateHelper
            {
                get { return m_StateHelper; }
            }

            private DictationStateHelper m_StateHelper;
        }
        #endregion inner classes

        #region delegates
        /// <summary>
        /// the delegate for a recorder state change
        /// </summary>
        /// <param name="state"></param>
        private delegate void StateChangedCallback(RecorderState state);
        #endregion delegates

        #region data members

        protected bool m_bRegisteredVolumeEvent = false;

        protected bool m_bIsWorklist = false;

        private enRecordOnTranscribedReport m_enRecordOnTranscribedReport = enRecordOnTranscribedReport.ShowDialog;

        private static readonly String CFG_RECORD_ON_TRANSCRIBED_REPORT = @"reports\editor\record_on_transcribed_report";

        private OverwriteAudioConfirmDialog m_ovwConfirmDialog;

        private enMicOpAfterImageLoad m_MicOpAfterImageLoad;

        private bool m_bForceDisplayUI;

        private bool m_bSimulatingDictateOnReportingTabClick;

        private RecorderState m_RecorderState;

        private enum enMicOpAfterImageLoad
        {
            NONE,
            RECORD,
            PLAY,
            FWD,
            RWD
        }
        #endregion data members

        #region public methods
        /// <summary>
        /// This functions initializes the layout components of the editor application
        /// </summary>
        protected override void init_layout()
        {
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_BROWSER, BrowserControl.GUID, m_form.browserControl, DevExpress.XtraBars.Docking.DockingStyle.Left, LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS"), 334, 800, false);
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_AUTO_TEXT, ReportingForm.AutoTextGUID, LayoutManager.PANEL_ID_ORDER, m_form.AutoTextsControl, DevExpress.XtraBars.Docking.DockingStyle.Right, LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS"), 1000, 300, true);
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_TEMPLATES, ReportingForm.TemplatesGUID, LayoutManager.PANEL_ID_ORDER, m_form.TemplateControl, DevExpress.XtraBars.Docking.DockingStyle.Right, LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES"), 1000, 300, true);
            m_form.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORTING_TITLE");
        }

        /// <summary>
        /// This function return the enReportingApplicationType of this editor
        /// meaning, the CFG path coresponding to this editor.
        /// </summary>
        public override enReportingApplicationType GetCFGPathExtension()
        {
            return enReportingApplicationType.dictation;
        }

        /// <summary>
        /// we define the allowed workflow operation based on the 
        /// workflow state
        /// </summary>
        /// <returns></returns>
        protected override TransitionID get_allowed_workflow_operation(WL_IContext context)
        {
            // TR_SAVE is returned when none of the checks below finds an available sign or confirm
            // transition.
            TransitionID allowed_transition = TransitionID.SAVE_TRNS;

            string state_type = Workflow.Workflow.Instance.GetStateType(context.CurrentStatus);
            switch (state_type)
            {
                case "DICTATED":
                    // if this is educate mode, we want to allow the transition back to confirm
                    if ((m_initMode == EditorMode.Educate) && m_editedReport != null && m_editedReport.HasTextData && Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.CONFIRM_TRNS, Convert.ToInt32(context.ID)))
                    {
                        allowed_transition = TransitionID.CONFIRM_TRNS;
                    }
                    else
                    {
                        if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS, Convert.ToInt32(context.ID)))
                        {
                            allowed_transition = TransitionID.SIGN_TRNS;
                        }
                    }
                    break;

                case "TRANSCRIBED":
                case "FINAL":
                    if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.CONFIRM_TRNS, Convert.ToInt32(context.ID)))
                    {
                        allowed_transition = TransitionID.CONFIRM_TRNS;
                    }
                    break;

                default:
                    // For other state types, sign is preferred and confirm is the fallback.
                    if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS, Convert.ToInt32(context.ID)))
                    {
                        allowed_transition = TransitionID.SIGN_TRNS;
                    }
                    else
                    {
                        if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.CONFIRM_TRNS, Convert.ToInt32(context.ID)))
                        {
                            allowed_transition = TransitionID.CONFIRM_TRNS;
                        }
                    }
                    break;
                   
            }
            Log.Info(PackageID.REPEDIT, "get_allowed_workflow_operation - allowed transition: " + allowed_transition.ToString());
            return allowed_transition;
        }
        #endregion public methods

        #region protected methods
        private void initialize_buttons_model()
        {
            BarModel.SetEnabled("reporting.record", true);

            // initialize tab to depend on current mode
            BarModel.SetChecked("reporting.tab", false);
            // The tab is unchecked and then checked so that a change is raised even when it was
            // already checked, which makes the tab re-apply the current mode.
            BarModel.SetChecked("reporting.tab", true);
        }

        /// <summary>
        /// This functions do all the relevant inits that the editor is doing when
        /// the editor ui must be inited aswell
        /// </summary>
        protected override void init_editor_without_ui()
        {
            Log.Notice(PackageID.REPEDIT, "init_editor_without_ui entered.");
            // Recovery starts before the document manager is added, so the manager is created with
            // the recovery state already known.
            start_recovery();
            initialize_buttons_model();
            add_document_manager();
            choose_master_template();
            Log.Notice(PackageID.REPEDIT, "init_editor_without_ui ended.");
        }

        /// <summary>
        /// This function overrides initialize_editor_ui in order to initialize
        /// buttons model overrides 
        /// </summary>
        protected override void initialize_editor_ui()
        {
            base.initialize_editor_ui();
            initialize_buttons_model();

            BarModel.SetEnabled("reporting.toggle.recording.mode", true);
        }

        /// <summary>
        /// we overwrite open session in order to present the add audio position dialog correctly
        /// </summary>
        protected override void open_session()
        {
            string msg = string.Empty;
            // A failure to start the spooler or its process ends open_session here after logging,
            // before any document init.
            if (Spooler.Instance.Init() != Status.SUCCESS)
            { 
                msg = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_START_FAILED");
                Log.Error(PackageID.REPEDIT, @"open_session Spooler.Instance.Init() failed.");
                return;
            }

            if (SpoolerProcess.Instance.Init("None", GetCFGPathExtension()) != Status.SUCCESS)
            {
                msg = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, @"open_session m_SpoolerProcess.Init failed.");
                return;
            }

            bool bAsync = false;
            try
            {
                // DocException messages are shown as they are. Any other exception is replaced by
                // a generic init-failed message.
                first_time_document_init(out bAsync);
            }
            catch (DocException de)
            {
                msg = de.Message;
                if (de.InnerException != null)
                {
                    Log.Error(PackageID.REPEDIT, "initialize_speech failed.", de.InnerException);
                }
            }
            catch (Exception ex)
            {
                msg = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDITOR_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex);
            }

            if (msg != string.Empty)
            {
                show_init_error_message(msg);
                return;
            }

            // The record-on-transcribed setting and the audio check run here only when no close of
            // the first document is left pending. Otherwise OnFirstTimeDocumentClosedEvent is left
            // to run later.
            if (!bAsync)
            {
                OnFirstTimeDocumentClosedEvent();
            }
        }

        protected override void OnFirstTimeDocumentClosedEvent()
        {
            // get the cfg value
            string value = m_up_manager.get_DefaultValue(CFG_RECORD_ON_TRANSCRIBED_REPORT, enRecordOnTranscribedReport.ShowDialog.ToString());
            try
            {
                // Enum.Parse is case-sensitive and throws on unknown text. A bad stored value
                // falls back to ShowDialog.
                m_enRecordOnTranscribedReport = (enRecordOnTranscribedReport) Enum.Parse(typeof(enRecordOnTranscribedReport), value);
            }
            catch (System.Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "DocumentDictation failed to initialize m_enRecordOnTranscribedReport", ex);
                m_enRecordOnTranscribedReport = enRecordOnTranscribedReport.ShowDialog;
            }
            Log.Debug(PackageID.REPEDIT, "open_session m_enRecordOnTranscribedReport = " + m_enRecordOnTranscribedReport);

            // When audio is not set up, init_completed is deferred until the wizard completion
            // event reaches handle_audio_wizard.
            if (!is_audio_settings_initialized())
            {
                Log.Debug(PackageID.REPEDIT, "open_session audio settings not initialized, starting audio wizard.");
                start_audio_wizard();
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "open_session audio level is initialized, init completed.");

                RepContext.Instance.dictationState = DictationState.Idle;

                init_completed();
            }
        }
        private OverwriteAudioConfirmDialog OverwriteAudioConfirmDialog
        {
            get
            {
                // The dialog is created lazily once and reused, so its last choice and
                // NeverShowAgain flag persist between calls.
                if (m_ovwConfirmDialog == null)
                {
                    m_ovwConfirmDialog = new OverwriteAudioConfirmDialog(m_form);
                    m_ovwConfirmDialog.Owner = m_form;
                }
                return m_ovwConfirmDialog;
            }
        }
        /// <summary>
        /// We need to check audio position whenever we display the information for the first time under our application
        /// </summary>
        protected override void check_audio_position()
        {
            DocumentDictation document_manager = m_DocumentManager as DocumentDictation;

            // check if we need to show the audio position dialog
            if (document_manager != null  && document_manager.ShouldCheckAudioPosition)
            {
                if (m_enRecordOnTranscribedReport == enRecordOnTranscribedReport.ShowDialog)
                {
                    // The flag is cleared before the dialog is shown, so the question is asked at
                    // most once per document. Closing with any choice other than Overwrite or
                    // Append leaves the document as it is.
                    document_manager.ShouldCheckAudioPosition = false;
                    OverwriteAudioConfirmDialog.ShowDialog();
                    if (OverwriteAudioConfirmDialog.RecordOnTranscribedReport == enRecordOnTranscribedReport.Overwrite)
                    {
                        Log.Debug(PackageID.REPEDIT, "check_audio_position user chose OVERWRITE.");
                        document_manager.CreateNewDocument();
                    }
                    else if (OverwriteAudioConfirmDialog.RecordOnTranscribedReport == enRecordOnTranscribedReport.Append)
                    {
                        Log.Debug(PackageID.REPEDIT, "check_audio_position user chose APPEND.");
                        document_manager.AppendToDocument();
                    }

                    // With NeverShowAgain, the choice is stored in the user profile. Any stored
                    // value other than ShowDialog skips the dialog from then on.
                    if (OverwriteAudioConfirmDialog.NeverShowAgain == true)
                    {
                        m_enRecordOnTranscribedReport = OverwriteAudioConfirmDialog.RecordOnTranscribedReport;
                        m_up_manager.set_Value(CFG_RECORD_ON_TRANSCRIBED_REPORT, m_enRecordOnTranscribedReport.ToString());
                        Log.Debug(PackageID.REPEDIT, "check_audio_position update CFG.");
                    }
                }
            }
        }

        /// <summary>
        /// This function must be overridden by child classes which should check
        /// their audio settings and return true if initialized.
        /// If false is returned, the initialization process will wait for audio init event.
        /// </summary>
        protected virtual bool is_audio_settings_initialized()
        {
            return AudioFactory.Instance.Recorder.AudioWizard.AudioSettingsInitialized;
        }

        private void start_audio_wizard()
        {
            Log.Debug(PackageID.REPEDIT, "start_audio_wizard entered");

            // The handler is subscribed before the wizard starts so that a completion raised right
            // away is not missed. The wizard button stays disabled until handle_audio_wizard runs.
            AudioFactory.Instance.Recorder.AudioWizard.AudioWizardCompleteEvent += new AudioWizardEventHandler(AudioWizard_AudioWizardCompleteEvent);
            AudioFactory.Instance.Recorder.AudioWizard.StartAudioWizard();

            if (BarModel != null)
            {
                BarModel.SetEnabled("reporting.audio.wizard", false);
            }
            Log.Debug(PackageID.REPEDIT, "start_audio_wizard exit");
        }

        private void AudioWizard_AudioWizardCompleteEvent(object sender, AudioWizardEventArgs e)
        {
            // The completion may arrive on a non-UI thread. BeginInvoke queues it on the form
            // thread, and it comes back through HandleCommand as "speech.audio.wizard.complete".
            m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand), new object[] { sender, e });
        }

        private void handle_audio_wizard(object o, AudioWizardEventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "handle_audio_wizard entered");

            if (BarModel != null)
            {
                BarModel.SetEnabled("reporting.audio.wizard", true);
            }

            // The removal works even with a new delegate instance, because delegates compare equal
            // by target and method.
            AudioFactory.Instance.Recorder.AudioWizard.AudioWizardCompleteEvent -= new AudioWizardEventHandler(AudioWizard_AudioWizardCompleteEvent);

            AudioFactory.Instance.Recorder.AudioWizard.CloseAudioWizard();

            //Activate mic after audio wizard for speech recognition
            AudioFactory.Instance.Mic.Activate();

            if (e.Result == SpeechAsyncEventArgs.enOperationResult.CANCEL)
            {
               Log.Warning(PackageID.REPEDIT, "Audio Wizard was cancelled.");
                    // Failures while showing the information box are ignored so that the init
                    // below still runs.
                    try
                    {
                        int out_btn = 0;
                        UIHelper.Instance.MessageBox
                        (
                            string.Empty,
                            0,
                            LanguageSupport.Instance.GetMsgString("IDS_REP_AUDIO_WIZARD_DEFAULT"),
                            (int)eMessageBoxType.OKCANCEL,
                            SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL,
                            ref out_btn
                        );
                    }
                    catch
                    {
                    }
            }    
                
              RepContext.Instance.dictationState = DictationState.Idle;
            
            // init_completed is called only on the first wizard run. Running the wizard again from
            // the button only resets the dictation state.
            if (m_bInitialized == EditorInitState.UNINITIALIZED)
            {
                init_completed();
            } 
        }

        /// <summary>
        /// we need to handle different application states, we need to set 
        /// correctly the application state and change the UI appropriatly
        /// </summary>
        protected override void update_workflow_buttons(bool bEnable, bool bIsWorklist)
        {
            // Admin mode never updates the workflow buttons, and m_bIsWorklist is only stored when
            // buttons are enabled.
            if (bEnable == true && m_initMode != EditorMode.Admin)
            {
                // obtain our editor state
                EditorMode init_mode = m_initMode;
                bool isSignAvailable = Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.CONFIRM_TRNS);
                bool isTranscribeAvailable = Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS);

                // obtain the document state
                bool has_text_data = m_editedReport.HasTextData;
                
                // update the buttons accordingly
                EditorDictation.EditorDictationHandler handler = m_Handler as EditorDictation.EditorDictationHandler;
                EditorDictation.DictationStateHelper helper = null;
                helper = handler.StateHelper;
                helper.UpdateWorkflowButtons(init_mode, has_text_data, isSignAvailable, isTranscribeAvailable);

                // update the related buttons according to the resulting sign/transcribe states
                isSignAvailable = m_WorkflowBarModel.GetEnabled("scn.sign");
                isTranscribeAvailable = m_WorkflowBarModel.GetEnabled("scn.transcribe");
                bool isPreliminarySignAvailable = isSignAvailable && Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.PRELIMINARY_SIGN_TRNS);
                m_WorkflowBarModel.SetEnabled("scn.preliminary.sign", isPreliminarySignAvailable);
                m_WorkflowBarModel.SetEnabled("scn.confirm", isSignAvailable || isTranscribeAvailable);
                // The ".end" variants also require a worklist context. For example, sign enabled
                // with bIsWorklist false leaves "scn.sign.end" visible but disabled.
                m_WorkflowBarModel.SetEnabled("scn.confirm.end", (isSignAvailable || isTranscribeAvailable) && bIsWorklist);
                m_WorkflowBarModel.SetEnabled("scn.sign.end", isSignAvailable && bIsWorklist);
                m_WorkflowBarModel.SetVisible("scn.sign.end", isSignAvailable);
                m_WorkflowBarModel.SetEnabled("scn.transcribe.end", isTranscribeAvailable && bIsWorklist);
                m_WorkflowBarModel.SetVisible("scn.transcribe.end", isTranscribeAvailable);

               m_bIsWorklist = bIsWorklist;
            }
        }

        protected override void update_workflow_buttons_on_show_ui()
        {
            // The last known worklist flag is reused when the UI is shown again.
            update_workflow_buttons(true, m_bIsWorklist);
        }


        /// <summary>
        /// Function:   This callback is called when the editor is first loaded When is does while there is an active session, it
        ///             will simply display the report
        ///             
        /// input:      
        ///                 
        /// 
        /// Output:     
        ///                 
        /// </summary>
        protected override void initialize_report()
        {
            base.initialize_report();
        }

        /// <summary>
        /// This function initializes the audio of the report
        /// </summary>
        protected override void init_report_audio()
        {
            m_editedReport.AudioData = AudioFactory.Instance.Recorder.GetBuffer();
        }


        /// <summary>
        /// Function:   This function will unregister all the Audio events that are necessary for the audio
        ///             components.
        ///             
        /// input:      None
        /// 
        /// Output:     None
        ///                 
        /// </summary>
        protected override void close_audio()
        {
            base.close_audio();

            set_idle_mic_mapping();
            unregister_document_events();
        }

        /// <summary>
        /// Function:   This function initializes the recorder for the logged in user.
        ///             
        /// input:      None
        /// 
        /// Output:     None
        ///                 
        /// </summary>
        protected override void init_recorder()
        {
            CUserDetails objUserDetail = m_secm_if.GetUserDetails();
            // The recorder is configured per user, with the login name passed as its configuration
            // path.
            string config_path = objUserDetail.LoginName();
            AudioFactory.Instance.Recorder.InitRecorder (RepContext.Instance, config_path, m_form);
        }

        /// <summary>
        /// Function:   This function register the recorder state change event.  
        /// </summary>
        protected override void register_document_events()
        {
            base.register_document_events();

            // Without a UI the audio document is initialised here, because no UI step will do it
            // later.
            if (ShouldDisplayUI == false)
            {
                init_audio_document(new DocumentManagerBase.InitAudioDocumentHandler(InitAudioDocumentEventHandler));
                post_init_audio_document();
            }

            RegisterRecorderEvents();

            // The session mapping is set after the recorder events, and close_audio reverses it
            // with the idle mapping.
            set_session_mic_mapping();
        }

        /// <summary>
        /// Set the mapper to the default mapping for the non recording side
        /// </summary>
        protected override void set_idle_mic_mapping()
        {
            if (REPINFRA.MicManager.Instance.mapper.ContainsRecognizer(RecognizerType.Dictation_Idle))
            {
                // When the recognizer has no idle dictation mapping, it falls back to None
                // with a warning.
                REPINFRA.MicManager.Instance.mapper.recognizer = RecognizerType.Dictation_Idle;
            }
            else
            {
                Log.Warning(PackageID.REPEDIT, "set_idle_mic_mapping failed to locate dictation_idle mic mapping, using default");
                REPINFRA.MicManager.Instance.mapper.recognizer = RecognizerType.None;
            }
        }

        protected virtual void set_session_mic_mapping()
        {
            MicManager.Instance.mapper.recognizer = RecognizerType.Dictation;
        }

        /// <summary>
        /// This method unregisters events we do not need
        /// </summary>
        protected void unregister_document_events()
        {
            UnregisterRecorderEvents();
        }

        private void RecorderStateChanged(RecorderState state)
        {
            Log.Debug(PackageID.REPEDIT, "RecorderStateChanged() state = " + state.ToString());
            // Repeated notifications of the same state are ignored. The stored state is updated
            // before the switch, so a state that hits the default branch is still remembered but
            // changes no buttons.
            if (m_RecorderState != state)
            {
                m_RecorderState = state;

                switch (state)
                {
                    case RecorderState.Record:
                        RepContext.Instance.dictationState = DictationState.Recording;
                        break;
                    case RecorderState.Playback:
                        RepContext.Instance.dictationState = DictationState.Playing;
                        break;
                    case RecorderState.FastForward:
                    case RecorderState.FastRewind:
                        RepContext.Instance.dictationState = DictationState.Winding;
                        break;
                    case RecorderState.NoSoundBuffer:
                    case RecorderState.Stop:
                        RepContext.Instance.dictationState = DictationState.Idle;
                        break;
                    default:
                        return;
                }
                // The dictation state in RepContext is set before the handlers run, so they see
                // the new value.
                StateChangedHandler();
                UpdatePlaybackButtons(state);
            }
        }

      

        #region state handler, activated by the recorder
        protected override void Recorder_StateEvent(object sender, RecorderStateEventArgs args)
        {
            // Dictation is handled completely in the working thread 
            // (i.e. you can (must) call the recorder object from within these functions)
            // Reason: record/play/stop/fwd/rwd commands are already serialized within the AudioCommandsQueue
            // of the CRecorder object. So adding dispatcher.invoke is not only redundant - it also causes
            // application freeze.
            m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand), new object[] { sender, args });
        }
        /// <summary>
        /// call back function for when the recorder state has changed. Each state changed has its own handler
        /// </summary>
        /// <param name="state"></param>
        protected virtual void UpdatePlaybackButtons(RecorderState state)
        {
            switch (state)
            {
                case RecorderState.NoSoundBuffer:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", false);
                    BarModel.SetEnabled("reporting.record", true);
                    BarModel.SetEnabled("reporting.save", IsSaveAllowed());
                    BarModel.SetEnabled("reporting.slider", true);

                    unregister_volume_events();
                    break;
                case RecorderState.Record:
                    BarModel.SetEnabled("reporting.play", false);
                    BarModel.SetEnabled("reporting.forward", false);
                    BarModel.SetEnabled("reporting.rewind", false);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", false);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    // Volume and buffer events are only wanted while audio is active, and
                    // NoSoundBuffer unsubscribes them.
                    register_volume_events();
                    BarModel.SetEnabled("status.record.indicator", true);
                    break;
                case RecorderState.FastRewind:
                    BarModel.SetEnabled("reporting.play", false);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                case RecorderState.Playback:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                case RecorderState.FastForward:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                default:
                    break;
            }
            // The record indicator is lit only in Record and turned off for every other
            // state, including unknown ones.
            if (state != RecorderState.Record)
            {
                BarModel.SetEnabled("status.record.indicator", false);
            }
        }
        #endregion state handler, activated by the recorder

        #region volume/buffer event handler, activated by the recorder

        /// <summary>
        /// This function will register to the volume events
        /// </summary>
        protected void register_volume_events()
        {
            // The flag keeps the handlers from being subscribed twice, because a second += would
            // deliver each event twice.
            if (AudioFactory.Instance.Recorder != null && m_bRegisteredVolumeEvent == false)
            {
                AudioFactory.Instance.Recorder.BufferEvent += Recorder_BufferEvent;
                AudioFactory.Instance.Recorder.VolumeEvent += Recorder_VolumeEvent;
                m_bRegisteredVolumeEvent = true;
            }
        }

        /// <summary>
        /// This function will unregister from the volume events
        /// </summary>
        protected void unregister_volume_events()
        {
            if (AudioFactory.Instance.Recorder != null && m_bRegisteredVolumeEvent	== true)
            {
                AudioFactory.Instance.Recorder.VolumeEvent -= Recorder_VolumeEvent;
                AudioFactory.Instance.Recorder.BufferEvent -= Recorder_BufferEvent;
                m_bRegisteredVolumeEvent = false;
                // The progress bar is reset to 0 only when an actual unsubscribe took place.
                BarModel.SetProgressBarValue("status.progress.bar", 0);
            }
        }

        private void Recorder_VolumeEvent (object sender, VolumeEventArgs args)
        {
            Producer.ProduceCommand(sender, args);
        }
        #endregion volume/buffer event handler, activated by the recorder

        /// <summary>
        /// This function will handle commands, if the command is a desendent of the base editor class, we 
        /// will pass the command to the base
        /// </summary>
        public override void HandleCommand(object o, BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                case "recorder.state.changed":
                    RecorderStateEventArgs recorderEventArgs = e as RecorderStateEventArgs;
                    // The args are cast without a check, so this command id must carry
                    // RecorderStateEventArgs.
                    RecorderStateChanged(recorderEventArgs.NewState);
                    break;
                case "speech.audio.wizard.complete":
                    handle_audio_wizard(o, e as AudioWizardEventArgs);
                    e.handled = true;
                    break;
                case "reporting.audio.wizard":
                    start_audio_wizard();
                    e.handled = true;
                    break;
                case "reporting.delayed.dictate":
                    bool success;
                    // This is the resumed command produced by OnResumeHandler after a hold. The
                    // success result is not used here.
                    DictateReport(m_currentStudy, out success);
                    e.handled = true;
                    Log.Notice(PackageID.REPEDIT, "Resuming dictation command");
                    break;
                case "reporting.toggle.recording.mode":
                    toggle_recording_mode();
                    e.handled = true;
                    break;
                case "reporting.tab":
                    WL_ApplicationState appState = m_uiStates.state;
                    // In admin mode while idle, a click on the reporting tab is turned into a
                    // dictate click. The flag tells start_recording_after_dictate_completes not to
                    // force the UI for it.
                    if ((this.m_initMode == EditorMode.Admin) && (appState == WL_ApplicationState.WL_APP_IDLE))
                    {
                        m_bSimulatingDictateOnReportingTabClick = true;
                        WNDM_UiEventArgs args = new WNDM_UiEventArgs();
                        args.ToolID ="scn.dictate.dropdownitem";
                        ProduceClick(args);
                    }
                    break;
                case "reporting.next.field":
                {
                    IDocument doc = m_IEditor.ActiveDocument;
                    if (doc != null)
                    {
                        doc.NextField();
                    }
                    e.handled = true;
                }
                break;
                case "reporting.previous.field":
                    {
                        IDocument doc = m_IEditor.ActiveDocument;
                        if (doc != null)
                        {
                            doc.PreviousField();
                        }
                        e.handled = true;
                    }
                    break;
                default:
                    break; // do nothing
            }

            // Unhandled commands and broadcasts are always passed on to the base, even when
            // handled here.
            if (false == e.handled || true == e.IsBroadcast)
            {
                base.HandleCommand(o, e);
            }
        }
  
        protected override DocumentManagerBase create_document_manager()
        {
            return new DocumentDictation(m_initMode, m_IEditor, m_editedReport, m_form, m_TemplateManager.AutoTextContainer, m_LoadLocalPath,
                                             m_recoveryHelper, m_MultipleAccessionsManager, CurrentMasterTemplate, CurrentAddendumMasterTemplate, m_enRecordOnTranscribedReport, CurrentPreliminaryMasterTemplate, 
                                             m_TemplateManager.MasterTemplateContainer, GetCFGPathExtension());
        }

        protected override EditorBaseHandler create_handler()
        {
            return new EditorDictationHandler(this);
        }

        protected override void handle_layout_changed(LayoutManager.LayoutChangedEventArgs e)
        {
            BarModel.SetVisible("reporting.tab.training", false);
        }

        protected override void choose_template_if_empty_report()
        {
            using (m_editedReport.TextData)
            {
                String state = Workflow.Workflow.Instance.GetStateType(m_editedReport.ReportStatus);
                bool isUnread = (state == "UNREAD");
                // A template is chosen when a forced UI shows a report with no text, or when the
                // study is empty and unread.
                if ((m_bForceDisplayUI && !m_editedReport.HasTextData) || (m_editedReport.IsEmptyStudy && isUnread))
                {
                    choose_template();
                }
            }
        }

        /// <summary>
        /// This function translates the device command id to a command id 
        /// compatible with the current UI state
        /// </summary>
        protected override string ui_device_translate(object o, BaseEventArgs e)
        {
            string uiCmdID = e.cmdId;
            WL_ApplicationState appState = m_uiStates.state;

            // In admin mode while idle, every audio device key becomes a dictate request. The
            // original key is kept by ui_device_oncommand and replayed after the load.
            if ((this.m_initMode == EditorMode.Admin) && (appState == WL_ApplicationState.WL_APP_IDLE))
            {
                switch (e.cmdId)
                {
                    case "scn.load.and.dictate":
                         uiCmdID = "scn.dictate.dropdownitem";
                        break;
                    case "reporting.record":
                        uiCmdID = "scn.dictate.dropdownitem";
                        break;
                    case "reporting.play":
                         uiCmdID = "scn.dictate.dropdownitem";
                        break;
                    case "reporting.forward":
                        uiCmdID = "scn.dictate.dropdownitem";
                        break;
                    case "reporting.rewind":
                        uiCmdID = "scn.dictate.dropdownitem";
                        break;
                }
            }

            Log.Debug(PackageID.REPEDIT, String.Format("ui_device_translate cmdId = {0} ", uiCmdID));

            return uiCmdID;
        }

        /// <summary>
        /// This function reacts to the device commands according to the 
        /// current UI state
        /// </summary>
        protected override void ui_device_oncommand(string cmdId)
        {
            WL_ApplicationState appState = m_uiStates.state;

            if ((this.m_initMode == EditorMode.Admin) && (appState == WL_ApplicationState.WL_APP_IDLE))
            {
                switch (cmdId)
                {
                    case "scn.load.and.dictate":
                        m_MicOpAfterImageLoad = enMicOpAfterImageLoad.RECORD;
                        break;
                    case "reporting.record":
                        m_MicOpAfterImageLoad = enMicOpAfterImageLoad.RECORD;
                        break;
                    case "reporting.play":
                        m_MicOpAfterImageLoad = enMicOpAfterImageLoad.PLAY;
                        break;
                    case "reporting.forward":
                        m_MicOpAfterImageLoad = enMicOpAfterImageLoad.FWD;
                        break;
                    case "reporting.rewind":
                        m_MicOpAfterImageLoad = enMicOpAfterImageLoad.RWD;
                        break;
                }
            }
            Log.Debug(PackageID.REPEDIT, string.Format("ui_device_oncommand m_MicOpAfterImageLoad = {0}", m_MicOpAfterImageLoad));
        }

        /// <summary>
        /// This function handles the dictate end event
        /// </summary>
        protected override void start_recording_after_dictate_completes()
        {
            WL_ApplicationState appState = m_uiStates.state;

            // A pending microphone operation waits for DocumentLoaded, so it acts on the newly
            // loaded document.
            if (m_MicOpAfterImageLoad != enMicOpAfterImageLoad.NONE)
            {
                DocumentLoaded += new EventHandler(EditorDictation_DocumentLoaded);
                // now suspend this DeviceCommand until DocumentLoaded callback is complete
            }
            else
            {
                // A tab-triggered dictate clears its flag and adds no handler.
                if (m_bSimulatingDictateOnReportingTabClick)
                {
                    m_bSimulatingDictateOnReportingTabClick = false;
                }
                else if ((this.m_initMode == EditorMode.Admin) && (appState == WL_ApplicationState.WL_APP_IDLE))
                {
                    // A dictate started in admin mode while idle forces the UI for this load. The
                    // flag is cleared in EditorDictation_DocumentLoaded.
                    m_bForceDisplayUI = true;
                    DocumentLoaded += new EventHandler(EditorDictation_DocumentLoaded);
                }
            }
        }

        private void EditorDictation_DocumentLoaded(object sender, EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "EditorDictation.EditorDictation_DocumentLoaded() started");

            Log.Debug(PackageID.REPEDIT, "EditorDictation_DocumentLoaded entered, m_MicOpAfterImageLoad = " + m_MicOpAfterImageLoad);
            // The handler removes itself first, so each subscription handles exactly one load.
            DocumentLoaded -= new EventHandler(EditorDictation_DocumentLoaded);

            DocumentLoadedArgs args = e as DocumentLoadedArgs;
            // The args are cast without a check. If the load fails, the pending operation is
            // dropped, and both flags are still reset below.
            if (args.status == Status.SUCCESS)
            {
                switch (m_MicOpAfterImageLoad)
                {
                    case enMicOpAfterImageLoad.RECORD:
                        OnRecord();
                        break;
                    case enMicOpAfterImageLoad.PLAY:
                        OnPlay();
                        break;
                    case enMicOpAfterImageLoad.FWD:
                        OnFwd();
                        break;
                    case enMicOpAfterImageLoad.RWD:
                        OnRwd();
                        break;
                    default :
                        break;
                }
            }

            // Reset m_MicOpAfterImageLoad
            m_MicOpAfterImageLoad = enMicOpAfterImageLoad.NONE;
            m_bForceDisplayUI = false;

            Log.Debug(PackageID.REPEDIT, "EditorDictation.EditorDictation_DocumentLoaded() ended");
        }

        protected override bool ShouldDisplayUI
        {
            get { return base.ShouldDisplayUI || m_bForceDisplayUI || IsRecoverTextFromSpool; }
        }

        private bool IsRecoverTextFromSpool
        {
            get
            { 
                // This is true only when recovering from the spool and the serialized text file
                // exists in the spool transaction folder.
                if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.SPOOL)
                {
                    // Do we have a text file? if yes, load it
                    string filePath = Path.Combine(m_recoveryHelper.SpoolTransaction.Path, DocumentDictation.SerializedTextDocumentName);
                    if (File.Exists(filePath))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override DictationState GetLastRecordingState()
        {
            return DictationState.Recording;
        }

        protected override string RecoveryFileExt
        {
            get { return "wav"; }
        }

        protected override void LoadRecoveryData(Infra.RawData data)
        {
            // The recorder buffer is built from the recovered data before the report takes the
            // same RawData.
            AudioFactory.Instance.Recorder.CreateBuffer(data, false);

            m_editedReport.AudioData = data;
        }

        /// <summary>
        /// return if the application is on hold or not
        /// </summary>
        protected override bool IsOnHold()
        {
            if (AudioFactory.Instance.Recorder.IsOnHold == true)
            {
                // The resume handler is subscribed for each hold. OnResumeHandler removes it, so
                // it fires once per hold.
                AudioFactory.Instance.Recorder.ResumeEvent += OnResumeHandler;

                Log.Notice(PackageID.REPEDIT, "Entering hold on the dictation command");
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function handles the hold/stream resume events,
        /// and resumes the dictation command
        /// </summary>
        public void OnResumeHandler(object sender, ResumeDictateEventArgs args)
        {
            AudioFactory.Instance.Recorder.ResumeEvent -= OnResumeHandler;
            // The resume args are re-produced as a command so the dictation resumes through
            // HandleCommand.
            Producer.ProduceCommand(sender, args);
        }

        protected override void OnRecord()
        {
            Log.Debug(PackageID.REPEDIT, "EditorDictation.OnRecord() started");

            start_recording();

            Log.Debug(PackageID.REPEDIT, "EditorDictation.OnRecord() exit");
        }

        protected override void post_init_audio_document()
        {
            base.post_init_audio_document();
            update_recording_mode_text_data();
        }

        #region toggle recording mode methods - Embedded/Overwrite

        /// <summary>
        /// The function toggles recording mode - insert/overwright
        /// </summary>
        protected virtual void toggle_recording_mode()
        {
            Log.Debug(PackageID.REPEDIT, "toggle_recording_mode entered.");

            try
            {
                REPINFRA.IRecorder recorder = AudioFactory.Instance.Recorder;

                // Only Insert and Overwright toggle. Any other mode is logged, and the label is
                // still refreshed.
                if (recorder.RecordingMode == RecordingMode.Insert)
                {
                    recorder.RecordingMode = RecordingMode.Overwrite;
                }
                else if (recorder.RecordingMode == RecordingMode.Overwrite)
                {
                    recorder.RecordingMode = RecordingMode.Insert;
                }
                else
                {
                    Log.Error(PackageID.REPEDIT, String.Format("toggle_recording_mode: illegal recording mode '{0}'.", recorder.RecordingMode));
                }

                // update text data
                update_recording_mode_text_data();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "toggle_recording_mode failed.", ex);
            }
            Log.Debug(PackageID.REPEDIT, "toggle_recording_mode exit.");
        }

        /// <summary>
        /// The function updates the text shown in the recording mode indicator according to the current mode.
        /// </summary>
        protected virtual void update_recording_mode_text_data()
        {
            // Any mode other than Insert is shown as "OVR".
            string label = (AudioFactory.Instance.Recorder.RecordingMode == RecordingMode.Insert) ? "INS" : "OVR";
            BarModel.SetText("reporting.recording.mode", label);
        }
        #endregion toggle recording mode methods - Embedded/Overwrite

        #region v7.2 methods

        protected override void close_audio_document()
        {
            base.close_audio_document();

            // Call this completely artificial "event handler" in order to reset the progress event
            Recorder_BufferEvent(this, new BufferEventArgs(0, 0));
        }

        protected override void preserve_audio_document()
        {
            base.preserve_audio_document();

            // Update the edited report
            m_editedReport.AudioData = AudioFactory.Instance.Recorder.GetBuffer();
        }

        protected override void deactivate_document()
        {
            // Call this completely artificial "event handler" in order to reset the progress event
            Recorder_BufferEvent(this, new BufferEventArgs(0, 0));
        }

        protected override void pre_recording_beginning()
        {
            // The recovery write lock is held from here until post_recording_beginning.
            // Monitor.Exit must run on the same thread, and any exception in between leaves the
            // lock held.
            System.Threading.Monitor.Enter(RecoveryHelper.WriteRecoveryLockObj);
        }
        
        protected override void post_recording_beginning()
        {
            System.Threading.Monitor.Exit(RecoveryHelper.WriteRecoveryLockObj);
        }

        protected override bool VerifyNoData()
        {
            // The prompt appears only when there is neither a document nor recorded audio. Only NO
            // returns false. YES, CANCEL, or a failure to show the box all continue.
            if (m_DocumentManager.Document == null && AudioFactory.Instance.Recorder.BufferLength == 0)
            {
                try
                {
                    int out_btn = 0;
                    UIHelper.Instance.MessageBox
                        (
                        string.Empty,
                        0,
                        LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSCRIBE_EMPTY_DATA"),
                        (int)eMessageBoxType.YESNOCANCEL, 
                        SEVERITY_LEVEL_TYPE.SEVERITY_WARNING,
                        ref out_btn
                        );
                    if (out_btn == (int)eDialogResult.NO)
                    {
                        return false;
                    }
                }
                catch
                {
                }
            }
            return true;
        }
        #endregion v7.2 methods

        protected override string MicrophoneType
        {
            get { return m_up_manager.get_DefaultValue(@"reports\speech\dictation_mic_model", string.Empty); }
        }

        protected override void InitLayout()
        {
            base.InitLayout();

            // Override the base class's value - we are exceptional since we can be a pure data entry form as well
            BarModel.SetEnabled("reporting.record", true);
        }

        protected override Status load_from_path(string path, bool bTransactionEncrypted)
        {
            // The audio file is required, and its absence fails the load before the text is read.
            string audioDataLocation = Path.Combine(path, DocumentDictation.SerializedAudioDocumentName);
            if (!File.Exists(audioDataLocation))
            {
                Log.Error(PackageID.REPEDIT, "Deserialize failed to deserialize - cannot find audio data");
                // NO_ERROR - 1 is used as a generic failure status that differs from NO_ERROR.
                return Status.SUCCESS - 1;
            }

            RawData audioData;
            try
            {
                audioData = RawData.Load(audioDataLocation, "wav", bTransactionEncrypted);
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "load_from_path failed to load audio.", ex);
                return Status.SUCCESS - 1;
            }

            // Deserialize the text
            string textDataLocation = Path.Combine(path, DocumentDictation.SerializedTextDocumentName);
            RawData textRawData = null;
            try
            {
                string txtSaveExtension = System.IO.Path.GetExtension(textDataLocation);

                // The extension loses its dot, so ".ext" becomes "ext" as RawData.Load expects.
                txtSaveExtension = txtSaveExtension.Replace(".", "");  // remove the . from the name 
                textRawData  = RawData.Load(textDataLocation, txtSaveExtension, bTransactionEncrypted);
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "load_from_path failed to load text.", ex);
                return Status.SUCCESS - 1;
            }

            // The report is updated only after both audio and text have loaded, so a failed load
            // leaves its data untouched.
            m_editedReport.AudioData = audioData;
            m_editedReport.TextData = textRawData;

            return Status.SUCCESS;
        }

        #endregion protected methods
    }
}
