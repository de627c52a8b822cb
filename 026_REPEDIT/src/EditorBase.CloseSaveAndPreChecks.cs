using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using REPINFRA;
using UILib;
using Infra;
using Workflow;
using LNGM;
using WLLib;
using Talredex;
using WNDA;
using WNDM;
using REPSTOR;
using REPUI;
using SECMCOMLib;


namespace REPEDIT
{
    public abstract partial class EditorBase : AbstractExecuter, IEditorApplication
    {
        #region Workflow Interface

        #region Close async

        /// <summary>
        /// Stage machine for closing the report, entered from the transcribe and done-transcribe
        /// transitions and re-entered from handle_close_complete. Each case moves
        /// m_CloseReportStage on before doing its work, so a re-entry continues at the next stage
        /// instead of repeating this one. Returning with bPending true tells the workflow to wait.
        /// Leaving the loop, by reaching FINAL or by failure, always ends in
        /// complete_async_operation.
        /// </summary>
        protected void perform_async_close(bool bFailed, string ErrorMessage, ref bool bPending)
        {
            debug_async_stage("perform_async_close", bFailed, ErrorMessage, bPending);
            while (m_CloseReportStage != WorkflowStage.FINAL && !bFailed)
            {
                Log.Debug(PackageID.REPEDIT, string.Format("perform_async_close: m_CloseReportStage = {0}", m_CloseReportStage));
                switch (m_CloseReportStage)
                {
                    case WorkflowStage.INITIAL:
                        m_DocumentManager.PrepareForStore();

                        // Cleared first so that a pass with nothing to wait for reports
                        // completion. It is set back to true only on the early-return paths.
                        bPending = false;
                        m_CloseReportStage = WorkflowStage.STOP_RECORDING;

                        try
                        {
                            // Layout saving and hiding are each guarded on their own, so a UI
                            // failure is logged but never stops the close.
                            m_LayoutManager.SaveLayout(DockingFormUtils.enSaveLayoutType.SAVE_TO_MEMORY);
                            Log.Debug(PackageID.REPEDIT, "perform_async_close: layout saved.");
                        }
                        catch (Exception ex)
                        {
                            Log.Error(PackageID.REPEDIT, "perform_async_close failed to save layout.", ex);
                        }

                        try
                        {
                            m_form.Hide();
                            Log.Debug(PackageID.REPEDIT, "perform_async_close: editor form hidden.");
                        }
                        catch (Exception ex)
                        {
                            Log.Error(PackageID.REPEDIT, "perform_async_close failed to hide editor form.", ex);
                        }

                        // If the recorder has to stop first, the method returns here. The stage is
                        // already STOP_RECORDING, so the next call resumes from there.
                        if (stop_before_transition())
                        {
                            Log.Debug(PackageID.REPEDIT, "perform_async_close pending stop recording");
                            bPending = true;
                            return;
                        }

                        Log.Debug(PackageID.REPEDIT, "perform_async_close: no need to stop before transition.");
                        break;
                    case WorkflowStage.STOP_RECORDING:
                        m_CloseReportStage = WorkflowStage.SAVE;
                        // Subscribe before enqueueing so a completion raised during EnqueueClose
                        // is not missed.
                        m_DocumentManager.CloseCompleteEvent += new DocumentManagerBase.CloseCompleteHandler(m_DocumentManager_CloseCompleteEvent);
                        deactivate_document();
                        if (m_DocumentManager.EnqueueClose(m_closeFinalTransition) != Status.SUCCESS)
                        {
                            // Delegates compare by target and method, so a new delegate instance
                            // removes the handler added above.
                            m_DocumentManager.CloseCompleteEvent -= new DocumentManagerBase.CloseCompleteHandler(m_DocumentManager_CloseCompleteEvent);
                            bFailed = true;
                        }
                        else
                            m_iSavePending++;
                        // When the manager does not wait for the enqueue, the loop goes straight
                        // on to SAVE and closes the editor while the store finishes in the
                        // background.
                        if (m_DocumentManager.WaitForEnqueueCompletion && !bFailed)
                        {
                            Log.Debug(PackageID.REPEDIT, "perform_async_close pending save.");
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.SAVE:
                        m_CloseReportStage = WorkflowStage.FINAL;

                        close_editor();
                        // Storage is cleared only after close_editor, once nothing in the editor
                        // still reads from it.
                        m_storage.Clear();
                        break;
                }
            }

            complete_async_operation(bFailed, ErrorMessage);
        }

        /// <summary>
        /// The document manager may raise this off the UI thread. BeginInvoke re-posts it to the
        /// form's thread without blocking the raiser, and the handling then goes through the
        /// command queue.
        /// </summary>
        void m_DocumentManager_CloseCompleteEvent(object sender, DocumentManagerBase.CloseEventArgs e)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new DocumentManagerBase.CloseCompleteHandler(m_DocumentManager_CloseCompleteEvent), new object[] { sender, e });
                return;
            }

