/*
 * Runs the sign step of a report, either in the background through spooled transactions or right
 * away through the rendered reports. EnqueueSign chooses the path. The async path fills context
 * and tags, then hands T_EnqueueSign to EnqueueTransactions as the worker. The sync path first
 * works out a server grace period and may mark every linked session context as pending. Sign,
 * PreliminarySign and ApprovedSign queue DoWorkflowTransition on the thread pool. It builds a
 * background workflow engine from the locally saved session, performs the transition and always
 * tears the engine down before calling the handler. m_workflowEngine is shared between these
 * methods: PrepareBackgroundTask treats a non-null engine as already prepared, and
 * DoWorkflowTransition sets it back to null when it finishes.
 */
using System;
using System.Threading;
using REPCORE;
using Workflow;

namespace REPEDIT
{
    public partial class DocumentManager : REPCORE.DocumentManagerBase
    {
        /// <summary>
        /// During enqueueTransactions we may enqueue transactions
        /// but fail before the enqueue procedure is completed
        /// therefore we may have to remove all previously 
        /// enqueued transactions such as the spooled SR and Images.
        /// The RevertEnqueueTransactions method will attempt
        /// to fix the workflow status to the original status
        /// and mark the enqueued transactions for removal
        /// from the database.
        /// </summary>
        // Fix for SKII-9238 - RevertEnqueueTransactions fail
        private void RevertEnqueueTransactions(SpoolTransaction spoolTransaction)
        {
            // The two recovery steps run in separate try blocks. If the status revert fails, it is
            // only logged, and the spooled transactions are still marked for removal.
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"started.");

