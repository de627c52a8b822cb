/*
 * An abstract editor layer that adds speech recognition to the audio editor. It docks the
 * reporting panes, sends speech commands and the scratch-that shortcut to
 * AudioFactory.Instance.Speech, and switches the mic mapper between dictation and command
 * recognition as document events are registered and unregistered. Opening a session goes through
 * finalize_open_session, which subscribes to speech and dictation-state events and then reports
 * the outcome through init_completed. Dictation state changes arrive from RepContext, are moved to
 * the form's thread, reissued through ProduceCommand, and end in handle_state_changed, which
 * updates the toolbar and runs any priors or procedures insertion that was held back while
 * recording.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using LNGM;
using REPINFRA;
using REPCORE;
using REPUI;
using UILib;

using Qualerex.Infra.LogMinfra.Replacement;
using Talredex;

namespace REPEDIT
{
    /// <summary>
    /// Overrides EditorAudioBase hooks with speech-specific behaviour; concrete editors derive from
    /// it and also get the EditorRecognitionBaseHandler button setup below.
    /// </summary>
    public abstract class EditorRecognitionBase : EditorAudioBase
    {
        /// <summary>
        /// Set by AutomaticPriorsInsertion when a request arrives while recording is on.
        /// handle_automatic_fields_insertion clears it and acts on it once the state becomes
        /// STATE_RECORDING_PAUSED. Because it is a bool, several requests during one recording lead
        /// to a single insertion.
        /// </summary>
        private bool m_bAddPriorsWhenRecordingEnds;
        /// <summary>
        /// Same deferral as m_bAddPriorsWhenRecordingEnds, but for AutomaticProceduresInsertion.
        /// </summary>
        private bool m_bAddProceduresWhenRecordingEnds;
        /// <summary>
        /// Created lazily by SyncProgress on first use; code here reads it only through that
        /// property.
        /// </summary>
        protected IProgressBar m_SyncProgressBar;

        /// <summary>
        /// Adds six docked panes to the form: the priors browser along the bottom and five panes on
        /// the right. Their captions are looked up through LanguageSupport, and the window title is
        /// set last.
        /// </summary>
        protected override void init_layout()
        {
            // browser
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_BROWSER,
                                    BrowserControl.GUID,
                                    m_form.browserControl, 
                                    DevExpress.XtraBars.Docking.DockingStyle.Bottom, 
                                    LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS"), 
                                    334, 
                                    800, 
                                    false);

            // The auto-text, templates, context and structured-fields panes use the Add overload
            // that also takes LayoutManager.PANEL_ID_ORDER; the browser and messages panes do not.
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_AUTO_TEXT,
                ReportingForm.AutoTextGUID,
                LayoutManager.PANEL_ID_ORDER,
                m_form.AutoTextsControl,
                DevExpress.XtraBars.Docking.DockingStyle.Right,
                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS"),
                1000,
                300,
                true);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_TEMPLATES,
              ReportingForm.TemplatesGUID,
              LayoutManager.PANEL_ID_ORDER,
              m_form.TemplateControl,
              DevExpress.XtraBars.Docking.DockingStyle.Right,
              LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES"),
              1000,
              300,
              true);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_MESSAGES_PANE,
                                    ReportingForm.MessagesGUID,
                                    m_form.MessagesControl,
                                    DevExpress.XtraBars.Docking.DockingStyle.Right,          
                                    LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_ALERTS"), 
                                    1000, 
                                    300, 
                                    true);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_CONTEXT,
                ReportingForm.ContextGUID,
                LayoutManager.PANEL_ID_ORDER,
                m_form.ContextPaneControl,
                DevExpress.XtraBars.Docking.DockingStyle.Right,
                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_CONTEXT"),
                1000,
                300,
                true);

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_STRUCTURED_FIELDS,
                ReportingForm.StructuredFieldsGUID,
                LayoutManager.PANEL_ID_ORDER,
                m_form.StructuredFieldsPane,
                DevExpress.XtraBars.Docking.DockingStyle.Right,
                LanguageSupport.Instance.GetGeneralString("IDS_REP_STRUCTURED_FIELDS_PANE"),
                1000,
                300,
                true);

            m_form.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORTING_TITLE");
        }

        /// <summary>
        /// base.InitLayout runs first, so the settings below override whatever the base set for
        /// these items.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();

            //reporting toolbar
            BarModel.SetVisible("reporting.bar.tools", m_bShowToolsTab);

            //always allow to stop recording
            BarModel.SetEnabled("reporting.stop", true);
            // Stop and record are forced on here; from then on update_playback_buttons sets them
            // for each dictation state.
            BarModel.SetEnabled("reporting.record", true);
        }

        /// <summary>
        /// The info alert appears only when three conditions all hold: the start balloon is
        /// enabled, the docked speech progress bar is enabled, and the editor is not yet
        /// INITIALIZED. Otherwise nothing is shown. The display time comes from the same appearance
        /// configuration.
        /// </summary>
        public override void NotifyInitializationStatus()
        {
            // inform user that the procedure (speech initialization) have started:
            if (ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.SpeechInitStartedBalloon)
            {
                if (ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.DockedSpeechProgressBar) // top bar for speech initialize is enabled
                {
                    if (m_bInitialized != EditorInitState.INITIALIZED) //not already initialized
                    {
                        Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_ALERT_MSG_TYPE_INFORMATION,
                                                                            "IDS_SPEECH_INIT_STARTED",
                                                                            LanguageSupport.Instance.GetMsgString("IDS_SPEECH_INIT_TITLE"),
                                                                            LanguageSupport.Instance.GetMsgString("IDS_SPEECH_INIT_STARTED"),
                                                                            ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.SpeechInitStartedBalloonDuration);
                    }
                }
            }
        }

        /// <summary>
        /// If the dictation state is still STATE_WAIT_INIT or STATE_UNDEFINED, speech never got
        /// past setup, so the editor is marked FAILED whatever the status says.
        /// finalize_open_session sets STATE_NOT_RECORD before calling this, which lets its calls
        /// pass the check. fireInitializationCompleted runs last on every path.
        /// </summary>
        protected override void init_completed(InitializationCompletedParams initializationCompletedParams)
        {
            if (RepContext.Instance.dictationState != DictationState.STATE_WAIT_INIT &&
                RepContext.Instance.dictationState != DictationState.STATE_UNDEFINED)
            {
                if (initializationCompletedParams.Status == Infra.Status.STATUS_SUCCESS)
                {
                    // A spooler start failure is only logged; it does not change the
                    // initialization state.
                    if (SpoolerProcess.Instance.Start() != Infra.Status.STATUS_SUCCESS)
                    {
                        Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to start spooler process.");
                    }
                    // The parameterless handle_dictation_pending passes UNINITIALIZED, so when
                    // nothing is pending it changes nothing and returns false, and this branch
                    // marks the editor INITIALIZED. When it returns true, it has already done that
                    // and resumed dictation.
                    if (!handle_dictation_pending())
                    {
                        m_bInitialized = EditorInitState.INITIALIZED;
                        // enable filters in worklist / move edit button to enabled state. 
                        m_uiStates.InitializationFinished();
                    }
                }
                else // initialize failed
                {
                    m_bInitialized = EditorInitState.FAILED;
                }
            }
            else
            {
                Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "speech recognition was not initialized.");
                m_bInitialized = EditorInitState.FAILED;
            }

            fireInitializationCompleted(initializationCompletedParams);
        }

        /// <summary>
        /// Passing UNINITIALIZED means the private overload sets the state only when a dictation is
        /// pending.
        /// </summary>
        protected override bool handle_dictation_pending()
        {
            return handle_dictation_pending(EditorInitState.UNINITIALIZED);
        }

        /// <summary>
        /// Does nothing while m_initMode is NONE. Otherwise it makes the sign buttons the leading
        /// workflow buttons and passes the flags and ButtonConstraint through unchanged.
        /// </summary>
        protected override void update_workflow_buttons(bool bEnable, bool bIsWorklist, bool bSetLeadingButton)
        {
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");
            if (m_initMode != EditorMode.NONE)
            {
                m_WorkflowButtonManager.SetLeadingButton(m_WorkflowButtonManager.SignButtons, bIsWorklist, ButtonConstraint, bEnable, bSetLeadingButton);
            }

            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Works with start_recording. With EnableSetVoiceRecordingTagAfterRecordingUsed off, the
        /// document is marked as voice-used right here. With it on, this does nothing and
        /// start_recording calls SetVoiceRecordingUsed after recording actually starts.
        /// </summary>
        protected override void set_voice_recording_tag()
        {
            if (!ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableSetVoiceRecordingTagAfterRecordingUsed)
            {
                m_DocumentManager.IsSetVoiceUsed = true;
            }
        }

        /// <summary>
        /// Speech-related command ids are sent to the matching AudioFactory.Instance.Speech method
        /// and marked handled. Any other id falls through to the base class.
        /// </summary>
        public override void HandleCommand(object o, BaseEventArgs e)
        {
           
            string strCmdId = e.cmdId;

            switch (strCmdId)
            {
                //Reporting Object Model Events
                case "speech.state.changed":
                    {
                        // Expects this command to carry DictationStateEventArgs; the result of the
                        // `as` cast is used without a null check.
                        DictationStateEventArgs args = e as DictationStateEventArgs;
                        handle_state_changed(args.NewState);
                        e.handled = true;
                    }
                    break;
                //Reporting Audio Events
                case "reporting.field.end":
                    {
                        AudioFactory.Instance.Speech.FieldEnd(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.field.start":
                    {
                        AudioFactory.Instance.Speech.FieldStart(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.toggle.field.selection":
                    {
                        AudioFactory.Instance.Speech.ToggleField(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.scratch.that":
                    {
                        AudioFactory.Instance.Speech.ScratchThat(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.backspace":
                    {
                        AudioFactory.Instance.Speech.Backspace(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.select.next.word":
                    {
                        AudioFactory.Instance.Speech.SelectNextWord(e);
                        e.handled = true;
                    }
                    break;
                case "reporting.select.previous.word":
                    {
                        AudioFactory.Instance.Speech.SelectPreviousWord(e);
                        e.handled = true;
                    }
                    break;
                // Both bookmark events update the speech object's active bookmark only when the
                // factory, the speech object and the typed args are all non-null. They are not
                // marked handled, so the base class always sees them too.
                case "img.bookmark.created.event":
                case "img.bookmark.activated.event":
                    {
                        BaseBookmarkEventArgs baseBookmarkEventArgs = e as BaseBookmarkEventArgs;
                        if (AudioFactory.Instance != null && AudioFactory.Instance.Speech != null && baseBookmarkEventArgs != null)
                        {
                            AudioFactory.Instance.Speech.UpdateActiveBookmark(baseBookmarkEventArgs);
                        }
                    }
                    break;
                default: break;
            }


            // The base class gets the command if nothing above handled it. It also gets every
            // broadcast command, even one already handled here.
            if (!e.handled || e.IsBroadcast)
            {
                base.HandleCommand(o,e);
            }
        }

        /// <summary>
        /// Field navigation is left entirely to the speech object, which receives the original
        /// args.
        /// </summary>
        protected override void NextField(BaseEventArgs args)
        {
            AudioFactory.Instance.Speech.NextField(args);
        }

        protected override void PreviousField(BaseEventArgs args)
        {
            AudioFactory.Instance.Speech.PreviousField(args);
        }

        /// <summary>
        /// Compares the whole KeyData, key plus modifiers, with the configured shortcut. On a match
        /// it raises the same "reporting.scratch.that" command that HandleCommand sends to
        /// Speech.ScratchThat. It also sets Handled and SuppressKeyPress, and it skips the base
        /// shortcut handling.
        /// </summary>
        protected override void HandleShortcuts(object sender, KeyEventArgs e)
        {
            if (e.KeyData == ComponentInfra.Instance.IEditorConfiguration.KeyboardShortcutsConfiguration.ScratchThatShortcut)
            {
                Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "Scratch-That shortcut was pressed");
                ProduceCommand(this, new BaseEventArgs("reporting.scratch.that", Infra.CommandOrigin.COMMAND_ORIGIN_USER));

                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.HandleShortcuts(sender,e);
        }

        /// <summary>
        /// The base closes the document first; then ActiveDocument is cleared so the speech object
        /// no longer refers to the closed document.
        /// </summary>
        protected override void close_document()
        {
            base.close_document();

            AudioFactory.Instance.Speech.ActiveDocument = null;
        }

        /// <summary>
        /// The speech object is told the outcome only after the base has finished its own handling.
        /// </summary>
        protected override void handle_replace_template_completed(bool bSuccess)
        {
            base.handle_replace_template_completed(bSuccess);

            AudioFactory.Instance.Speech.SetReplaceTemplateCompleted(bSuccess);
        }

        /// <summary>
        /// The report counts as empty when its text equals RawData.Empty or has length 0; the using
        /// block disposes the RawData either way. An empty report switches to TEMPLATE mode and
        /// always opens template selection. A non-empty report leaves m_initMode as it is and only
        /// sets IgnoreCurrentTemplate.
        /// </summary>
        protected override void choose_template_if_empty_report()
        {
            using (Qualerex.Wnd.RawData textData = m_editedReport.TextData)
            {
                if (Qualerex.Wnd.RawData.Empty == textData || textData.length == 0)
                {
                    m_initMode = EditorMode.TEMPLATE;

                    // If the report is empty (can happen with replacement, we need to choose template always, so we set this flag to false )
                    m_TemplateManager.IgnoreCurrentTemplate = false;

                    choose_template();
                }
                else
                {
                    // If the report is not empty, we dont want to choose template, so we set this flag to true. 
                    // So template Manager will ignore this template and give replacement the ability to choose a new template. 
                    m_TemplateManager.IgnoreCurrentTemplate = true;
                }

            }
        }

        /// <summary>
        /// Diagnostic aide requests made while recording is on are dropped; they are only logged
        /// and not queued for later.
        /// </summary>
        protected override void UseDiagnosticAide(BookmarkCreatedEventArgs args)
        {
            if (RepContext.Instance.dictationState != DictationState.STATE_RECORDING_ON)
            {
                base.UseDiagnosticAide(args);
            }
            else
            {
                Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "cannot used when recording, ignoring request.");
            }
        }

        /// <summary>
        /// While recording is on, the request is stored in m_bAddPriorsWhenRecordingEnds instead of
        /// being carried out. When the state later becomes STATE_RECORDING_PAUSED,
        /// handle_automatic_fields_insertion clears the flag and calls this method again. The base
        /// insertion then runs, as long as the context is no longer STATE_RECORDING_ON. If neither
        /// automatic-insert setting is enabled, the stored flag is never acted on.
        /// </summary>
        public override void AutomaticPriorsInsertion()
        {
            if (RepContext.Instance.dictationState != DictationState.STATE_RECORDING_ON)
            {
                base.AutomaticPriorsInsertion();
            }
            else
            {
                m_bAddPriorsWhenRecordingEnds = true;
            }


        }

        /// <summary>
        /// Same deferral as AutomaticPriorsInsertion, using m_bAddProceduresWhenRecordingEnds.
        /// </summary>
        public override void AutomaticProceduresInsertion()
        {
            if (RepContext.Instance.dictationState != DictationState.STATE_RECORDING_ON)
            {
                base.AutomaticProceduresInsertion();
            }
            else
            {
                m_bAddProceduresWhenRecordingEnds = true;
            }
        }

        /// <summary>
        /// Wraps err_string in the standard speech-init-failed text and adds no failover line.
        /// </summary>
        protected override void show_init_error_message(string err_string)
        {
            show_init_error_message(err_string, false, false);
        }

        /// <summary>
        /// Recorder events are registered and the mic is mapped to dictation before the base
        /// registers its own document events.
        /// </summary>
        protected override void register_document_events()
        {
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");

            RegisterRecorderEvents();
            MicManager.Instance.mapper.recognizer = RecognizerType.E_DICTATION;

            base.register_document_events();

            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Reverses register_document_events: recorder events are removed and the mic goes back to
        /// the command recognizer. A failure to activate the default command recognizer is logged
        /// and not rethrown, so base unregistration still runs.
        /// </summary>
        protected override void unregister_document_events()
        {
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");

            UnregisterRecorderEvents();
            MicManager.Instance.mapper.recognizer = RecognizerType.E_COMMAND_RECOGNIZER;

            try
            {
                AudioFactory.Instance.Speech.ActivateDefaultCommandRecognizer();
            }
            catch (Exception e)
            {
                Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to activate default command recognizer.", e);
            }

            base.unregister_document_events();

            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Always true for this branch of editors, so the base can tell it is running a speech
        /// recognition session.
        /// </summary>
        protected override bool IsSpeechRecognitionSession()
        {
            return true;
        }

        /// <summary>
        /// Undoes whichever measure on_after_recording_started chose, based on
        /// ProtectWindowDuringDictation: it removes the protection or turns off the dictation
        /// indicators. Unlike on_after_recording_started, it does not check m_initMode. Errors are
        /// logged so the base handler still runs, and the method always returns true.
        /// </summary>
        protected override bool continue_state_changed_handler()
        {
            Log.Info(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");

            if (AudioFactory.Instance.Speech.ProtectWindowDuringDictation)
            {
                try
                {
                    m_IEditor.Protect(false);
                }
                catch (Exception e)
                {
                    Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to remove editor protection.", e);
                }
            }
            else
            {
                try
                {
                    m_IEditor.SetDictationIndicators(false);
                }
                catch (Exception e)
                {
                    Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to disable editor dictation indicators.", e);
                }
            }

            base.continue_state_changed_handler();

            Log.Info(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");

            return true;
        }

        /// <summary>
        /// When m_initMode is NONE, recording starts without protecting the editor or showing
        /// indicators. Otherwise ProtectWindowDuringDictation decides whether the editor is locked
        /// or only shows dictation indicators. Errors are logged and not rethrown.
        /// </summary>
        protected override void on_after_recording_started()
        {
            Log.Info(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");
            if (m_initMode != EditorMode.NONE)
            {
                if (AudioFactory.Instance.Speech.ProtectWindowDuringDictation)
                {
                    // protect the report UI
                    try
                    {
                        m_IEditor.Protect(true);
                    }
                    catch (Exception e)
                    {
                        Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to protect editor.", e);
                    }
                }
                else
                {
                    try
                    {
                        m_IEditor.SetDictationIndicators(true);
                    }
                    catch (Exception e)
                    {
                        Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed to set editor dictation indicators.", e);
                    }
                }
            }

            Log.Info(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Gives the base class STATE_RECORDING_POSTPROCESSING as the last recording state for this
        /// editor family.
        /// </summary>
        protected override DictationState GetLastRecordingState()
        {
            return DictationState.STATE_RECORDING_POSTPROCESSING;
        }

        /// <summary>
        /// When idle, the mic maps to the command recognizer, the same mapping
        /// unregister_document_events sets.
        /// </summary>
        protected override void set_idle_mic_mapping()
        {
            MicManager.Instance.mapper.recognizer = RecognizerType.E_COMMAND_RECOGNIZER;
        }

        /// <summary>
        /// The voice-recording tag is set only when the base reports a successful start, the
        /// configuration flag is on and a document manager exists; the base result is returned
        /// unchanged.
        /// </summary>
        protected override bool start_recording()
        {
            bool ret = base.start_recording();

            // when recording is started from editor, call SetVoiceRecordingUsed if enabled EnableSetVoiceRecordingTagAfterRecordingUsed
            if (ret && ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableSetVoiceRecordingTagAfterRecordingUsed && m_DocumentManager != null)
            {
                m_DocumentManager.SetVoiceRecordingUsed(true);
                Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "SetVoiceRecordingUsed is called to enable m_bIsSetVoiceUsed flag in DocumentmanagerBase after recording started");
            }

            return ret;
        }

        #region Private/Protected Methods
        /// <summary>
        /// Order: speech events are subscribed, the dictation-state handler is attached, the state
        /// is set to STATE_NOT_RECORD so init_completed accepts it, and success is reported. Any
        /// exception on this path shows the error with the switching-to-typing line, reports
        /// STATUS_FAIL with InvokeFailover set, and returns false.
        /// </summary>
        protected virtual bool finalize_open_session()
        {
            Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");

            try
            {
                register_speech_events();

                RepContext.Instance.StateChanged += new StateChangedHandler(context_state_changed);

                RepContext.Instance.dictationState = DictationState.STATE_NOT_RECORD;

                init_completed(new InitializationCompletedParams()
                {
                    Status = Infra.Status.STATUS_SUCCESS,
                    InvokeFailover = false
                });
            }
            catch (Exception e)
            {
                Log.Error(ReportingPackageID.PACKAGE_ID_REP_EDIT, "failed.", e);
                show_init_error_message(LanguageSupport.Instance.GetGeneralString("IDS_REP_OPEN_SESSION_FAILED"), false, true);

                init_completed(new InitializationCompletedParams()
                {
                    Status = Infra.Status.STATUS_FAIL,
                    InvokeFailover = true
                });

                return false;
            }

            Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");

            return true;
        }

        /// <summary>
        /// With is_full_message false, err_string is placed into the IDS_REP_SPEECH_INIT_FAILED
        /// format string. With is_invoke_failover true, a newline and the typing-only notice are
        /// appended. For example, (text, false, true) gives the formatted failure line followed by
        /// the notice on a second line. The value returned through dummy is ignored, and every
        /// exception is swallowed so a failed display never reaches the initialization paths.
        /// </summary>
        protected virtual void show_init_error_message(string err_string, bool is_full_message, bool is_invoke_failover)
        {
            try
            {
                string message = err_string;
                if (!is_full_message)
                {
                    message = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SPEECH_INIT_FAILED"), err_string);
                }

                if (is_invoke_failover)
                {
                    message += "\n" + LanguageSupport.Instance.GetGeneralString("IDS_REP_SPEECH_SWITCHING_TO_TYPING_ONLY");
                }

                int dummy = 0;
                UIHelper.Instance.MessageBox(String.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref dummy);

            }
            catch { }
        }

        /// <summary>
        /// Must stay paired with unregister_speech_events using the same handler methods so the -=
        /// calls remove these subscriptions.
        /// </summary>
        protected void register_speech_events()
        {
            // Command Events
            AudioFactory.Instance.Speech.OnCommand += UI_Device_OnCommand;

            // messages events
            AudioFactory.Instance.Speech.OnError += on_speech_error;
            AudioFactory.Instance.Speech.OnWarning += on_speech_warning;
        }

        protected void unregister_speech_events()
        {
            AudioFactory.Instance.Speech.OnCommand -= UI_Device_OnCommand;

            AudioFactory.Instance.Speech.OnError -= on_speech_error;
            AudioFactory.Instance.Speech.OnWarning -= on_speech_warning;
        }

        /// <summary>
        /// BeginInvoke always queues OnWarning on the form's thread and returns at once, even when
        /// the caller is already on that thread.
        /// </summary>
        protected void on_speech_warning(object sender, SpeechWarningEventArgs args)
        {
            m_form.BeginInvoke(new OnMessageCallback(OnWarning), args);
        }

        /// <summary>
        /// Errors are queued to OnError on the form's thread the same way as warnings.
        /// </summary>
        protected void on_speech_error(object sender, SpeechErrorEventArgs args)
        {
            m_form.BeginInvoke(new OnMessageCallback(OnError), args);
        }
        
        // State Change
        protected delegate void StateChangedCallback(object sender, DictationStateEventArgs args);

        /// <summary>
        /// When called off the form's thread, it queues itself with the same sender and args and
        /// returns. On the form's thread, it reissues the state change through ProduceCommand,
        /// which starts the command handling path.
        /// </summary>
        protected void context_state_changed(object sender, DictationStateEventArgs args)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new StateChangedCallback(context_state_changed), sender, args);
                return;
            }
            ProduceCommand(sender, args);
        }
        
        /// <summary>
        /// Order: the base StateChangedHandler runs first, then the toolbar is updated for the new
        /// state, then any deferred priors or procedures insertion runs.
        /// </summary>
        protected void handle_state_changed(DictationState state)
        {
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, String.Format("entered [state = {0}].", state.ToString()));

            StateChangedHandler();

            update_playback_buttons(state);

            handle_automatic_fields_insertion(state);

            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Returns true when the caller has to wait. In that case parent_window_initialized is
        /// subscribed and later produces "workflow.ae.shown". Returns false when the parent window
        /// is already up, and nothing is subscribed.
        /// </summary>
        protected bool wait_for_show_ae()
        {
            if (UIHelper.Instance.IsParentWindowInitialized)
            {
                Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "parent window was initialized, no need to wait.");

                return false;
            }
            else
            {
                Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "parent window was not initialized yet, waiting...");

                UIHelper.Instance.ParentWindowInitialized += new EventHandler(parent_window_initialized);

                return true;
            }
        }

        /// <summary>
        /// Created on first access as a ProgressBarInvoker whose events are passed on through
        /// ProgressBarProducerEvent and FireProgressBarEvent. There is no locking, and the callers
        /// here reach it only after switching to the form's thread.
        /// </summary>
        protected virtual IProgressBar SyncProgress
        {
            get
            {
                if (m_SyncProgressBar == null)
                {
                    ProgressBarInvoker sprogressbar = new ProgressBarInvoker();
                    sprogressbar.ProgressBarEvent += new ProgressBarEventHandler(ProgressBarProducerEvent);
                    m_SyncProgressBar = sprogressbar;
                }
                return m_SyncProgressBar;
            }
        }

        protected delegate void SynchronizationProgressEventDelegate(int progress_counter);
        /// <summary>
        /// Progress updates from other threads are queued with BeginInvoke, so the caller does not
        /// wait; they are applied in the order they were queued.
        /// </summary>
        protected void Speech_SynchronizationProgressEvent(int progress_counter)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SynchronizationProgressEventDelegate(Speech_SynchronizationProgressEvent), progress_counter);
                return;
            }
            SyncProgress.Progress = progress_counter;
        }

        protected delegate void showSynchronizeProgressBarDelegate(string progressBarText);

        /// <summary>
        /// Unlike progress updates, this uses Invoke, so a calling thread is blocked until the bar
        /// has been shown with progress 0.
        /// </summary>
        protected void show_synchronize_progress_bar(string progressBarText)
        {
            if (m_form.InvokeRequired)
            {
                m_form.Invoke(new showSynchronizeProgressBarDelegate(show_synchronize_progress_bar), progressBarText);
                return;
            }
            SyncProgress.Show(progressBarText,0);
            
        }

        protected void ProgressBarProducerEvent(object o, ProgressBarEventArgs e)
        {
            FireProgressBarEvent(e);
        }

        /// <summary>
        /// Recording on: only stop is enabled and the recording actions are turned on. Paused: all
        /// five transport buttons are enabled and the recording actions are turned off. Playback:
        /// play, forward and rewind are disabled while stop and record stay enabled. Post-playback:
        /// all five are enabled. Any other state leaves the toolbar unchanged, and only the paused
        /// and recording-on cases touch the recording actions.
        /// </summary>
        protected virtual void update_playback_buttons(DictationState state)
        {
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, String.Format("entered [state={0}].", state));

            switch (state)
            {
                case DictationState.STATE_RECORDING_PAUSED:
                    {
                        BarModel.SetEnabled("reporting.play", true);
                        BarModel.SetEnabled("reporting.forward", true);
                        BarModel.SetEnabled("reporting.rewind", true);
                        BarModel.SetEnabled("reporting.stop", true);
                        BarModel.SetEnabled("reporting.record", true);

                        update_recording_actions(false);
                        break;
                    }
                case DictationState.STATE_RECORDING_ON:
                    {
                        BarModel.SetEnabled("reporting.play", false);
                        BarModel.SetEnabled("reporting.forward", false);
                        BarModel.SetEnabled("reporting.rewind", false);
                        BarModel.SetEnabled("reporting.stop", true);
                        BarModel.SetEnabled("reporting.record", false);

                        update_recording_actions(true);
                        break;
                    }
                case DictationState.STATE_PLAYBACK:
                    {
                        BarModel.SetEnabled("reporting.play", false);
                        BarModel.SetEnabled("reporting.forward", false);
                        BarModel.SetEnabled("reporting.rewind", false);
                        BarModel.SetEnabled("reporting.stop", true);
                        BarModel.SetEnabled("reporting.record", true);
                        break;
                    }
                case DictationState.STATE_POST_PLAYBACK:
                    {
                        BarModel.SetEnabled("reporting.play", true);
                        BarModel.SetEnabled("reporting.forward", true);
                        BarModel.SetEnabled("reporting.rewind", true);
                        BarModel.SetEnabled("reporting.stop", true);
                        BarModel.SetEnabled("reporting.record", true);
                        break;
                    }
            }
            Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
        }

        /// <summary>
        /// Enables or disables, as one group, the dictation editing commands that are only enabled
        /// while recording is on.
        /// </summary>
        protected void update_recording_actions(bool bEnable)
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
            BarModel.SetEnabled("reporting.number.list", bEnable);
            BarModel.SetEnabled("reporting.bullet.list", bEnable);
            BarModel.SetEnabled("reporting.restart.number.list", bEnable);
            BarModel.SetEnabled("reporting.cap.that", bEnable);
            BarModel.SetEnabled("reporting.all.caps", bEnable);
        }

        /// <summary>
        /// Does nothing unless automatic priors or procedures insertion is enabled in the field
        /// configuration. Deferred requests run only for STATE_RECORDING_PAUSED. Each flag is
        /// cleared before its insertion method is called again, so that call cannot store the same
        /// request twice.
        /// </summary>
        private void handle_automatic_fields_insertion(DictationState state)
        {
            if (ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.EnableAutomaticInsertPriors || ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.EnableAutomaticInsertProcedures)
            {
                Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, String.Format("entered [state = {0}]", state.ToString()));
                if (state == DictationState.STATE_RECORDING_PAUSED)
                {
                    if (m_bAddPriorsWhenRecordingEnds)
                    {
                        m_bAddPriorsWhenRecordingEnds = false;
                        AutomaticPriorsInsertion();
                    }

                    if (m_bAddProceduresWhenRecordingEnds)
                    {
                        m_bAddProceduresWhenRecordingEnds = false;
                        AutomaticProceduresInsertion();
                    }
                }
                Log.Debug(ReportingPackageID.PACKAGE_ID_REP_EDIT, "complete.");
            }
        }

        /// <summary>
        /// With a dictation pending, the editor is marked INITIALIZED, the UI is notified, and
        /// DictateReport resumes on m_currentStudy, with its out value ignored. The pending flag is
        /// cleared before DictateReport runs, so any nested check sees nothing pending. With
        /// nothing pending, state changes only when bInitialized is INITIALIZED; the wrapper in
        /// this class always passes UNINITIALIZED.
        /// </summary>
        private bool handle_dictation_pending(EditorInitState bInitialized)
        {
            if (m_bDictationPending)
            {
                m_bInitialized = EditorInitState.INITIALIZED;
                m_bDictationPending = false;
                // enable filters in worklist / move edit button to enabled state. 
                m_uiStates.InitializationFinished();

                Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "had pending dictation, resuming.");
                bool bDummy;
                DictateReport(m_currentStudy, out bDummy);
                return true;
            }
            else // no dictation pending
            {
                if (bInitialized == EditorInitState.INITIALIZED)
                {
                    m_bInitialized = bInitialized;
                    // enable filters in worklist / move edit button to enabled state. 
                    m_uiStates.InitializationFinished();
                }
                return false;
            }
        }

        /// <summary>
        /// Unsubscribes first, so the command is produced at most once per wait_for_show_ae
        /// subscription. Removing a new EventHandler works because delegates compare by target and
        /// method.
        /// </summary>
        private void parent_window_initialized(object sender, EventArgs e)
        {
            Log.Notice(ReportingPackageID.PACKAGE_ID_REP_EDIT, "entered.");

            UIHelper.Instance.ParentWindowInitialized -= new EventHandler(parent_window_initialized);

            ProduceCommand(this, new WorkflowAeShownArgs());
        }

        /// <summary>
        /// Carries only the "workflow.ae.shown" command id, produced when a deferred parent window
        /// becomes ready.
        /// </summary>
        private class WorkflowAeShownArgs : BaseEventArgs
        {
            public WorkflowAeShownArgs()
                : base("workflow.ae.shown")
            { }
        }
        #endregion //Private/Protected Methods

        #region protected classes

        /// <summary>
        /// After the base buttons, registers the speech push buttons. Those that
        /// update_recording_actions toggles start disabled, and the rest are registered without a
        /// SetEnabled call here.
        /// </summary>
        protected abstract class EditorRecognitionBaseHandler : EditorAudioBase.EditorAudioBaseHandler
        {
            public EditorRecognitionBaseHandler()
            {
            }

            protected override void init_button_manager()
            {
                base.init_button_manager();

                BarModel.RegisterPushButton("reporting.named.field");
                BarModel.SetEnabled("reporting.named.field", false);

                BarModel.RegisterPushButton("reporting.select.field");
                BarModel.SetEnabled("reporting.select.field", false);

                BarModel.RegisterPushButton("reporting.goto.field.start");
                BarModel.SetEnabled("reporting.goto.field.start", false);

                BarModel.RegisterPushButton("reporting.goto.field.end");
                BarModel.SetEnabled("reporting.goto.field.end", false);

                BarModel.RegisterPushButton("reporting.insert.template");

                BarModel.RegisterPushButton("reporting.scratch.that");

                BarModel.RegisterPushButton("reporting.undo.scratch.that");
                BarModel.SetEnabled("reporting.undo.scratch.that", false);

                BarModel.RegisterPushButton("reporting.hyperlink.loaded.priors");

                BarModel.RegisterPushButton("reporting.new.line");

                BarModel.RegisterPushButton("reporting.hyperlink.last.bookmark");

                BarModel.RegisterPushButton("reporting.add.measurement");

                BarModel.RegisterPushButton("reporting.new.paragraph");
                BarModel.SetEnabled("reporting.new.paragraph", false);

                BarModel.RegisterPushButton("reporting.backspace");

                BarModel.RegisterPushButton("reporting.number.list");
                BarModel.SetEnabled("reporting.number.list", false);

                BarModel.RegisterPushButton("reporting.bullet.list");
                BarModel.SetEnabled("reporting.bullet.list", false);

                BarModel.RegisterPushButton("reporting.restart.number.list");
                BarModel.SetEnabled("reporting.restart.number.list", false);

                BarModel.RegisterPushButton("reporting.cap.that");
                BarModel.SetEnabled("reporting.cap.that", false);

                BarModel.RegisterPushButton("reporting.all.caps");
                BarModel.SetEnabled("reporting.all.caps", false);

                BarModel.RegisterPushButton("reporting.select.next.word");
                BarModel.RegisterPushButton("reporting.select.previous.word");

                BarModel.RegisterPushButton("reporting.insert.procedures");

                BarModel.RegisterPushButton("reporting.hyperlink.last.prior");
            }
        }

        #endregion //protected classes      
    }
}
