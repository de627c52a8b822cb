/*
 * Runs a batch signing session over all studies in a worklist context, from permission checks to
 * the saved reports. RunBatchSign validates the digital signature manager, optionally confirms the
 * user's password and begins a signature transaction, then attaches DoBatchSign to the singleton
 * progress dialog's worker and blocks until that dialog closes. On the worker,
 * CreateBatchContainer turns each study into a job, screens it against workflow, addendum, draft
 * and ownership rules, and ties linked studies to a parent job. ProcessBatchContainer then moves
 * the eligible jobs through four threads (prepare, render, digitally sign, save) joined by
 * synchronized queues. The container field is the shared state and lock object that every stage
 * and progress report goes through.
 */
using CFGLib;
using Infra;
using LNGM;
using REPCORE;
using REPINFRA;
using REPSTOR;
using REPUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using UILib;
using UPLib;
using WLLib;
using Workflow;

using SEVERITY_LEVEL_TYPE = UILib.SEVERITY_LEVEL_TYPE;

namespace REPEDIT
{
    /// <summary>
    /// Coordinates one batch-sign session per RunBatchSign call on the caller's thread, while the
    /// signing work runs on the dialog's background worker and on the four pipeline threads that
    /// ProcessBatchContainer starts.
    /// </summary>
    public class BatchSignManager
    {
        /// <summary>
        /// Rebuilt on every DoBatchSign by CreateBatchContainer and set to null when building
        /// fails. Besides holding the jobs and the copied settings, this object is the lock that
        /// the pipeline threads, check_cancellation_request and UpdateReportProgress take around
        /// reads of the worker's cancellation flags and around progress reports.
        /// </summary>
        private BatchSignContainer m_BatchSignContainer;
        /// <summary>
        /// Computed once in the constructor and never changed afterwards: true only when the
        /// configuration switch is nonzero and the security layer also allows batch sign.
        /// </summary>
        private bool m_bIsAllowedBatchSign;
        /// <summary>
        /// Built in the constructor around the given context; RunBatchSign passes it inside
        /// BatchSignParameters, and CreateBatchContainer reads the study count, each study and the
        /// user from that parameter object.
        /// </summary>
        private WorklistContextWrapper m_WorklistContextWrapper;
        /// <summary>
        /// Stored as given and copied onto each new container by CreateBatchContainer, together
        /// with the editor, load path, reporting flag and signature manager declared after it.
        /// </summary>
        private ReportingForm m_ReportingForm;
        private IEditor m_IEditor;
        private string m_LoadLocalPath;
        private bool m_RISWithPACSReporting;
        /// <summary>
        /// Checked for null and for initialization before every session; when it is null,
        /// RunBatchSign shows an error message and stops before any dialog opens.
        /// </summary>
        private DigitalSignatureManager m_DigitalSignatureManager;
        /// <summary>
        /// The initializer is only a starting value; the constructor always replaces it with the
        /// configured value, whose default of 1 keeps the flag true.
        /// </summary>
        private bool m_ExecuteDigitalSignitureOnMainThread = true;
        /// <summary>
        /// Normal signs each job as it reaches the digital signature stage; Combined holds those
        /// jobs back and signs them all in one call after every job has passed that stage.
        /// </summary>
        private enBatchSignDigitalSignatureMode m_BatchSignDigitalSignatureMode;
        /// <summary>
        /// When set, a report whose status yields no signer id is checked against its draft author
        /// instead, so the rule against signing other users' reports also reaches reports that were
        /// only drafted.
        /// </summary>
        private bool m_CheckDraftByWhenNotAllowedSigningOtherUserReport;
        /// <summary>
        /// Exposes the constructor-time decision; when it is false RunBatchSign only logs an error
        /// and returns.
        /// </summary>
        public bool IsAllowedBatchSign { get { return this.m_bIsAllowedBatchSign; } }

        /// <summary>
        /// Serializes check_cancellation_request across the four pipeline threads, so only one of
        /// them at a time tests for a cancellation request and shows the matching message; the
        /// others wait on this lock.
        /// </summary>
        private object cancellationLock = new object();

        /// <summary>
        /// Raised after the progress dialog closes and also when the transaction could not be
        /// begun, but not on the earlier returns for a missing or uninitialized signature manager
        /// or a cancelled password prompt.
        /// </summary>
        public event EventHandler OnBatchSignClosed;


        /// <summary>
        /// Reads all batch-sign settings once, here; later changes to configuration or security do
        /// not affect this instance. A context that is not a WL_IWorklistContext reaches the
        /// wrapper as null because of the as cast.
        /// </summary>
        public BatchSignManager(ReportingForm reportingForm, WL_IContext wlContext, IEditor iEditor, string loadLocalPath, bool risWithPACSReporting, DigitalSignatureManager digitalSignatureManager)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - entered");

            m_ReportingForm = reportingForm;

            m_WorklistContextWrapper = new WorklistContextWrapper(wlContext as WL_IWorklistContext, reportingForm);
            m_IEditor = iEditor;
            m_LoadLocalPath = loadLocalPath;
            m_RISWithPACSReporting = risWithPACSReporting;
            m_DigitalSignatureManager = digitalSignatureManager;

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - initialized parameters");

            // A new UP_ManagerClass serves every configuration lookup below; each lookup passes
            // its default as the second argument.
            CFG_ITree localUpManager = new UP_ManagerClass();

            // Convert.ToBoolean maps any nonzero int to true, so a configured 1 or 2 enables the
            // switch, and the security check must pass as well. Example: a configured 1 with
            // AllowBatchSign false gives false, and RunBatchSign will only log.
            this.m_bIsAllowedBatchSign = Convert.ToBoolean(localUpManager.get_DefaultIntValue("reports\\batch_sign\\support_batch_sign", 0)) && Infra.SecurityInterface.Instance.AllowBatchSign;
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - m_bIsAllowedBatchSign = " + this.m_bIsAllowedBatchSign.ToString());

            // The default of 1 converts to true; only an explicitly configured 0 turns the flag
            // off. The value is later copied onto each container and passed to the signing
            // helpers.
            this.m_ExecuteDigitalSignitureOnMainThread = Convert.ToBoolean(localUpManager.get_DefaultIntValue("reports\\batch_sign\\execute_digital_signiture_on_main_thread", 1));
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - m_ExecuteDigitalSignitureOnMainThread = " + this.m_ExecuteDigitalSignitureOnMainThread.ToString());

            // The default of 0 leaves the draft-author fallback of the ownership check switched
            // off.
            this.m_CheckDraftByWhenNotAllowedSigningOtherUserReport = Convert.ToBoolean(localUpManager.get_DefaultIntValue("reports\\batch_sign\\check_draft_by_when_not_allowed_signing_other_user", 0));
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - m_CheckDraftByWhenNotAllowedSigningOtherUserReport = " + this.m_CheckDraftByWhenNotAllowedSigningOtherUserReport.ToString());

