using System;
using Talredex;
using WNDM;
using Workflow;
using WLLib;
using REPINFRA;
using SECMCOMLib;
using Infra;
using IGALib;
using AWINLib;
using LNGM;
using UPLib;
using UTL2Lib;
using CFGLib;
using UILib;

namespace REPEDIT
{
    internal class EditorSpeechRecognition : EditorAudioBase
    {
        public delegate void AccuracyTrainingErrorHandler();
        public delegate void AccuracyTrainingHandler();

        private enum SpeechInitStage : int
        {
            INITIAL = 0,
            NETWORK_CONFIGURATION = 1,
            QUERY_SYNCHRONIZATION_ATTRIBUTES = 2,
            SELECT_INPUT_CHANNEL = 3,
            SYNCHRONIZE = 4,
            START_AUDIO_WIZARD = 5,
            START_INITIAL_TRAINING = 6,
            UPLOAD_INITIAL_TRAINING = 7,
            SYNCHRONIZE_INITIAL_TRAINING = 8,
            RUN_AUDIO_WIZARD = 9,
            OPEN_SESSION = 10,
            FINALIZE_OPEN_SESSION = 11,
            FINAL = 12,
        }

        private string m_SpeechLoginName = string.Empty;
        private const int recognitionMaximumTimer = 1000;
        private bool m_bFirstTimeSynchronization = true;
        private int m_recognitionMaxTime;
        private OfflineSyncDialog m_OfflineSyncDialog = null;
        private SkipSyncDialog m_SkipSyncDialog = null;
        private InputChannelsDialog m_InputChannelsDialog = null;
        SyncProgressBar m_SyncProgressBar = null;
        private bool m_bInitialTrainingSynchronization = false;
        private bool m_bManualSynchronization = false;
        private string m_sSynchronizationCompleteMessage = string.Empty;
        private SpeechInitStage m_SpeechInitStage;
        private ISynchronizationManager m_SynchronizationManager = null;
        private bool m_bReSyncPerformed = false;
        bool m_bInitialTrainingPerformed = false;
        bool m_bAccuracyTrainingActive = false;
        AccuracyTrainerProgressBar m_accuracyTrainerProgressBar = null;
        bool m_bShouldSynchronizeSecondSession = false;
        /// <summary>
        /// A fake progress bar shown while the accuracy trainer loads. Progress is timed, not
        /// measured, and it closes when a window with the trainer's title appears.
        /// </summary>
        public class AccuracyTrainerProgressBar
        {
            System.Windows.Forms.Timer m_timer = null;
            SyncProgressBar m_progressBar = null;
            string m_accuracyTrainerWindowTitle = null;
            double dCurrentProgress = 0;
            double dAdvanceProgress = 1;
            int iMaximumPercentage = 100;

            /// <summary>
            /// parentHandle is not used. The window is shown without an owner.
            /// </summary>
            public void Start(IntPtr parentHandle)
            {
                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBar - Start Entered");

                m_accuracyTrainerWindowTitle = REPINFRA.AudioFactory.Instance.Speech.AccuracyTrainerWindowTitle;

                // Progress and rate are reset so that a reused instance starts again from 0 with
                // step 1.
                dCurrentProgress = 0;
                dAdvanceProgress = 1;

                m_progressBar = new SyncProgressBar();

                m_progressBar.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ACCURACY_TRAINER_PROGRESS_TITLE");
                m_progressBar.Message = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ACCURACY_TRAINER_PROGRESS_MESSAGE");
                m_progressBar.Progress = (int)dCurrentProgress;

                m_timer = new System.Windows.Forms.Timer();
                m_timer.Tick += new EventHandler(AccuracyTrainerProgressBarTimer_Tick);
                // One tick every 100 ms, so at step 1 the bar reaches about 90% after some 9
                // seconds.
                m_timer.Interval = 100;
                m_timer.Start();

                m_progressBar.Show();

                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBar - Start Left");
            }

            private void AdvanceProgressBar()
            {
                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBar - AdvanceProgressBar entered, previous value is " + dCurrentProgress);

                // Steps left at the current rate, compared with 10 (10% of 100). Once fewer than
                // 10 steps remain, the step shrinks to a fifth. Starting at 0 with step 1, at 91
                // the 9 steps left cause a step of 0.2. At about 98 it drops to 0.04, and so on.
                // The bar slows down and never reaches 100 on its own.
                if (((iMaximumPercentage - dCurrentProgress) / dAdvanceProgress) < (iMaximumPercentage * 0.1))
                {
                    dAdvanceProgress = dAdvanceProgress * 0.2;
                    Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBar - AdvanceProgressBar adjusted the progress rate");
                }

                dCurrentProgress = dCurrentProgress + dAdvanceProgress;
                m_progressBar.Progress = (int)dCurrentProgress;

                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBar - AdvanceProgressBar Left");
            }

