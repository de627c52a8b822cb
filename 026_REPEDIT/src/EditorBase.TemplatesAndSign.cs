using System;
using System.Diagnostics;
using System.Collections.Generic;

using REPINFRA;
using REPUI;
using REPSTOR;
using UILib;
using Workflow;
using System.Windows.Forms;
using Infra;
using WNDM;
using Talredex;
using AWINLib;
using CFGLib;
using DevComponents.DotNetBar;
using ICN;
using DevExpress.XtraEditors;

namespace REPEDIT
{
    /// <summary>
    /// Base implementation of the IEditorApplication.
    //  Handles event coming from the Workflow
    /// </summary>
    public abstract partial class EditorBase : AbstractExecuter, IEditorApplication, WLLib.WL_IUIStatesListener, REPINFRA.IBaseHandler, REPINFRA.IBaseProducer, REPINFRA.IHistoryBrowser, WLLib.WL_ISessionContextListener
    {
        #region REPINFRA.IBaseHandler Members

        public void LinkStudiesChanged(UTL2Lib.UTL2_BSTRVector pRemovedStudiesInstanceUIDs, System.IntPtr pAddedStudiesIODMsgs)
        {
            Infra.Log.Info(REPINFRA.REP_Def.m_IPackageID, "LinkStudiesChanged started");

            if (m_recoveryHelper != null && m_DocumentManager != null)
            {

                // Linked recovery files waiting for removal are deleted before new recovery data
                // is written for the changed links.
                if (m_recoveryHelper.LinkedRecoveryWaitingForRemoval)
                {
                    Infra.Log.Info(REPINFRA.REP_Def.m_IPackageID, "LinkStudiesChanged recovery files waiting for removal");
                    m_recoveryHelper.RemoveLinkedRecovery();
                }

                List<string> removedStudiesList = null;

                // A null vector passes null rather than an empty list to
                // WriteRecoveryOnLinkedStudiesChanged.
                if (pRemovedStudiesInstanceUIDs != null)
                {
                    removedStudiesList = new List<string>();
                    for (int i = 0; i < pRemovedStudiesInstanceUIDs.Entries; ++i)
                    {
                        removedStudiesList.Add(pRemovedStudiesInstanceUIDs[i]);
                    }
                }
                m_recoveryHelper.WriteRecoveryOnLinkedStudiesChanged(m_initMode, m_DocumentManager, removedStudiesList);
            }

            Infra.Log.Info(REPINFRA.REP_Def.m_IPackageID, "LinkStudiesChanged ended");
        }

        #endregion

        protected virtual void handle_scene_activate()
        {
        }

        private void save_template()
        {
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "save_template() started.");
            REPINFRA.IDocument doc = m_IEditor.ActiveDocument;

