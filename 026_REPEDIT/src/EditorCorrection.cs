/*
 * Adapts the dictation editor for correcting an existing report, where recorded audio can be
 * played back but nothing new is recorded. It docks the priors, auto-text and template panels,
 * drives the transport buttons from the recorder state, and switches microphone recognizers to
 * their correction variants. Workflow buttons depend on whether the DONE_CORRECT transition is
 * available, and the nested handler hides the signing and transcribing buttons. Report loading and
 * saving go to a DocumentCorrection built from the editor's current state. The file also defines a
 * plain exception type that wraps a message and an optional inner exception.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace REPEDIT
{
    class EditorCorrection : EditorDictation
    {
        /// <summary>
        /// Docks the priors browser along the bottom edge and the auto-text and template panels on
        /// the right, each titled with a localized string. Both right-hand panels receive
        /// PANEL_ID_ORDER as an extra argument. The final flag is false for the browser and true
        /// for the other two.
        /// </summary>
        protected override void init_layout()
        {
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_BROWSER, REPUI.BrowserControl.GUID, m_form.browserControl,
                                   DevExpress.XtraBars.Docking.DockingStyle.Bottom,
                                   LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS"), 334, 800,
                                   false);
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_AUTO_TEXT, ReportingForm.AutoTextGUID,
                                   LayoutManager.PANEL_ID_ORDER, m_form.AutoTextsControl,
                                   DevExpress.XtraBars.Docking.DockingStyle.Right,
                                   LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS"), 1000, 300,
                                   true);
            m_form.dockingForm.Add(LayoutManager.PANEL_ID_TEMPLATES, ReportingForm.TemplatesGUID,
                                   LayoutManager.PANEL_ID_ORDER, m_form.TemplateControl,
                                   DevExpress.XtraBars.Docking.DockingStyle.Right,
                                   LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES"), 1000, 300,
                                   true);
            m_form.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORTING_TITLE");
        }

        /// <summary>
        /// After the base setup, the transport starts in the stopped layout: play, forward and
        /// rewind are on, and stop is off. Record and the recording-mode toggle are disabled, and
        /// the recording-mode indicator is hidden.
        /// </summary>
        protected override void initialize_editor_ui()
        {
            base.initialize_editor_ui();

            BarModel.SetEnabled("reporting.play", true);
            BarModel.SetEnabled("reporting.forward", true);
            BarModel.SetEnabled("reporting.rewind", true);
            BarModel.SetEnabled("reporting.stop", false);
		    BarModel.SetEnabled("reporting.record", false);
		    BarModel.SetEnabled("reporting.toggle.recording.mode", false);
		    BarModel.SetVisible("reporting.recording.mode", false);
        }

        /// <summary>
        /// When bEnable is false or the editor was opened with no report, the method returns
        /// without changing any button, so they keep their earlier state. For example, with
        /// DONE_CORRECT available and bIsWorklist false, the two done buttons and scn.confirm are
        /// enabled but scn.confirm.end is disabled.
        /// </summary>
        protected override void update_workflow_buttons(bool bEnable, bool bIsWorklist)
        {
	        if (bEnable && m_initMode != REPINFRA.EditorMode.NoReport) {
                // A single DONE_CORRECT check gates both the done and confirm buttons, so both
                // appear and disappear together.
                bool transcriber = Workflow.Workflow.Instance.IsTransitionAvailable(Infra.TransitionID.DONE_CORRECT);
		        m_WorkflowBarModel.SetEnabled("scn.done.transcribe", transcriber);
                m_WorkflowBarModel.SetEnabled("scn.done.transcribe.end", transcriber);

		        m_WorkflowBarModel.SetEnabled("scn.confirm", transcriber);
                m_WorkflowBarModel.SetEnabled("scn.confirm.end", transcriber && bIsWorklist);
	        }
        }

        /// <summary>
        /// Always reports the audio settings as ready, so no initialization path depends on real
        /// settings in this editor.
        /// </summary>
        protected override bool is_audio_settings_initialized()
        {
            return true;
        }

        /// <summary>
        /// context.ID passes through Convert.ToInt32, so an ID that cannot be converted to an int
        /// makes this call throw before any transition is checked.
        /// </summary>
        protected override Infra.TransitionID get_allowed_workflow_operation(WLLib.WL_IContext context)
        {
            // DONE_CORRECT is offered when it is available for this context; otherwise the fallback
            // is always RETURN.
            if (Workflow.Workflow.Instance.IsTransitionAvailable(Infra.TransitionID.DONE_CORRECT, System.Convert.ToInt32(context.ID)))
                return Infra.TransitionID.DONE_CORRECT;
            return Infra.TransitionID.RETURN;
        }

        /// <summary>
        /// If the mapper has no Correction_Idle recognizer, it logs a warning and uses
        /// Dictation_Idle, so the microphone still gets a mapping.
        /// </summary>
        protected override void set_idle_mic_mapping()
        {
            if (REPINFRA.MicManager.Instance.mapper.ContainsRecognizer(REPINFRA.RecognizerType.Correction_Idle)) 
                REPINFRA.MicManager.Instance.mapper.recognizer = REPINFRA.RecognizerType.Correction_Idle;
            else
            {
                Infra.Log.Warning(Infra.PackageID.REPEDIT,
                                  "set_idle_mic_mapping failed to locate correction_idle mic mapping, using default");
                REPINFRA.MicManager.Instance.mapper.recognizer = REPINFRA.RecognizerType.Dictation_Idle;
            }
        }

        /// <summary>
        /// Unlike the idle mapping, this sets Correction without checking that the mapper contains
        /// it.
        /// </summary>
        protected override void set_session_mic_mapping()
        {
            REPINFRA.MicManager.Instance.mapper.recognizer = REPINFRA.RecognizerType.Correction;
        }

        /// <summary>
        /// This value is also passed as the final argument to DocumentCorrection in
        /// create_document_manager.
        /// </summary>
        public override REPINFRA.enReportingApplicationType GetCFGPathExtension()
        {
	        return REPINFRA.enReportingApplicationType.correction;
        }

        /// <summary>
        /// Record stays disabled in every state. Playback and FastForward set the same buttons, and
        /// Record differs from them only by also disabling play. Stop is the one state that
        /// re-enables the slider, lets IsSaveAllowed decide save, and unregisters volume events.
        /// Any state that is not listed changes nothing.
        /// </summary>
        protected override void UpdatePlaybackButtons(REPINFRA.RecorderState state)
        {
            switch (state)
            {
                case REPINFRA.RecorderState.Stop:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", false);
                    BarModel.SetEnabled("reporting.record", false);
					BarModel.SetEnabled("reporting.save", IsSaveAllowed());
                    BarModel.SetEnabled("reporting.slider", true);
                    unregister_volume_events();
                    break;
                case REPINFRA.RecorderState.Record:
                    BarModel.SetEnabled("reporting.play", false);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", false);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                case REPINFRA.RecorderState.Playback:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", false);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                case REPINFRA.RecorderState.FastForward:
                    BarModel.SetEnabled("reporting.play", true);
                    BarModel.SetEnabled("reporting.forward", true);
                    BarModel.SetEnabled("reporting.rewind", true);
                    BarModel.SetEnabled("reporting.stop", true);
                    BarModel.SetEnabled("reporting.record", false);
                    BarModel.SetEnabled("reporting.save", false);
                    BarModel.SetEnabled("reporting.slider", false);
                    register_volume_events();
                    break;
                // FastRewind leaves every button as it is.
                case REPINFRA.RecorderState.FastRewind:
                    break;
            }
        }

        /// <summary>
        /// Supplies the nested handler, which adjusts the workflow buttons and ribbon bars for
        /// correction.
        /// </summary>
        protected override EditorBase.EditorBaseHandler create_handler()
        {
            return new EditorCorrectionHandler(this);
        }

        /// <summary>
        /// The using block disposes the text snapshot after the check. A template is offered when
        /// the text is the Empty sentinel or has zero length.
        /// </summary>
        protected override void choose_template_if_empty_report()
        {
            using (Infra.RawData report = m_editedReport.TextData) {
		        if (report == Infra.RawData.Empty || report.length == 0)
			        choose_template();
	        }
        }

        /// <summary>
        /// Gives the document manager the editor's init mode, report, form, template containers,
        /// recovery helper and the current master, addendum and preliminary templates.
        /// </summary>
        protected override DocumentManagerBase create_document_manager()
        {
	        return new DocumentCorrection(m_initMode, m_IEditor, m_editedReport, m_form, m_TemplateManager.AutoTextContainer,
							            m_LoadLocalPath, m_recoveryHelper, CurrentMasterTemplate, CurrentAddendumMasterTemplate,
										CurrentPreliminaryMasterTemplate, m_MultipleAccessionsManager, m_TemplateManager.MasterTemplateContainer,
										GetCFGPathExtension());
        }

        /// <summary>
        /// Left empty so finishing a dictation never starts a new recording in correction mode.
        /// </summary>
        protected override void start_recording_after_dictate_completes() { }

        /// <summary>
        /// Recovered data replaces the edited report's text directly, with no other processing.
        /// </summary>
        protected override void LoadRecoveryData(Infra.RawData data)
        {
            m_editedReport.TextData = data;
        }

        /// <summary>
        /// Uses the extension defined by m_IEditor rather than a correction-specific one.
        /// </summary>
        protected override string RecoveryFileExt
        {
            get
            {
                return m_IEditor.RecoveryFileExt;
            }
        }

        /// <summary>
        /// Always true, so the periodic recovery write stays active in this editor.
        /// </summary>
        public override bool EnableWriteRecoveryTimer 
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Both recording-mode hooks are empty, which matches the recording-mode toggle being
        /// disabled and hidden.
        /// </summary>
        protected override void toggle_recording_mode() { }
        protected override void update_recording_mode_text_data() { }

        /// <summary>
        /// Reads the value at reports\speech\foot_pedal_model and returns an empty string when no
        /// value is set.
        /// </summary>
        protected override string MicrophoneType
        {
            get
            {
                return m_up_manager.get_DefaultValue("reports\\speech\\foot_pedal_model", string.Empty);
            }
        }

        /// <summary>
        /// Always reports that there is no data, so any check relying on it passes.
        /// </summary>
        protected override bool VerifyNoData()
        {
            return true;
        }

        /// <summary>
        /// Nothing is preserved here, because this editor never records audio of its own.
        /// </summary>
        protected override void preserve_audio_document() { }

        /// <summary>
        /// Record is disabled again after the base layout, so it stays off even if the base layout
        /// turns it on.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();

            BarModel.SetEnabled("reporting.record", false);
        }

        /// <summary>
        /// Handler that changes the base audio handler's button setup for correction.
        /// </summary>
        private class EditorCorrectionHandler : EditorAudioBase.EditorAudioBaseHandler
        {
            public EditorCorrectionHandler(EditorBase editor) : base(editor) { }

            /// <summary>
            /// After the base setup, the sign, preliminary-sign and transcribe buttons are hidden,
            /// and both done-transcribe buttons are shown. Each ribbon bar is registered before its
            /// visibility is set. The playback bar is the only one that can be visible, depending
            /// on PlaybackControlsVisible.
            /// </summary>
            protected override void init_button_manager()
            {
                base.init_button_manager();

                m_WorkflowBarModel.SetVisible("scn.sign", false);
                m_WorkflowBarModel.SetVisible("scn.sign.end", false);
                m_WorkflowBarModel.SetVisible("scn.preliminary.sign", false);
                m_WorkflowBarModel.SetVisible("scn.transcribe", false);
                m_WorkflowBarModel.SetVisible("scn.transcribe.end", false);

                m_WorkflowBarModel.SetVisible("scn.done.transcribe", true);
                m_WorkflowBarModel.SetVisible("scn.done.transcribe.end", true);

                BarModel.RegisterRibbonBar("reporting.bar.tools");
                BarModel.SetVisible("reporting.bar.tools", false);
                BarModel.RegisterRibbonBar("reporting.bar.modes");
                BarModel.SetVisible("reporting.bar.modes", false);
                BarModel.RegisterRibbonBar("reporting.bar.playback");
                BarModel.SetVisible("reporting.bar.playback", PlaybackControlsVisible);
                BarModel.SetEnabled("reporting.bar.playback", true);
                BarModel.RegisterRibbonBar("reporting.bar.audio");
                BarModel.SetVisible("reporting.bar.audio", false);
            }
        }
    }

    /// <summary>
    /// Wraps ApplicationException with a message-only constructor and one that keeps an inner
    /// exception.
    /// </summary>
    public class EditorException : System.ApplicationException
    {
        public EditorException(string message)
            : base(message)
        {
        }

        public EditorException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