            public void AccuracyTrainerProgressBarTimer_Tick(object o, EventArgs e)
            {
                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBarTimer_Tick entered");

                // The timer is stopped while the tick's work runs, so ticks do not pile up. It is
                // restarted only if the trainer window has not appeared yet.
                m_timer.Stop();

                AdvanceProgressBar();

                IntPtr handle = IntPtr.Zero;

                try
                {
                    handle = Talredex.Wnd_Win32NativeServices.FindWindow(null, m_accuracyTrainerWindowTitle);
                }
                catch (Exception ex)
                {
                    handle = IntPtr.Zero;
                    Infra.Log.Error((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBarTimer_Tick - exception while trying to find accuracy trainer window", ex);
                }

                // The trainer window's title is used to detect that the trainer is up. Then the
                // bar is forced to 100 and closed, and it is not polled again.
                if (handle != IntPtr.Zero)
                {
                    Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBarTimer_Tick - found accuracy trainer window, hWnd = " + handle);

                    m_timer.Stop();
                    m_timer.Tick -= new EventHandler(AccuracyTrainerProgressBarTimer_Tick);

                    m_progressBar.Progress = 100;
                    m_progressBar.Close();
                    m_progressBar.Dispose();

                    Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBarTimer_Tick - stopped the progress bar and search window timer");
                }
                else
                {
                    m_timer.Start();
                }

                Infra.Log.Debug((Infra.PackageID)PackageID.REPEDIT, "AccuracyTrainerProgressBarTimer_Tick left");
            }

        }
        public delegate void ActivateAccuracyTrainerProgressBarHandler(IntPtr iParentHandle);

        /// <summary>
        /// Created on first use and kept for the editor's life. Every sync, upload and open-session
        /// step shares this one window.
        /// </summary>
        private SyncProgressBar SyncProgress
        {
            get
            {
                if (m_SyncProgressBar == null)
                {
                    m_SyncProgressBar = new SyncProgressBar();
                }
                return m_SyncProgressBar;
            }
        }

        private OfflineSyncDialog OfflineSyncDialog
        {
            get
            {
                if (m_OfflineSyncDialog == null)
                {
                    m_OfflineSyncDialog = new OfflineSyncDialog();
                }

                return m_OfflineSyncDialog;
            }
        }

        private SkipSyncDialog SkipSyncDialog
        {
            get
            {
                if (m_SkipSyncDialog == null)
                {
                    m_SkipSyncDialog = new SkipSyncDialog();
                }

                return m_SkipSyncDialog;
            }
        }

        /// <summary>
        /// "all_mp" lists the open sessions. An empty list means this is the first one.
        /// </summary>
        private bool ShouldTrySynchronization
        {
            get
            {
                //
                // Allow sync only if it is first session
                // or if the sync for Second Session is enabled (by configuration file)
                // 
                return ((m_Utl2Context.ListSize("all_mp") < 1) || m_bShouldSynchronizeSecondSession);
            }
        }

        #region Editor init stuff

        protected override void init_layout()
        {
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_BROWSER, REPUI.BrowserControl.GUID, m_form.browserControl, DevExpress.XtraBars.Docking.DockingStyle.Left, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS"), 334, 800, false);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_AUTO_TEXT, ReportingForm.AutoTextGUID, LayoutManager.PANEL_ID_ORDER,
                m_form.AutoTextsControl, DevExpress.XtraBars.Docking.DockingStyle.Right, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS"), recognitionMaximumTimer, 300, true);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_TEMPLATES, ReportingForm.TemplatesGUID, LayoutManager.PANEL_ID_ORDER,
                m_form.TemplateControl, DevExpress.XtraBars.Docking.DockingStyle.Right, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES"), recognitionMaximumTimer, 300, true);

            ((System.Windows.Forms.Control)m_form).Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORTING_TITLE");
        }

        protected override void InitLayout()
        {
            base.InitLayout();

            BarModel.SetVisible("reporting.bar.tools", m_bShowToolsTab);
            BarModel.SetEnabled("reporting.stop", true);
            BarModel.SetEnabled("reporting.record", true);
        }

        protected override void show_init_error_message(string err_string)
        {
            show_init_error_message(err_string, false);
        }

        private void show_init_error_message(string err_string, bool is_full_message)
        {
            Log.Error(PackageID.REPEDIT,
                string.Format("do_speech_init_stage {0} failed. {1}. ", m_SpeechInitStage.ToString(), err_string));

            m_bInitFailedErrorMessage = err_string;

            try
            {
                string msg = err_string;
                if (!is_full_message)
                {
                    msg = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SPEECH_INIT_FAILED"), err_string);
                }
                int iActionTken = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, msg, (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref iActionTken);
            }
            catch
            { }

        }

        protected override void set_idle_mic_mapping()
        {
            //editor's mapping, while it is not active. (for example : result window)
            REPINFRA.MicManager.Instance.mapper.recognizer = RecognizerType.Command;
        }

        private delegate void do_speech_init_stage_delegate(object sender, SpeechAsyncEventArgs args);
        /// <summary>
        /// Asynchronous speech initialization, implemented as a state machine
        /// that is re-entered when each asynchronous stage completes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void do_speech_init_stage(object sender, SpeechAsyncEventArgs args)
        {
            // A failed result coming back from an asynchronous stage is handled here before the
            // loop runs. A logon failure is retried once by going back to SYNCHRONIZE, and
            // m_bReSyncPerformed keeps it to that single retry. If synchronization is not required
            // and the session has not yet begun opening, the error is logged and init moves on to
            // the audio wizard. Any other failure ends initialization.
            if (args.Result != SpeechAsyncEventArgs.enOperationResult.SUCCESS)
            {
                if (args.Result == SpeechAsyncEventArgs.enOperationResult.FAILURE
                    && m_bReSyncPerformed == false)
                {
                    m_bReSyncPerformed = true;
                    m_SpeechInitStage = SpeechInitStage.SYNCHRONIZE;
                }
                else if ((REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.IsSynchronizationRequired == false)
                    && (m_SpeechInitStage != SpeechInitStage.OPEN_SESSION)
                    && (m_SpeechInitStage != SpeechInitStage.FINALIZE_OPEN_SESSION)
                    && (m_SpeechInitStage != SpeechInitStage.FINAL))
                {
                    Log.Warning(PackageID.REPEDIT, "do_speech_init_stage ignoring error in speech initialization: " + args.ErrorMessage);
                    m_SpeechInitStage = SpeechInitStage.RUN_AUDIO_WIZARD;
                }
                else
                {
                    show_init_error_message(args.ErrorMessage, args.IsFullErrorMessage);
                    m_bInitialized = EditorInitState.FAILED;
                    return;
                }
            }

            Log.Debug(PackageID.REPEDIT, "do_speech_init_stage stage = " + m_SpeechInitStage);

            bool bContinue = true;
            // Each pass of the loop runs one stage. A stage that starts asynchronous work stores
            // the next stage and returns, and the completion handler calls this method again to
            // carry on from there. A stage that fails clears bContinue so the loop ends.
            while ((m_SpeechInitStage != SpeechInitStage.FINAL) && (bContinue != false))
            {
                switch (m_SpeechInitStage)
                {
                    case SpeechInitStage.INITIAL:
                        bContinue = true;
                        bool bAsync = false;
                        string error_message = string.Empty;
                        if (initialize_speech(out bAsync, out error_message) == false)
                        {
                            show_init_error_message(error_message);
                            m_bInitialized = EditorInitState.FAILED;
                            bContinue = false;
                        }
                        else // success
                        {
                            m_SpeechInitStage = SpeechInitStage.NETWORK_CONFIGURATION;
                            if (bAsync)
                            {
                                // initialize_speech reported asynchronous document setup. The
                                // stage is already advanced, so OnFirstTimeDocumentClosedEvent
                                // resumes at NETWORK_CONFIGURATION.
                                return;
                            }
                        }
                        break;
                    case SpeechInitStage.NETWORK_CONFIGURATION:
                        bContinue = true;
                        m_SynchronizationManager = REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager;

                        // Synchronization runs only for the first session unless configuration
                        // enables it for later ones. Otherwise init goes straight to the audio
                        // wizard.
                        if (ShouldTrySynchronization)
                        {
                            UP_INetworkConfiguration network_config = new UP_NetworkConfigurationClass();
                            enSynchronizationMethod eSynchronizationMethod = enSynchronizationMethod.NETWORK;
                            // Only in streaming mode is the user or configuration asked how to
                            // synchronize. In any other mode the network method is used.
                            if (network_config.IsStreamingMode() == 1) // Streaming
                            {
                                eSynchronizationMethod = get_synchronization_method(m_SynchronizationManager.IsSynchronizationRequired);
                            }
                            // On FAILED the loop stops and the editor is marked failed.
                            // get_synchronization_method has already shown the error at that
                            // point.
                            bContinue = (eSynchronizationMethod != enSynchronizationMethod.FAILED);
                            if (eSynchronizationMethod != enSynchronizationMethod.FAILED)
                            {
                                // A required sync first queries attributes, such as input
                                // channels. An optional sync at login goes straight to
                                // SYNCHRONIZE, and only when the manager says it is due.
                                if (m_SynchronizationManager.IsSynchronizationRequired)
                                {
                                    m_SpeechInitStage = SpeechInitStage.QUERY_SYNCHRONIZATION_ATTRIBUTES;
                                    if (eSynchronizationMethod == enSynchronizationMethod.OFFLINE)
                                    {
                                        m_SynchronizationManager = REPINFRA.AudioFactory.Instance.Speech.OfflineSynchronizationManager;
                                        // If the folder cannot be set, the loop stops at
                                        // QUERY_SYNCHRONIZATION_ATTRIBUTES and the editor is
                                        // marked failed.
                                        bContinue = set_folder_path();
                                    }
                                }
                                else if ((eSynchronizationMethod != enSynchronizationMethod.SKIP)
                                    && m_SynchronizationManager.IsSynchronizeOnLogin
                                    && m_SynchronizationManager.ShouldSynchronizeNow)
                                {
                                    m_SpeechInitStage = SpeechInitStage.SYNCHRONIZE;
                                    if (eSynchronizationMethod == enSynchronizationMethod.OFFLINE)
                                    {
                                        m_SynchronizationManager = REPINFRA.AudioFactory.Instance.Speech.OfflineSynchronizationManager;

                                        // An optional offline sync whose folder cannot be set is
                                        // dropped, and init continues with the audio wizard.
                                        if (set_folder_path() == false)
                                        {
                                            m_SpeechInitStage = SpeechInitStage.START_AUDIO_WIZARD;
                                        }
                                    }
                                    else if (network_config.IsStreamingMode() == 1)
                                    {
                                        if (ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.OfflineSyncMode == VoiceProfileOfflineSyncMode.ALWAYS_ONLINE)
                                        {
                                            //
                                            // display an ok/skip dialog 
                                            //
                                            SkipSyncDialog.ShowDialog();

                                            if (SkipSyncDialog.SynchronizationMethod == enSynchronizationMethod.SKIP)
                                            {
                                                m_SpeechInitStage = SpeechInitStage.START_AUDIO_WIZARD;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    m_SpeechInitStage = SpeechInitStage.START_AUDIO_WIZARD;
                                }
                            }
                        }
                        else
                        {
                            Log.Debug(PackageID.REPEDIT, "do_speech_init_stage skip synchronization (second session).");
                            m_SpeechInitStage = SpeechInitStage.START_AUDIO_WIZARD;
                        }
                        break;
                    case SpeechInitStage.QUERY_SYNCHRONIZATION_ATTRIBUTES:
                        // The query result arrives through QuerySynchronizationEvent.
                        // handle_query_synchronization then re-enters here at
                        // SELECT_INPUT_CHANNEL, and the event args carry the input channels.
                        if (query_synchronization_attributes())
                        {
                            m_SpeechInitStage = SpeechInitStage.SELECT_INPUT_CHANNEL;
                            return;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    case SpeechInitStage.SELECT_INPUT_CHANNEL:
                        // args is the QuerySynchronizationEventArgs passed back by
                        // handle_query_synchronization.
                        if (select_input_channel(args as QuerySynchronizationEventArgs))
                        {
                            m_SpeechInitStage = SpeechInitStage.SYNCHRONIZE;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    case SpeechInitStage.SYNCHRONIZE:
                        // Completion arrives through handle_synchronization_complete, which
                        // re-enters at START_AUDIO_WIZARD.
                        if (synchronize())
                        {
                            m_SpeechInitStage = SpeechInitStage.START_AUDIO_WIZARD;
                            return;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    case SpeechInitStage.START_AUDIO_WIZARD:
                        #region Start Audio Wizard

                        // From here on, handle_synchronization_complete treats later sync results
                        // as non-first-time. A later failure is then replaced by an empty result
                        // so that init still continues.
                        m_bFirstTimeSynchronization = false;

                        if (REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.AudioSettingsInitialized == false)
                        {
                            if (start_audio_wizard())
                            {
                                m_SpeechInitStage = SpeechInitStage.START_INITIAL_TRAINING;
                                return;
                            }
                            else
                            {
                                bContinue = false;
                            }
                        }
                        else
                        {
                            m_SpeechInitStage = SpeechInitStage.START_INITIAL_TRAINING;
                        }
                        #endregion
                        break;
                    case SpeechInitStage.START_INITIAL_TRAINING:
                        #region Start Initial Training

                        if (REPINFRA.AudioFactory.Instance.Speech.InitialTrainingPerformed == false)
                        {
                            // Initial training needs the parent window handle. If that window is
                            // not ready yet, this waits for ParentWindowInitialized, which posts
                            // "workflow.ae.shown" and re-enters at this same stage.
                            if (wait_for_show_ae())
                            {
                                return;
                            }

                            // The next m_SpeechInitStage is set in start_initial_training().
                            if (start_initial_training() == false)
                            {
                                bContinue = false;
                            }
                        }
                        else
                        {
                            m_SpeechInitStage = SpeechInitStage.OPEN_SESSION;
                        }
                        #endregion
                        break;
                    case SpeechInitStage.UPLOAD_INITIAL_TRAINING:
                        // upload the initial training
                        if (start_upload_initial_training())
                        {
                            m_SpeechInitStage = SpeechInitStage.SYNCHRONIZE_INITIAL_TRAINING;
                            return;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    case SpeechInitStage.SYNCHRONIZE_INITIAL_TRAINING:
                        // The stage is set before the call so that the completion handler
                        // re-enters at OPEN_SESSION. m_bInitialTrainingSynchronization makes that
                        // handler show the completion message. If the call fails, the loop simply
                        // goes on to OPEN_SESSION.
                        m_SpeechInitStage = SpeechInitStage.OPEN_SESSION;
                        m_bInitialTrainingSynchronization = true;
                        if (synchronize_initial_training())
                            return;
                        break;
                    case SpeechInitStage.RUN_AUDIO_WIZARD:

                        #region Run Audio Wizard

                        // RUN_AUDIO_WIZARD is reached after a non-fatal sync error. Unlike
                        // START_AUDIO_WIZARD, it skips initial training and opens the session
                        // next.
                        m_bFirstTimeSynchronization = false;

                        if (REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.AudioSettingsInitialized == false)
                        {
                            if (start_audio_wizard())
                            {
                                m_SpeechInitStage = SpeechInitStage.OPEN_SESSION;
                                return;
                            }
                            else
                            {
                                bContinue = false;
                            }
                        }
                        else
                        {
                            m_SpeechInitStage = SpeechInitStage.OPEN_SESSION;
                        }
                        #endregion

                        break;
                    case SpeechInitStage.OPEN_SESSION:
                        m_bInitialTrainingSynchronization = false;
                        // Completion comes through handle_open_session_complete, which re-enters
                        // at FINALIZE_OPEN_SESSION.
                        if (start_speech_session())
                        {
                            m_SpeechInitStage = SpeechInitStage.FINALIZE_OPEN_SESSION;
                            return;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    case SpeechInitStage.FINALIZE_OPEN_SESSION:
                        if (finalize_open_session())
                        {
                            m_SpeechInitStage = SpeechInitStage.FINAL;
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                }
            }
            // When the loop ends at FINAL, bContinue is still true, so only a stage that stopped
            // early marks the editor as failed.
            if (bContinue == false && m_SpeechInitStage != SpeechInitStage.FINAL)
            {
                m_bInitialized = EditorInitState.FAILED;
            }
        }

        private bool initialize_speech(out bool bAsync, out string errorMessage)
        {
            Log.Notice(PackageID.REPEDIT, "initialize_speech Started.");

            CFG_ITree CFG_Local = new UPLib.UP_ManagerClass();
            // The key defaults to 0, so second-session sync is off unless configured.
            m_bShouldSynchronizeSecondSession = Convert.ToBoolean(CFG_Local.get_DefaultIntValue("reports\\speech\\should_synchronize_second_session", 0));

            Log.Debug(PackageID.REPEDIT, "initialize_speech m_bShouldSynchronizeSecondSession = " + m_bShouldSynchronizeSecondSession);

            errorMessage = string.Empty;
            bAsync = false;

            // The longest unprocessed-audio length seen starts at 1000 and only grows (see
            // Speech_UnprocessedAudioLengthEvent).
            m_recognitionMaxTime = recognitionMaximumTimer;

            CUserDetails userDetails = m_secm_if.GetUserDetails();

            try
            {
                m_SpeechLoginName = userDetails.Get3rdpartyUserName("speech");
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Error while getting speech engine username from CFG. Will use PACS username.", ex);
                m_SpeechLoginName = string.Empty;
            }

            // The user name is taken from the PACS login when no speech-engine name is set, or
            // when reading it throws.
            if ((m_SpeechLoginName == null) || (m_SpeechLoginName == string.Empty))
            {
                Log.Debug(PackageID.REPEDIT, "Using PACS username for speech engine.");
                m_SpeechLoginName = userDetails.LoginName();
            }

            // The context must be initialized before the speech engine, which is given it.
            try
            {
                RepContext.Instance.Init();
                REPINFRA.AudioFactory.Instance.Speech.InitSpeech(RepContext.Instance, m_SpeechLoginName, m_form);
            }
            catch (SpeechException ex)
            {
                errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex.InnerException);
                }
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SPEECH_INIT_ERROR");
                Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex);
                return false;
            }

            // The spooler is started before the spooler process is set up, and both before any
            // document. A failure at either step ends speech init.
            if (Spooler.Instance.Init() != Infra.Status.SUCCESS)
            {
                errorMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_START_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech Spooler.Instance.Init() failed.");
                return false;
            }

            if (SpoolerProcess.Instance.Init(m_SpeechLoginName,GetCFGPathExtension())
                != Infra.Status.SUCCESS)
            {
                errorMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech m_SpoolerProcess.Init failed.");
                return false;
            }

            try
            {
                // This may leave bAsync set. The caller then waits for
                // OnFirstTimeDocumentClosedEvent before carrying on.
                first_time_document_init(out bAsync);
            }
            catch (DocException ex)
            {
                errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex.InnerException);
                }
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDITOR_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex);
                return false;
            }

            // Both sync managers get the speech login. Either may be used later, depending on the
            // chosen sync method.
            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.Init(m_SpeechLoginName);
            }
            catch (Exception ex)
            {
                errorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_MANAGER_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex);
                return false;
            }

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.OfflineSynchronizationManager.Init(m_SpeechLoginName);
            }
            catch (Exception ex)
            {
                errorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNCH_MANAGER_INIT_FAILED");
                Log.Error(PackageID.REPEDIT, "initialize_speech failed.", ex);
                return false;
            }
            Log.Notice(PackageID.REPEDIT, "initialize_speech Ended.");
            return true;
        }

        protected override void OnFirstTimeDocumentClosedEvent()
        {
            do_speech_init_stage(this, new SpeechAsyncEventArgs());
        }

        private bool set_folder_path()
        {
            Log.Notice(PackageID.REPEDIT, "set_folder_path path = " + OfflineSyncDialog.OfflineSyncPath);
            try
            {
                REPINFRA.AudioFactory.Instance.Speech.OfflineSynchronizationManager.FolderPath = OfflineSyncDialog.OfflineSyncPath;

            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "set_folder_path failed.", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works out the method from the stored offline-sync mode. Offline asks for a folder,
        /// network returns at once, and skip applies only when sync is optional. Otherwise the user
        /// is asked, and the choice is saved if requested. When sync is required, cancelling the
        /// folder or any exception gives FAILED and an error message. When it is optional, they
        /// give SKIP.
        /// </summary>
        private enSynchronizationMethod get_synchronization_method(bool bSynchronizationRequired)
        {
            Log.Notice(PackageID.REPEDIT, "get_synchronization_method Started.");
            try
            {
                if (ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.OfflineSyncMode == VoiceProfileOfflineSyncMode.ALWAYS_OFFLINE)
                {
                    if (OfflineSyncDialog.ShowFolderBrowser(LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNCH_SELECT_FOLDER")) !=
                        System.Windows.Forms.DialogResult.OK)
                    {
                        if (bSynchronizationRequired)
                        {
                            show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_NO_PATH"));
                            return enSynchronizationMethod.FAILED;
                        }
                        else
                        {
                            return enSynchronizationMethod.SKIP;
                        }
                    }
                    return enSynchronizationMethod.OFFLINE;
                }
                else if (ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.OfflineSyncMode == VoiceProfileOfflineSyncMode.ALWAYS_ONLINE)
                {
                    return enSynchronizationMethod.NETWORK;
                }
                else if (ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.OfflineSyncMode == VoiceProfileOfflineSyncMode.ALWAYS_SKIP)
                {
                    // A required sync falls through to the dialog even in skip mode.
                    if (bSynchronizationRequired == false)
                    {
                        return enSynchronizationMethod.SKIP;
                    }
                }
                OfflineSyncDialog.ShowDialog(bSynchronizationRequired);
                //
                //save preference if requested
                //
                if (OfflineSyncDialog.SavePreference)
                {
                    switch (OfflineSyncDialog.SynchronizationMethod)
                    {
                        case enSynchronizationMethod.OFFLINE:
                            ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.WriteOfflineSyncMode(VoiceProfileOfflineSyncMode.ALWAYS_OFFLINE);
                            break;
                        case enSynchronizationMethod.NETWORK:
                            ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.WriteOfflineSyncMode(VoiceProfileOfflineSyncMode.ALWAYS_ONLINE);
                            break;
                        case enSynchronizationMethod.SKIP:
                            ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.WriteOfflineSyncMode(VoiceProfileOfflineSyncMode.ALWAYS_SKIP);
                            break;
                    }
                }
                return OfflineSyncDialog.SynchronizationMethod;
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "get_synchronization_method failed.", ex);
                if (bSynchronizationRequired)
                {
                    show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_MISSING_INFO"));
                    return enSynchronizationMethod.FAILED;
                }
                else
                {
                    return enSynchronizationMethod.SKIP;
                }
            }
        }

        private bool query_synchronization_attributes()
        {
            Log.Notice(PackageID.REPEDIT, "query_synchronization_attributes Started.");
            // The handlers are added before the call, since completion may come back during it.
            // They are removed again by handle_query_synchronization or in the catch below.
            m_SynchronizationManager.QuerySynchronizationEvent += new QuerySynchronizationEventHandler(SynchronizationManager_QuerySynchronizationEvent);
            m_SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_QUERY"), 0);
            try
            {
                m_SynchronizationManager.QuerySynchronizationAttributes();
            }
            catch (Exception ex)
            {
                m_SynchronizationManager.QuerySynchronizationEvent -= new QuerySynchronizationEventHandler(SynchronizationManager_QuerySynchronizationEvent);
                m_SynchronizationManager.
                    SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

                Log.Error(PackageID.REPEDIT, "open_session failed to QuerySynchronizationAttributes.", ex);
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_QUERY_SYNCHRONIZATION_FAILED"));
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "query_synchronization_attributes Ended.");
            return true;
        }

        /// <summary>
        /// Events may arrive on engine threads, so they are moved to the UI thread before becoming
        /// commands. HandleCommand routes "speech.query.synchronization.complete" to
        /// handle_query_synchronization.
        /// </summary>
        private void SynchronizationManager_QuerySynchronizationEvent(object sender, QuerySynchronizationEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new QuerySynchronizationEventHandler(SynchronizationManager_QuerySynchronizationEvent), new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }

        private void handle_query_synchronization(object sender, QuerySynchronizationEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "handle_query_synchronization Started.");
            m_SynchronizationManager.QuerySynchronizationEvent -= new QuerySynchronizationEventHandler(SynchronizationManager_QuerySynchronizationEvent);
            m_SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Hide();
            do_speech_init_stage(sender, args);

            Log.Notice(PackageID.REPEDIT, "handle_query_synchronization Ended.");
        }

        private bool select_input_channel(QuerySynchronizationEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "select_input_channel Started.");
            try
            {
                // With exactly one channel, it is picked without asking. An empty list throws on
                // the index, which makes the method return false.
                if (args.InputChannels.Count > 1)
                {
                    if (m_InputChannelsDialog == null)
                    {
                        m_InputChannelsDialog = new InputChannelsDialog();
                    }
                    m_InputChannelsDialog.InputChannels = args.InputChannels;
                    m_InputChannelsDialog.ShowDialog();
                    m_SynchronizationManager.SelectedInputChannel = m_InputChannelsDialog.SelectedInputChannel;
                    Log.Debug(PackageID.REPEDIT, "select_input_channel user selected channel: " + m_InputChannelsDialog.SelectedInputChannel);
                }
                else
                {
                    m_SynchronizationManager.SelectedInputChannel = args.InputChannels[0];
                    Log.Debug(PackageID.REPEDIT, "select_input_channel system selected channel: " + args.InputChannels[0]);
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "select_input_channel failed.", ex);
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "select_input_channel Ended.");
            return true;
        }

        /// <summary>
        /// While a sync runs, the sync, import and adaptation buttons are disabled and the progress
        /// toggle is checked. Export stays disabled in both states.
        /// </summary>
        private void toggle_synchronize_buttons(bool on)
        {
            if (null != BarModel)
            {
                BarModel.SetEnabled("reporting.tools.send.adaptation", !on);
                BarModel.SetEnabled("reporting.tools.sync.profile", !on);
                BarModel.SetEnabled("reporting.tools.import.profile", !on);
                BarModel.SetEnabled("reporting.tools.export.profile", false);
                BarModel.SetChecked("reporting.tools.synchronization.progress", on);
            }
        }
        private bool synchronize()
        {
            Log.Notice(PackageID.REPEDIT, "synchronize Started.");
            m_SynchronizationManager.SynchronizationCompleteEvent += new SynchronizationEventHandler(Speech_SynchronizationCompleteEvent);
            m_SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);
            // The progress window opens only for the first-time or manual sync. A login sync after
            // that runs with no visible window.
            if (m_bFirstTimeSynchronization || m_bManualSynchronization)
            {
                SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_MESSAGE"), 0);
            }
            m_sSynchronizationCompleteMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_COMPLETE");

            toggle_synchronize_buttons(true);

            try
            {
                m_SynchronizationManager.Synchronize();
            }
            catch (Exception ex)
            {
                toggle_synchronize_buttons(false);
                SyncProgress.Hide();
                m_SynchronizationManager.SynchronizationCompleteEvent -= new SynchronizationEventHandler(Speech_SynchronizationCompleteEvent);
                m_SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

                Log.Error(PackageID.REPEDIT, "synchronize failed.", ex);
                // The message is passed as already complete, so it is not wrapped in the
                // speech-init-failed text.
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCHRONIZATION_FAILED"), true);
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "synchronize Ended.");
            return true;
        }