            // The mode text is lower-cased before matching, so "Combined" or "COMBINED" both
            // select Combined; any other value, for example "fast", falls back to Normal exactly
            // like the default "normal".
            string digitalSignatureMode = localUpManager.get_DefaultValue("reports\\batch_sign\\digital_signature_mode", "normal");            
            switch (digitalSignatureMode.ToLower())
            {
                case "normal":
                    this.m_BatchSignDigitalSignatureMode = enBatchSignDigitalSignatureMode.Normal;
                    break;

                case "combined":
                    this.m_BatchSignDigitalSignatureMode = enBatchSignDigitalSignatureMode.Combined;
                    break;

                default:
                    this.m_BatchSignDigitalSignatureMode = enBatchSignDigitalSignatureMode.Normal;
                    break;
            }
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - m_BatchSignDigitalSignatureMode = " + this.m_BatchSignDigitalSignatureMode.ToString());

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignManager() - complete");
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and blocks inside the dialog's ShowDialog
        /// until the session ends. The steps keep this order: validate the signature manager, hide
        /// the browser, confirm the password when the transition needs one, begin the transaction,
        /// run the dialog with DoBatchSign attached, end the transaction, then raise
        /// OnBatchSignClosed.
        /// </summary>
        public void RunBatchSign(TransitionID transitionId)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "RunBatchSign() - entered");