            this.ProduceCommand(sender, e);
        }

        /// <summary>
        /// Runs on the UI thread for every enqueued close. The close stage machine is resumed only
        /// when it was left waiting; otherwise the editor is already closed and this only finishes
        /// the background save.
        /// </summary>
        void handle_close_complete(object sender, DocumentManagerBase.CloseEventArgs e)
        {
            DocumentManagerBase dm = sender as DocumentManagerBase;
            // Taken from sender rather than m_DocumentManager, because the field may already refer
            // to another manager by the time the background save completes.
            dm.CloseCompleteEvent -= new DocumentManagerBase.CloseCompleteHandler(m_DocumentManager_CloseCompleteEvent);
            m_iSavePending--;
            bool bPending;
            if (dm.WaitForEnqueueCompletion)
            {
                bPending = false;
                perform_async_close((e.Status != Status.SUCCESS), e.ErrorMessage, ref bPending);
            }

            resume_recorder();
            if (e.Status != Status.SUCCESS)
                show_background_error_message(LanguageSupport.Instance.GetMsgString("IDS_REP_SAVE_FAILED"), sender, e);

            // The manager is dropped and disposed only after the resumed close and the error
            // message have used it.
            m_lstDocumentManagers.Remove(dm);
            dm.Dispose();

            WNDM_UiEventArgs args = new WNDM_UiEventArgs();
            // Tells listeners that a pending save has finished, whether it succeeded or failed.
            args.ToolID = "workflow.pending.save.complete";
            ProduceClick(args);
        }

        #endregion // Close async

        #region Transcribe async

        public override void PerformTranscribe(ref bool bPending)
        {
            // Batch editing has no open document to close, so the transition goes on without
            // waiting.
            if (is_batch_mode())
            {
                bPending = false;
                return;
            }

            bPending = true;
            // The stage is reset on each call so a previous close left at FINAL does not skip the
            // machine.
            m_CloseReportStage = WorkflowStage.INITIAL;
            // The transition to run once the queued close is stored; it is read in the
            // STOP_RECORDING stage.
            m_closeFinalTransition = TransitionID.TRANSCRIBE_TRNS;
            perform_async_close(false, string.Empty, ref bPending);
        }

        #endregion // Transcribe async

        #region DoneTranscribe async

        public override void PerformDoneTranscribe(ref bool bPending)
        {
            if (is_batch_mode())
            {
                bPending = false;
                return;
            }

            bPending = true;
            m_CloseReportStage = WorkflowStage.INITIAL;
            // Same close sequence as transcribe; only the final transition differs.
            m_closeFinalTransition = TransitionID.DONETRANSCRIBE_TRNS;
            perform_async_close(false, string.Empty, ref bPending);
        }

        #endregion // DoneTranscribe async

        #region Hold async

        public override void PerformHold(ref bool bPending)
        {
            bPending = false;
        }

        #endregion // Hold async

        #region Cancel async

        public override void PerformCancel(ref bool bPending) 
        {
            Log.Notice(PackageID.REPEDIT, "PerformCancel entered");

            // In batch mode a cancel still runs the full teardown while a load is pending, so the
            // load is not left half done.
            if (is_batch_mode() && !m_bLoadPending)
            {
                bPending = false;
                Log.Debug(PackageID.REPEDIT, "PerformCancel batch mode is on  - return");
                return;
            }

            // Set by PreCancel when the user chose to save on dismiss. The cancel then runs as a
            // close, because PreCancel already switched the transition to close.
            if (m_bSaveDuringDismiss)
            {
                Log.Debug(PackageID.REPEDIT, "PerformCancel Initiate PerformClose");
                PerformClose(ref bPending);
            }
            else
            {
                m_CancelReportStage = WorkflowStage.INITIAL;
                Log.Debug(PackageID.REPEDIT, "PerformCancel Initiate perform_async_cancel");
                perform_async_cancel(false, string.Empty, ref bPending);
            }

            Log.Notice(PackageID.REPEDIT, "PerformCancel ended");
        }

        #endregion // Cancel async

        #region Save async

        public override void PerformSave(ref bool bPending)
        {
            m_SaveReportStage = WorkflowStage.INITIAL;
            perform_async_save(false, string.Empty, ref bPending);
        }

        #endregion // Save async

        #region Async Cancel operation

        /// <summary>
        /// Stage machine for discarding the report. It can pause for the recorder to stop or for an
        /// async text document close; Document_closedEvent resumes it at CLOSE_DOCUMENT.
        /// </summary>
        protected void perform_async_cancel(bool bFailed, string ErrorMessage, ref bool bPending)
        {
            while (m_CancelReportStage != WorkflowStage.FINAL && !bFailed)
            {
                Log.Debug(PackageID.REPEDIT, "perform_async_cancel STAGE = " + m_CancelReportStage);
                switch (m_CancelReportStage)
                {
                    case WorkflowStage.INITIAL:
                        bPending = false;
                        m_CancelReportStage = WorkflowStage.STOP_RECORDING;

                        // The layout is captured only while the form is shown. A hidden form, as
                        // during a pending load, would record an unusable layout.
                        if (m_form.Visible)
                        {
                            try
                            {
                                m_LayoutManager.SaveLayout(DockingFormUtils.enSaveLayoutType.SAVE_TO_MEMORY);
                            }
                            catch (Exception ex)
                            {
                                Log.Error(PackageID.REPEDIT, "perform_async_cancel failed to save layout.", ex);
                            }

                            try
                            {
                                m_form.Hide();
                            }
                            catch (Exception ex)
                            {
                                Log.Error(PackageID.REPEDIT, "perform_async_cancel failed to hide editor form.", ex);
                            }
                        }

                        if (stop_before_transition())
                        {
                            Log.Debug(PackageID.REPEDIT, "perform_async_cancel pending stop recording");
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.STOP_RECORDING:
                        m_CancelReportStage = WorkflowStage.CLOSE_DOCUMENT;
                        deactivate_document();
                        bool bAsync;
                        // With an async editor the close finishes in Document_closedEvent.
                        // Returning here leaves the stage at CLOSE_DOCUMENT for that resume.
                        close_document_manager(out bAsync);
                        if (bAsync)
                        {
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.CLOSE_DOCUMENT:
                        m_CancelReportStage = WorkflowStage.FINAL;

                        if (m_DocumentManager != null)
                            m_DocumentManager.RemoveFromUI();
                        else
                            Log.Error(PackageID.REPEDIT, "perform_async_cancel document manager is null - cannot remove UI");

                        close_editor();
                        m_storage.Clear();
                        // true disposes the manager and clears every reference to it; this runs
                        // after close_editor and RemoveFromUI have used it.
                        remove_document_manager(true);
                        break;
                }
            }
            // Recovery is dismissed and the recorder resumed even after a failed or partial
            // cancel, so neither is left held.
            m_recoveryHelper.Dismiss();
            resume_recorder();

            complete_async_operation(bFailed, ErrorMessage);
        }

        /// <summary>
        /// bAsync is true only when the text close succeeded and the editor closes asynchronously.
        /// A failed close unsubscribes and returns false, so the caller goes on at once.
        /// </summary>
        void close_document_manager(out bool bAsync)
        {
            Log.Debug(PackageID.REPEDIT, "close_document_manager() started.");

            bAsync = false;
            if (m_DocumentManager != null)
            {
                // Audio goes first, then the template registration, while
                // m_DocumentManager.Document is still valid.
                close_audio_document();
                m_DocumentManager.RemoveAudioDocument();
                m_TemplateManager.UnregisterDocument(m_DocumentManager.Document);
                if (m_IEditor.IsAsync)
                    m_DocumentManager.ClosedTextDocumentEvent += new ClosedHandler(Document_closedEvent);
                if (CloseTextDocument(false) != Status.SUCCESS)
                {
                    if (m_IEditor.IsAsync)
                        m_DocumentManager.ClosedTextDocumentEvent -= new ClosedHandler(Document_closedEvent);
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, "close_document_manager() a-sync exit.");
                    bAsync = m_IEditor.IsAsync;
                    return;
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "close_document_manager() is uninitialized.");
            }

            Log.Debug(PackageID.REPEDIT, "close_document_manager() exit.");
        }


        /// <summary>
        /// Override point for editors that keep audio across a close.
        /// </summary>
        protected virtual void close_audio_document()
        {
            m_DocumentManager.CloseAudioDocument();
        }

        protected virtual void preserve_audio_document()
        {
        }

        /// <summary>
        /// With false, only the tracking list loses the manager; the field, layout link and the
        /// object itself stay alive.
        /// </summary>
        private void remove_document_manager(bool bRemoveReference)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("remove_document_manager entered bRemoveReference={0}", bRemoveReference));

            if (m_DocumentManager != null)
            {
                m_lstDocumentManagers.Remove(m_DocumentManager);
                if (bRemoveReference)
                {
                    // The layout's reference is cleared before Dispose so the layout manager never
                    // points at a disposed manager.
                    m_LayoutManager.DocumentManager = null;
                    m_DocumentManager.Dispose();
                    m_DocumentManager = null;
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "remove_document_manager already removed.");
            }

            Log.Debug(PackageID.REPEDIT, "remove_document_manager exit.");
        }

        /// <summary>
        /// Shared completion for every async text close. A pending error close comes first, then
        /// replace-template and load-local when either is waiting at its close stage; anything else
        /// resumes the cancel machine.
        /// </summary>
        void Document_closedEvent(object sender, ReadyEventArgs e)
        {
            // Unsubscribed first so a later close on the same manager does not run this handler
            // twice.
            m_DocumentManager.ClosedTextDocumentEvent -= new ClosedHandler(Document_closedEvent);

            if (m_errorEventArgs != null)
            {
                continue_close_editor_on_error();
                return;
            }

            if (m_ReplaceTemplateStage == ReplaceStage.CLOSE_DOCUMENT)
            {
                string sMessage = string.Empty;
                if (e.Failed)
                    sMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_CLOSE_FAILED");
                replace_template(sender, new AsyncStageArgs(e.Failed, sMessage));
            }
            else if (m_LoadLocalStage == ReplaceStage.CLOSE_DOCUMENT)
            {
                string sMessage = string.Empty;
                if (e.Failed)
                    sMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_CLOSE_FAILED");
                load_local(sender, new AsyncStageArgs(e.Failed, sMessage));
            }
            else
            {
                resume_async_stage(sender, WorkflowStage.CLOSE_DOCUMENT, false, string.Empty);
            }
        }
        #endregion // Async Cancel operation

        #region Async Save operation

        /// <summary>
        /// Stage machine for an in-place save. The SAVE stage runs when handle_save_complete
        /// resumes it after the queued save finishes.
        /// </summary>
        protected void perform_async_save(bool bFailed, string ErrorMessage, ref bool bPending)
        {
            while (m_SaveReportStage != WorkflowStage.FINAL && !bFailed)
            {
                switch (m_SaveReportStage)
                {
                    case WorkflowStage.INITIAL:
                        bPending = false;
                        m_SaveReportStage = WorkflowStage.STOP_RECORDING;
                        // Disables save and blocks the UI until the code after the loop re-enables
                        // it.
                        buttons_on_save(false);

                        if (stop_before_transition())
                        {
                            Log.Debug(PackageID.REPEDIT, "perform_async_cancel pending stop recording");
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.STOP_RECORDING:
                        m_SaveReportStage = WorkflowStage.SAVE;
                        // The save token must be set before enqueueing. A failure stops the save
                        // with a resource key as the message.
                        if (m_DocumentManager.SetReportSaveToken(m_currentStudy) != Status.SUCCESS)
                        {
                            ErrorMessage = "IDS_REP_TOKEN_SAVE_FAILED";
                            bFailed = true;
                        }
                        else
                        {
                            m_DocumentManager.SaveCompleteEvent += new DocumentManagerBase.SaveCompleteHandler(m_DocumentManager_SaveCompleteEvent);
                            Status status = m_DocumentManager.EnqueueSave();
                            // A failure to enqueue ends the save here; otherwise it waits for
                            // SaveCompleteEvent.
                            if (status == Status.FAILURE)
                            {
                                m_DocumentManager.SaveCompleteEvent -= new DocumentManagerBase.SaveCompleteHandler(m_DocumentManager_SaveCompleteEvent);
                                Log.Error(PackageID.REPEDIT, "perform_async_save failed to save report.");
                                ErrorMessage = "IDS_REP_SESSION_SAVE_FAILED";
                                bFailed = true;
                            }

                            if (!bFailed)
                            {
                                bPending = true;
                                m_iSavePending++;
                                return;
                            }
                        }
                        break;
                    case WorkflowStage.SAVE:
                        m_SaveReportStage = WorkflowStage.FINAL;
                        // Builds a fresh report from the edited one and pushes its core into the
                        // session context, so the context reflects what was just saved.
                        Report tmpReport = new Report(m_editedReport.parentProcedure, ReportStorageConfigurationImp.Instance);
                        m_editedReport.PrepareForSave(m_session_context.User, m_secm_if.GetUserDetails().FirstName(), m_secm_if.GetUserDetails().LastName(), m_session_context.CurrentStatus, tmpReport);
                        m_session_context.Update(tmpReport.GetCore());
                        break;
                }
            }
            // Reset so the next PerformSave, or a repeated save, starts from the top. The early
            // returns above leave the stage as is for the resume.
            m_SaveReportStage = WorkflowStage.INITIAL;
            // Save is enabled again only if the workflow still allows it in the current state.
            buttons_on_save(Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SAVE_TRNS));
            if (bFailed)
            {
                try
                {
                    int dummy = 0;
                    // Message box failures are ignored so the save result handling still
                    // completes.
                    UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_SESSION_SAVE_FAILED"),
                                               1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, ref dummy);
                }
                catch { }
            }
            else
            {
                Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVED_REPORT"),
                                                        5000);
                // Marks the current content as the baseline; together with m_bReportWasSaved this
                // stops the unchanged-data prompt at sign.
                if (m_DocumentManager.Document != null)
                    m_DocumentManager.Document.FreezeUnchangedData();

                m_bReportWasSaved = true;
            }
        }

        void buttons_on_save(bool bEnable)
        {
            BarModel.SetEnabled("reporting.save", bEnable);
            ProduceCommand(this, new BlockUIEventArgs(bEnable));
        }

        /// <summary>
        /// Marshals to the UI thread and routes through the command queue, like the close handler.
        /// </summary>
        void m_DocumentManager_SaveCompleteEvent(object sender, DocumentManagerBase.SavedEventArgs e)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new DocumentManagerBase.SaveCompleteHandler(m_DocumentManager_SaveCompleteEvent), new object[] { this, e });
                return;
            }

            this.ProduceCommand(sender, e);
        }

        void handle_save_complete(object sender, DocumentManagerBase.SavedEventArgs e)
        {
            m_DocumentManager.SaveCompleteEvent -= new DocumentManagerBase.SaveCompleteHandler(m_DocumentManager_SaveCompleteEvent);
            // Pairs with the increment in the STOP_RECORDING stage.
            m_iSavePending--;
            bool bFailed = false;
            string loMessage = string.Empty;
            Log.Notice(PackageID.REPEDIT, "PERFORMANCE m_DocumentManager_SaveCompleteEvent after SaveReport");
            resume_recorder();
            if (e.Status != Status.SUCCESS)
            {
                bFailed = true;
                loMessage = e.ErrorMessage;
            }
            else
            {
                m_MultipleAccessionsManager.HandleSaveCompleteSuccessfully();
            }

            // The audio document is restarted on success and on failure, before the machine
            // resumes.
            m_DocumentManager.RestartAudioDocument();
            resume_async_stage(sender, WorkflowStage.SAVE, bFailed, loMessage);

            WNDM_UiEventArgs args = new WNDM_UiEventArgs();
            args.ToolID = "workflow.pending.save.complete";
            ProduceClick(args);
        }
        #endregion // Async Save operation

        #region convert language

        public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
        }


        public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
            bPending = false;

            // Only the CONCAT activity is handled. A tag that fails is logged and the remaining
            // tags are still applied.
            if (activity.Equals("CONCAT", StringComparison.OrdinalIgnoreCase))
            {
                if (is_batch_mode())
                    return;

                foreach (KeyValuePair<string, string> item in properties)
                {
                    try
                    {
                        m_editedReport.ConcatTag(item.Key, item.Value);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(PackageID.REPEDIT, "PerformPostTransitionActivity failed to concat tag [" + item.Key + "," + item.Value + "]", ex);
                    }
                }
            }
        }
        #endregion //convert language

        protected bool is_batch_mode()
        {
            return m_initMode == EditorMode.Batch;
        }
        #endregion //Workflow Interface


        #region PreSign

        public override void PreSign(ref bool bPending)
        {
            m_PreSignReportStage = WorkflowStage.INITIAL;
            perform_async_pre_sign(false, string.Empty, ref bPending);
        }

        /// <summary>
        /// When auto concurrency is enabled, concurrency is turned off for slow networks. A missing
        /// manager, report or procedure counts as not slow.
        /// </summary>
        private void ValidateNetworkSpeedForTransaction()
        {
            if (m_bEnableAutoSetSupportsConcurrency)
            {
                Log.Debug(PackageID.REPEDIT, "ValidateNetworkSpeedForTransaction() started.");
                bool slowNetwork = false;
                if (m_DocumentManager != null && m_DocumentManager.Report != null &&
                    m_DocumentManager.Report.parentProcedure != null)
                {
                    slowNetwork = m_DocumentManager.Report.parentProcedure.IsSlowNetwork;
                }
                Log.Debug(PackageID.REPEDIT, "ValidateNetworkSpeedForTransaction() - SupportsConcurrency=" + (!slowNetwork).ToString());
                Workflow.Workflow.Instance.SetSupportsConcurrency(!slowNetwork);
                Log.Debug(PackageID.REPEDIT, "ValidateNetworkSpeedForTransaction() finished.");
            }
        }

        /// <summary>
        /// Checks run in a fixed order: token, mandatory fields, save prompt, distribution
        /// validity, default fields, unchanged-data and password prompts, then running
        /// transactions. The first failure stops the chain and sets a reason code for the workflow.
        /// </summary>
        protected void perform_async_pre_sign(bool bFailed, string ErrorMessage, ref bool bPending)
        {
            WorkflowReasonCode reasonCode = WorkflowReasonCode.UNDEFINED;
            while (m_PreSignReportStage != WorkflowStage.FINAL && !bFailed)
            {
                switch (m_PreSignReportStage)
                {
                    case WorkflowStage.INITIAL:
                        bPending = false;
                        m_PreSignReportStage = WorkflowStage.STOP_RECORDING;

                        if (stop_before_transition())
                        {
                            Log.Debug(PackageID.REPEDIT, "perform_async_pre_sign pending stop recording");
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.STOP_RECORDING:
                        // The machine moves straight to FINAL; the checks below never pause.
                        m_PreSignReportStage = WorkflowStage.FINAL;
                        bPending = false;

                        if (m_DocumentManager.SetReportSaveToken(m_currentStudy) != Status.SUCCESS)
                        {
                            ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_TOKEN");
                            bFailed = true;
                            reasonCode = WorkflowReasonCode.LOCK_FAILURE;
                        }
                        else if (!is_batch_mode())
                        {
                            if (!m_DocumentManager.Document.CheckMandatoryFields())
                            {
                                ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_MISSING_MANDATORY_FIELDS");
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.INVALID_STATE;
                            }
                            else if (!VerifySave())
                            {
                                ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_CANCELLED");
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.USER_ABORT;
                            }
                        }

                        if (!bFailed)
                        {
                            if (!CheckIfDistributable(out ErrorMessage))
                            {
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.INVALID_STATE;
                            }
                            else if (!CheckDefaultFields())
                            {
                                ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEXT_OUT_OF_FIELDS");
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.INVALID_STATE;
                            }
                            else if (!VerifyUnchangedData() || !VerifySign())
                            {
                                ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_CANCELLED");
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.USER_ABORT;
                            }
                            else if (CheckRunningTransaction())
                            {
                                ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_IN_PROGRESS_TITLE");
                                bFailed = true;
                                reasonCode = WorkflowReasonCode.USER_ABORT;
                            }
                        }
                        break;
                }
            }

            // The recorder is resumed only on failure; on success it stays stopped for the sign.
            if (bFailed)
                resume_recorder();

            complete_async_operation(bFailed, ErrorMessage, reasonCode);            
            // Runs after completion, even when the pre-sign failed.
            ValidateNetworkSpeedForTransaction();
        }

        /// <summary>
        /// Returns true, after telling the user, when the spooler still has a transaction for this
        /// study and workitem. A recovery session skips the check and returns false.
        /// </summary>
        bool CheckRunningTransaction()
        {
            if (!m_recoveryHelper.IsRecoverySession)
            {
                Log.Debug(PackageID.REPEDIT, "CheckRunningTransaction was called in regular flow.");
                string studyUID = m_editedReport.GetTag("STUDY_INSTANCE_UID");
                string workitemID = m_MultipleAccessionsManager.WorkitemID;
                if (Spooler.Instance.CheckRunningTransaction(studyUID, workitemID))
                {
                    try
                    {
                        int dummy = 0;
                        // If the message box throws, the running transaction still blocks the
                        // step.
                        UIHelper.Instance.MessageBox(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_IN_PROGRESS_TITLE"), 0, LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_IN_PROGRESS"),
                                                   1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref dummy);
                    }
                    catch { }

                    return true;
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "CheckRunningTransaction was called in recovery flow.");
            }
            return false;
        }

        /// <summary>
        /// Default-field checking applies only when fields are configured as Default; any other
        /// option passes.
        /// </summary>
        bool CheckDefaultFields()
        {
            bool defaultFieldsFlag = true;

            if (ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.FieldOption == FieldOption.CheckBeforeSign)
            {
                defaultFieldsFlag = m_DocumentManager.Document.CheckDefaultFields();
            }

            return defaultFieldsFlag;
        }
        #endregion

        #region Pre Preliminary Sign

        public override void PrePreliminarySign(ref bool bPending)
        {
            PreSign(ref bPending);
        }

        #endregion

        #region Return true to do save and sign, false to sign only.

        /// <summary>
        /// Asks only in interactive mode, with the alert enabled, and for a template that was
        /// neither replaced nor saved and is still unchanged. Only an explicit Cancel returns
        /// false; a message box failure lets signing go on.
        /// </summary>
        protected bool VerifyUnchangedData()
        {
            if (m_initMode == EditorMode.CreateNewReport &&
                ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.AlertSignTemplate &&
                !m_bTemplateReplaced &&
                !m_bReportWasSaved &&
                m_DocumentManager.Document.IsUnchangedData())
            {
                try
                {
                    int dummy = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_SIGN_UNCHANGED_DATA"),
                                               3, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref dummy);
                    if (dummy == UI_UI.IDCANCEL)
                        return false;
                }
                catch { }
            }
            return true;
        }

        protected WLLib.WL_IContext get_active_context()
        {
            if (!is_batch_mode())
                return m_session_context;

            return m_worklist_context;
        }
        #endregion

        #region Verify Sign

        /// <summary>
        /// Password confirmation is required only when configured; otherwise signing goes ahead.
        /// </summary>
        protected bool VerifySign()
        {
            bool bRetVal = true;

            if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.SignConfirmPassword)
                bRetVal = (m_ConfirmSignDialog.ShowDialog() == DialogResult.OK);

            return bRetVal;
        }
        #endregion

        #region Pre Confirm

        public override void PreConfirm(ref bool bPending)
        {
        }
        #endregion

        #region Pre Close

        public override void PreClose(ref bool bPending)
        {
            pre_close(ref bPending, true);
        }

        /// <summary>
        /// verify_save is false when the user already chose to save in the dismiss dialog, so they
        /// are not asked again. Each failed check throws, which aborts the transition.
        /// </summary>
        void pre_close(ref bool bPending, bool verify_save)
        {
            bPending = false;
            if (m_DocumentManager.SetReportSaveToken(m_currentStudy) != Status.SUCCESS)
            {
                // The form handle is passed as the owner window for the workflow's error display.
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_TOKEN"), WorkflowReasonCode.LOCK_FAILURE, m_form.Handle.ToInt32());
            }
            if (verify_save && !VerifySave())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }

            if (CheckRunningTransaction())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_IN_PROGRESS_TITLE"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }
        }
        #endregion

        #region Pre Transcribe

        public override void PreTranscribe(ref bool bPending)
        {
            bPending = false;
            if (m_DocumentManager.SetReportSaveToken(m_currentStudy) != Status.SUCCESS)
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_TOKEN"), WorkflowReasonCode.LOCK_FAILURE, m_form.Handle.ToInt32());
            }
            if (!VerifySave())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }
            if (!VerifyNoData())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSCRIBE_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }

            ValidateNetworkSpeedForTransaction();
        }

        /// <summary>
        /// Override point; by default transcribing never asks about empty content.
        /// </summary>
        protected virtual bool VerifyNoData()
        {
            return true;
        }
        #endregion

        #region Pre DoneTranscribe

        public override void PreDoneTranscribe(ref bool bPending)
        {
            bPending = false;
            if (m_DocumentManager.SetReportSaveToken(m_currentStudy) != Status.SUCCESS)
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_TOKEN"), WorkflowReasonCode.LOCK_FAILURE, m_form.Handle.ToInt32());
            }
            if (!VerifySave())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }

            ValidateNetworkSpeedForTransaction();
        }
        #endregion

        #region Pre Hold

        public override void PreHold(ref bool bPending)
        {
            bPending = false;
        }
        #endregion

        #region Pre Cancel

        /// <summary>
        /// Yes turns the dismiss into a close with saving; No discards after the linked-study
        /// check; Cancel aborts. With nothing unsaved, or while appending, no dialog is shown and
        /// the step counts as confirmed.
        /// </summary>
        public override void PreCancel(ref bool bPending)
        {
            m_bSaveDuringDismiss = false;
            bool stepConfirmed = false;
            // Cancel differs from other transitions in the display of the ConfirmDismissDialog
            // since it is not created with regular workflow activities
            if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.PromptOnDismiss && has_unsaved_data && !IsAppendingReport)
            {
                DialogResult result = m_ConfirmDismissDialog.ShowDialog();
                switch (result)
                {
                    case DialogResult.Yes:
                        Workflow.Workflow.Instance.ChangeTransition(TransitionID.CLOSE_TRNS);
                        pre_close(ref bPending, false);
                        // Read by PerformCancel to run the close sequence instead of the discard
                        // one.
                        m_bSaveDuringDismiss = true;
                        break;
                    case DialogResult.No:
                        stepConfirmed = true;
                        break;
                    case DialogResult.Cancel:
                        throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
                }
            }
            else
                stepConfirmed = true;


            // The Yes path skips the linked-study check because it became a close.
            if (stepConfirmed && !VerifyLinkedStudies())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_CANCELLED"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }

            bPending = false;
        }
        #endregion



        #region Pre Save

        public override void PreSave(ref bool bPending)
        {
            bPending = false;

            if (CheckRunningTransaction())
            {
                throw new WorkflowException(LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_IN_PROGRESS_TITLE"), WorkflowReasonCode.USER_ABORT, m_form.Handle.ToInt32());
            }

            ValidateNetworkSpeedForTransaction();
        }

        #endregion

        /// <summary>
        /// Only editor modes are checked; a missing document passes. An invalid structure is
        /// selected in the document so the user sees where it is.
        /// </summary>
        bool CheckIfDistributable(out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            if (m_initMode == EditorMode.CreateNewReport || m_initMode == EditorMode.EditReport)
            {
                if ((m_DocumentManager != null) &&
                    (m_DocumentManager.Document != null))
                {
                    IRange invalidRange = m_DocumentManager.Document.CheckValidDocumentStructure();
                    if (invalidRange != null)
                    {
                        invalidRange.Select();

                        ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_STRUCTURE");
                        return false;
                    }

                    string invalidField = string.Empty;
                    if (!m_DocumentManager.Document.CheckValidForDistribution(ref invalidField))
                    {
                        // The format string takes the name of the failing field.
                        ErrorMessage = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_NOT_VALID_FOR_DISTRIBUTION"), invalidField);
                        return false;
                    }
                }
            }
            return true;
        }
        #region Methods

        private void TemplateControl_ScopeChanged(TemplateScope oldScope, TemplateScope newScope)
        {
            ChangeTemplateContainerScope(m_TemplateManager.TemplateContainer, newScope);
        }

        private void AutoTextsControl_ScopeChanged(TemplateScope oldScope, TemplateScope newScope)
        {
            ChangeTemplateContainerScope(m_TemplateManager.AutoTextContainer, newScope);
        }

        void ChangeTemplateContainerScope(ITemplateContainer container, TemplateScope scope)
        {
            container.Scope = scope;
        }
        #endregion
    }
}