            ITemplate template = null;
            // A template is replaced only when AddTemplate succeeds and returns a template; the
            // flag makes replace_template skip the user confirmation.
            if (m_TemplateManager.AddTemplate(doc.GetReportBody(), enSerializeFormat.String, out template, false) && template != null)
            {
                m_bSaveTemplate = true;
                replace_template(template as REPINFRA.IDocumentTemplate);
            }

            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "save_template() exit.");
        }

        private void save_current_template()
        {
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "save_current_template() started.");
            m_bSaveTemplate = true;
            replace_template(m_TemplateManager.CurrentTemplate);
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "save_current_template() exit.");
        }

        private void continue_save_template()
        {
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "continue_save_template() started.");

            if (m_bSaveTemplate)
            {
                try
                {
                    // A serialize failure is only logged; the save below still runs.
                    if (!m_TemplateManager.SerializeTemplateContent(m_TemplateManager.CurrentTemplate, m_DocumentManager.Document.GetReportBody(), enSerializeFormat.String))
                    {
                        Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "continue_save_template failed to serialize content.");
                    }

                    if (m_TemplateManager.SaveCurrentTemplate() != TemplateError.SUCCESS)
                    {
                        Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "add_template failed save template.");
                        string template_name = m_TemplateManager.CurrentTemplate.name;
                        string template_class_name = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");
                        m_TemplateManager.ShowSaveTemplateFailedError(template_name, template_class_name);
                        
                    }
                }
                finally
                {
                    // Cleared even if serializing or saving throws, so a later replacement does
                    // not save the template again.
                    m_bSaveTemplate = false;
                }
            }
        }

        private void OnClearReport(REPINFRA.BaseEventArgs args)
        {
            REPINFRA.IDocument doc = m_DocumentManager.Document;
            if (doc == null)
            {
                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "OnClearReport failed, document is null");
                return;

            }

            doc.Clear();
        }

        /// <summary>
        /// called from SHOW_UI event.
        /// 
        /// Designed to show the editor form.
        /// </summary>
        private void OnShowUI()
        {
            try
            {
                // The first show builds the UI; later shows only bring the existing form forward
                // and reactivate the microphone.
                if (!m_uiInitialized && !m_displayUI)
                {
                    choose_template_on_show_ui();

                    // stop the ASR so the user can safely edit
                    stop_recorder();

                    init_report_audio();

                    bool bUIInitialized;
                    DisplayUI(out bUIInitialized);

                    update_workflow_buttons_on_show_ui();
                }
                else
                {
                    ((Form)m_form).Show();
                    ((Form)m_form).Focus();
                    activate_microphone();
                }
            }
            catch (Exception e)
            {
                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "OnShowUI error", e);
            }
        }

        protected virtual void init_report_audio()
        {
        }

        protected virtual void update_workflow_buttons_on_show_ui()
        {

        }

        protected virtual void choose_template_on_show_ui()
        {
            using (RawData data = m_editedReport.TextData)
            {
                // A template is offered only when the report has no text, whether its data is
                // RawData.Empty or of zero length.
                if (RawData.Empty == data || data.length == 0)
                {
                    choose_template();
                }
            }
        }

        /// <summary>
        /// called from SAVE event.
        /// 
        /// Designed to save the report after the document has been pre-processed.
        /// </summary>
        private void OnSave()
        {
            bool bPending = false;

            try
            {
                PreSave(ref bPending);
                PerformSave(ref bPending);
            }
            catch (WorkflowException e)
            {
                // A canceled sign and a WorkflowException reporting no failure stay silent; any
                // other reason is shown to the user as an error box.
                if (e.Reason.code != WorkflowReasonCode.TRANSITION_CANCELLED && e.Reason.code != WorkflowReasonCode.SUCCESS)
                {
                    try
                    {
                        int buttonPressed = 0;
                        UIHelper.Instance.MessageBox(
                            string.Empty,
                            0,
                            e.Message,
                            1,
                            UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR,
                            ref buttonPressed);
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "OnSave Failed.", e);
                // If we could have a String we could show the user the more detailed message.
                Wnd_UiServices.Instance.ShowStatusBarMsg(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_SAVE_FAILED_STATUS"), 5000);
            }

            Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, "OnSave bPending = " + bPending);
        }

        /// <summary>
        /// Callback for the Workflow in case of failure performing the transition.
        /// </summary>
        /// <param name="WorkflowCompletionCode"></param>
        /// <param name="reason"></param>
        public void PerformWorkflowAsyncCallback(Infra.Status WorkflowCompletionCode, WorkflowReason reason)
        {
            Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, string.Format("EditorBase.PerformWorkflowAsyncCallback completion code = {0} reason = {1}", WorkflowCompletionCode, reason));
            if (WorkflowCompletionCode != Infra.Status.SUCCESS)
            {
                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, string.Format("EditorBase.PerformWorkflowAsyncCallback failed, reason = {0}", reason));
                // If we could have a String we could show the user the more detailed message.
                Wnd_UiServices.Instance.ShowStatusBarMsg(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_OPERATION_FAILED_STATUS"), 5000);
            }
        }

        #region Template Functionality

        private void OnInsertNormalTemplate()
        {
            if (m_TemplateManager.NormalTemplate != null)
                replace_template(m_TemplateManager.NormalTemplate);
        }

        private void OnInsertDefaultTemplate()
        {
            replace_template(m_TemplateManager.TemplateContainer.DefaultTemplate);
        }

        protected bool VerifyReplaceTemplate()
        {
            // it doesn't make sense for batch mode to verify replacing the template, since it will not
            // display the template anyway.
            if (m_initMode == EditorMode.Batch)
            {
                return false;
            }

            if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.AlertReplaceTemplate &&
                m_DocumentManager.Document != null && !m_DocumentManager.Document.IsUnchangedData())
            {
                try
                {
                    int buttonPressed = 0;
                    UIHelper.Instance.MessageBox(
                        string.Empty,
                        0,
                        LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_REPLACE_TEMPLATE"),
                        3,
                        UILib.SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION,
                        ref buttonPressed);
                    // Button 2 means the user declined the replacement.
                    if (buttonPressed == 2)
                        return false;
                }
                catch { }
            }

            return true;
        }

        protected void replace_template(IDocumentTemplate template)
        {
            replace_template(template, true, true);
        }

        protected void replace_template(IDocumentTemplate template,
                                      bool bReplaceTags,
                                      bool bApplyColorCoding)

        {
            // Only an idle machine may start a replacement; a call arriving while a replacement
            // pends only logs a warning and is otherwise dropped.
            if (ReplaceStage.INITIAL == m_ReplaceTemplateStage)
            {
                bool bVerify = VerifyReplaceTemplate();

                if (!bVerify)
                {
                    // When the user declines or the editor is in batch mode, the completion
                    // handler is told the replacement succeeded even though nothing was replaced.
                    handle_replace_template_completed(true);
                }

                // A pending template save goes ahead even when verification refused, so
                // save_template and save_current_template still replace the document in batch mode
                // or after the user declines.
                if (m_bSaveTemplate || bVerify)
                {
                    if ((template != null) &&
                        (template.data != null) &&
                        (template.data != RawData.Empty))
                    {
                        // The raw data pointer must be non-zero and its length positive; an empty
                        // or zero-pointer template falls through to the invalid data error below.
                        if (template.data.data.ToInt32() != 0 &&
                            template.data.length > 0)
                        {
                            m_TemplateManager.CurrentTemplate = template;

                            // Set again to INITIAL before entering the loop, so the loop always
                            // starts from its first stage.
                            m_ReplaceTemplateStage = ReplaceStage.INITIAL;
                            m_bReplaceTags = bReplaceTags;
                            m_bApplyColorCoding = bApplyColorCoding;
                            replace_template(this, new AsyncStageArgs());
                            return;
                        }
                    }

                    string template_name = (template != null) ? template.name : string.Empty;
                    m_bSaveTemplate = false;
                    Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template failed to insert template " + template_name);
                    handle_replace_template_completed(false);

                    string replaceMsg = string.Format(
                        LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_INVALID_DATA"),
                        template_name);

                    try
                    {
                        int buttonPressed = 0;
                        UIHelper.Instance.MessageBox(
                            string.Empty,
                            0,
                            replaceMsg, 
                            1,
                            UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, 
                            ref buttonPressed);
                    }
                    catch { }
                }
           }
           else
           {
               Infra.Log.Warning(REPINFRA.REP_Def.m_IPackageID, "replace_template was called while it is still in progress, stage = " + m_ReplaceTemplateStage);
           }
        }

        protected virtual void handle_replace_template_completed(bool bSuccess)
        {
        }

        protected void resume_replace_template_stage(Object sender, bool bFailed, string errorMessage)
        {
            ProduceCommand(sender, new AsyncStageArgs(bFailed, errorMessage));
        }

        /// <summary>
        /// Close the text document.
        /// </summary>
        /// <param name="bReplaceTags"></param>
        /// <returns>Was the document closed successfuly</returns>
        protected virtual Infra.Status CloseTextDocument(bool bReplaceTags)
        {
            // prevent re-invocation of the print preview event
            if (m_DocumentManager.Document != null)
            {
                // Handlers are removed before closing so the closed document no longer calls back
                // into this editor.
                m_DocumentManager.Document.PrintPreviewEvent -= new PrintPreviewShortcutHandler(PrintPreviewShorcutHandler);
                if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnableReportingCRN)
                {
                    m_DocumentManager.Document.AddReportingCrnEvent -= new AddReportingCrnHandler(this.AddReportingCrnEvent);
                }
            }

            return m_DocumentManager.CloseTextDocument(bReplaceTags);
        }

        // this keeps running unless we call to resume_replace_template_stage.
        protected void replace_template(Object sender, AsyncStageArgs args)
        {
            bool bFailed = args.Failed;
            string szMessage = args.ErrorMessage;

            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "replace_template started, stage = " + m_ReplaceTemplateStage);

            // Drives the template replacement as a resumable state machine; each pass advances
            // m_ReplaceTemplateStage before doing that stage's work, so a return out of the loop
            // leaves the next stage set and a later resume_replace_template_stage call re-enters
            // here and carries on from it.
            while (m_ReplaceTemplateStage != ReplaceStage.FINAL &&
                   !bFailed)
            {
                switch (m_ReplaceTemplateStage)
                {
                    case ReplaceStage.INITIAL:
                        if (m_TemplateManager.CurrentTemplate != null)
                        {
                            // The stage is advanced before stop_before_transition runs, so a
                            // pending stop resumes at STOP_RECORDING rather than asking for the
                            // stop again.
                            m_ReplaceTemplateStage = ReplaceStage.STOP_RECORDING;
                            bool bPending = stop_before_transition();
                            if (bPending)
                            {
                                Infra.Log.Info(REPINFRA.REP_Def.m_IPackageID, "replace_template pending stop recording.");
                                return;
                            }
                        }
                        else
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template template is null.");
                            szMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_STOP_FAILED");
                            bFailed = true;
                        }
                        break;
                    case ReplaceStage.STOP_RECORDING:
                        // With asynchronous audio initialization the loop returns here and waits
                        // for a resume; without it, it falls straight through to the next stage in
                        // the same pass.
                        m_ReplaceTemplateStage = ReplaceStage.AUDIO_DOCUMENT_INITIALIZED;
                        // Wait for microphone to be closed 
                        // to close report or else its close transition will not complete
                        if (m_DocumentManager.AsyncAudioInitialization)
                        {
                            return;
                        }
                        break;
                    case ReplaceStage.AUDIO_DOCUMENT_INITIALIZED:
                        m_ReplaceTemplateStage = ReplaceStage.CLOSE_DOCUMENT;

                        try
                        {
                            deactivate_document();
                            close_audio();
                            preserve_audio_document();

                            close_audio_document();

                            // Serializes the current document body into the template before the
                            // audio document is removed and the text data is overwritten by the
                            // template below.
                            continue_save_template();

                            m_DocumentManager.RemoveAudioDocument();

                            // The edited report takes the template's data, so the document
                            // reopened in CLOSE_DOCUMENT is built from the template.
                            m_editedReport.TextData = m_TemplateManager.CurrentTemplate.data;

                            if (m_IEditor.IsAsync)
                            {
                                // Registered before CloseTextDocument so an asynchronous close
                                // completing at once is not missed; it is unregistered again if
                                // the close fails.
                                m_DocumentManager.ClosedTextDocumentEvent += new ClosedHandler(Document_closedEvent);
                            }

                            Infra.Status eStatus = CloseTextDocument(true);
                            if (eStatus != Infra.Status.SUCCESS)
                            {
                                if (m_IEditor.IsAsync)
                                {
                                    m_DocumentManager.ClosedTextDocumentEvent -= new ClosedHandler(Document_closedEvent);
                                }
                                szMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_CLOSE_FAILED");
                                bFailed = true;
                            }
                            else
                            {
                                if (m_IEditor.IsAsync)
                                {
                                    // Return and wait for the document to be closed.                               
                                    return;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template failed stage CLOSE_DOCUMENT.", e);
                            szMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_CLOSE_FAILED");
                            bFailed = true;
                        }
                        break;
                    case ReplaceStage.CLOSE_DOCUMENT:
                        try
                        {
                            m_ReplaceTemplateStage = ReplaceStage.OPEN_DOCUMENT;

                            // remove from the bar before close
                            m_DocumentManager.RemoveFromBar();
                            // The old bar is kept because remove_document_manager discards the
                            // current manager, and the new manager needs it handed over.
                            DevComponents.DotNetBar.Bar oldDocumentBar = m_DocumentManager.DocumentBar;

                            remove_document_manager(false);

                            create_report(false,    /* drow data to ac */
                                            true    /* reload template in new document */);

                            // !add the bar only after the document has been created, since 
                            // the bar is automatically removed if a document is not visible.
                            m_DocumentManager.AddBar(oldDocumentBar);

                            // A document that is not yet initialized resumes through
                            // Document_initializedEvent, so OPEN_DOCUMENT runs only once the
                            // document is ready.
                            if (!m_DocumentManager.Document.IsInitialized)
                            {
                                m_DocumentManager.Document.initializedEvent += new InitializedHandler(Document_initializedEvent);
                                // wait for next stage OnShown.                           
                                return;
                            }
                        }
                        catch (DocException e)
                        {
                            szMessage = e.Message;
                            if (e.InnerException != null)
                            {
                                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template failed stage OPEN_DOCUMENT.", e.InnerException);
                            }
                            bFailed = true;
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template failed stage OPEN_DOCUMENT.", e);
                            szMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                            bFailed = true;
                        }
                        break;
                    case ReplaceStage.OPEN_DOCUMENT:
                        try
                        {

                            // OnShown runs before the stage is marked FINAL, so an exception here
                            // leaves the stage at OPEN_DOCUMENT and the replacement is reported as
                            // failed.
                            OnShown();

                            m_ReplaceTemplateStage = ReplaceStage.FINAL;

                            m_TemplateManager.SetInitialDocumentButtons(m_DocumentManager.Document);
                            register_document_events();
                            m_DocumentManager.FocusInitialField();
                            m_DocumentManager.Document.ScrollIntoView();


                            m_form.TemplateControl.Refresh();

                            set_template_used_indication();

                            m_IEditor.RestoreFocus();

                            m_bTemplateReplaced = true;
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "replace_template failed stage FINAL.", e);
                            szMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                            bFailed = true;
                        }
                        break;
                } // end switch
            } // end while

            // Called exactly once per replacement that enters this loop, with success meaning no
            // stage failed.
            handle_replace_template_completed(!bFailed);

            // Reset after every finish, success or failure, so the next replace_template call
            // passes its INITIAL guard; without it further replacements would only log a warning.
            m_ReplaceTemplateStage = ReplaceStage.INITIAL;
            m_bSaveTemplate = false;
            m_bReplaceTags = true;
            m_bApplyColorCoding = true;
            // Recording is resumed after every outcome, paired with the stop requested in the
            // INITIAL stage.
            resume_recorder();

            if (bFailed)
            {
                try
                {
                    string replaceMsg = string.Format(
                        LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_REPLACE_TEMPLATE_ERROR"),
                        szMessage);

                    int buttonPressed = 0;
                    UIHelper.Instance.MessageBox(
                        string.Empty,
                        0,
                        replaceMsg, 
                        1,
                        UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, 
                        ref buttonPressed);
                }
                catch { }
            }
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "replace_template exit.");
        }

        // this method only handles the non-async stages
        private void OnShown()
        {
            // NOTE: Microphone is in the process of closing, and will resume after initialization. 
            // no need to call activate_microphone here, that might screw up the logic and open it while
            // it's closing.
            m_DocumentManager.OnShown();

            // Runs only the synchronous part of showing; audio initialization finishes through
            // InitAudioDocumentEventHandler when it is asynchronous.
            m_TemplateManager.NotifyFailedTemplate();

            if (m_DocumentManager.Document.WaitForShown)
            {
                init_audio_document(new DocumentManagerBase.InitAudioDocumentHandler(InitAudioDocumentEventHandler));
                // Without asynchronous initialization no event will follow, so the
                // post-initialization steps run here directly.
                if (!m_DocumentManager.AsyncAudioInitialization)
                {
                    // resume the underlying objects manually
                    post_init_audio_document();
                }
            }
        }

        protected virtual void resume_recorder()
        {

        }

        protected virtual void hold_recorder()
        {
        }

        protected virtual void stop_recorder()
        {
        }
        #endregion // Template library operations

        #region Workflow, Sign, Close transitions

        /// <summary>
        /// This functions is from the IExecuter interface. Called AFTER we've
        /// requested to perform the sign from the workflow.
        /// </summary>        
        public override void PerformSign(bool state_type_final, ref bool bPending)
        {
            bPending = false;

            // A change sign or confirm can arrive in manual mode while the editor is in batch
            // mode; the batch helper then always pends, and batch_sign_callback reports the result
            // to the workflow.
            if (is_batch_mode()) // this can happen since we can have a change_sign/confirm while in manual even though we are in batch.
            {
                if (m_batch_sign_helper.Sign())
                    bPending = true;
                else
                    throw new EditorException("Batch sign failed to initialize");
                return;
            }

            // Start the state machine that can pend
            m_SignReportStage = WorkflowStage.INITIAL;
            m_bStateTypeFinal = state_type_final;
            m_signFinalTransition = TransitionID.SIGN_TRNS;
            perform_async_sign(false, string.Empty, ref bPending);
        }

        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
        {
            bPending = false;

            if (is_batch_mode())
            {
                throw new EditorException("Batch preliminary sign is not available");
            }

            // Start the state machine that can pend
            m_SignReportStage = WorkflowStage.INITIAL;
            m_bStateTypeFinal = state_type_final;
            m_signFinalTransition = TransitionID.PRELIMINARY_SIGN_TRNS;
            perform_async_sign(false, string.Empty, ref bPending);
        }      

        protected void resume_async_stage(Object sender, WorkflowStage stage, bool bFailed, string ErrorMessage)
        {
            ProduceCommand(sender, new ResumeAsyncStageArgs(stage, bFailed, ErrorMessage));
        }

        /// <summary>
        /// Calling this routine will resume execution of the async stage, until it is done
        /// </summary>
        protected void resume_async_stage(ResumeAsyncStageArgs args)
        {
            // The arguments are matched against each machine's current stage in a fixed order;
            // when two machines share a stage value, the first match, starting with sign, wins.
            bool bPending = false;

            if (m_SignReportStage == args.Stage)
            {
                perform_async_sign(args.Failed, args.ErrorMessage, ref bPending);
            }
            else if (m_CloseReportStage == args.Stage)
            {
                perform_async_close(args.Failed, args.ErrorMessage, ref bPending);
            }
            else if (m_CancelReportStage == args.Stage)
            {
                perform_async_cancel(args.Failed, args.ErrorMessage, ref bPending);
            }
            else if (m_SaveReportStage == args.Stage)
            {
                perform_async_save(args.Failed, args.ErrorMessage, ref bPending);
            }
            else if (m_PreSignReportStage == args.Stage)
            {
                perform_async_pre_sign(args.Failed, args.ErrorMessage, ref bPending);
            }
        }

        /// <summary>
        /// This is an async. sign routine, since we may require saving of a 
        /// template for example.
        /// </summary>
        protected void perform_async_sign(bool bFailed, string ErrorMessage, ref bool bPending)
        {
            debug_async_stage("perform_async_sign", bFailed, ErrorMessage, bPending);

            // Each stage assigns the next stage before it does its work, so an early return pends
            // at the right place; bPending tells the workflow whether the transition finishes
            // later.
            while (m_SignReportStage != WorkflowStage.FINAL &&
                   !bFailed)
            {
                Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign STAGE = " + m_SignReportStage);
                switch (m_SignReportStage)
                {
                    case WorkflowStage.INITIAL:
                        // perform here all the preparations required for storage action

                        m_DocumentManager.PrepareForStore();

                        bPending = false;
                        // Layout saving, hiding the form and closing print preview are best
                        // effort; their failures are only logged and do not stop the sign.
                        m_SignReportStage = WorkflowStage.STOP_RECORDING;
                        
                        try
                        {
                            m_LayoutManager.SaveLayout(DockingFormUtils.enSaveLayoutType.SAVE_TO_MEMORY);
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign failed to save layout.", e);
                        }

                        try
                        {
                            ((Form)m_form).Hide();
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign failed to hide editor form.", e);
                        }

                        // close print preview form if it is open
                        try
                        {
                            if (m_reportPrintPreviewDialog != null && m_reportPrintPreviewDialog.Visible)
                            {
                                Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign closing print preview form on sign");
                                m_reportPrintPreviewDialog.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign failed to close print preview form.", e);
                        }

                        if (stop_before_transition())
                        {
                            Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign pending stop recording");
                            bPending = true;
                            return;
                        }
                        break;
                    case WorkflowStage.STOP_RECORDING:
                        m_SignReportStage = WorkflowStage.SAVE;

                        // Subscribed before EnqueueSign so a completion raised during the enqueue
                        // is still received; it is removed again when the enqueue fails.
                        m_DocumentManager.SignCompleteEvent += new DocumentManagerBase.SignCompleteHandler(m_DocumentManager_SignCompleteEvent);

                        deactivate_document();

                        Infra.Status eStatus = m_DocumentManager.EnqueueSign(m_signFinalTransition);

                        // register to the sign complete event
                        if (eStatus != Status.SUCCESS)
                        {
                            bFailed = true;
                            m_DocumentManager.SignCompleteEvent -= new DocumentManagerBase.SignCompleteHandler(m_DocumentManager_SignCompleteEvent);
                        }
                        else
                        {
                            // Counts signs enqueued in the background; handle_sign_complete
                            // decrements it when the background completion arrives.
                            m_iSavePending++;
                        }

                        // When completion is not awaited, the loop moves on to SAVE and closes the
                        // editor while the sign is still finishing in the background.
                        if (m_DocumentManager.WaitForEnqueueCompletion && !bFailed)
                        {
                            Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, "perform_async_sign pending save.");
                            bPending = true;
                            return;
                        }

                        break;

                    case WorkflowStage.SAVE:
                        m_SignReportStage = WorkflowStage.FINAL;
                        
                        close_editor();
                        // Storage is cleared only after the editor has closed, as the last step of
                        // a successful sign.
                        m_storage.Clear();
                        break;
                }
            }

            // Always reached after the loop ends, so every stage reset and workflow notification
            // happens once per sign pass.
            complete_async_operation(bFailed, ErrorMessage);
        }

        protected virtual void deactivate_document()
        {
        }

        private void show_background_error_message(string message_id, object sender, DocumentManagerBase.CompletionEventArgs e)
        {
            Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, string.Format("Background transition {0} failed. error = {1}. ", 
                                                                          e.TransitionID, 
                                                                          e.ErrorMessage));
            try
            {
                DocumentManagerBase doc = sender as DocumentManagerBase;

                // Message ids are format strings with three slots: accession number, patient name
                // and patient id.
                string szAccession = doc.Report.GetTag("ACCESSION_NUMBER");
                string szPatientsName = doc.Report.GetTag("PATIENTS_NAME");
                string szPatientId = doc.Report.GetTag("PATIENT_ID");
                string msg = string.Format(message_id, szAccession, szPatientsName, szPatientId);

                Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, string.Format("Background operation failed. ACC#({0}) PATIENT NAME({1}) PATIENT ID({2})", 
                                                                                             szAccession, 
                                                                                             szPatientsName, 
                                                                                             szPatientId));
                int buttonPressed = 0;
                UIHelper.Instance.MessageBox(
                    string.Empty,
                    0,
                    msg, 
                    1,
                    UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, 
                    ref buttonPressed);
            }
            catch
            {
            }
        }

        private string prepare_error_message(string message_id)
        {
            string szAccession = string.Empty;
            string szPatientsName = string.Empty;
            string szPatientId = string.Empty;

            // Without an edited report the three slots are filled with empty strings.
            if (m_editedReport != null)
            {
                szAccession = m_editedReport.GetTag("ACCESSION_NUMBER");
                szPatientsName = m_editedReport.GetTag("PATIENTS_NAME");
                szPatientId = m_editedReport.GetTag("PATIENT_ID");
            }

            string msg = string.Format(message_id, szAccession, szPatientsName, szPatientId);

            return msg;
        }

        private void debug_async_stage(string method, bool bFailed, string ErrorMessage, bool bPending)
        {
            if (ErrorMessage == null)
            {
                ErrorMessage = string.Empty;
            }

            Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, string.Format("{0} bFailed = {1} ErrorMessage = '{2}' bPending = {3}.", method, bFailed, ErrorMessage, bPending));
        }

        /// <summary>
        /// Callback for when thw background thread signs the editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void session_log_sign_report(object sender, DocumentManagerBase.CompletionEventArgs e)
        {
            try
            {
                DocumentManagerBase doc = sender as DocumentManagerBase;
                string szAccession = doc.Report.GetTag("ACCESSION_NUMBER");
                string szStudyInstanceUID = doc.Report.GetTag("STUDY_INSTANCE_UID");

                SessionLog.Context("Dictation",
                               "Sign Report",
                               0x003000, // user confirmation session log
                               string.Format("Sign completed for Acc# {0}; study UID: {1};", szAccession, szStudyInstanceUID));
            }
            catch { }
        }

        // called from the background thread. we need it to call out from the GUI thread.
        //throw Win32 exceptions from invoke like any other GUI thread, because the background thread can't display exceptions.
        private void m_DocumentManager_SignCompleteEvent(object sender, DocumentManagerBase.SignEventArgs e)
        {
            // The sign completion is raised on a background thread, so it is marshalled to the GUI
            // thread with BeginInvoke and then re-enters this method on that thread.
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new DocumentManagerBase.SignCompleteHandler(m_DocumentManager_SignCompleteEvent), sender, e);
                return; // We are running recursive
            }
            else
            {
                ProduceCommand(sender, e);
            }
        }

        private void handle_sign_complete(object sender, DocumentManagerBase.SignEventArgs e)
        {
            DocumentManagerBase doc = sender as DocumentManagerBase;

            // Removing the handler here pairs with the subscription in perform_async_sign and
            // stops duplicate completions for the same manager.
            doc.SignCompleteEvent -= new DocumentManagerBase.SignCompleteHandler(m_DocumentManager_SignCompleteEvent);

            m_iSavePending--;

            bool bPending;
            // The sign machine is resumed only when it waited for enqueue completion; otherwise it
            // already finished on its own and only the cleanup below runs.
            if (doc.WaitForEnqueueCompletion)
            {
                bPending = false;
                perform_async_sign(!(e.Status == Status.SUCCESS), e.ErrorMessage, ref bPending);
            }

            resume_recorder();
            
            if (e.Status != Status.SUCCESS)
            {
                Audit.NotifyAudit("Sign Failed", doc.Report, AuditStatus.Failure);
                show_background_error_message(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_SIGN_FAILED"), sender, e);
            }

            else
            {
                session_log_sign_report(sender, e);
            }

            // The background manager is removed and disposed after its result is logged, because
            // doc.Report is read by the error and session log paths above.
            m_lstDocumentManagers.Remove(doc);
            doc.Dispose();
           
            // Start a pending close transition or cancel transition if any
            WNDM.WNDM_UiEventArgs fireArgs = new WNDM.WNDM_UiEventArgs();
            // This click lets a close or cancel transition that waited on the background save
            // start now.
            fireArgs.ToolID = "workflow.pending.save.complete";

            ProduceClick(fireArgs);
        }
        #endregion

        #region Asynchronous replace template operations

        private void complete_async_operation(bool bFailed, string ErrorMessage)
        {
            WorkflowReasonCode reason_code;
            if (bFailed)
            {
                reason_code = WorkflowReasonCode.OTHER_FAILURE;
            }
            else
            {
                reason_code = WorkflowReasonCode.SUCCESS;
            }

            complete_async_operation(bFailed, ErrorMessage, reason_code);
        }

        private void complete_async_operation(bool bFailed, string ErrorMessage, WorkflowReasonCode reason_code)
        {
            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, "complete_async_operation started.");
            // Read before the stage fields are reset; it decides whether the result goes back as a
            // click or as an exception thrown to the caller in the workflow.
            bool bIsProcessingTransition = Workflow.Workflow.Instance.IsProcessingTransition();

            Infra.Log.Notice(REPINFRA.REP_Def.m_IPackageID, string.Format("complete_async_operation completed a-sync stage loop, bIsProcessingTransition={0} bFailed={1} ErrorMessage={2}", bIsProcessingTransition, bFailed, ErrorMessage));

            // Restore default states
            m_SignReportStage = WorkflowStage.INITIAL;
            // All stage machines return to INITIAL and the final transitions go back to
            // CancelAction, so a later transition starts clean.
            m_CloseReportStage = WorkflowStage.INITIAL;
            m_CancelReportStage = WorkflowStage.INITIAL;
            m_PreSignReportStage = WorkflowStage.INITIAL;

            m_closeFinalTransition = TransitionID.CANCEL_TRNS;
            m_signFinalTransition = TransitionID.CANCEL_TRNS;

            if (bFailed)
            {
                try
                {
                    Infra.Log.Debug(REPINFRA.REP_Def.m_IPackageID, "complete_async_operation show editor form.");
                    ((Form)m_form).Show();
                    // On failure the form hidden during sign is shown again and the microphone
                    // reactivated so the user can keep editing.
                    activate_microphone();
                }
                catch (Exception e)
                {
                    Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, "complete_async_operation failed to show editor form.", e);
                }
            }

            if (!bIsProcessingTransition)
            {
                WNDM.WNDM_UiEventArgs fireArgs = new WNDM.WNDM_UiEventArgs();

                if (bFailed)
                {
                    if (!string.IsNullOrEmpty(ErrorMessage))
                    {
                        Infra.Log.Error(REPINFRA.REP_Def.m_IPackageID, string.Format("Workflow transition failed, error message({0})", ErrorMessage));
                    }

                    fireArgs.ToolID = "workflow.cancel.transition";
                    // The reason code travels in ButtonStatus and the error text in UserData.
                    fireArgs.ButtonStatus = (int)reason_code;
                    fireArgs.UserData = ErrorMessage;
                }
                else
                {
                    fireArgs.ToolID = "workflow.resume.transition";

                    //pass the executer id back to workflow
                    fireArgs.ButtonStatus = m_iExecuterId;
                }

                ProduceClick(fireArgs);
            }
            else
            {
                if (bFailed)
                {
                    // While a transition is processing, a failure is thrown to the caller with the
                    // form handle instead of a cancel click; a success needs no notice.
                    throw new WorkflowException(ErrorMessage, reason_code, ((Form)m_form).Handle.ToInt32());
                }
            }
        }

        protected virtual bool stop_before_transition()
        {
            return false;
        }

        private void batch_sign_callback(Object o, EventArgs e)
        {
            // This cast throws on a different argument type; a null argument is treated as
            // failure.
            BatchSignHelper.CompletionArgs cargs = (BatchSignHelper.CompletionArgs)e;

            WNDM.WNDM_UiEventArgs fireArgs = new WNDM.WNDM_UiEventArgs();

            if (cargs != null)
            {
                if (cargs.success)
                {
                    fireArgs.ToolID = "workflow.resume.transition";

                    //pass the executer id back to workflow
                    fireArgs.ButtonStatus = m_iExecuterId;
                }
                else
                    fireArgs.ToolID = "workflow.cancel.transition";
            }
            else
                fireArgs.ToolID = "workflow.cancel.transition";

            ProduceClick(fireArgs);
        }

        public override void PerformConfirm(ref bool bPending)
        {
        }

        public override void PerformClose(ref bool bPending)
        {
            // close is not supported in batch mode.
            if (is_batch_mode())
            {
                bPending = false;
                return;
            }
            
            // Start the state machine that can pend(at replace macro stage)
            m_CloseReportStage = WorkflowStage.INITIAL;
            m_closeFinalTransition = TransitionID.CLOSE_TRNS;
            perform_async_close(false, string.Empty, ref bPending);          

        }
        #endregion
    }
}
