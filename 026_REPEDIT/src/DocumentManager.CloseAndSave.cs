using System;
using Qualerex.Infra.LogMinfra.Replacement;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Infra;
using LNGM;
using MINFRA;
using REPINFRA;
using UILib;
using WLLib;
using REPCORE;
using REPSTOR;
using DevComponents.DotNetBar;
namespace REPEDIT
{
	/// <summary>
	/// Responsible for document show, edit, hide and close.
	/// </summary>
	public partial class DocumentManager : REPCORE.DocumentManagerBase
	{
		delegate Status RemoveFromUIDelegate();
		/// <summary>
		/// Safe to call from any thread: off the UI thread it re-invokes itself synchronously on
		/// the form's thread. Always returns SUCCESS, even when removing the document bar throws,
		/// because the failure is only logged.
		/// </summary>
		public virtual Status RemoveFromUI()
		{
			if (null!=m_form && ((Control)m_form).InvokeRequired)
			{
				// Control.Invoke blocks the worker until the UI thread has run the call, so the
				// caller sees the returned status only after the bar has been removed.
				return (Status)((Control)m_form).Invoke(new RemoveFromUIDelegate(RemoveFromUI));
			}
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "RemoveFromUI started.");
			// A second call finds m_DocumentBar already null and only logs, so repeated calls do
			// no harm.
			if ((null != m_DocumentBar) && (null!=m_form) && (null != m_form.dockingForm))
			{
				debug_print_document_bar("RemoveFromUI 1");
				try
				{
					m_form.dockingForm.RemoveDocument(m_DocumentBar);
				}
				catch (System.Exception e)
				{
					Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "CloseTextDocument failed to remove documents from UI.", e);
				}
				finally
				{
					// Cleared in finally so that a bar whose removal threw is never removed a
					// second time.
					m_DocumentBar = null;
				}
				debug_print_document_bar("RemoveFromUI 2");
			}
			else
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "RemoveFromUI already uninitialized.");
			}
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "RemoveFromUI exit.");
			return (Status)Infra.Status.SUCCESS;
		}
		
		/// <summary>
		/// Detaches the main document from the editor and unhooks its event handlers, then drops
		/// the reference. Each step runs in its own try block, so a failure in Editor.Remove still
		/// lets the handlers be unhooked.
		/// </summary>
		private void remove_document()
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document entered.");
			try
			{
				Editor.Remove(m_document);
			}
			catch (System.Exception e)
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document failed to remove document.", e);
			}

			try
			{
				// Each handler is unhooked with a new delegate of the same method; delegate
				// equality makes this remove the handler that was added earlier. Leaving the
				// handlers hooked would keep this manager reachable from the document.
				m_document.keyboardEvent -= new ReportingEventHandler(m_document_keyboardEvent);
				m_document.HyperlinkEvent -= new HyperlinkEventHandler(m_document_HyperlinkEvent);
				m_document.PriorlinkEvent -= new PriorlinkEventHandler(m_document_PriorlinkEvent);
                m_document.SemanticSearchEvent -= new SemanticSearchHandler(m_document_SemanticSearchEvent);
                m_document.StructuredFieldEnteredEvent -= new StructuredFieldEnteredEventHandler(StructuredFieldManager_StructuredFieldEntered);
                m_document.UpdateHyperlinksEvent -= new EventHandler(m_document_UpdateHyperlinksEvent);
            }
			catch (System.Exception e)
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document failed to unregister events.", e);
			}

			// Cleared even when the steps above threw, so later code sees that there is no
			// document. A second call would pass null to Editor.Remove and throw on the unhooking,
			// and both failures are only logged.
			m_document = null;
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document exit.");
		}

		/// <summary>
		/// Same sequence as remove_document for the addendum document. The keyboard event is not
		/// unhooked here, and the log text repeats the remove_document messages.
		/// </summary>
		private void remove_addendum_document()
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document entered.");
			try
			{
				Editor.Remove(m_addendum_document);
			}
			catch (System.Exception e)
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document failed to remove document.", e);
			}

			try
			{
				m_addendum_document.HyperlinkEvent -= new HyperlinkEventHandler(m_document_HyperlinkEvent);
				m_addendum_document.PriorlinkEvent -= new PriorlinkEventHandler(m_document_PriorlinkEvent);
				m_addendum_document.SemanticSearchEvent -= new SemanticSearchHandler(m_document_SemanticSearchEvent);
				m_addendum_document.StructuredFieldEnteredEvent -= new StructuredFieldEnteredEventHandler(StructuredFieldManager_StructuredFieldEntered);
				m_addendum_document.UpdateHyperlinksEvent -= new EventHandler(m_document_UpdateHyperlinksEvent);
			}
			catch (System.Exception e)
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document failed to unregister events.", e);
			}

			m_addendum_document = null;
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "remove_document exit.");
		}

		/// <summary>
		/// The context pane document only needs to be detached from the editor; no event handlers
		/// are unhooked for it.
		/// </summary>
		private void removeContextPaneDocument()
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "removeContextPaneDocument entered.");
			try
			{
				Editor.Remove(m_contextPaneDocument);
			}
			catch (System.Exception e)
			{
				Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "removeContextPaneDocument failed to remove document.", e);
			}

			m_contextPaneDocument = null;
			Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "removeContextPaneDocument exit.");
		}

		#region Close, Cancel, Transcribe, Done Transcribe - Signature

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status EnqueueClose(Infra.TransitionID transitionID, EventHandler completionHandler, REPINFRA.enSigningMode signingMode, out bool bPending, out Workflow.WorkflowReasonCode workflowReasonCode)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "EnqueueClose started.");
			bPending = false;
			Status status = Status.SUCCESS;
			workflowReasonCode = Workflow.WorkflowReasonCode.SUCCESS;

			update_context_series_instance_uid();
			
			// Only transcribe transitions get a "Started" audit entry here; the matching "Failed"
			// entry is written in enqueue_async_close.
			if(IsTranscribeTransition(transitionID))
				Infra.Audit.NotifyAudit(m_bIsOnSignAsOperation ? string.Format("{0} Started (In Sign As Mode)", ConvertTransitionIDToMethod(transitionID)) : string.Format("{0} Started", ConvertTransitionIDToMethod(transitionID)),m_report, AuditStatus.Info, String.Empty, UserLoginName);
			
			if (enSigningMode.INVALID_SIGNING_MODE != signingMode)
			{
				if (enSigningMode.A_SYNC == signingMode)
				{
					status = enqueue_async_close(transitionID, completionHandler, out bPending, out workflowReasonCode);
				}
			}
			else
			{
				// TransitionID.CLOSE_TRNS is passed as the last argument for every transition ID,
				// including transcribe ones.
				status = HandleRenderedReports(transitionID, m_workflowEngine.GetNextStatus(), completionHandler, out bPending, TransitionID.CLOSE_TRNS);
			}

			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "EnqueueClose exit.");
			return status;
		}

		private Status enqueue_async_close(Infra.TransitionID transitionID, EventHandler completionHandler, out bool bPending, out Workflow.WorkflowReasonCode workflowReasonCode)
		{
			workflowReasonCode = Workflow.WorkflowReasonCode.SUCCESS;
			// bPending starts true because success means the close will finish later on the spool
			// thread. It is reset to false when enqueueing fails.
			bPending = true;
			// Recovery data is handled before the transaction is queued, because once queued
			// T_EnqueueClose can run at any time.
			m_recoveryHelper.HandleRecoveryOnConfirm(m_initMode, this);
			Status status = EnqueueTransactions(new WaitCallback(T_EnqueueClose), transitionID, completionHandler, out workflowReasonCode);
			
			if (Status.SUCCESS == status)
			{
				// The document bar is hidden only after the transaction has been queued, so a
				// failed enqueue leaves the report visible and still editable.
				hide_document_bar();
			}
			else
			{
				if( IsTranscribeTransition(transitionID) )
					Infra.Audit.NotifyAudit(m_bIsOnSignAsOperation ? string.Format("{0} Failed (In Sign As Mode)", ConvertTransitionIDToMethod(transitionID)) : string.Format("{0} Failed", ConvertTransitionIDToMethod(transitionID)),m_report, AuditStatus.Failure, String.Empty, UserLoginName);
				// Any non-success status from EnqueueTransactions is collapsed into FAILURE.
				status = Status.FAILURE;
				bPending = false;
			}
			return status;
		}

		/// <summary>
		/// Runs on a worker thread. The completion handler is called on that thread and not on the
		/// UI thread, so a handler that touches controls has to marshal the call itself.
		/// </summary>
		private void T_EnqueueClose(object o)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "T_EnqueueClose started.");
			string reasonCodes = string.Empty;
			
			// The final argument is true here and false in T_EnqueueSave; this is the only
			// difference between closing and saving at this point.
			Status st = CompleteSpoolTransaction(((EnqueueTransactionParams)o).SpoolTransaction, out reasonCodes, true);
			if (((EnqueueTransactionParams)o).CompletionHandler != null)
			{
				((EnqueueTransactionParams)o).CompletionHandler(this, new CloseEventArgs(st, reasonCodes));
			}

			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "T_EnqueueClose exit.");
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status Close(TransactionCompleteHandler handler)
		{
			// Fire and forget: SUCCESS only means the work was queued. The real outcome reaches
			// the caller through the handler. The same pattern is used by the transition methods
			// below.
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition), 
				new DoWorkflowTransitionParams(TransitionID.CLOSE_TRNS, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status Transcribe(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition), 
				new DoWorkflowTransitionParams(TransitionID.TRANSCRIBE_TRNS, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status DoneTranscribe(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition), 
				new DoWorkflowTransitionParams(TransitionID.DONETRANSCRIBE_TRNS, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status Return(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition),
				new DoWorkflowTransitionParams(TransitionID.RETURN, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status Correct(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition),
				new DoWorkflowTransitionParams(TransitionID.CORRECT, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}
		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status DoneCorrect(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition),
				new DoWorkflowTransitionParams(TransitionID.DONE_CORRECT, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}
		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status Reviewed(TransactionCompleteHandler handler)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition), 
                new DoWorkflowTransitionParams(TransitionID.REVIEWED, "workflow.close.complete", handler, true, false));
			return Status.SUCCESS;
		}
        /// <summary>
		/// Serializes the current report into the current record and stores it in the DB and completes the process transaction.
		/// </summary>
		public virtual Status WetRead(TransactionCompleteHandler handler)
        {
            // Unlike the other transitions, WetRead reports completion under the
            // "workflow.sign.complete" key.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition),
                new DoWorkflowTransitionParams(TransitionID.WET_READ, "workflow.sign.complete", handler, true, false));
            return Status.SUCCESS;
        }

		/// <summary>
		/// Does no work here; confirmation needs no save in this class.
		/// </summary>
		public override void PerformConfirm(ref bool bPending)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformConfirm started & ended.");
		}


		public override void PerformClose(ref bool bPending)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformClose started.");
			perform_generic_close(ref bPending, "Close");
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformClose exit.");
		}

		public override void PerformTranscribe(ref bool bPending)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformTranscribe started.");
			perform_generic_close(ref bPending, "Transcribe");
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformTranscribe exit.");
		}

		public override void PerformDoneTranscribe(ref bool bPending)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformDoneTranscribe started.");
			perform_generic_close(ref bPending, "DoneTranscribe");
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "PerformDoneTranscribe exit.");
		}

		/// <summary>
		/// Shared by Close, Transcribe and DoneTranscribe; sTransition is used only to build the
		/// audit text. On failure an exception is thrown, because the base-class Perform* hooks
		/// return void and cannot return a status.
		/// </summary>
		protected void perform_generic_close(ref bool bPending, String sTransition)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "perform_generic_close started.");
			Status status = Status.SUCCESS;
			bPending = false;

            REPSTOR.Report serializedReport;
            try
            {
                status = save(m_backgroundContext, m_workflowEngine, out serializedReport);
            }
			finally
			{
				// The documents are closed even when save throws, so the editor never keeps a
				// report whose close has failed. Any later use has to rely on serializedReport or
				// m_report.
				CloseDocuments(false);
			}
			if (Status.SUCCESS != status)
			{
				string auditString = m_bIsOnSignAsOperation ? string.Format("{0} Failed (In Sign As Mode)", sTransition) : string.Format("{0} Failed", sTransition);
                // serializedReport stays null when save fails before creating it; in that case the
                // audit falls back to the in-memory m_report.
                if (null == serializedReport)
                	Infra.Audit.NotifyAudit(auditString, m_report, AuditStatus.Failure, String.Empty, UserLoginName); 
                else
					Infra.Audit.NotifyAudit(auditString, serializedReport, AuditStatus.Failure, String.Empty, UserLoginName); 
				throw new Exception("perform_generic_close Failed.");
			}

			Infra.Audit.NotifyAudit(m_bIsOnSignAsOperation ? string.Format("{0} Completed (In Sign As Mode)", sTransition) : string.Format("{0} Completed", sTransition),serializedReport,AuditStatus.Success, String.Empty, UserLoginName);
            // The stage moves to UpdateStudy only after a successful save and audit, so a stage
            // left at Save or earlier shows where a failure happened.
            TransactionStage = enTransactionStage.UpdateStudy;
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "perform_generic_close exit.");
		}

        /// <summary>
        /// Stage order is PrepareForSign, then Save. Any exception is kept in m_workflowException
        /// and turned into FAILURE instead of being thrown. serializedReport is created before
        /// PrepareForSave, so a caller can still audit it after a later failure.
        /// </summary>
        private Status save(WL_IContext context, Workflow.WorkflowEngine engine, out REPSTOR.Report serializedReport)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "save started.");
            Status status = Status.SUCCESS;
            serializedReport = null;
            try
            {
                TransactionStage = enTransactionStage.PrepareForSign;

                String strNextStatus = engine.GetNextStatus();
                serializedReport = new REPSTOR.Report(m_report.parentProcedure, REPUI.ReportStorageConfigurationImp.Instance);

                status = (Status)m_report.PrepareForSave(new SaveReportParam(context.User, strNextStatus, engine.GetStateType(strNextStatus),
                    serializedReport, engine.GetCurrentTransitionID(),
                    engine.DoesTransitionRequiresUpdateTags(engine.GetCurrentTransitionID()), 
                    engine.GetPendingIndicator(strNextStatus), m_bIsSetVoiceUsed,
                    ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedTag, 
                    ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedValue,
                    ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportFirstVoiceRecUsedTimeTag,
                    ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableVoiceRecordingUsed,
                    ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableFirstTimeTagAfterRecordingUsed));

                if (Status.SUCCESS == status)
                {
                    update_replacers(serializedReport);

                    // Temporary marks are cleared and structured fields are prepared before
                    // serializing, so they are not written into the stored report.
                    if (null != m_document)
                    {
                        m_document.ClearSpecialWordsMarks();
                        m_document.ClearSelectionRestoreMarks();
                        m_document.PrepareStructuredFieldsOnClosing();
                        // Every StartSerialization is matched with EndSerialization in the finally
                        // below, even when serializing or exporting throws.
                        m_document.StartSerialization();
                    }

                    try
                    {
                        serialize_report(serializedReport, true);
						intermediate_export_report(serializedReport);
                    }
                    finally
                    {
                        if (null != m_document)
                        {
                            m_document.EndSerialization();
                        }
                    }

					// The master template is handled only after EndSerialization, so the document
					// is no longer in serialization mode at that point.
					HandleSavingOfMasterTemplate(serializedReport);

					// When there is no linked-studies info, the report is treated as not linked,
					// and the transaction counts as the last one.
					bool isLinkedStudies = m_linkedStudiesInfo == null ? false : m_linkedStudiesInfo.IsLinkedStudies;
					TransactionStage = enTransactionStage.Save;
					// Check if this is a last transaction - for linked studies and always if not.
					var commitType = CalculateCommitType(isLinkedStudies, m_linkedStudiesInfo == null || m_linkedStudiesInfo.IsLastTransaction);
                    // The DB write comes last, so a failure in any earlier step leaves the stored
                    // report untouched.
                    status = SaveReport(serializedReport, m_report.parentProcedure.SaveToken, m_report.parentProcedure.IsTokenSetFromReport,
                                        m_workflowEngine.GetNextStatus(), new SessionContextWrapper(m_backgroundContext as WL_ISessionContext),
                                        TransitionID.SAVE_TRNS, commitType, TransitionID.SAVE_TRNS);
                }
            }
            catch (System.Exception e)
            {
                m_workflowException = e;
                status = Status.FAILURE;
            }

            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "save ended.");

            return status;
        }


		/// <summary>
		/// Restores the editor mode from the recovery helper. Any other recovery source leaves
		/// m_initMode unchanged.
		/// </summary>
		public virtual void DocumentRecovered()
		{
			enRecoveryFrom enRecFrom = m_recoveryHelper.RecoveryFrom;
			switch (enRecFrom)
            {
                //recovery of new report- that never was saved. there has to be report that need to be recovered
                case enRecoveryFrom.FILE:
                    m_initMode = m_recoveryHelper.InitMode;
                    break;

                //recovery of report that was in process.
                case enRecoveryFrom.MASTER_TEMPLATE:
                case enRecoveryFrom.ADDENDUM_TEMPLATE:
                    m_initMode = m_recoveryHelper.InitMode;

                    // We are recovering. At this point we don't want to 'save as', therefore we reset the save as setting.
					m_LoadLocalPath = String.Empty;

					break;
			}
		}
		#endregion

		#region Save report
		public virtual Status EnqueueSave(EventHandler completionHandler, REPINFRA.enSigningMode signingMode, out bool bPending, out Workflow.WorkflowReasonCode workflowReasonCode)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "EnqueueSave started.");
			bPending = false;
			Status status = Status.SUCCESS;
			workflowReasonCode = Workflow.WorkflowReasonCode.SUCCESS;

			update_context_series_instance_uid();

			if (enSigningMode.INVALID_SIGNING_MODE != signingMode)
			{
				if (enSigningMode.A_SYNC == signingMode)
				{
					status = EnqueueTransactions(new
						WaitCallback(T_EnqueueSave), TransitionID.SAVE_TRNS, completionHandler, out workflowReasonCode);
				}
			}
			else
			{
				// When the workflow gives no next status for SAVE, the session's current status is
				// used, so a plain save does not move the report to a new status.
				WL_IContextManager cxtManager = new WL_ContextManagerClass();
				string strNextStatus = m_workflowEngine.GetNextStatusForTransition(TransitionID.SAVE_TRNS, Convert.ToInt32(cxtManager.SessionContext.ID));
				if (String.IsNullOrEmpty(strNextStatus))
				{
					Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "EnqueueSave setting next status to current status.");
					strNextStatus = cxtManager.SessionContext.CurrentStatus;
				}
				status = HandleRenderedReports(TransitionID.SAVE_TRNS, strNextStatus, completionHandler, out bPending, TransitionID.SAVE_TRNS);
			}
			
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "EnqueueSave exit.");
			return status;
		}
		
		/// <summary>
		/// The saved state is recorded before the spool transaction completes; the log text is
		/// shared with T_EnqueueClose.
		/// </summary>
		private void T_EnqueueSave(object o)
		{
			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "T_EnqueueClose started.");
			maintain_saved_state();
			string reasonCodes = string.Empty;
			
			Status st = CompleteSpoolTransaction(((EnqueueTransactionParams)o).SpoolTransaction, out reasonCodes, false);
			if (((EnqueueTransactionParams)o).CompletionHandler != null)
			{
				((EnqueueTransactionParams)o).CompletionHandler(this, new SavedEventArgs(st, reasonCodes));
			}

			Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "T_EnqueueClose exit.");
		}

		/// <summary>
		/// Serializes the current report into the current record and stores it in the DB without completing the process transaction.
		/// </summary>
		public virtual Status Save(TransactionCompleteHandler handler)
		{
			// The last two flags are the reverse of those used by the close-style transitions
			// (false, true instead of true, false).
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoWorkflowTransition), 
				new DoWorkflowTransitionParams(TransitionID.SAVE_TRNS, "workflow.save.complete", handler, false, true));
			return Status.SUCCESS;
		}

		public override void PerformHold(ref bool bPending)
		{
		}

		public override void PerformCancel(ref bool bPending)
		{
		}

		/// <summary>
		/// The serialized report is kept in m_serializedReport. A failed save is turned into an
		/// exception, as in perform_generic_close, but no audit entry is written and the documents
		/// are not closed.
		/// </summary>
		public override void PerformSave(ref bool bPending)
		{
            if (save(m_backgroundContext, m_workflowEngine, out m_serializedReport) != Status.SUCCESS)
				throw new Exception("Save failed.");
		}
		#endregion

		#region Various transactions
		public override void PreSign(ref bool bPending)
		{
		}

		public override void PrePreliminarySign(ref bool bPending)
		{
		}

		public override void PreApprovedSign(ref bool bPending)
		{
		}

		public override void PreConfirm(ref bool bPending)
		{
		}
		
		public override void PreClose(ref bool bPending)
		{
		}

		public override void PreTranscribe(ref bool bPending)
		{
		}

		public override void PreDoneTranscribe(ref bool bPending)
		{
		}

		public override void PreHold(ref bool bPending)
		{
		}

		public override void PreCancel(ref bool bPending)
		{
		}

		public override void PreSave(ref bool bPending)
		{
		}

		public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
		{
		}

		public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
		{
		}
		#endregion
		
		#region Private properties

		#region Transaction stage

		/// <summary>
		/// Every change is logged so the stage at a failure can be traced.
		/// </summary>
		public enTransactionStage TransactionStage
		{
			get
			{
				return m_transactionStage;
			}
			
			set
			{
				m_transactionStage = value;
				Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, String.Format("TransactionStage changes({0})", m_transactionStage));
			}
		}
		#endregion

		protected string MasterTemplateFileType { get { return "docx"; } }

		protected string RecoveryFileExtension
		{ 
			get { return "internalUnicode"; }
		}

        protected string MasterTemplateFileName
        {
            get { return "master_template." + MasterTemplateFileType; }
        }

        protected string AddendumMasterTemplateFileName
        {
            get { return "addendum_master_template." + MasterTemplateFileType; }
        }

		protected string AnalysisFileName
        {
            get { return "analysis." + MasterTemplateFileType; }
        }

        protected string KeyImagesFileName
        {
            get { return "key_images." + MasterTemplateFileType; }
        }

		protected string PreliminaryMasterTemplateFileName
        {
            get { return "preliminary_master_template." + MasterTemplateFileType; }
        }

		/// <summary>
		/// A report counts as an addendum either when it is opened as one, or when it is recovered
		/// from a session whose init mode was ADDENDUM.
		/// </summary>
		protected override bool IsAppendingReport
		{
			get 
			{
				return m_initMode == EditorMode.AppendReport || 
					(m_recoveryHelper != null && 
				     m_recoveryHelper.RecoveryFrom != enRecoveryFrom.NONE && 
				     m_recoveryHelper.InitMode == EditorMode.AppendReport);
			}
		}
		#endregion
	}
}