        /// <summary>
        /// This uses the network manager directly, not m_SynchronizationManager.
        /// handle_synchronization_complete, however, unsubscribes from m_SynchronizationManager.
        /// </summary>
        private bool synchronize_initial_training()
        {
            Log.Notice(PackageID.REPEDIT, "synchronize_initial_training Started.");
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationCompleteEvent += new SynchronizationEventHandler(Speech_SynchronizationCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_MESSAGE"), 0);
            m_sSynchronizationCompleteMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_COMPLETE");

            toggle_synchronize_buttons(true);

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.Synchronize();
            }
            catch (Exception ex)
            {
                toggle_synchronize_buttons(false);
                SyncProgress.Hide();
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationCompleteEvent -= new SynchronizationEventHandler(Speech_SynchronizationCompleteEvent);
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

                Log.Error(PackageID.REPEDIT, "synchronize_initial_training failed.", ex);
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_FAILED"));
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "synchronize_initial_training Ended.");
            return true;
        }

        private delegate void SynchronizationProgressEventDelegate(int progress_counter);
        /// <summary>
        /// Progress can arrive off the UI thread and is posted back before updating the window.
        /// </summary>
        private void Speech_SynchronizationProgressEvent(int progress_counter)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SynchronizationProgressEventDelegate(Speech_SynchronizationProgressEvent), new object[] { progress_counter });
                return;
            }
            SyncProgress.Progress = progress_counter;
        }


        private delegate void SynchronizationCompleteEventDelegate(object sender, SynchronizationEventArgs args);
        private void Speech_SynchronizationCompleteEvent(object sender, SynchronizationEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SynchronizationCompleteEventDelegate(Speech_SynchronizationCompleteEvent), new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }

        private void handle_synchronization_complete(object o, SynchronizationEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "handle_synchronization_complete Started.");
            m_SynchronizationManager.SynchronizationCompleteEvent -= new SynchronizationEventHandler(Speech_SynchronizationCompleteEvent);
            m_SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            toggle_synchronize_buttons(false);

            // Progress is shown only for syncs that opened the progress window (first-time, manual
            // or initial training). Other syncs run with no visible window.
            if (m_bFirstTimeSynchronization ||
                m_bManualSynchronization ||
                m_bInitialTrainingSynchronization)
            {
                if (args.Result == SpeechAsyncEventArgs.enOperationResult.SUCCESS)
                {
                    SyncProgress.TimerShow(9000, m_sSynchronizationCompleteMessage, 100);
                }
                else
                {
                    SyncProgress.Hide();
                }
            }
            // A manual sync from the ribbon must not re-enter the init state machine.
            if (!m_bManualSynchronization)
            {
                // Outside manual sync, a failure after the first-time sync is logged and replaced
                // by fresh args, so that init is not stopped. A first-time failure is passed
                // through and is handled by do_speech_init_stage.
                if (!m_bFirstTimeSynchronization && (args.Result ==
                    SpeechAsyncEventArgs.enOperationResult.FAILURE))
                {
                    Log.Warning(PackageID.REPEDIT,
                        "handle_synchronization_complete failed: " + args.ErrorMessage);

                    // we force starting the editor even if we
                    // failed to perform synchronization.

                    args = new SynchronizationEventArgs();
                }

                do_speech_init_stage(o, args);
            }
            Log.Notice(PackageID.REPEDIT, "handle_synchronization_complete Ended.");
        }

        private bool start_audio_wizard()
        {
            Log.Notice(PackageID.REPEDIT, "start_audio_wizard Started.");

            REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.AudioWizardCompleteEvent += new AudioWizardEventHandler(Speech_AudioWizardCompleteEvent);

            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.StartAudioWizard();
            }
            catch (Exception ex)
            {
                REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.AudioWizardCompleteEvent -= new AudioWizardEventHandler(Speech_AudioWizardCompleteEvent);
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_AUDIO_WIZARD_FAILED"));
                Log.Error(PackageID.REPEDIT, "Speech_SynchronizationCompleteEvent failed to start audio wizard.", ex);
                return false;
            }
            if (null != BarModel)
            {
                BarModel.SetEnabled("reporting.audio.wizard", false);
            }
            Log.Notice(PackageID.REPEDIT, "start_audio_wizard Ended.");
            return true;
        }

        /// <summary>
        /// BeginInvoke is used whether or not this is the UI thread, so the wizard's thread never
        /// waits on the form.
        /// </summary>
        private void Speech_AudioWizardCompleteEvent(object sender, AudioWizardEventArgs e)
        {
            // non blocking, the form may no longer be visible at this point
            m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand), new object[] { sender, e });
        }

        private void handle_audio_wizard(object sender, AudioWizardEventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "handle_audio_wizard Started.");
            if (null != BarModel)
            {
                BarModel.SetEnabled("reporting.audio.wizard", true);
            }
            REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.CloseAudioWizard();
            REPINFRA.AudioFactory.Instance.Mic.Activate();
            REPINFRA.AudioFactory.Instance.Recorder.AudioWizard.AudioWizardCompleteEvent -= new AudioWizardEventHandler(Speech_AudioWizardCompleteEvent);
            // Cleanup is done before the result is checked, so the wizard is closed and the mic is
            // active whatever the outcome.
            if (e.Result == SpeechAsyncEventArgs.enOperationResult.CANCEL)
            {
                Log.Warning(PackageID.REPEDIT, "Audio Wizard was cancelled.");
                //First time, after exiting AW cancelled, display a warning.
                try
                {
                    int iActionTken = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_AUDIO_WIZARD_DEFAULT"), (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref iActionTken);
                }
                catch
                {
                }
                // A cancelled audio wizard counts as success, so that initialization goes on with
                // default audio settings.
                e.Result = SpeechAsyncEventArgs.enOperationResult.SUCCESS;
            }

            // The state machine is re-entered only while the init state's numeric value is 0. A
            // wizard started from the ribbon at another state only closes and reactivates the mic.
            if ((int)m_bInitialized == 0)
            {
                do_speech_init_stage(sender, e);
            }

            Log.Notice(PackageID.REPEDIT, "handle_audio_wizard Ended.");
        }

        private class WorkflowAeShownArgs : REPINFRA.BaseEventArgs
        {
            public WorkflowAeShownArgs()
                : base("workflow.ae.shown")
            {
            }
        }

        /// <summary>
        /// Returns true when init must pause until the parent window exists. The handler then
        /// resumes init by posting "workflow.ae.shown".
        /// </summary>
        bool wait_for_show_ae()
        {
            if (!UIHelper.Instance.IsParentWindowInitialized)
            {
                Log.Notice(PackageID.REPEDIT, "wait_for_show_ae need to wait.");

                // wait until ae is initialized. we can get ae's handle only 
                // after ae is initialized.
                UIHelper.Instance.ParentWindowInitialized += new EventHandler(Instance_ParentWindowInitialized);

                return true;
            }
            Log.Notice(PackageID.REPEDIT, "wait_for_show_ae no need to wait.");

            return false;
        }

        private void Instance_ParentWindowInitialized(object sender, EventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "Instance_ParentWindowInitialized Started.");

            // The handler is removed at once, so it fires only once.
            UIHelper.Instance.ParentWindowInitialized -= Instance_ParentWindowInitialized;

            ProduceCommand(this, new WorkflowAeShownArgs());
        }

        private bool start_initial_training()
        {
            Log.Notice(PackageID.REPEDIT, "start_initial_training Started.");
            // The next stage is set first so that, on success, the loop goes on to upload the
            // training. The cancel path below overwrites it with OPEN_SESSION.
            m_SpeechInitStage = SpeechInitStage.UPLOAD_INITIAL_TRAINING;

            InitialTrainingIntro itr = new InitialTrainingIntro();
            itr.ShowDialog();
            itr.Dispose();

            InitialTrainingEventArgs args;
            try
            {
                args = REPINFRA.AudioFactory.Instance.Speech.StartInitialTraining(m_SpeechLoginName, UIHelper.Instance.ParentWindow);
            }
            catch (Exception ex)
            {
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_INITIAL_TRAINING_FAILED"));
                Log.Error(PackageID.REPEDIT, "start_initial_training failed to start initial training.", ex);
                return false;
            }
            REPINFRA.AudioFactory.Instance.Mic.Activate();

            if (args.Result == SpeechAsyncEventArgs.enOperationResult.CANCEL)
            {
                try
                {
                    int iActionTken = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_INITIAL_TRAINING_CANCELLED"), (int)eMessageBoxType.YESNO, SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, ref iActionTken);

                    // Answering No marks initial training as done, so later sessions do not offer
                    // it again. With either answer, this session opens without it.
                    if (iActionTken == (int)eDialogResult.NO)
                    {
                        REPINFRA.AudioFactory.Instance.Speech.InitialTrainingPerformed = true;
                    }
                    m_SpeechInitStage = SpeechInitStage.OPEN_SESSION;
                    // A cancel the user has answered is turned into success. If the message box
                    // throws, the result stays CANCEL and the method returns false.
                    args.Result = SpeechAsyncEventArgs.enOperationResult.SUCCESS;
                }
                catch
                {
                }
            }

            Log.Notice(PackageID.REPEDIT, "handle_initial_training Ended.");
            if (args.Result == SpeechAsyncEventArgs.enOperationResult.SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool start_upload_initial_training()
        {
            Log.Notice(PackageID.REPEDIT, "start_upload_initial_training Started.");

            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent += new UploadInitialTrainingEventHandler(SynchronizationManager_UploadInitialTrainingCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_MESSAGE"), 0);

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTraining();
            }
            catch (Exception ex)
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent -= new UploadInitialTrainingEventHandler(SynchronizationManager_UploadInitialTrainingCompleteEvent);
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);
                SyncProgress.Hide();

                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_FAILED"));
                Log.Error(PackageID.REPEDIT, "Speech_SynchronizationCompleteEvent failed to upload initial training.", ex);
                return false;
            }
            Log.Notice(PackageID.REPEDIT, "start_upload_initial_training Ended.");
            return true;
        }
        private void SynchronizationManager_UploadInitialTrainingCompleteEvent(object sender, UploadInitialTrainingEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand), new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }
        private void handle_upload_initial_training_complete(object sender, UploadInitialTrainingEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "handle_upload_initial_training_complete Started.");
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent -= new UploadInitialTrainingEventHandler(SynchronizationManager_UploadInitialTrainingCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            if (args.Result == SpeechAsyncEventArgs.enOperationResult.FAILURE)
            {
                SyncProgress.Hide();

                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_FAILED"));
                Log.Error(PackageID.REPEDIT, "handle_upload_initial_training_complete failed to start upload initial training: " + args.ErrorMessage);
            }
            else
            {
                SyncProgress.TimerShow(9000, LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_PROGRESS_COMPLETE"), 100);
            }
            // On failure the args still carry FAIL, so do_speech_init_stage ends initialization
            // through its error branch. On success it goes on to SYNCHRONIZE_INITIAL_TRAINING.
            do_speech_init_stage(sender, args);
            Log.Notice(PackageID.REPEDIT, "handle_upload_initial_training_complete Ended.");
        }

        private bool start_speech_session()
        {
            Log.Notice(PackageID.REPEDIT, "start_speech_session Started.");
            REPINFRA.AudioFactory.Instance.Speech.OpenSessionProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);
            REPINFRA.AudioFactory.Instance.Speech.OpenSessionCompleteEvent += new OpenSessionEventHandler(Speech_OpenSessionCompleteEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_OPEN_SESSION_PROGRESS_MESSAGE"), 0);

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.OpenSession(m_TemplateManager.TemplateContainer,m_TemplateManager.AutoTextContainer);
            }
            catch (Exception ex)
            {
                REPINFRA.AudioFactory.Instance.Speech.OpenSessionCompleteEvent -= new OpenSessionEventHandler(Speech_OpenSessionCompleteEvent);
                REPINFRA.AudioFactory.Instance.Speech.OpenSessionProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);
                SyncProgress.Hide();

                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_OPEN_SESSION_FAILED"));
                Log.Error(PackageID.REPEDIT, "Speech_SynchronizationCompleteEvent failed to open session.", ex);
                return false;
            }
            Log.Notice(PackageID.REPEDIT, "start_speech_session Ended.");
            return true;
        }

        /// <summary>
        /// ProduceCommand is called here on the raising thread, without marshalling through
        /// BeginInvoke. This way the command has already run when the event returns.
        /// </summary>
        private void Speech_OpenSessionCompleteEvent(object sender, OpenSessionEventArgs args)
        {
            //
            // The call to produce command is tried to be synchronous, 
            // since we concern about any further test activity that can
            // be done after this call, so we must know in advance that
            // the database was initialized and the command was performed 
            // successfully
            //
            Log.Debug(PackageID.REPEDIT, "Speech_OpenSessionCompleteEvent send ProduceCommand.");
            ProduceCommand(sender, args);
            Log.Debug(PackageID.REPEDIT, "Speech_OpenSessionCompleteEvent after send ProduceCommand.");
        }

        private void handle_open_session_complete(object sender, OpenSessionEventArgs args)
        {
            Log.Debug(PackageID.REPEDIT, "handle_open_session_complete started.");
            REPINFRA.AudioFactory.Instance.Speech.OpenSessionCompleteEvent -= new OpenSessionEventHandler(Speech_OpenSessionCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.OpenSessionProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);
            // The first-time initialization warning gets no message box. Only other warnings are
            // shown.
            if (args.Warnings != OpenSessionEventArgs.enWarningType.FIRST_TIME_SPEECH_INITIALIZATION)
            {
                handle_open_session_complete_warnings(args);
            }
            do_speech_init_stage(sender, args);
            Log.Debug(PackageID.REPEDIT, "handle_open_session_complete exit.");
        }

        private void handle_open_session_complete_warnings(OpenSessionEventArgs args)
        {
            int iUserActionTaken = 0;
            switch (args.Warnings)
            {
                case OpenSessionEventArgs.enWarningType.PORTABLE_STUDY_RECOVERED:
                    {
                        UIHelper.Instance.MessageBox(string.Empty, 0, args.ErrorMessage, (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref iUserActionTaken);
                    }
                    break;
            }
        }

        private bool finalize_open_session()
        {
            Log.Notice(PackageID.REPEDIT, "finalize_open_session Started.");
            try
            {
                // Engine events and state changes are hooked before the state is set to STOP, so
                // that change reaches Context_StateChanged.
                RegisterSpeechEvents();
                RepContext.Instance.StateChanged += new StateChangedHandler(Context_StateChanged);

                RepContext.Instance.dictationState = REPINFRA.DictationState.Idle;

                init_completed();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "finalize_open_session Failed.", ex);
                SyncProgress.Hide();
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_OPEN_SESSION_FAILED"));
                return false;
            }
            // The success message stays up for 3 seconds, against 9 seconds for sync and upload.
            SyncProgress.TimerShow(3000, LanguageSupport.Instance.GetGeneralString("IDS_REP_OPEN_SESSION_COMPLETE"), 100);
            Log.Notice(PackageID.REPEDIT, "finalize_open_session Finished.");
            return true;
        }

        protected override void open_session()
        {
            // The state machine always starts from INITIAL. The reset-to-system handlers are
            // hooked afterwards, and close_session removes them.
            m_SpeechInitStage = SpeechInitStage.INITIAL;
            do_speech_init_stage(this, new SpeechAsyncEventArgs());
            ComponentInfra.Instance.EditorConfigurationResettingToSystem += new EventHandler(OnEditorConfigurationResettingToSystem);
            ComponentInfra.Instance.EditorConfigurationResetToSystem += new EventHandler(OnEditorConfigurationResetToSystem);
        }


        protected override void first_time_dictation_init(IDocument document)
        {
            Log.Debug(PackageID.REPEDIT, "first_time_dictation_init started.");
            // These temp folders are created before the first speech document, which relies on
            // them.
            TempFileManager.Instance.CreateTempDir("speech_temp");
            TempFileManager.Instance.CreateTempDir("auto_save");
            ISpeechDocument speech_doc;
            try
            {
                speech_doc = REPINFRA.AudioFactory.Instance.Speech.CreateDocument(document);
            }
            catch (System.Exception e)
            {
                Log.Debug(PackageID.REPEDIT,
                    "document_init CreateDocument failed.", e);
                // A failure here is only logged. Editor init is not stopped.
                return;
            }

            try
            {
                speech_doc.Close();
            }
            catch (System.Exception e)
            {
                Log.Debug(PackageID.REPEDIT,
                    "document_init CloseDocument failed.", e);
            }
            Log.Debug(PackageID.REPEDIT, "first_time_dictation_init ended.");


        }

        private delegate bool handle_dictation_pending_delegate(EditorInitState bInitialized);

        bool handle_dictation_pending()
        {
            return handle_dictation_pending(EditorInitState.UNINITIALIZED);
        }
        /// <summary>
        /// When dictation was requested before init finished, that dictation starts now, and the
        /// method returns true. Otherwise the state is set only when INITIALIZED is passed. The
        /// no-argument form passes UNINITIALIZED and so changes nothing.
        /// </summary>
        bool handle_dictation_pending(EditorInitState bInitialized)
        {
            // dictation pending
            if (m_bDictationPending)
            {
                m_bInitialized = EditorInitState.INITIALIZED;

                m_bDictationPending = false;
                m_uiStates.InitializationFinished();

                Log.Notice(PackageID.REPEDIT, "handle_dictation_pending dictation was pending, starting dictation.");

                bool bIsDictationPending;

                DictateReport(m_currentStudy, out bIsDictationPending);

                return true;
            }

            //
            // initilized editor
            //
            if (bInitialized == EditorInitState.INITIALIZED)
            {
                m_bInitialized = bInitialized;
                m_uiStates.InitializationFinished();
            }
            return false;
        }

        protected override void init_completed()
        {
            // The spooler starts and the editor is marked ready only when the dictation state is
            // past Undefined and Uninitialized. Otherwise only an error is logged.
            if (RepContext.Instance.dictationState != REPINFRA.DictationState.Undefined &&
                    RepContext.Instance.dictationState != REPINFRA.DictationState.Uninitialized)
            {
                if (SpoolerProcess.Instance.Start() != Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, "init_completed SpoolerProcess.Instance.Start() failed.");
                }

                // handle_dictation_pending has already marked the editor ready when it starts
                // dictation. This covers the other case.
                if (handle_dictation_pending() == false)
                {
                    m_bInitialized = EditorInitState.INITIALIZED;
                    m_uiStates.InitializationFinished();
                }
            }
            else
            {
                Log.Error(PackageID.REPEDIT, "init_completed Speech is not initialized!");
            }
        }
        #endregion

        protected override void close_session()
        {
            // Close may run when speech never started, so this checks for a null factory or engine
            // first.
            if (REPINFRA.AudioFactory.Instance != null &&
                REPINFRA.AudioFactory.Instance.Speech != null)
            {
                UnregisterSpeechEvents();
                RepContext.Instance.StateChanged -= new StateChangedHandler(Context_StateChanged);

                try
                {
                    REPINFRA.AudioFactory.Instance.Speech.Close();
                    REPINFRA.AudioFactory.Instance.Speech.CloseSession();
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "close_session() failed.", ex);
                }
            }

            ComponentInfra.Instance.EditorConfigurationResettingToSystem -=
                new EventHandler(OnEditorConfigurationResettingToSystem);
            ComponentInfra.Instance.EditorConfigurationResetToSystem -=
                new EventHandler(OnEditorConfigurationResetToSystem);
        }

        protected override void close_audio()
        {
            // Each step is wrapped in its own try, so a failure in one does not skip the other.
            base.close_audio();
            try
            {
                REPINFRA.AudioFactory.Instance.Speech.DeactivateRecognizer();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Close failed to deactivate recognizer", ex);
            }

            try
            {
                UnregisterDocumentSpeechEvents();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Close UnregisterDocumentSpeechEvents failed.", ex);
            }
        }


        protected override void stop_timers()
        {
            Log.Debug(PackageID.REPEDIT, "StopAllTimers() entered");
            REPINFRA.AudioFactory.Instance.Recorder.StopVolumeEvents();
            REPINFRA.AudioFactory.Instance.Recorder.StopBufferEvents();
            if (REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio != null)
                REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio.Stop();
        }

        protected override bool continue_state_changed_handler()
        {
            Log.Info(PackageID.REPEDIT, "continue_state_changed_handler started.");

            // This undoes the protection set in on_after_recording_started.
            if (REPINFRA.AudioFactory.Instance.Speech.ProtectWindowDuringDictation)
            {
                try
                {
                    m_IEditor.Protect(false);
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "continue_state_changed_handler failed to remove protection.", ex);
                }
            }

            base.continue_state_changed_handler();

            Log.Info(PackageID.REPEDIT, "continue_state_changed_handler exit.");
            return true;
        }

        protected override bool try_stop()
        {
            return base.try_stop();
        }

        /// <summary>
        /// Sets the playback and record buttons for each dictation state. Other states leave them
        /// as they are. Only stopped and recording states switch the voice-editing actions on or
        /// off.
        /// </summary>
        protected void UpdatePlaybackButtons(DictationState state)
        {
            Log.Debug(PackageID.REPEDIT, "UpdatePlaybackButtons started.");
            switch (state)
            {
                case DictationState.Idle:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    update_recording_actions(false);
                    break;
                case DictationState.Recording:
                    BarModel.SetEnabled("reporting.play", false);
                    BarModel.SetEnabled("reporting.forward", false);
                    BarModel.SetEnabled("reporting.rewind", false);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", false);
                    update_recording_actions(true);
                    break;
                case DictationState.Playing:
                    BarModel.SetEnabled("reporting.play", false);
                    BarModel.SetEnabled("reporting.forward", false);
                    BarModel.SetEnabled("reporting.rewind", false);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    break;
                case DictationState.Winding:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", true);
                    break;
            }
            Log.Debug(PackageID.REPEDIT, "UpdatePlaybackButtons exit.");
        }

        private void update_recording_actions(bool bEnable)
        {
            BarModel.SetEnabled("reporting.named.field", bEnable);
            BarModel.SetEnabled("reporting.select.field", bEnable);
            BarModel.SetEnabled("reporting.goto.field.start", bEnable);
            BarModel.SetEnabled("reporting.goto.field.end", bEnable);
            BarModel.SetEnabled("reporting.select", bEnable);
            BarModel.SetEnabled("reporting.select.next", bEnable);
            BarModel.SetEnabled("reporting.select.previous", bEnable);
            BarModel.SetEnabled("reporting.select.again", bEnable);
            BarModel.SetEnabled("reporting.select.area", bEnable);
            BarModel.SetEnabled("reporting.delete.that", bEnable);
            BarModel.SetEnabled("reporting.undo.scratch.that", bEnable);
            BarModel.SetEnabled("reporting.insert.tag", bEnable);
            BarModel.SetEnabled("reporting.switch.to.insert.tag.mode", bEnable);
            BarModel.SetEnabled("reporting.new.paragraph", bEnable);
            BarModel.SetEnabled("reporting.backspace", bEnable);
            BarModel.SetEnabled("reporting.number.list", bEnable);
            BarModel.SetEnabled("reporting.bullet.list", bEnable);
            BarModel.SetEnabled("reporting.cap.that", bEnable);
            BarModel.SetEnabled("reporting.all.caps", bEnable);
        }

        private delegate void StateChangedCallback(object sender, DictationStateEventArgs args);

        private void RegisterSpeechEvents()
        {
            REPINFRA.AudioFactory.Instance.Speech.OnCommand += new ReportingEventHandler(UI_Device_OnCommand);
            REPINFRA.AudioFactory.Instance.Speech.OnError += new ErrorHandler(Speech_OnError);
            REPINFRA.AudioFactory.Instance.Speech.OnWarning += new WarningHandler(Speech_OnWarning);
        }

        private void UnregisterSpeechEvents()
        {
            REPINFRA.AudioFactory.Instance.Speech.OnCommand -= new ReportingEventHandler(UI_Device_OnCommand);
            REPINFRA.AudioFactory.Instance.Speech.OnError -= new ErrorHandler(Speech_OnError);
            REPINFRA.AudioFactory.Instance.Speech.OnWarning -= new WarningHandler(Speech_OnWarning);
        }

        protected override void register_document_events()
        {
            Log.Debug(PackageID.REPEDIT, "RegisterSpeechEvents() entered");
            base.register_document_events();

            if (REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio != null)
            {
                REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio.ChangedEvent +=
                    new AudioEventHandler(Speech_UnprocessedAudioLengthEvent);
            }

            RegisterRecorderEvents();

            //editor's mapping -> when dictation (the editor) is active
            REPINFRA.MicManager.Instance.mapper.recognizer = REPINFRA.RecognizerType.Dictation;
        }

        /// <summary>
        /// The mic mapping and recognizer go back to command-and-control once the document is no
        /// longer being dictated.
        /// </summary>
        private void UnregisterDocumentSpeechEvents()
        {
            Log.Debug(PackageID.REPEDIT, "UnregisterSpeechEvents() entered");
            UnregisterRecorderEvents();
            if (REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio != null)
            {
                REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio.ChangedEvent -=
                    new AudioEventHandler(Speech_UnprocessedAudioLengthEvent);
            }

            REPINFRA.MicManager.Instance.mapper.recognizer = RecognizerType.Command;

            REPINFRA.AudioFactory.Instance.Speech.ActivateDefaultCommandRecognizer();
        }

        private void Context_StateChanged(object sender, DictationStateEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new StateChangedCallback(Context_StateChanged), new object[] { sender, args });
                return;
            }

            ProduceCommand(sender, args);
        }

        private void StateChanged(DictationState state)
        {
            Log.Debug(PackageID.REPEDIT, "StateChanged() state = " + state);

            StateChangedHandler();

            UpdatePlaybackButtons(state);

            Log.Debug(PackageID.REPEDIT, "StateChanged() exit.");
        }

        private void Speech_OnWarning(object sender, SpeechWarningEventArgs args)
        {
            m_form.BeginInvoke(new OnMessageCallback(OnWarning), new object[] { args });
        }

        private void Speech_OnError(object sender, SpeechErrorEventArgs args)
        {
            m_form.BeginInvoke(new OnMessageCallback(OnError), new object[] { args });
        }


        /// <summary>
        /// Keeps the largest unprocessed-audio length seen, never lower than the starting 1000.
        /// </summary>
        private void Speech_UnprocessedAudioLengthEvent(object sender, UnprocessedAudioLengthEventArgs args)
        {
            if (m_recognitionMaxTime < args.Length)
                m_recognitionMaxTime = args.Length;
        }

        protected override void on_after_recording_started()
        {
            Log.Info(PackageID.REPEDIT, "on_after_recording_started started.");

            if (REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio != null)
            {
                try
                {
                    REPINFRA.AudioFactory.Instance.Speech.UnprocessedAudio.Start();
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "on_after_recording_started failed to start unprocessed audio.", ex);
                }
            }

            // A text-only editor is never protected while recording.
            if (m_initMode != EditorMode.TextData && 
                    REPINFRA.AudioFactory.Instance.Speech.ProtectWindowDuringDictation)
            {
                try
                {
                    m_IEditor.Protect(true);
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "on_after_recording_started Protect failed.", ex);
                }
            }

            Log.Info(PackageID.REPEDIT, "on_after_recording_started finished.");
        }

        /// <summary>
        /// Speech editor.
        /// </summary>
        /// <returns></returns>
        public override REPINFRA.enReportingApplicationType GetCFGPathExtension()
        {
            return REPINFRA.enReportingApplicationType.recognition;
        }

        protected override void initialize_editor_ui()
        {
            base.initialize_editor_ui();
        }

        protected override void update_workflow_buttons(bool bEnable, bool bIsWorklist)
        {
            Log.Debug(PackageID.REPEDIT, "update_workflow_buttons entered");

            // Preliminary sign needs full sign to be available as well. The "end" variants also
            // need the worklist.
            if (bEnable && m_initMode != EditorMode.TextData)
            {
                bool bSignEnabled = Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS);
                bool bPrelSignEnabled = bSignEnabled && Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.PRELIMINARY_SIGN_TRNS);

                Log.Debug(PackageID.REPEDIT, string.Format("update_workflow_buttons sign/confirm={0} prelim sign={1} isworklist={2}", bSignEnabled, bPrelSignEnabled, bIsWorklist));

                m_WorkflowBarModel.SetEnabled("scn.sign", bSignEnabled);
                m_WorkflowBarModel.SetEnabled("scn.confirm", bSignEnabled);
                m_WorkflowBarModel.SetEnabled("scn.preliminary.sign", bPrelSignEnabled);
                m_WorkflowBarModel.SetEnabled("scn.sign.end", bSignEnabled && bIsWorklist);
                m_WorkflowBarModel.SetEnabled("scn.confirm.end", bSignEnabled && bIsWorklist);
            }
        }

        /// <summary>
        /// When sign is not available for this context, preliminary sign is returned without being
        /// checked.
        /// </summary>
        protected override Infra.TransitionID get_allowed_workflow_operation(WLLib.WL_IContext context)
        {
            if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS, Convert.ToInt32(context.ID)))
            {
                return TransitionID.SIGN_TRNS;
            }
            else
            {
                return TransitionID.PRELIMINARY_SIGN_TRNS;
            }
        }

        private void stop_recording()
        {
            Log.Debug(PackageID.REPEDIT, "stop_dictation started");

            // kill current dictation
            if (RepContext.Instance.dictationState == REPINFRA.DictationState.Recording ||
                    RepContext.Instance.dictationState == REPINFRA.DictationState.Playing ||
                        RepContext.Instance.dictationState == REPINFRA.DictationState.Winding)
            {
                try
                {
                    REPINFRA.AudioFactory.Instance.Recorder.Stop();
                }
                catch (Exception ex)
                {
                    Log.Debug(PackageID.REPEDIT, "CreateDocument(): Exception while issuing AudioFactory.Instance.Speech.Stop().", ex);
                }
            }

            Log.Debug(PackageID.REPEDIT, "stop_dictation ended");
        }

        private void manual_synchronization()
        {
            m_SynchronizationManager = REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager;
            synchronize();
        }

        /// <summary>
        /// Nothing happens if the user cancels the folder browser or the folder cannot be set.
        /// </summary>
        private void manual_offline_synchronization()
        {
            m_SynchronizationManager = REPINFRA.AudioFactory.Instance.Speech.OfflineSynchronizationManager;

            if (OfflineSyncDialog.ShowFolderBrowser(LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNCH_SELECT_FOLDER")) !=
                System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            if (set_folder_path())
            {
                synchronize();
            }
        }

        private void show_manual_synchronize_adaptation_message(string err_string)
        {
            Log.Error(PackageID.REPEDIT,
                string.Format("show_manual_synchronize_adaptation_message failed {0}. ",  err_string));

            try
            {
                string msg = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SYNCH_ADAPT_FAILED"), err_string);
                int iActionTken = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, msg, (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref iActionTken);
            }
            catch
            { }
        }

        private bool manual_synchronize_adaptation()
        {
            Log.Notice(PackageID.REPEDIT, "manual_synchronize_adaptation Started.");
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizeAdaptationCompleteEvent += new SynchronizeAdaptationEventHandler(SynchronizationManager_SynchronizeAdaptationCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_MESSAGE"), 0);

            toggle_synchronize_buttons(true);

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizeAdaptationData();
            }
            catch (Exception ex)
            {
                toggle_synchronize_buttons(false);
                SyncProgress.Hide();
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizeAdaptationCompleteEvent -= new SynchronizeAdaptationEventHandler(SynchronizationManager_SynchronizeAdaptationCompleteEvent);
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

                Log.Error(PackageID.REPEDIT, "synchronize failed.", ex);
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_ADAPT_FAILED"), true);
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "manual_synchronize_adaptation Ended.");
            return true;
        }

        private void SynchronizationManager_SynchronizeAdaptationCompleteEvent(object sender, REPINFRA.SynchronizeAdaptationEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SynchronizeAdaptationEventHandler(SynchronizationManager_SynchronizeAdaptationCompleteEvent), new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }

        private void handle_synchronize_adaptation_complete(object o, SynchronizeAdaptationEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "handle_synchronization_complete Started.");
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizeAdaptationCompleteEvent -= new SynchronizeAdaptationEventHandler(SynchronizationManager_SynchronizeAdaptationCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            toggle_synchronize_buttons(false);
            if (args.Result == SpeechAsyncEventArgs.enOperationResult.SUCCESS)
            {
                SyncProgress.TimerShow(9000, LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_COMPLETE"), 100);
            }
            else
            {
                SyncProgress.Hide();
                show_manual_synchronize_adaptation_message(args.ErrorMessage);
            }
            Log.Notice(PackageID.REPEDIT, "handle_synchronization_complete Ended.");
        }

        private void show_manual_export_message(string path, string err_string)
        {
            Log.Error(PackageID.REPEDIT,
                string.Format("show_manual_export_message path: {0} failed. {1}. ", path, err_string));

            try
            {
                string msg = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_EXPORT_VOICE_PROFILE_FAILED"), path, err_string);
                int iActionTken = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, msg, (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref iActionTken);
            }
            catch
            { }
        }

        private bool manual_export()
        {
            Log.Notice(PackageID.REPEDIT, "manual_export Started.");

            if (OfflineSyncDialog.ShowFolderBrowser(LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNCH_EXPORT_FOLDER")) !=
                System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.ExportProfileCompleteEvent += new ExportProfileEventHandler(SynchronizationManager_ExportProfileCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent += new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            SyncProgress.Show(LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_MESSAGE"), 0);

            toggle_synchronize_buttons(true);

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.ExportProfile(OfflineSyncDialog.OfflineSyncPath);
            }
            catch (Exception ex)
            {
                toggle_synchronize_buttons(false);
                SyncProgress.Hide();
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.ExportProfileCompleteEvent -= new ExportProfileEventHandler(SynchronizationManager_ExportProfileCompleteEvent);
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

                Log.Error(PackageID.REPEDIT, "synchronize failed.", ex);
                show_manual_export_message(OfflineSyncDialog.OfflineSyncPath, LanguageSupport.Instance.GetGeneralString("IDS_REP_VOICE_PROFILE_EXPORT_FAILED_TO_START"));
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "manual_export Ended.");
            return true;
        }

        private void SynchronizationManager_ExportProfileCompleteEvent(object sender, REPINFRA.ExportProfileEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new ExportProfileEventHandler(SynchronizationManager_ExportProfileCompleteEvent), new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }

        private void handle_export_complete(object o, ExportProfileEventArgs args)
        {
            Log.Notice(PackageID.REPEDIT, "handle_export_complete Started.");
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.ExportProfileCompleteEvent -= new ExportProfileEventHandler(SynchronizationManager_ExportProfileCompleteEvent);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new SynchronizationProgressHandler(Speech_SynchronizationProgressEvent);

            toggle_synchronize_buttons(false);
            if (args.Result == SpeechAsyncEventArgs.enOperationResult.SUCCESS)
            {
                SyncProgress.TimerShow(9000,
                    string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_EXPORT_PROGRESS_COMPLETE"), OfflineSyncDialog.OfflineSyncPath), 100);
            }
            else
            {
                SyncProgress.Hide();
                show_manual_export_message(OfflineSyncDialog.OfflineSyncPath, args.ErrorMessage);
            }
            Log.Notice(PackageID.REPEDIT, "handle_export_complete Ended.");
        }

        protected override bool can_activate_mic()
        {
            return m_SpeechInitStage == SpeechInitStage.FINAL;
        }
        protected override Status load_from_path(string path,
            bool bTransactionEncrypted)
        {
            RawData textData = null;
            RawData audioData = null;
            RawData syncData = null;
            RawData speechMetaData = null;

            if (REPINFRA.AudioFactory.Instance.Speech.Deserialize(
                path, 
                out textData, 
                out audioData, 
                out syncData, 
                out speechMetaData, 
                bTransactionEncrypted) == Status.SUCCESS)
            {
                try
                {
                    m_editedReport.TextData = textData;
                    m_editedReport.AudioData = audioData;
                    m_editedReport.SyncData = syncData;
                    m_editedReport.SpeechMetaData = speechMetaData;
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "load_from_path failed.", ex);
                    return Status.FAILURE;
                }
                return Status.SUCCESS;
            }
            return Status.FAILURE;
        }

        public override void HandleCommand(object o, BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                case ("reporting.audio.wizard"):
                    start_audio_wizard();
                    e.handled = true;
                    break;
                case ("reporting.training.wizard"):
                    start_initial_training();
                    e.handled = true;
                    break;
                case ("reporting.tools.sync.profile"):
                    // Setting this flag makes the completion handler skip the init state machine
                    // and always show progress. Nothing in this file clears it again.
                    m_bManualSynchronization = true;
                    manual_synchronization();
                    e.handled = true;
                    break;
                case ("reporting.tools.synchronization.progress"):
                    SyncProgress.Toggle();
                    e.handled = true;
                    break;
                case ("reporting.tools.import.profile"):
                    m_bManualSynchronization = true;
                    manual_offline_synchronization();
                    e.handled = true;
                    break;
                case ("reporting.tools.export.profile"):
                    m_bManualSynchronization = true;
                    manual_export();
                    e.handled = true;
                    break;
                case "reporting.tools.accuracy.training":
                    ActivateAccuracyTraining();
                    e.handled = true;
                    break;
                case ("speech.export.complete"):
                    handle_export_complete(o, e as ExportProfileEventArgs);
                    e.handled = true;
                    break;
                case ("speech.state.changed"):
                    DictationStateEventArgs dsargs = e as DictationStateEventArgs;
                    StateChanged(dsargs.NewState);
                    e.handled = true;
                    break;
                case ("speech.synchronization.complete"):
                    handle_synchronization_complete(o, e as SynchronizationEventArgs);
                    e.handled = true;
                    break;
                case ("speech.upload.initial.training.complete"):
                    handle_upload_initial_training_complete(o, e as UploadInitialTrainingEventArgs);
                    e.handled = true;
                    break;
                case ("speech.query.synchronization.complete"):
                    handle_query_synchronization(o, e as QuerySynchronizationEventArgs);
                    e.handled = true;
                    break;
                case ("speech.audio.wizard.complete"):
                    handle_audio_wizard(o, e as AudioWizardEventArgs);
                    e.handled = true;
                    break;
                case ("speech.open.session.complete"):
                    handle_open_session_complete(o, e as OpenSessionEventArgs);
                    e.handled = true;
                    break;
                case "reporting.tools.send.adaptation":
                    manual_synchronize_adaptation();
                    e.handled = true;
                    break;
                case ("speech.synchronize.adaptation.complete"):
                    handle_synchronize_adaptation_complete(o, e as SynchronizeAdaptationEventArgs);
                    e.handled = true;
                    break;
                case ("workflow.ae.shown"):
                    do_speech_init_stage(this, new SpeechAsyncEventArgs());
                    e.handled = true;
                    break;
                case ("reporting.next.field"):
                    REPINFRA.AudioFactory.Instance.Speech.NextField();
                    e.handled = true;
                    break;
                case ("reporting.previous.field"):
                    REPINFRA.AudioFactory.Instance.Speech.PreviousField();
                    e.handled = true;
                    break;
                case ("reporting.toggle.field.selection"):
                    REPINFRA.AudioFactory.Instance.Speech.ToggleField();
                    e.handled = true;
                    break;
                case ("reporting.scratch.that"):
                    REPINFRA.AudioFactory.Instance.Speech.ScratchThat();
                    e.handled = true;
                    break;
                case "reporting.switch.to.command.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.Command);
                    e.handled = true;
                    break;
                case "reporting.switch.to.dictation.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.Dictation);
                    e.handled = true;
                    break;
                case "reporting.switch.to.spelling.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.Spelling);
                    e.handled = true;
                    break;
                case "reporting.switch.to.combined.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.Combined);
                    e.handled = true;
                    break;
                case "reporting.switch.to.template.command.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.TemplateCommand);
                    e.handled = true;
                    break;
                case "reporting.switch.to.pacs.command.dropdownitem":
                    REPINFRA.AudioFactory.Instance.Speech.ActivateRecognizer(REPINFRA.RecognizerType.PACSCommand);
                    e.handled = true;
                    break;
            }

            // Broadcast commands go on to the base even when handled here, so the base class sees
            // them too.
            if (!e.handled || e.IsBroadcast)
            {

                base.HandleCommand(o, e);
            }
        }

        protected override void open_report(bool bReplaceTemplate)
        {
            Log.Info(PackageID.REPEDIT, "open_report started");

            base.open_report(bReplaceTemplate);

            // The accuracy-trainer handler is added only when training is enabled.
            // CloseTextDocument removes it under the same condition.
            if(REPINFRA.AudioFactory.Instance.Speech.IsAccuracyTrainingEnabled)
            {
                DocumentSpeechRecognition doc = m_DocumentManager as DocumentSpeechRecognition;
                if( null != doc )
                {
                    doc.AccuracyTrainerCalled += new AccuracyTrainerCalledHandler(ActivateAccuracyTraining);
                }
            }

            Log.Info(PackageID.REPEDIT, "open_report ended");
        }

        protected override Infra.Status CloseTextDocument(bool bReplaceTags)
        {
            Log.Info(PackageID.REPEDIT, "CloseTextDocument started");

            if(REPINFRA.AudioFactory.Instance.Speech.IsAccuracyTrainingEnabled )
            {
                DocumentSpeechRecognition doc = m_DocumentManager as DocumentSpeechRecognition;
                if(null != doc)
                {
                    doc.AccuracyTrainerCalled -= new AccuracyTrainerCalledHandler(ActivateAccuracyTraining);
                }
            }

            return base.CloseTextDocument(bReplaceTags);
        }

        protected void ActivateAccuracyTraining()
        {
            Log.Info(PackageID.REPEDIT, "ActivateAccuracyTraining started");
            // m_bAccuracyTrainingActive is set only inside activate_accuracy_training. A second
            // request queued before the pool thread starts can pass this check.
            if (m_bAccuracyTrainingActive == false )
            {
                if (REPINFRA.AudioFactory.Instance.Speech.IsOutProcess)
                {
                    // An out-of-process engine runs training on a pool thread, so the UI thread
                    // stays free while Train blocks. The handle is passed as an int because
                    // WaitCallback takes only an object.
                    System.Threading.ThreadPool.QueueUserWorkItem(
                       new System.Threading.WaitCallback(activate_accuracy_training), m_form.Handle.ToInt32());
                }
                else
                {
                    activate_accuracy_training(m_form.Handle.ToInt32());
                }
            }
            Log.Info(PackageID.REPEDIT, "ActivateAccuracyTraining ended");
        }

        protected void activate_accuracy_training(object parentHandle)
        {
            Log.Debug(PackageID.REPEDIT, "activate_accuracy_training started");

            int hwnd = (int)parentHandle;
            // This flag makes PreCancel refuse to dismiss the editor while training runs. It is
            // cleared only after the completion handler has run.
            m_bAccuracyTrainingActive = true;

            try
            {
                // verify whether we can activate the accuracy trainer
                if (REPINFRA.AudioFactory.Instance.Speech.IsTrainingPossible)
                {
                    if (REPINFRA.AudioFactory.Instance.Speech.IsOutProcess)
                    {
                        // UI work must run on the form's thread. Invoke blocks here, so the editor
                        // is protected before training starts.
                        m_form.Invoke(new AccuracyTrainingHandler(HandleAccuracyTrainingStarted));
                    }
                    else
                    {
                        HandleAccuracyTrainingStarted();
                    }

                    // The mic is kept off while the trainer dialog owns audio, and turned back on
                    // after Train returns or throws.
                    REPINFRA.AudioFactory.Instance.Mic.Deactivate();

                    //  start accuracy trainer progress bar 
                    m_form.BeginInvoke(new ActivateAccuracyTrainerProgressBarHandler(ActivateAccuracyTrainerProgressBar), new object[] { new IntPtr(hwnd) });

                    try
                    {
                        // starting accuracy training dialog box
                        REPINFRA.AudioFactory.Instance.Speech.Train(hwnd);
                    }
                    finally
                    {
                        REPINFRA.AudioFactory.Instance.Mic.Activate();
                    }

                    // start upload accuracy training
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(T_UploadAccuracyTraining));
                }
                else
                {
                    // Tell user to start speech.
                    if (REPINFRA.AudioFactory.Instance.Speech.IsOutProcess)
                    {
                        m_form.Invoke(new AccuracyTrainingErrorHandler(show_accuracy_training_info));
                    }
                    else
                    {
                        show_accuracy_training_info();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "accuracy trainer failed, reason: " + ex.Message);
                if (REPINFRA.AudioFactory.Instance.Speech.IsOutProcess)
                {
                    m_form.Invoke(new AccuracyTrainingErrorHandler(show_accuracy_training_error));
                }
                else
                {
                    show_accuracy_training_error();
                }
            }
            // This runs after success, "not possible" and error alike, so the UI is always
            // unblocked and the editor unprotected.
            if (REPINFRA.AudioFactory.Instance.Speech.IsOutProcess)
            {
                m_form.Invoke(new AccuracyTrainingHandler(HandleAccuracyTrainingCompleted));
            }
            else
            {
                HandleAccuracyTrainingCompleted();
            }
            m_bAccuracyTrainingActive = false;
            Log.Info(PackageID.REPEDIT, "activate_accuracy_training ended");
        }

        public void ActivateAccuracyTrainerProgressBar(IntPtr iParentHandle)
        {
            //   create / show the window
            if (null == m_accuracyTrainerProgressBar)
            {
                m_accuracyTrainerProgressBar = new AccuracyTrainerProgressBar();
            }

            m_accuracyTrainerProgressBar.Start(iParentHandle);
        }

        private void show_accuracy_training_error()
        {
            int iActionTaken = 0;
            UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_ACCURACY_TRAINING_ERROR"), (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, ref iActionTaken);
        }
        private void show_accuracy_training_info()
        {
            int iActionTaken = 0;
            UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_ACCURACY_TRAINING_INFO"), (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, ref iActionTaken);
        }
        private void T_UploadAccuracyTraining(object dummy)
        {
            Log.Debug(PackageID.REPEDIT, "UploadAccuracyTrainer entered");

            // This runs on a pool thread, where an exception would end the application, so a
            // failed upload is only logged.
            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadAccuracyTraining();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "UploadAccuracyTrainer failed.", ex);
            }

            Log.Debug(PackageID.REPEDIT, "UploadAccuracyTrainer exit");
        }

        private void HandleAccuracyTrainingStarted ()
        {
            ProduceCommand(this, new BlockUIEventArgs(false));
            m_IEditor.Protect(true, false);
        }

        private void HandleAccuracyTrainingCompleted ()
        {
            ProduceCommand(this, new BlockUIEventArgs(true));
            m_IEditor.Protect(false, false);
            m_IEditor.RestoreFocus();
        }

        protected override DocumentManagerBase create_document_manager()
        {
            // A WAV-based report with no sync data opens as a typing document, unless
            // configuration says to ignore WAV serialization errors.
            if (!ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.IgnoreErrorsInWAVSerialization &&
                    m_initMode == EditorMode.FromWav && m_editedReport.SyncData == RawData.Empty)
            {
                return new DocumentTyping(m_initMode,
                    m_IEditor,
                    m_editedReport,
                    m_form,
                    m_TemplateManager.AutoTextContainer,
                    m_LoadLocalPath,
                    m_recoveryHelper,
                    m_MultipleAccessionsManager,
                    CurrentMasterTemplate,
                    CurrentAddendumMasterTemplate,
                    CurrentPreliminaryMasterTemplate,
                    m_TemplateManager.MasterTemplateContainer,
                    enReportingApplicationType.typing);
            }
            
            return new DocumentSpeechRecognition(m_initMode,
                 m_IEditor,
                 m_editedReport,
                 m_form,
                 m_TemplateManager.AutoTextContainer,
                 m_LoadLocalPath,
                 m_recoveryHelper,
                 m_MultipleAccessionsManager,
                 CurrentMasterTemplate,
                 CurrentAddendumMasterTemplate,
                 CurrentPreliminaryMasterTemplate,
                 m_TemplateManager.MasterTemplateContainer,
                 GetCFGPathExtension());
        }

        protected override EditorBase.EditorBaseHandler create_handler()
        {
            return new EditorSpeechRecognitionHandler(this);
        }

        public override void PreCancel(ref bool bPending)
        {
            if (m_bAccuracyTrainingActive)
            {
                try
                {
                    string msg = LanguageSupport.Instance.GetMsgString("IDS_REP_ACCURACY_TRAINING_EXIT");
                    int iActionTaken = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, msg, (int)eMessageBoxType.OK, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref iActionTaken);
                }
                catch
                { }

                // Cancel is refused during accuracy training. The user is told first, then the
                // exception aborts the workflow operation, and base.PreCancel is not reached.
                throw new Workflow.WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_CANCELLED"),
                    Workflow.WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }
            base.PreCancel(ref bPending);
        }

        protected override void deactivate_document()
        {
            REPINFRA.AudioFactory.Instance.Speech.ActiveDocument = null;
        }

        protected override void handle_replace_template_completed(bool bSuccess)
        {
            base.handle_replace_template_completed(bSuccess);
            REPINFRA.AudioFactory.Instance.Speech.SetReplaceTemplateCompleted(bSuccess);
        }

        protected override void choose_template_if_empty_report()
        {
            // Disposes the RawData returned by TextData. A missing or zero-length text starts a
            // new report from a template.
            using (RawData textData = m_editedReport.TextData)
            {
                if (textData == null || RawData.Empty == textData || textData.length == 0)
                {
                    m_initMode = EditorMode.CreateNewReport;
                    choose_template();
                }
            }
        }

        protected override DictationState GetLastRecordingState()
        {
            return DictationState.RecordStandby;
        }

        /// <summary>
        /// The initial-training flag is saved before configuration is reset to system defaults, and
        /// OnEditorConfigurationResetToSystem puts it back afterwards. Otherwise users would be
        /// asked to train again.
        /// </summary>
        protected void OnEditorConfigurationResettingToSystem(object sender, EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "OnEditorConfigurationResettingToSystem started.");
            m_bInitialTrainingPerformed = REPINFRA.AudioFactory.Instance.Speech.InitialTrainingPerformed;
            Log.Debug(PackageID.REPEDIT, string.Format("OnEditorConfigurationResettingToSystem ended, InitialTrainingPerformed = {0}.", m_bInitialTrainingPerformed));
        }

        protected void OnEditorConfigurationResetToSystem(object sender, EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("OnEditorConfigurationResetToSystem started, InitialTrainingPerformed = {0}.", m_bInitialTrainingPerformed));
            if (m_bInitialTrainingPerformed)
            {
                REPINFRA.AudioFactory.Instance.Speech.InitialTrainingPerformed = true;
            }
            Log.Debug(PackageID.REPEDIT, "OnEditorConfigurationResetToSystem ended.");
        }

        protected override void start_buffer_events()
        {
        }

        protected override void stop_buffer_events()
        {
        }

        private class EditorSpeechRecognitionHandler : EditorAudioBase.EditorAudioBaseHandler
        {
            private bool m_bActivateAccuracyTraining;
            public EditorSpeechRecognitionHandler(EditorBase editor)
                : base(editor)
            {
                CFG_ITree CFG_Local = new UPLib.UP_ManagerClass();
                // Defaults to 1, so the accuracy-training button is shown unless configuration
                // turns it off.
                m_bActivateAccuracyTraining = Convert.ToBoolean(CFG_Local.get_DefaultIntValue("reports\\speech\\accuracy_trainer_active", 1));
            }

            protected override void init_button_manager()
            {
                base.init_button_manager();

                //reporting RIBBON
                //Tools TAB
                BarModel.RegisterTab("reporting.bar.tools");
                BarModel.RegisterPushButton("reporting.audio.wizard");
                BarModel.RegisterPushButton("reporting.tools.sync.profile");
                BarModel.RegisterPushButton("reporting.tools.import.profile");
                BarModel.RegisterPushButton("reporting.tools.export.profile");
                BarModel.RegisterPushButton("reporting.tools.accuracy.training");
                BarModel.SetVisible("reporting.tools.accuracy.training", m_bActivateAccuracyTraining);
                // Export is registered but hidden and disabled, and toggle_synchronize_buttons
                // keeps it disabled.
                BarModel.SetVisible("reporting.tools.export.profile", false);
                BarModel.SetEnabled("reporting.tools.export.profile", false);

                BarModel.RegisterCheckButton("reporting.tools.synchronization.progress");


                //dragon specific buttons
                BarModel.RegisterPushButton("reporting.named.field");
                // These voice-editing buttons start disabled. update_recording_actions enables
                // them only while recording.
                BarModel.SetEnabled("reporting.named.field", false);

                BarModel.RegisterPushButton("reporting.select.field");
                BarModel.SetEnabled("reporting.select.field", false);

                BarModel.RegisterPushButton("reporting.goto.field.start");
                BarModel.SetEnabled("reporting.goto.field.start", false);

                BarModel.RegisterPushButton("reporting.goto.field.end");
                BarModel.SetEnabled("reporting.goto.field.end", false);

                BarModel.RegisterPushButton("reporting.select");
                BarModel.SetEnabled("reporting.select", false);

                BarModel.RegisterPushButton("reporting.select.next");
                BarModel.SetEnabled("reporting.select.next", false);

                BarModel.RegisterPushButton("reporting.select.previous");
                BarModel.SetEnabled("reporting.select.previous", false);

                BarModel.RegisterPushButton("reporting.select.again");
                BarModel.SetEnabled("reporting.select.again", false);

                BarModel.RegisterPushButton("reporting.select.area");
                BarModel.SetEnabled("reporting.select.area", false);

                BarModel.RegisterPushButton("reporting.delete.that");
                BarModel.SetEnabled("reporting.delete.that", false);

                BarModel.RegisterPushButton("reporting.insert.template");
                BarModel.RegisterPushButton("reporting.scratch.that");
                BarModel.RegisterPushButton("reporting.undo.scratch.that");
                BarModel.SetEnabled("reporting.undo.scratch.that", false);


                BarModel.RegisterPushButton("reporting.insert.tag");
                BarModel.SetEnabled("reporting.insert.tag", false);

                BarModel.RegisterPushButton("reporting.switch.to.template.mode");
                BarModel.RegisterPushButton("reporting.switch.to.auto.text.mode");
                BarModel.RegisterPushButton("reporting.switch.to.insert.tag.mode");
                BarModel.SetEnabled("reporting.switch.to.insert.tag.mode", false);
                BarModel.RegisterPushButton("reporting.switch.to.select.mode");



                BarModel.RegisterPushButton("reporting.new.paragraph");
                BarModel.SetEnabled("reporting.new.paragraph", false);
                BarModel.RegisterPushButton("reporting.backspace");
                BarModel.SetEnabled("reporting.backspace", false);

                BarModel.RegisterPushButton("reporting.number.list");
                BarModel.SetEnabled("reporting.number.list", false);
                BarModel.RegisterPushButton("reporting.bullet.list");
                BarModel.SetEnabled("reporting.bullet.list", false);

                BarModel.RegisterPushButton("reporting.cap.that");
                BarModel.SetEnabled("reporting.cap.that", false);
                BarModel.RegisterPushButton("reporting.all.caps");
                BarModel.SetEnabled("reporting.all.caps", false);


                m_WorkflowBarModel.SetVisible("scn.sign", true);
                m_WorkflowBarModel.SetVisible("scn.sign.end", true);
                m_WorkflowBarModel.SetVisible("scn.preliminary.sign", true);

                m_WorkflowBarModel.SetVisible("scn.transcribe", false);
                m_WorkflowBarModel.SetVisible("scn.transcribe.end", false);
                m_WorkflowBarModel.SetVisible("scn.done.transcribe", false);
                m_WorkflowBarModel.SetVisible("scn.done.transcribe.end", false);

                //playback bar
                BarModel.RegisterRibbonBar("reporting.bar.playback");
                BarModel.SetVisible("reporting.bar.playback", PlaybackControlsVisible);
                BarModel.SetEnabled("reporting.bar.playback", true);
                BarModel.SetVisible("reporting.slider", false);
                BarModel.SetVisible("reporting.slider.time", false);

            }
        }

    }
}