            if (this.m_bIsAllowedBatchSign)
            {
                // validate digital signature manager is not null on trying of batch sign
                if (this.m_DigitalSignatureManager == null)
                {
                    Log.Error(BatchSignPackageID.BatchSign, "RunBatchSign() - digital signature manager is null - aborting batch sign");

                    // tmp only receives the message box result by reference; the value is not read
                    // afterwards.
                    int tmp = (int)eDialogResult.OK;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_DIGITAL_SIGNATURE_INIT_FAILED");
                    UIHelper.Instance.MessageBox(string.Empty, (int)eMessageBoxType.OK, message, (int)DLG_ICON.ERROR, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref tmp);
                    return;
                }

                // validate digital signature manager is initialized successfully on trying of batch sign
                if (this.m_DigitalSignatureManager.DigitalSignatureEnabled && !this.m_DigitalSignatureManager.DigitalsignatureInitialized)
                {
                    // With signatures disabled, an uninitialized manager is accepted; only the
                    // enabled-but-uninitialized case aborts, and the user sees the same message as
                    // for a null manager.
                    Log.Error(BatchSignPackageID.BatchSign, "RunBatchSign() - digital signature manager is not initialized - aborting batch sign");

                    int tmp = (int)eDialogResult.OK;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_DIGITAL_SIGNATURE_INIT_FAILED");
                    UIHelper.Instance.MessageBox(string.Empty, (int)eMessageBoxType.OK, message, (int)DLG_ICON.ERROR, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref tmp);
                    return;
                }

                // The browser is hidden before the password and progress dialogs appear; nothing
                // in this method shows it again.
                Browser.Instance.HideBrowser();

                // get user password for batch sign
                if (SigningHelper.Instance.IsPasswordRequired(transitionId))
                {
                    // The dialog is disposed before its result is acted on, so it is released on
                    // both confirmation and cancel. Any result other than OK ends the session
                    // here, before a transaction begins and without raising OnBatchSignClosed.
                    var confirmSignDialog = new ConfirmSignDialog(null);
                    bool result = confirmSignDialog.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
                    confirmSignDialog.Dispose();

                    if (!result)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "RunBatchSign() - user canceled or entered the wrong password for batch sign");
                        return;
                    }
                }

                // begin digital signiture transaction for batch sign
                if (this.BeginDigitalSignTransaction(transitionId))
                {
                    // perform batch sign
                    BatchSignDialog.Instance.Worker.DoWork += this.DoBatchSign;
                    // DoBatchSign is attached to the singleton dialog's worker only around this
                    // blocking call. DoBatchSign casts e.Argument to BatchSignParameters, so the
                    // worker has to be started with an argument of that type, such as the one
                    // given here.
                    BatchSignDialog.Instance.ShowDialog(new BatchSignParameters(transitionId, this.m_WorklistContextWrapper));
                    // Detaching right after the dialog closes matters because the dialog is a
                    // singleton: a handler left attached would run again, alongside the new one,
                    // on the next session.
                    BatchSignDialog.Instance.Worker.DoWork -= this.DoBatchSign;

                    // end digital signiture transaction for batch sign
                    EndDigitalSignTransaction(transitionId);
                }

                // Reached whether or not the transaction began; the transaction is ended only when
                // it began, and the return value of EndDigitalSignTransaction is not checked.
                if (this.OnBatchSignClosed != null)
                {
                    this.OnBatchSignClosed(this, null);
                }
            }
            else
            {
                // No message is shown in this case; the refusal only appears in the log.
                Log.Error(BatchSignPackageID.BatchSign, "RunBatchSign() - batch sign is not allowed for this user");
            }

            Log.Debug(BatchSignPackageID.BatchSign, "RunBatchSign() - complete");
        }

        /// <summary>
        /// Closes the singleton dialog, which ends the blocking ShowDialog call in RunBatchSign and
        /// lets it end the transaction and raise OnBatchSignClosed.
        /// </summary>
        public void CloseBatchSign()
        {
            BatchSignDialog.Instance.Close();
        }

        /// <summary>
        /// Returns false for a null manager or an enabled but uninitialized one.
        /// BeginBatchSignTransaction is called only when signatures are enabled and the workflow
        /// reports a digital-sign step for this transition; in every other valid case the method
        /// returns true without starting anything. Example: signatures disabled gives true and no
        /// transaction.
        /// </summary>
        private bool BeginDigitalSignTransaction(TransitionID transitionId)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "BeginDigitalSignTransaction() - entered");

            if (this.m_DigitalSignatureManager == null)
            {
                Log.Error(BatchSignPackageID.BatchSign, "BeginDigitalSignTransaction() - digital signature manager is null  - aborting batch sign");
                return false;
            }

            if (this.m_DigitalSignatureManager.DigitalSignatureEnabled && !this.m_DigitalSignatureManager.DigitalsignatureInitialized)
            {
                Log.Error(BatchSignPackageID.BatchSign, "BeginDigitalSignTransaction() - digital signature manager is not initialized  - aborting batch sign");
                return false;
            }

            // The && chain short-circuits, so the transaction call happens only after both earlier
            // conditions hold, and only its failure aborts the session.
            if (this.m_DigitalSignatureManager.DigitalSignatureEnabled && Workflow.Workflow.Instance.IsTransitionExistsForDigitalSign(transitionId) && !this.m_DigitalSignatureManager.BeginBatchSignTransaction())
            {
                Log.Error(BatchSignPackageID.BatchSign, "BeginDigitalSignTransaction() - failed to begin transaction");
                return false;
            }

            Log.Debug(BatchSignPackageID.BatchSign, "BeginDigitalSignTransaction() - complete successfully");
            return true;
        }

        /// <summary>
        /// Uses the same conditions as BeginDigitalSignTransaction, so EndBatchSignTransaction is
        /// called in exactly the cases where a transaction was begun, as long as the manager's
        /// flags and the workflow's answer are unchanged between the two calls.
        /// </summary>
        private bool EndDigitalSignTransaction(TransitionID transitionId)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "EndDigitalSignTransaction() - entered");

            if (this.m_DigitalSignatureManager == null)
            {
                Log.Error(BatchSignPackageID.BatchSign, "EndDigitalSignTransaction() - digital signature manager is null  - aborting batch sign");
                return false;
            }

            if (this.m_DigitalSignatureManager.DigitalSignatureEnabled && !this.m_DigitalSignatureManager.DigitalsignatureInitialized)
            {
                Log.Error(BatchSignPackageID.BatchSign, "EndDigitalSignTransaction() - digital signature manager is not initialized  - aborting batch sign");
                return false;
            }

            // Short-circuit order as in BeginDigitalSignTransaction: EndBatchSignTransaction runs
            // only when signatures are enabled and the transition has a digital-sign step.
            if (this.m_DigitalSignatureManager.DigitalSignatureEnabled && Workflow.Workflow.Instance.IsTransitionExistsForDigitalSign(transitionId) && !this.m_DigitalSignatureManager.EndBatchSignTransaction())
            {
                Log.Error(BatchSignPackageID.BatchSign, "EndDigitalSignTransaction() - failed to end transaction");
                return false;
            }

            Log.Debug(BatchSignPackageID.BatchSign, "EndDigitalSignTransaction() - complete successfully");
            return true;
        }

        /// <summary>
        /// Runs on the dialog's background worker. e.Result starts as true, becomes false when the
        /// container cannot be built, and otherwise takes the value returned by
        /// ProcessBatchContainer; e.Cancel is set only after the whole pipeline has finished.
        /// </summary>
        private void DoBatchSign(object sender, DoWorkEventArgs e)
        {
            // The sender cast assumes the dialog's worker is a BatchSignBackgroundWorker;
            // CreateBatchContainer stores it on the container, where the pipeline threads read its
            // cancellation flags.
            BatchSignParameters batchSignParameters = (BatchSignParameters)e.Argument;
            BatchSignBackgroundWorker worker = (BatchSignBackgroundWorker)sender;

            Log.Debug(BatchSignPackageID.BatchSign, "DoBatchSign() event - entered with " + batchSignParameters.WorklistContextWrapper.StudyCount.ToString() + " studies, and transition " + batchSignParameters.TransitionId.ToString());

            // Defaults to a successful, uncancelled run; the returns below override these values
            // where needed.
            e.Result = true;
            e.Cancel = false;

            // create processing job for every report
            Stopwatch stopwatch = new Stopwatch();
            // The same stopwatch times both phases; Restart zeroes it before each measurement.
            stopwatch.Restart();
            CreateBatchContainer(worker, batchSignParameters);
            stopwatch.Stop();
            Log.Notice(BatchSignPackageID.BatchSign, "DoBatchSign() event - === CreateBatchContainer === elapsed (ms) = " + stopwatch.ElapsedMilliseconds.ToString());

            // The field is null here only when CreateBatchContainer caught an exception for the
            // container as a whole; a failure on a single study leaves the container in place
            // without that study's job.
            if (this.m_BatchSignContainer == null)
            {
                e.Result = false;
                return;
            }

            // process the container
            stopwatch.Restart();
            // False when any job ended as Failure; jobs that were cancelled or ignored leave the
            // result true.
            e.Result = this.ProcessBatchContainer();
            stopwatch.Stop();
            Log.Notice(BatchSignPackageID.BatchSign, "DoBatchSign() event - === ProcessBatchContainer === elapsed (ms) = " + stopwatch.ElapsedMilliseconds.ToString());

            // Cancellation is reported only after every pipeline thread has exited, so jobs
            // already saved before the request stay saved.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }

            Log.Debug(BatchSignPackageID.BatchSign, "DoBatchSign() event - complete");
        }

        /// <summary>
        /// Builds a fresh container from the parameters and this manager's settings, then adds one
        /// job per study, in study-index order. An exception while reading one study drops only
        /// that study's job; an exception anywhere else nulls the container, and DoBatchSign then
        /// reports failure.
        /// </summary>
        private void CreateBatchContainer(BatchSignBackgroundWorker worker, BatchSignParameters batchSignParameters)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "CreateBatchContainer() - entered with " + batchSignParameters.WorklistContextWrapper.StudyCount.ToString() + " studies, and transition " + batchSignParameters.TransitionId.ToString());

            try
            {
                // create batch sign container
                m_BatchSignContainer = new BatchSignContainer(batchSignParameters.WorklistContextWrapper, batchSignParameters.TransitionId);
                // Copies the worker and the manager's stored settings onto the container, which
                // the pipeline threads later read through the shared field.
                m_BatchSignContainer.Worker = worker;
                m_BatchSignContainer.ReportingForm = this.m_ReportingForm;
                // The explicit cast throws InvalidCastException when the editor does not implement
                // IProcessingDocumentFactory; the outer catch then nulls the container and the
                // whole run fails.
                m_BatchSignContainer.IProcessingDocumentFactory = (IProcessingDocumentFactory)this.m_IEditor;
                m_BatchSignContainer.LoadLocalPath = this.m_LoadLocalPath;
                m_BatchSignContainer.RISWithPACSReporting = this.m_RISWithPACSReporting;
                m_BatchSignContainer.DigitalSignatureManager = this.m_DigitalSignatureManager;
                m_BatchSignContainer.ExecuteDigitalSignitureOnMainThread = this.m_ExecuteDigitalSignitureOnMainThread;
                m_BatchSignContainer.BatchSignDigitalSignatureMode = this.m_BatchSignDigitalSignatureMode;
                // The workflow configuration name is captured when the container is built and
                // later passed to PrepareJob for every job.
                m_BatchSignContainer.CurrentWorkflowConfigurationName = Workflow.Workflow.Instance.CurrentConfigurationName;

                Log.Debug(BatchSignPackageID.BatchSign, "CreateBatchContainer() - initialized container properties");

                // The worklist user is compared with each report's signer id in
                // CheckIfTransitionAvailableForBatchSign when signing other users' reports is not
                // allowed.
                string userId = batchSignParameters.WorklistContextWrapper.User;

                // fill job for each report
                for (int i = 0; i < batchSignParameters.WorklistContextWrapper.StudyCount; i++)
                {
                    Log.Debug(BatchSignPackageID.BatchSign, "CreateBatchContainer() - starting to create processing job " + (i+1).ToString() + " of " + batchSignParameters.WorklistContextWrapper.StudyCount.ToString());

                    // Stays true unless reading this study throws, so a job is added only after
                    // all its tags were copied and its checks ran.
                    bool valid = true;

                    // The job is constructed with the study's position i in the worklist context.
                    BatchSignJob batchSignJob = new BatchSignJob(i);

                    try
                    {
                        // The report lives only for this block and is disposed even on an
                        // exception; the job keeps copies of the tag values it needs.
                        using (Report report = new Report(batchSignParameters.WorklistContextWrapper.GetStudy(i), ReportStorageConfigurationImp.Instance))
                        {
                            // Progress runs 0, 25, 50, 75, 100 as the job passes the pipeline
                            // stages; every job starts at 0.
                            batchSignJob.Progress = 0;
                            batchSignJob.PatientName = report.GetTagDisplayValue("PATIENTS_NAME");
                            batchSignJob.AccessionNumber = report.GetTag("ACCESSION_NUMBER");
                            // This status string drives every workflow check in
                            // CheckIfTransitionAvailableForBatchSign and selects which signer id
                            // the ownership check reads.
                            batchSignJob.Status = report.GetTag("TAMAR_STUDY_STATUS");
                            batchSignJob.PatienId = report.GetTagDisplayValue("PATIENT_ID");
                            batchSignJob.Issuer = report.GetTag("ISSUER_OF_PATIENT_ID");
                            batchSignJob.StudyInstanceUID = report.GetTag("STUDY_INSTANCE_UID");
                            batchSignJob.StudyDate = report.GetTagDisplayValue("STUDY_DATE");
                            // Only the exact value "Y" marks a linked study; a missing tag, "y" or
                            // any other value gives false.
                            batchSignJob.HasLinkedStudies = report.GetTag("TAMAR_IS_LINKED_STUDY") == "Y";
                            // Jobs sharing this work item id are grouped under one parent job by
                            // ValidateLinkedStudiesInBatchContainer.
                            batchSignJob.LinkedStudiesWorkitemID = report.GetTag("TAMAR_WORKITEM_ID");

                            // check transition is allowed for the report
                            CheckIfTransitionAvailableForBatchSign(batchSignParameters.TransitionId, batchSignJob, report, userId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this study's job is lost; the loop goes on with the next study
                        // index.
                        Log.Error(BatchSignPackageID.BatchSign, "CreateBatchContainer() - failed to create processing job", ex);
                        valid = false;
                    }
                    
                    // A job rejected by the checks is still added, with status Ignoring and a
                    // reason code, so the container lists every readable study.
                    if (valid)
                    {
                        m_BatchSignContainer.BatchSignJobs.Add(batchSignJob);
                        Log.Debug(BatchSignPackageID.BatchSign, "CreateBatchContainer() - created processing job with id=" + batchSignJob.Id.ToString() +
                                                       ", PatientName=" + batchSignJob.PatientName +
                                                       " , AccessionNumber=" + batchSignJob.AccessionNumber +
                                                       " , status=" + batchSignJob.Status +
                                                       " , IsTransitionAvailableForBatch=" + batchSignJob.IsTransitionAvailableForBatch.ToString() +
                                                       " , NeedToSignDigitally=" + batchSignJob.NeedToSignDigitally.ToString() +
                                                       " , ProcessingStatus=" + batchSignJob.ProcessingStatus.ToString() +
                                                       " , ProcessingErrorReasonCode=" + batchSignJob.ProcessingErrorReasonCode.ToString() +
                                                       " , StudyInstanceUID=" + batchSignJob.StudyInstanceUID);
                    }
                }

                // validate linked studies in the container by fill parent job
                if (m_BatchSignContainer != null)
                {
                    // Linking runs only after all jobs exist, because a parent may appear after
                    // one of its linked jobs in index order; the progress report that follows,
                    // with the recount flag set, publishes the full job list.
                    this.ValidateLinkedStudiesInBatchContainer();
                }

                // update progress
                this.UpdateReportProgress(true);
            }
            catch (Exception ex)
            {
                // A partly filled container is discarded; DoBatchSign sees null and reports
                // failure without processing any job.
                m_BatchSignContainer = null;
                Log.Error(BatchSignPackageID.BatchSign, "CreateBatchContainer() - failed to create batch sign container", ex);
            }

            Log.Debug(BatchSignPackageID.BatchSign, "CreateBatchContainer() - complete");
        }

        /// <summary>
        /// Applies gates in a fixed order: the transition is allowed for batch sign at this status,
        /// the state allows edit, the report has no addendum, a draft is acceptable, and the report
        /// belongs to the user. The first gate that fails marks the job Ignoring with its own
        /// reason code and skips the rest. Example: status "PRELIMINARY" with a draft, where the
        /// workflow forbids batch sign with draft, yields TransitionIsNotAllowedForDraftReport, and
        /// ownership is never checked.
        /// </summary>
        private void CheckIfTransitionAvailableForBatchSign(TransitionID transitionID, BatchSignJob job, Report report, string userId)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - entered");

            // The result is written straight into the job flag; each later gate reuses the same
            // flag, so it ends true only when every gate passed.
            job.IsTransitionAvailableForBatch = Workflow.Workflow.Instance.IsTransitionAvailableForBatchSign(transitionID, job.Status);
            if (!job.IsTransitionAvailableForBatch)
            {
                job.ProcessingStatus = ProcessingStatusEnum.Ignoring;
                job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForBatchSign;

                Log.Warning(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - transition is not allowed for batch sign, will be ignored [StudyInstanceUID=" + job.StudyInstanceUID + "]");
            }
            else
            {
                // check that the current state allows edit
                job.IsTransitionAvailableForBatch = Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowedit", job.Status);
                // Overwrites the flag with the allow-edit answer for the current state; the first
                // gate's true result is no longer needed once this is known.
                if (!job.IsTransitionAvailableForBatch)
                {
                    job.ProcessingStatus = ProcessingStatusEnum.Ignoring;
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForEdit;

                    Log.Warning(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - transition is not allowed edit, will be ignored [StudyInstanceUID=" + job.StudyInstanceUID + "]");
                }
                else
                {
                    // validate that the report is not addendum report
                    string addendumTag = report.GetTag("TAMAR_REPORT_HAS_ADDENDUM");
                    // Only the exact value "Y" blocks the report; a missing tag lets it through to
                    // the draft and ownership checks.
                    if (addendumTag != null && addendumTag == "Y")
                    {
                        job.IsTransitionAvailableForBatch = false;
                        job.ProcessingStatus = ProcessingStatusEnum.Ignoring;
                        job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.BatchSignIsNotAllowedForReportsWithAddendum;

                        Log.Warning(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - transition is not allowed for addendum reports, will be ignored [StudyInstanceUID=" + job.StudyInstanceUID + "]");
                    }

                    // validate that the report is not having a draft report
                    if (job.IsTransitionAvailableForBatch)
                    {
                        string hasDraftTag = report.GetTag("TAMAR_HAS_DRAFT_REPORT");
                        // A draft does not reject the report by itself; the workflow decides per
                        // transition and status whether batch sign may go ahead with a draft.
                        if (!string.IsNullOrEmpty(hasDraftTag) && hasDraftTag == "Y")
                        {
                            // Replaces the flag with the workflow's answer for signing despite a
                            // draft, so a false answer here stops the remaining checks.
                            job.IsTransitionAvailableForBatch = Workflow.Workflow.Instance.IsTransitionAvailableForBatchSignWithDraft(transitionID, job.Status);
                            if (!job.IsTransitionAvailableForBatch)
                            {
                                job.ProcessingStatus = ProcessingStatusEnum.Ignoring;
                                job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForDraftReport;

                                Log.Warning(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - transition is not allowed for reports with Draft, will be ignored [StudyInstanceUID=" + job.StudyInstanceUID + "]");
                            }
                        }
                    }

                    // validate that the user has permissions to batch sign reports of other users
                    if (job.IsTransitionAvailableForBatch && !Infra.SecurityInterface.Instance.AllowBatchSignForOtherUsers)
                    {
                        // Reached only when the user lacks permission to sign other users'
                        // reports; an id that stays empty means no ownership restriction applies.
                        string userIdToValidate = string.Empty;

                        // Matching is case-sensitive and covers five statuses; any other status,
                        // for example "final" in lower case, leaves the id empty and relies on the
                        // draft-author fallback when that is enabled.
                        switch (job.Status)
                        {
                            case "FINAL":
                                userIdToValidate = report.SignedByID;
                                break;

                            case "APPROVED":
                                userIdToValidate = report.ApprovedByID;
                                break;

                            case "PRELIMINARY":
                                userIdToValidate = report.PerliminarySignedByID;
                                break;

                            case "WETREAD":
                                userIdToValidate = report.WetReadSignedByID;
                                break;

                            case "REVIEWED":
                                userIdToValidate = report.ReviewedByID;
                                break;
                        }

                        // Fallback to the draft author, used only when the status gave no signer
                        // and the configuration switch is on.
                        if (string.IsNullOrEmpty(userIdToValidate) && this.m_CheckDraftByWhenNotAllowedSigningOtherUserReport)
                        {
                            userIdToValidate = report.GetTag("TAMAR_REPORT_DRAFT_BY");
                        }

                        // The comparison ignores case, so worklist user "ABC" and signer "abc"
                        // count as the same user and the job stays eligible.
                        if (!string.IsNullOrEmpty(userIdToValidate) && userId.ToLower() != userIdToValidate.ToLower())
                        {
                            job.IsTransitionAvailableForBatch = false;
                            job.ProcessingStatus = ProcessingStatusEnum.Ignoring;
                            job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignReportsOfOtherUsers;

                            Log.Warning(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - the report was signed by " + userIdToValidate + ", you are not allowed to perform batch sign on reports of other users, will be ignored [StudyInstanceUID=" + job.StudyInstanceUID + "]");
                        }
                    }
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "CheckIfTransitionAvailableForBatchSign() - complete");
        }

        /// <summary>
        /// For every job that has linked studies and no parent yet, each other job with the same
        /// work item id gets that job as its parent. The first such job in list order becomes the
        /// parent; its linked jobs then have a parent and are skipped as outer candidates. Example:
        /// jobs 0, 1 and 2 with the same id and job 0 flagged make jobs 1 and 2 point to job 0.
        /// </summary>
        private void ValidateLinkedStudiesInBatchContainer()
        {
            Log.Debug(BatchSignPackageID.BatchSign, "ValidateLinkedStudiesInBatchContainer() - entered");

            foreach (BatchSignJob job in this.m_BatchSignContainer.BatchSignJobs)
            {
                // Skipping jobs that already have a parent keeps a linked job from taking over the
                // group it was assigned to.
                if (job.HasLinkedStudies && job.ParentJob == null)
                {
                    foreach (BatchSignJob jobToFill in this.m_BatchSignContainer.BatchSignJobs)
                    {
                        // Only the work item id is compared here; the linked flag of the job being
                        // assigned is not checked.
                        if (jobToFill.Id != job.Id && jobToFill.LinkedStudiesWorkitemID == job.LinkedStudiesWorkitemID)
                        {
                            // A job with a parent is left out of the pipeline by
                            // ProcessBatchContainer, which queues only parentless jobs.
                            jobToFill.ParentJob = job;
                        }
                    }
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "ValidateLinkedStudiesInBatchContainer() - completed");
        }

        /// <summary>
        /// Called by each pipeline thread before it handles a job. The request flag is read under
        /// the container lock, but the message is shown after that lock is released, so progress
        /// reports and other cancellation reads are not held up while it is shown; cancellationLock
        /// still keeps a second thread from showing the message at the same time.
        /// </summary>
        private void check_cancellation_request()
        {
            lock (this.cancellationLock)
            {
                bool isEmergpingReport = false;
                // The container is the lock every pipeline thread takes around the worker's flags,
                // so this read does not interleave with those reads or with a progress report.
                lock (this.m_BatchSignContainer)
                {
                    // check if cancellation was requested
                    isEmergpingReport = m_BatchSignContainer.Worker.RequestCancellationPending;
                }
                if (isEmergpingReport)
                {
                    m_BatchSignContainer.Worker.ShowRequestCancellationMessage();
                }
            }
        }

        /// <summary>
        /// Runs the eligible jobs through four threads joined by synchronized queues. Each stage
        /// counts the jobs it dequeues and exits once the count equals the number of queued jobs;
        /// because each stage forwards every job it takes, whether failed, cancelled or processed,
        /// every stage reaches that count. Combined mode is the exception: its held-back jobs are
        /// forwarded when the signature stage exits. The calling worker thread polls until all four
        /// threads end.
        /// </summary>
        private bool ProcessBatchContainer()
        {
            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - entered");

            // Shared by the four thread lambdas and set to false by any stage that marks a job as
            // Failure; cancellation alone does not change it.
            bool result = true;

            // Queue.Synchronized makes each Enqueue and Dequeue thread-safe. Each queue has
            // exactly one producer and one consumer thread, so checking Count and then dequeuing
            // cannot be overtaken by another consumer.
            Queue preparationQueue = Queue.Synchronized(new Queue());
            Queue renderingQueue = Queue.Synchronized(new Queue());
            Queue digitalSignatureQueue = Queue.Synchronized(new Queue());
            Queue savingQueue = Queue.Synchronized(new Queue());
            // Fixed before any thread starts and captured by all four lambdas as the number of
            // jobs each stage must see before it exits.
            int numberOfProcessingJobs = 0;

            if (this.m_BatchSignContainer != null)
            {
                foreach (BatchSignJob batchSignJob in this.m_BatchSignContainer.BatchSignJobs)
                {
                    // Only jobs that passed every check, are still Idle and have no parent are
                    // processed; ignored jobs and linked jobs stay in the container with their
                    // current status.
                    if (batchSignJob.IsTransitionAvailableForBatch && batchSignJob.ProcessingStatus == ProcessingStatusEnum.Idle && batchSignJob.ParentJob == null)
                    {
                        numberOfProcessingJobs++;
                        preparationQueue.Enqueue(batchSignJob);
                    }
                }
            }

            // With no eligible job no thread starts, the result stays true and only the final
            // progress report is sent.
            if (numberOfProcessingJobs > 0)
            {
                // start preparation thread
                Thread preparationThread = new Thread(
                    () =>
                    {
                        // Each stage keeps its own counter, so a stage exits independently once it
                        // has taken all jobs, even while later stages are still working.
                        int processedJobsCounter = 0;

                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread started");

                        while (true)
                        {
                            bool needToCalculateNumberOfJobsCompleted = false;

                            // The counter rises on each dequeue, so the stage exits after handing
                            // its last job downstream, not after the job is saved.
                            if (processedJobsCounter == numberOfProcessingJobs)
                            {
                                // batch sign processing is completed
                                break;
                            }
                            else
                            {
                                // When the queue is empty the thread sleeps 1 ms and looks again;
                                // there is no signalling between stages.
                                if (preparationQueue.Count > 0)
                                {
                                    // increase processed jobs counter
                                    processedJobsCounter++;

                                    // The queue only ever holds BatchSignJob objects, so the as
                                    // cast gives the job itself.
                                    BatchSignJob batchSignJob = preparationQueue.Dequeue() as BatchSignJob;

                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread received job id : " + batchSignJob.Id.ToString());

                                    // check cancelation with dialog
                                    this.check_cancellation_request();

                                    // check cancellation request
                                    bool cancellationPending = false;

                                    // Cancellation is read under the container lock after
                                    // check_cancellation_request, so each job is tested against
                                    // the latest request.
                                    lock (this.m_BatchSignContainer)
                                    {
                                        cancellationPending = this.m_BatchSignContainer.Worker.CancellationPending;
                                    }

                                    // This stage cancels only Idle jobs, since it is the one that
                                    // moves jobs from Idle to Processing; the later stages cancel
                                    // jobs that are Processing.
                                    if (cancellationPending && batchSignJob.ProcessingStatus == ProcessingStatusEnum.Idle)
                                    {
                                        // release job resources
                                        BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                        // A cancelled job counts as finished, so its progress goes
                                        // straight to 100 and the completed count is recalculated.
                                        batchSignJob.Progress = 100;

                                        // canceled, set canceled
                                        batchSignJob.ProcessingStatus = ProcessingStatusEnum.Canceled;

                                        needToCalculateNumberOfJobsCompleted = true;

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread canceled job Id : " + batchSignJob.Id.ToString());
                                    }

                                    // validate job is still pending
                                    if (batchSignJob.ProcessingStatus == ProcessingStatusEnum.Idle)
                                    {
                                        // Moving the job to Processing is what lets the later
                                        // stages work on it; any other status makes them forward
                                        // it untouched.
                                        batchSignJob.ProcessingStatus = ProcessingStatusEnum.Processing;
                                        // A job reaching this branch was not cancelled, so this
                                        // report goes out with the recount flag false.
                                        UpdateReportProgress(needToCalculateNumberOfJobsCompleted);

                                        // prepare job
                                        BatchSignHelper.Instance.PrepareJob(batchSignJob, 
                                                                            this.m_BatchSignContainer.ReportingForm,
                                                                            this.m_BatchSignContainer.IProcessingDocumentFactory, 
                                                                            this.m_BatchSignContainer.WorklistContextWrapper, 
                                                                            this.m_BatchSignContainer.TransitionId, 
                                                                            this.m_BatchSignContainer.DocumentCreationType, 
                                                                            this.m_BatchSignContainer.LoadLocalPath,
                                                                            this.m_BatchSignContainer.RISWithPACSReporting,
                                                                            this.m_BatchSignContainer.DigitalSignatureManager,
                                                                            this.m_BatchSignContainer.CurrentWorkflowConfigurationName);

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread completed to prepare job Id : " + batchSignJob.Id.ToString());

                                        // The helper reports errors through the reason code; any
                                        // code other than None marks the job Failure at 100
                                        // percent, and the later stages pass it on without working
                                        // on it.
                                        if (batchSignJob.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None)
                                        {
                                            result = false;
                                            batchSignJob.Progress = 100;
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Failure;
                                            needToCalculateNumberOfJobsCompleted = true;
                                        }
                                        else
                                        {
                                            // 25 percent marks a prepared job; rendering raises it
                                            // to 50.
                                            batchSignJob.Progress = 25;
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread ignored job Id : " + batchSignJob.Id.ToString() + " - it is not on processing status.");
                                    }

                                    // The job is forwarded whatever its status, so the rendering
                                    // stage's counter can still reach the total; a second progress
                                    // report follows, with the recount flag set when the job was
                                    // cancelled or failed.
                                    renderingQueue.Enqueue(batchSignJob);
                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread passing job Id : " + batchSignJob.Id.ToString() + " to rendering queue.");

                                    // update report progress
                                    UpdateReportProgress(needToCalculateNumberOfJobsCompleted);
                                }
                                else
                                {
                                    // preparation queue is empty, go to sleep
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                        }
                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - preparation thread completed");
                    });
                // Each stage thread is started as soon as it is built, and the later stages wait
                // on their empty queues until jobs arrive.
                preparationThread.Start();

                // start rendering thread
                Thread renderingThread = new Thread(
                    () =>
                    {
                        int processedJobsCounter = 0;

                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread started");

                        while (true)
                        {
                            bool needToCalculateNumberOfJobsCompleted = false;

                            if (processedJobsCounter == numberOfProcessingJobs)
                            {
                                // batch sign processing is completed
                                break;
                            }
                            else
                            {
                                // validate queue is not empty
                                if (renderingQueue.Count > 0)
                                {
                                    // increase processed jobs counter
                                    processedJobsCounter++;

                                    BatchSignJob batchSignJob = renderingQueue.Dequeue() as BatchSignJob;

                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread received job id : " + batchSignJob.Id.ToString());

                                    // check cancelation
                                    this.check_cancellation_request();

                                    // check cancellation request
                                    bool cancellationPending = false;
                                    lock (this.m_BatchSignContainer)
                                    {
                                        // The index of the job being rendered is published on the
                                        // container under the same lock as the cancellation read,
                                        // so progress reports read it consistently.
                                        m_BatchSignContainer.CurrentProcessingJobIndex = batchSignJob.Index;
                                        cancellationPending = this.m_BatchSignContainer.Worker.CancellationPending;
                                    }

                                    // Only Processing jobs can be cancelled here; jobs already
                                    // Canceled or Failure from the preparation stage pass through
                                    // unchanged.
                                    if (cancellationPending && batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                    {
                                        // release job resources
                                        BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                        batchSignJob.Progress = 100;

                                        // canceled, set canceled
                                        batchSignJob.ProcessingStatus = ProcessingStatusEnum.Canceled;

                                        needToCalculateNumberOfJobsCompleted = true;

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread canceled job Id : " + batchSignJob.Id.ToString());
                                    }

                                    // validate job is not terminated with error
                                    if (batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                    {
                                        // do job
                                        BatchSignHelper.Instance.RenderJob(batchSignJob, this.m_BatchSignContainer.TransitionId);

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread completed to render job Id : " + batchSignJob.Id.ToString());

                                        // Rendering errors follow the same rule as preparation: a
                                        // reason code other than None means Failure at 100 percent
                                        // and result false.
                                        if (batchSignJob.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None)
                                        {
                                            result = false;
                                            batchSignJob.Progress = 100;
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Failure;
                                            needToCalculateNumberOfJobsCompleted = true;
                                        }
                                        else
                                        {
                                            // 50 percent marks a rendered job; the signature stage
                                            // raises it to 75.
                                            batchSignJob.Progress = 50;
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread ignored job Id : " + batchSignJob.Id.ToString() + " - it is not on processing status.");
                                    }

                                    // Forwarded whatever its status, so the signature stage also
                                    // counts every job.
                                    digitalSignatureQueue.Enqueue(batchSignJob);
                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread passing job Id : " + batchSignJob.Id.ToString() + " to digital signature queue.");

                                    // update report progress
                                    UpdateReportProgress(needToCalculateNumberOfJobsCompleted);
                                }
                                else
                                {
                                    // rendering queue is empty, go to sleep
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                        }
                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - rendering thread completed");
                    });
                // Like the other stages, the rendering thread is started right after it is built.
                renderingThread.Start();

                // start digital signature thread
                Thread digitalSignatureThread = new Thread(
                        () =>
                        {
                            // Holds the jobs deferred in Combined mode; in Normal mode it stays
                            // empty and the exit branch does nothing with it.
                            List<BatchSignJob> combinedDigitalSignatureBatchSignJobs = new List<BatchSignJob>();

                            int processedJobsCounter = 0;

                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread started");

                            while (true)
                            {
                                bool needToCalculateNumberOfJobsCompleted = false;

                                // Once every job has been dequeued, the jobs held back for
                                // combined signing are dealt with before the thread exits:
                                // cancelled and forwarded when cancellation is pending, or signed
                                // in one call and forwarded in Combined mode. Until this point the
                                // saving stage cannot reach its total, so in Combined mode no
                                // deferred job finishes saving until every job has passed this
                                // stage.
                                if (processedJobsCounter == numberOfProcessingJobs)
                                {
                                    // check cancelation with dialog
                                    this.check_cancellation_request();

                                    // check cancellation request
                                    bool cancellationPending = false;

                                    lock (this.m_BatchSignContainer)
                                    {
                                        cancellationPending = this.m_BatchSignContainer.Worker.CancellationPending;
                                    }

                                    // On cancellation every deferred job is released, marked
                                    // Canceled and still forwarded, so the saving stage's counter
                                    // reaches the total.
                                    if (cancellationPending)
                                    {
                                        foreach (BatchSignJob batchSignJob in combinedDigitalSignatureBatchSignJobs)
                                        {
                                            // release job resources
                                            BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                            batchSignJob.Progress = 100;

                                            // canceled, set canceled
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Canceled;

                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread canceled job Id : " + batchSignJob.Id.ToString());

                                            needToCalculateNumberOfJobsCompleted = true;

                                            // Each cancelled job still goes to the saving queue,
                                            // where its Canceled status makes the saving thread
                                            // skip it and only count it.
                                            savingQueue.Enqueue(batchSignJob);
                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread passing job Id : " + batchSignJob.Id.ToString() + " to saving queue.");
                                        }
                                    }
                                    else if (this.m_BatchSignContainer.BatchSignDigitalSignatureMode == enBatchSignDigitalSignatureMode.Combined)
                                    {
                                        // digital sign jobs
                                        BatchSignHelper.Instance.DigitalSignJobs(combinedDigitalSignatureBatchSignJobs, this.m_BatchSignContainer.ExecuteDigitalSignitureOnMainThread, this.m_BatchSignContainer.ReportingForm, this.m_BatchSignContainer.DigitalSignatureManager);

                                        // DigitalSignJobs receives the whole deferred list
                                        // together with the main-thread flag, the form and the
                                        // signature manager; per-job results are then read from
                                        // each job's reason code.
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread completed to sign digitally combined jobs");

                                        // update batch sign jobs
                                        foreach (BatchSignJob batchSignJob in combinedDigitalSignatureBatchSignJobs)
                                        {
                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread completed to sign digitally job Id : " + batchSignJob.Id.ToString());

                                            // A job that failed inside the combined call becomes
                                            // Failure at 100 percent and turns the result false;
                                            // the others move on to 75 percent.
                                            if (batchSignJob.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None)
                                            {
                                                result = false;
                                                batchSignJob.Progress = 100;
                                                batchSignJob.ProcessingStatus = ProcessingStatusEnum.Failure;
                                                needToCalculateNumberOfJobsCompleted = true;
                                            }
                                            else
                                            {
                                                batchSignJob.Progress = 75;
                                            }

                                            // Every deferred job is forwarded after signing,
                                            // whatever its outcome, and one progress report
                                            // follows for the whole group.
                                            savingQueue.Enqueue(batchSignJob);
                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread passing job Id : " + batchSignJob.Id.ToString() + " to saving queue.");
                                        }

                                        // update report progress
                                        UpdateReportProgress(needToCalculateNumberOfJobsCompleted);
                                    }

                                    // batch sign processing is completed
                                    break;
                                }
                                else
                                {
                                    // validate queue is not empty
                                    if (digitalSignatureQueue.Count > 0)
                                    {
                                        // increase processed jobs counter
                                        processedJobsCounter++;

                                        BatchSignJob batchSignJob = digitalSignatureQueue.Dequeue() as BatchSignJob;
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread received job id : " + batchSignJob.Id.ToString());

                                        // check cancelation
                                        this.check_cancellation_request();

                                        // check cancellation request
                                        bool cancellationPending = false;

                                        lock (this.m_BatchSignContainer)
                                        {
                                            cancellationPending = this.m_BatchSignContainer.Worker.CancellationPending;
                                        }

                                        // Only Processing jobs can be cancelled here; a job that
                                        // failed earlier keeps its Failure status and is just
                                        // forwarded.
                                        if (cancellationPending && batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                        {
                                            // release job resources
                                            BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                            batchSignJob.Progress = 100;

                                            // canceled, set canceled
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Canceled;

                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread canceled job Id : " + batchSignJob.Id.ToString());

                                            needToCalculateNumberOfJobsCompleted = true;
                                        }

                                        // False only for a job deferred for combined signing; such
                                        // a job is forwarded later, from the exit branch, and gets
                                        // no progress report here.
                                        bool passJobToSavingQueue = true;

                                        // validate job is not terminated with error
                                        if (batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                        {
                                            // Jobs that need no digital signature skip signing and
                                            // go straight to 75 percent.
                                            if (batchSignJob.NeedToSignDigitally)
                                            {
                                                // In Combined mode the job is deferred; in Normal
                                                // mode it is signed right away with DigitalSignJob,
                                                // which receives the document creation type instead
                                                // of the signature manager.
                                                if (this.m_BatchSignContainer.BatchSignDigitalSignatureMode == enBatchSignDigitalSignatureMode.Combined)
                                                {
                                                    passJobToSavingQueue = false;

                                                    combinedDigitalSignatureBatchSignJobs.Add(batchSignJob);
                                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread accumulating job Id : " + batchSignJob.Id.ToString() + " for combined digital signature.");
                                                }
                                                else
                                                {
                                                    // do job
                                                    BatchSignHelper.Instance.DigitalSignJob(batchSignJob, this.m_BatchSignContainer.ExecuteDigitalSignitureOnMainThread, this.m_BatchSignContainer.ReportingForm, this.m_BatchSignContainer.DocumentCreationType);

                                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread completed to sign digitally job Id : " + batchSignJob.Id.ToString());

                                                    // A signing error marks the job Failure at 100
                                                    // percent and sets the result false; success moves
                                                    // it to 75 percent.
                                                    if (batchSignJob.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None)
                                                    {
                                                        result = false;
                                                        batchSignJob.Progress = 100;
                                                        batchSignJob.ProcessingStatus = ProcessingStatusEnum.Failure;
                                                        needToCalculateNumberOfJobsCompleted = true;
                                                    }
                                                    else
                                                    {
                                                        batchSignJob.Progress = 75;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // 75 percent here means the job passed the signature
                                                // stage without needing a signature.
                                                batchSignJob.Progress = 75;
                                                Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread ignored job Id : " + batchSignJob.Id.ToString() + " - does not need to sign digitally.");
                                            }
                                        }
                                        else
                                        {
                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread ignored job Id : " + batchSignJob.Id.ToString() + " - it is not on processing status.");
                                        }

                                        // Deferred jobs are skipped here so they are not queued
                                        // twice; they reach the saving queue only from the exit
                                        // branch.
                                        if (passJobToSavingQueue)
                                        {
                                            savingQueue.Enqueue(batchSignJob);
                                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread passing job Id : " + batchSignJob.Id.ToString() + " to saving queue.");

                                            // update report progress
                                            UpdateReportProgress(needToCalculateNumberOfJobsCompleted);
                                        }
                                    }
                                    else
                                    {
                                        // digital signature queue is empty, go to sleep
                                        System.Threading.Thread.Sleep(1);
                                    }
                                }
                            }
                            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - digital signature thread completed");
                        });
                // The signature thread starts before the saving thread and runs alongside the
                // other stages.
                digitalSignatureThread.Start();

                // start saving thread
                Thread savingThread = new Thread(
                    () =>
                    {
                        int processedJobsCounter = 0;

                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread started");

                        while (true)
                        {
                            bool needToCalculateNumberOfJobsCompleted = false;

                            if (processedJobsCounter == numberOfProcessingJobs)
                            {
                                // batch sign processing is completed
                                break;
                            }
                            else
                            {
                                // validate queue is not empty
                                if (savingQueue.Count > 0)
                                {
                                    // increase processed jobs counter
                                    processedJobsCounter++;

                                    BatchSignJob batchSignJob = savingQueue.Dequeue() as BatchSignJob;
                                    Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread received job id : " + batchSignJob.Id.ToString());

                                    // check cancelation
                                    this.check_cancellation_request();

                                    // check cancellation request
                                    bool cancellationPending = false;

                                    lock (this.m_BatchSignContainer)
                                    {
                                        cancellationPending = this.m_BatchSignContainer.Worker.CancellationPending;
                                    }

                                    // A job can still be cancelled at this last stage, before any
                                    // of its saving steps run.
                                    if (cancellationPending && batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                    {
                                        // release job resources
                                        BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                        batchSignJob.Progress = 100;

                                        // canceled, set canceled
                                        batchSignJob.ProcessingStatus = ProcessingStatusEnum.Canceled;

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread canceled job Id : " + batchSignJob.Id.ToString());

                                        needToCalculateNumberOfJobsCompleted = true;
                                    }

                                    // validate job is not terminated with error
                                    if (batchSignJob.ProcessingStatus == ProcessingStatusEnum.Processing)
                                    {
                                        // notify RIS for batch sign start signing
                                        BatchSignHelper.Instance.RaiseStartSigningEvent(batchSignJob, this.m_BatchSignContainer.ReportingForm);
                                        // The start event above, SaveJob, the end event and the
                                        // resource release run in this fixed order for every job
                                        // that is still Processing, so the end event follows the
                                        // save whether or not it failed.
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread notified RIS that saving started for job Id : " + batchSignJob.Id.ToString());

                                        // save job
                                        BatchSignHelper.Instance.SaveJob(batchSignJob, this.m_BatchSignContainer.TransitionId);

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread completed to save job Id : " + batchSignJob.Id.ToString());

                                        // notify RIS for batch sign end signing
                                        BatchSignHelper.Instance.RaiseEndSigningEvent(batchSignJob, this.m_BatchSignContainer.ReportingForm);
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread notified RIS that saving ended for job Id : " + batchSignJob.Id.ToString());

                                        // release job resources
                                        BatchSignHelper.Instance.ReleaseJobResources(batchSignJob);

                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread released resources for job Id : " + batchSignJob.Id.ToString());

                                        // Progress reaches 100 before the final status is set from
                                        // the reason code.
                                        batchSignJob.Progress = 100;

                                        // A saving error marks Failure and sets the result false;
                                        // otherwise the job is Complete, the only path to that
                                        // status.
                                        if (batchSignJob.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None)
                                        {
                                            result = false;
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Failure;
                                        }
                                        else
                                        {
                                            batchSignJob.ProcessingStatus = ProcessingStatusEnum.Complete;
                                        }

                                        // Every job that reaches this branch finishes here, so the
                                        // recount flag is set.
                                        needToCalculateNumberOfJobsCompleted = true;
                                    }
                                    else
                                    {
                                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread ignored job Id : " + batchSignJob.Id.ToString() + " - it is not on processing status.");
                                    }

                                    // update report progress
                                    UpdateReportProgress(needToCalculateNumberOfJobsCompleted);
                                }
                                else
                                {
                                    // saving queue is empty, go to sleep
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                        }
                        Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - saving thread completed");
                    });
                // The saving thread is the last one started; together with the others it drains
                // the queues in job order.
                savingThread.Start();

                // wait for completion of all threads
                while (preparationThread.IsAlive || renderingThread.IsAlive || digitalSignatureThread.IsAlive || savingThread.IsAlive)
                {
                    // The worker thread polls every 10 ms until all four threads have exited, so
                    // ProcessBatchContainer returns only after every job has left the pipeline.
                    System.Threading.Thread.Sleep(10);
                }
            }
            else
            {
                // Nothing was queued; the final progress report below still goes out.
                Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - there are no valid jobs for processing.");
            }

            // final report progress update
            this.UpdateReportProgress(true);

            Log.Debug(BatchSignPackageID.BatchSign, "ProcessBatchContainer() - completed");

            // True unless any stage marked a job as Failure.
            return result;
        }

        /// <summary>
        /// Sends one progress report through the container's worker, with percentage 0 and the
        /// container itself as the payload, after storing whether the number of completed jobs must
        /// be recalculated. It does nothing while the container is null.
        /// </summary>
        private void UpdateReportProgress(bool needToCalculateNumberOfJobsCompleted)
        {
            if (this.m_BatchSignContainer != null)
            {
                // Holding the container lock ties the flag to its own report, so two pipeline
                // threads cannot swap flags between setting one and reporting it.
                lock (this.m_BatchSignContainer)
                {
                    this.m_BatchSignContainer.NeedToCalculateNumberOfJobsCompleted = needToCalculateNumberOfJobsCompleted;
                    // The container is passed as the report's payload, so the receiving side reads
                    // the job list, the flag and the current job index from it directly.
                    this.m_BatchSignContainer.Worker.ReportProgress(0, this.m_BatchSignContainer);
                }
            }
        }
    }
}