            // A new context manager object supplies the current session context, whose status
            // decides whether a revert is needed.
            WLLib.WL_IContext wlContext = ((WLLib.WL_IContextManager)new WLLib.WL_ContextManagerClass()).SessionContext;
            try
            {
                // A status is treated as mid-transition when it carries either a progress or a
                // pending indicator. Any other status is left unchanged.
                bool isInProgress = Workflow.Workflow.Instance.HasProgressIndicator(wlContext.CurrentStatus);
                bool isPending = Workflow.Workflow.Instance.HasPendingIndicator(wlContext.CurrentStatus);

                if (isInProgress || isPending)
                {
                    Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Is in process, revert to original status");
                    ((WLLib.WL_ISessionContext)wlContext).RevertToOriginalStatus();
                }
            }
            catch (Exception ex)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"RevertToOriginalStatus failed.", ex);
            }

            try
            {
                // A null spoolTransaction means nothing was spooled, so only the status revert
                // above applies.
                if (spoolTransaction != null)
                {
                    // SKII-9203 Incorrect Status For 2 Studies After Error In Async Sign As Flow
                    // In multiple studies scenario, all previously enqueued transactions should be 
                    // registered to MultiplePaths list and will require a proper clean-up.
                    if (spoolTransaction.IsMultipleStudies && spoolTransaction.MultiplePaths != null
                        && spoolTransaction.MultiplePaths.Count > 0)
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"In multiple studies scenario, {spoolTransaction.MultiplePaths.Count} linked studies transactions already enqueued.");
                        foreach (string transPath in spoolTransaction.MultiplePaths)
                        {
                            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Mark transaction ({transPath}) for removal.");
                            // An exception here ends the loop, so later paths stay unmarked. The
                            // catch below logs it and does not rethrow.
                            Spooler.MarkForRemoval(transPath);
                        }
                    }
                    else
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Mark transaction ({spoolTransaction.Path}) for removal.");
                        Spooler.MarkForRemoval(spoolTransaction.Path);
                    }
                }
            }
            catch (Exception ex)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Failed to remove uncompleted transactions.", ex);
            }

            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Ended.");
        }

        /// <summary>
        /// False when there is no multiple-accessions manager, without asking any manager.
        /// </summary>
        public bool IsLinkedStudies
        {
            get
            {
                return (m_multipleAccessionsManager != null) && (m_multipleAccessionsManager.IsLinkedStudy());
            }
        }
      
        /// <summary>
        /// Returns an empty string, not null, when there is no multiple-accessions manager.
        /// Otherwise it returns whatever the manager holds.
        /// </summary>
        public string WorkItemID
        {
            get
            {
                string workitemID = string.Empty;

                if (m_multipleAccessionsManager != null)
                {
                    workitemID = m_multipleAccessionsManager.WorkitemID;
                }
                
                return workitemID;
            }
        }


        /// <summary>
        /// The outputs start as SUCCESS and not pending, and the "Started" audit entry is written
        /// before either path runs. A signingMode that is neither A_SYNC nor SYNC skips both
        /// branches and returns 0 with bPending false.
        /// </summary>
        public virtual Infra.Status EnqueueSign(Infra.TransitionID transitionID, EventHandler completionHandler, REPINFRA.enSigningMode signingMode, out bool bPending, out WorkflowReasonCode workflowReasonCode)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"EnqueueSign started.");

            workflowReasonCode = WorkflowReasonCode.SUCCESS;
            bPending = false;
            // Status 0 means success throughout this file, and -1 means failure.
            Infra.Status res = (Infra.Status)0;

            // While a Sign As operation is active, the audit text gets the "(In Sign As Mode)"
            // suffix. For example, it reads "<method> Started (In Sign As Mode)" instead of
            // "<method> Started".
            Infra.Audit.NotifyAudit(m_bIsOnSignAsOperation ? string.Format("{0} Started (In Sign As Mode)", ConvertTransitionIDToMethod(transitionID))
                                                           : string.Format("{0} Started", ConvertTransitionIDToMethod(transitionID)),
                                                           m_report, Infra.AuditStatus.Success, string.Empty, UserLoginName);
            
            if (signingMode == REPINFRA.enSigningMode.A_SYNC)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"EnqueueSign A_SYNC started.");
                // The async path sets bPending to true on success and writes its own failure
                // audit.
                res = enqueue_async_sign(transitionID, completionHandler, out bPending, out workflowReasonCode);
            }
            else if (signingMode == REPINFRA.enSigningMode.SYNC)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"EnqueueSign SYNC started.");
                // The next status is read before the grace-period step because
                // prepare_context_for_serer_grace_period may replace it with its pending form
                // through the ref argument.
                string nextStatus = m_workflowEngine.GetNextStatus();
                WLLib.WL_IContext sessionContext = ((WLLib.WL_IContextManager)new WLLib.WL_ContextManagerClass()).SessionContext;
                // Fix for SKII-10142 & SKII-10701
                // When an immediate server grace period with no timer was configured, report is left as PENDING in DB.
                REPCORE.DocumentManagerBase.ServerGracePeriodParam serverGracePeriodParam;
                // The parameter is always assigned, so bIsGracePeriod can be read without
                // checking.
                calculate_server_grace_period_param(transitionID, sessionContext, out serverGracePeriodParam);
                if (serverGracePeriodParam.bIsGracePeriod)
                {
                    // If preparation fails, res becomes -1, HandleRenderedReports is skipped and
                    // the grace-period audit entry is not written.
                    if (!prepare_context_for_serer_grace_period(sessionContext, serverGracePeriodParam, ref nextStatus))
                    {
                        res = (Infra.Status)(-1);
                    }
                    else
                    {
                        Infra.Audit.NotifyAudit("Study will be saved to server with IS_PENDING=Y " + serverGracePeriodParam.ToString(), m_report, Infra.AuditStatus.Success, string.Empty, UserLoginName);
                    }
                }

                if (res == (Infra.Status)0)
                {
                    // On the sync path workflowReasonCode is never changed and stays SUCCESS.
                    // bPending comes only from HandleRenderedReports.
                    res = HandleRenderedReports(transitionID, nextStatus, completionHandler, out bPending, transitionID);
                }
            }

            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"EnqueueSign exit.");
            return res;
        }

        /// <summary>
        /// Runs three steps, each only if the one before it succeeded. It applies the grace period
        /// to the session, marks saving in progress with the grace flag, then switches nextStatus
        /// to its pending form and pushes that status to the linked contexts. It returns false when
        /// either of the first two steps fails. Exceptions thrown inside the linked-context loop
        /// are not caught here and reach EnqueueSign's caller.
        /// </summary>
        private bool prepare_context_for_serer_grace_period(WLLib.WL_IContext sessionContext, REPCORE.DocumentManagerBase.ServerGracePeriodParam serverGracePeriodParam, ref string nextStatus)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "prepare_context_for_serer_grace_period started");
            string logMsg = string.Format("prepare_context_for_serer_grace_period next status is {0}, {1}", nextStatus, serverGracePeriodParam);
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, logMsg);
            bool res = true;
            {
                try
                {
                    ((WLLib.WL_ISessionContext)sessionContext).SetServerGracePeriod(WLLib.WL_ServerGracePeriodOption.WL_SERVER_GP_APPLY, WLLib.WL_ServerGracePeriodUpdateOption.WL_SERVER_GP_REPLACE, serverGracePeriodParam.gracePeriod.ToString());
                }
                catch (Exception ex)
                {
                    Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"prepare_context_for_serer_grace_period SetServerGracePeriod failed.", ex);
                    res = false;
                }
                if (res == true)
                {
                    // The grace flag is always true here, because this method runs only when
                    // bIsGracePeriod is set.
                    if (mark_saving_in_progress(true, sessionContext))
                    {
                        // Fix for SKII-12353, SKII-12394 - Mark other linked studies in DB as PENDING.
                        nextStatus = m_workflowEngine.GetPendingIndicator(nextStatus);
                        // Every rendered report is visited, and only contexts whose primary-study
                        // status differs from the new pending status are changed.
                        foreach (REPCORE.RenderedReport renderedReport in m_RenderedReportContainer)
                        {
                            // The tag is edited on a copy of the primary study message and written
                            // back through Update, so the context changes only when Update runs.
                            Infra.IOD_MsgWrapper linkedMsg = new Infra.IOD_MsgWrapper(renderedReport.Context.PrimaryStudy, Infra.CopyFlag.COPY);
                            string linkedNewStatus = linkedMsg.GetTag("TAMAR_STUDY_STATUS") as string;
                            // The comparison ignores case, so two statuses that differ only in
                            // letter case count as equal and that context is skipped.
                            if (!nextStatus.Equals(linkedNewStatus, StringComparison.InvariantCultureIgnoreCase))
                            {
                                Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "prepare_context_for_serer_grace_period update context for linked studies - " + renderedReport.Report.parentProcedure.LoggingInfo);
                                linkedMsg.SetTag("TAMAR_STUDY_STATUS", nextStatus);
                                ((WLLib.WL_ISessionContext)renderedReport.Context.SessionContext).SetServerGracePeriod(WLLib.WL_ServerGracePeriodOption.WL_SERVER_GP_APPLY, WLLib.WL_ServerGracePeriodUpdateOption.WL_SERVER_GP_REPLACE, serverGracePeriodParam.gracePeriod.ToString());
                                // The grace period is set on the linked session before Update
                                // pushes the new status, and saving in progress is copied
                                // afterwards. This keeps each linked context in the same state as
                                // the main one.
                                renderedReport.Context.SessionContext.Update(linkedMsg.GetCore());
                                ((WLLib.WL_ISessionContext)renderedReport.Context.SessionContext).CopySavingInProgress();
                            }
                        }
                    }
                    else
                    {
                        // A failed mark leaves nextStatus unchanged, because the pending indicator
                        // is applied only after a successful mark.
                        Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"EnqueueSign MarkSavingInProgress failed.");
                        res = false;
                    }
                }

            }
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "prepare_context_for_serer_grace_period ended, res = " + res);
            return res;
        }

        /// <summary>
        /// There are three outcomes. With the workflow grace period on, the result is (true,
        /// configured GracePeriod). When the study was recovered from the server, it is (true, 0).
        /// Otherwise it is (false, 0).
        /// </summary>
        private void calculate_server_grace_period_param(Infra.TransitionID transitionID, WLLib.WL_IContext sessionContext, out REPCORE.DocumentManagerBase.ServerGracePeriodParam serverGracePeriodParam)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "calculate_server_grace_period_param started");
            bool bIsGracePeriod = false;
            int gracePeriod = 0;
            if (IsGracePeriod(transitionID, sessionContext, true))
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "calculate_server_grace_period_param server grace period is on");
                bIsGracePeriod = true;
                // The configured period is read from the editor's workflow configuration at call
                // time, not cached.
                gracePeriod = ((REPINFRA.WorkflowConfigurationBase)REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration).GracePeriod;
            }
            else if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.SERVER)
            {
                // A study loaded while its grace period was active keeps a grace period, but with
                // 0 as its length.
                Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "calculate_server_grace_period_param server grace period should be on because the study was loaded while grace period");
                bIsGracePeriod = true;
                gracePeriod = 0; // blank when no grace period 
            }
            serverGracePeriodParam = new REPCORE.DocumentManagerBase.ServerGracePeriodParam(bIsGracePeriod, gracePeriod);
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, "calculate_server_grace_period_param ended " + serverGracePeriodParam);
        }


        /// <summary>
        /// bPending starts true on the assumption that enqueueing succeeds. The series UID, custom
        /// tags and recovery state are written before EnqueueTransactions, so the spooled
        /// transactions see them. T_EnqueueSign is handed over as the worker that completes each
        /// transaction.
        /// </summary>
        private Infra.Status enqueue_async_sign(Infra.TransitionID transitionID, EventHandler completionHandler, out bool bPending, out WorkflowReasonCode workflowReasonCode)
        {
            workflowReasonCode = WorkflowReasonCode.SUCCESS;
            bPending = true;
            update_context_series_instance_uid();

            m_CustomTagHelper.UpdateCustomTagsForSign(m_CustomTagDictionary, m_workflowEngine, ShouldSignDigitally, IsAppendingReport, m_multipleAccessionsManager, m_report, m_upManager);
            m_recoveryHelper.HandleRecoveryOnConfirm(m_initMode, this);

            // The enqueueTransactions may fail creating spool transactions.
            // If this situation occurs we should fix the workflow status to 
            // the current status and remove all existing in progress enqueued
            // spool transactions.
            Infra.Status res = EnqueueTransactions(T_EnqueueSign, transitionID, completionHandler, out workflowReasonCode);
            // On success the document bar is hidden at once. The background outcome arrives later
            // through the completion handler.
            if (res == (Infra.Status)0)
            {
                hide_document_bar(); // hide document bar even if background task will fail
            }
            else
            {
                // Any non-zero result is audited as a failure and then reduced to -1 with bPending
                // false. workflowReasonCode keeps whatever EnqueueTransactions set.
                Infra.Audit.NotifyAudit(m_bIsOnSignAsOperation ? string.Format("{0} Failed (In Sign As Mode)", ConvertTransitionIDToMethod(transitionID))
                                                               : string.Format("{0} Failed", ConvertTransitionIDToMethod(transitionID)),
                                                               m_report, Infra.AuditStatus.Failure, string.Empty, UserLoginName);
                res = (Infra.Status)(-1);
                bPending = false;
            }

            return res;
        }



        /// <summary>
        /// Copies the report's series instance UID into the session context. Nothing is written
        /// when the report has no UID or an empty one.
        /// </summary>
        private void update_context_series_instance_uid()
        {
            //the logic bellow is because we belive that saving of the context with a duplicate series instance UID will overload the storage. 
            string seriesInstanceUID = ((Infra.IOD_MsgWrapper)m_report).GetTag("SERIES_INSTANCE_UID");
            if (!string.IsNullOrEmpty(seriesInstanceUID))
            {
                WLLib.WL_IContext wlContext = ((WLLib.WL_IContextManager)new WLLib.WL_ContextManagerClass()).SessionContext;

                Infra.IOD_MsgWrapper contextMsg = new Infra.IOD_MsgWrapper();
                // The message carries only this one tag, so UpdateForce writes just the series UID
                // into the context.
                contextMsg.SetTag("SERIES_INSTANCE_UID", seriesInstanceUID);

                wlContext.UpdateForce(contextMsg.GetCore());
            }
        }

        // Fix for SKII-9238 - RevertEnqueueTransactions fail
        private void T_EnqueueSign(object o)
        {
            // Runs as the worker for one enqueued transaction. The argument must be an
            // EnqueueTransactionParams.
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"T_EnqueueSign started.");

            string msg = string.Empty;
            EnqueueTransactionParams param = o as EnqueueTransactionParams;
            // The transaction is completed as finalized. The status and message it returns are
            // forwarded unchanged to the completion handler.
            Infra.Status res = CompleteSpoolTransaction(param.SpoolTransaction, out msg, true);

            // The completion handler is optional. Without it the result is only logged as exit.
            if (param.CompletionHandler != null)
            {
                param.CompletionHandler(this, new SignEventArgs(res, msg));
            }

            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"T_EnqueueSign exit.");
        }

        /// <summary>
        /// The virtual base version only flags the transaction complete and reports success with an
        /// empty message.
        /// </summary>
        protected virtual Infra.Status CompleteSpoolTransaction(SpoolTransaction spool_transaction, out string ErrorMessage, bool bIsFinalized)
        {
            ErrorMessage = string.Empty;

            spool_transaction.IsComplete = true;
            
            return 0;
        }


        public void CloseDocuments()
        {
            CloseDocuments(true);
        }

        /// <summary>
        /// Audio is closed and removed before the text document closes. UI removal is skipped when
        /// bCloseUI is false, which DoWorkflowTransition uses after a failed preparation.
        /// </summary>
        private void CloseDocuments(bool bCloseUI)
        {
            CloseAudioDocument();
            RemoveAudioDocument();
            CloseTextDocument();
            if (bCloseUI)
            {
                RemoveFromUI();
            }
        }

        /// <summary>
        /// Returns 0 as soon as the work item is queued. The real result reaches the handler later
        /// from a thread-pool thread.
        /// </summary>
        public virtual Infra.Status Sign(TransactionCompleteHandler handler)
        {
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition, new DoWorkflowTransitionParams(Infra.TransitionID.SIGN_TRNS, "workflow.sign.complete", handler, true, false));
            return 0;
        }

        public virtual Infra.Status PreliminarySign(TransactionCompleteHandler handler)
        {
            // Same as Sign except for the transition ID. All three sign entry points use the
            // "workflow.sign.complete" command ID.
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition, new DoWorkflowTransitionParams(Infra.TransitionID.PRELIMINARY_SIGN_TRNS, "workflow.sign.complete", handler, true, false));
            return 0;
        }

        public virtual Infra.Status ApprovedSign(TransactionCompleteHandler handler)
        {
            ThreadPool.QueueUserWorkItem(DoWorkflowTransition, new DoWorkflowTransitionParams(Infra.TransitionID.ApprovedSign, "workflow.sign.complete", handler, true, false));
            return 0;
        }

        public virtual void SaveLocal(String fileName)
        {
        }

    
        /// <summary>
        /// Builds the background engine from the session saved at m_LoadLocalPath. Each failure
        /// returns -1. Failures after the engine is created leave it in m_workflowEngine, and
        /// DoWorkflowTransition's finally block disposes it.
        /// </summary>
        private Infra.Status PrepareBackgroundTask()
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask started.");
            // A non-null engine counts as already prepared. Success is returned at once and
            // nothing is rebuilt.
            if (m_workflowEngine != null)
            {
                return (Infra.Status)0;
            }
            int new_guid;

            try
            {
                m_backgroundContext = new WLLib.WL_SessionContextClass();
                ((WLLib.WL_ISessionContext)m_backgroundContext).Deserialize(m_LoadLocalPath, Convert.ToInt32(m_bDocumentEncrypted));
            }
            catch (Exception ex)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Deserialize failed in WL context.", ex);
                return (Infra.Status)(-1);
            }
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after Deserialize.");

            m_backgroundRepContext = new REPCORE.RepContextInstance(m_backgroundContext);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after create RepContext.");

            m_workflowEngine = Workflow.Workflow.Create();
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after create WF engine.");
            if (m_workflowEngine == null)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Sign failed to create workflow engine.");
                return (Infra.Status)(-1);
            }

            // The engine fills new_guid during registration. The value is kept as the context ID
            // string and parsed back to an int when the transition runs.
            new_guid = -1;
            Infra.Status res = m_workflowEngine.RegisterContext(m_backgroundRepContext, ref new_guid);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after RegisterContext.");
            // Only -1 counts as a registration failure. Any other status continues.
            if (res == (Infra.Status)(-1))
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"Sign failed to register context.");
                return (Infra.Status)(-1);
            }

            m_backgroundContext.ID = new_guid.ToString();
            m_workflowEngine.Init(m_backgroundContext.WorkFlowPath, m_backgroundContext.CFGSubTree);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after Init WF Engine.");

            // Registers this object as an executer on the engine and stores the returned ID in
            // m_backgroundExecuterId.
            m_workflowEngine.AddExecuter(this, ref m_backgroundExecuterId);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after AddExecuter.");

            // fixes bug 112719
            ((WLLib.WL_ISessionContext)m_backgroundContext).CopySavingInProgress();
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after CopySavingInProgress.");

            // External-report handling runs last, after the context has its saving-in-progress
            // state.
            HandleExternalReportForSign();
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask after FixExternalSR.");

            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PrepareBackgroundTask ended.");
            return (Infra.Status)0;
        }

        //SKII-7597
        private void HandleExternalReportForSign()
        {
            // Acts only in Normal editor mode with a report loaded, and only for a report that is
            // not the current dictation report. If FixExternalSR returns false, the error is only
            // logged and signing goes on.
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"HandleExternalReportForSign started.");

            if ((m_initMode == REPINFRA.EditorMode.Normal) && (m_report != null))
            {
                if (m_report.IsCurrentDictationReport == false)
                {
                    if (m_report.FixExternalSR(Infra.SecurityInterface.Instance.AllowAddendumCreationForExternalReports, Infra.SecurityInterface.Instance.AllowEditForExternalReports))
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"HandleExternalReportForSign fixed external report to status {m_report.ReportStatus}.");
                    }
                    else
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"HandleExternalReportForSign fixed external failed.");
                    }
                }
            }
        }

        void DoWorkflowTransition(object o)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition started.");
            // The direct cast runs before the try block. A wrong argument type throws here, and
            // the handler is never called.
            DoWorkflowTransitionParams wfParams = (DoWorkflowTransitionParams)o;
            bool completed = false;
            Infra.Status res = (Infra.Status)0;
            string errorMessage = string.Empty;
            System.Exception transactionException = null;
            try
            {
                // When preparation fails, the documents are closed without removing the UI and the
                // transition is not attempted.
                if (PrepareBackgroundTask() != 0)
                {
                    CloseDocuments(false);
                    Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition failed to prepare background task.");
                    res = (Infra.Status)(-1);
                    errorMessage = "Failed to prepare background task.";
                }
                else
                {
                    try
                    {
                        // m_workflowException is cleared first, so a value recorded during this
                        // transition is reported in place of the caught exception.
                        m_workflowException = null;
                        // alwaysCommit is passed to PerformTransition unchanged, and completed is
                        // filled by the engine.
                        m_workflowEngine.PerformTransition(wfParams.transitionID, ref completed, null, Convert.ToInt32(m_backgroundContext.ID), wfParams.alwaysCommit);
                    }
                    catch (Exception ex)
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition transition ID({wfParams.transitionID}) failed.", ex);
                        res = (Infra.Status)(-1);
                        if (m_workflowException != null)
                        {
                            transactionException = m_workflowException;
                        }
                        else
                        {
                            transactionException = ex;
                        }
                        errorMessage = LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_BACKGROUND_TASK_FAILED");
                    }
                    // Unlocking is tried even after a failed transition. An unlock failure
                    // replaces the error message but leaves res unchanged, so a successful
                    // transition still reports status 0.
                    if(wfParams.unlockStudy)
                    {
                        try
                        {
                            m_backgroundContext.UnlockContext();
                        }
                        catch (Exception ex)
                        {
                            Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition UnlockContext failed.", ex);
                            errorMessage = LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_UNLOCK_CONTEXT_FAILED");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers exceptions from PrepareBackgroundTask or CloseDocuments.
                // errorMessage keeps its earlier value.
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition failed.", ex);
                res = (Infra.Status)(-1);
                transactionException = ex;
            }
            finally
            {
                // The finally block always disposes the engine and sets it to null, so the next
                // sign call rebuilds it. The background context is uninitialized only when an
                // engine existed.
                if (m_workflowEngine != null)
                {
                    Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition dispose workflow engine.");
                    m_workflowEngine.Dispose();
                    m_workflowEngine = null;
                    m_backgroundContext.Uninitialize();
                }
                else
                {
                    Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition m_workflowEngine is null.");
                }
                // The handler is called on every path that gets past the cast, including failures,
                // and it runs on the thread-pool thread.
                wfParams.handler(this, new CompletionEventArgs(wfParams.workflowCommandID, wfParams.transitionID, res, errorMessage, transactionException));
            }
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"DoWorkflowTransition ended.");
        }

        private void mark_processing(bool bProcessing)
        {
        }

        public override void PerformSign(bool state_type_final, ref bool bPending)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PerformSign started.");
            // PerformSign and PerformPreliminarySign both call perform_generic_sign with the same
            // arguments and differ only in their log text.
            perform_generic_sign(state_type_final, ref bPending);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PerformSign ended.");
        }

        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PerformPreliminarySign started.");
            perform_generic_sign(state_type_final, ref bPending);
            Qualerex.Infra.LogMinfra.Replacement.Log.Notice(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT, $"PerformPreliminarySign ended.");
        }
    }
}
