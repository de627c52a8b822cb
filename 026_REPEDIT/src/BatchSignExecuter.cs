/*
 * Takes one study report through a batch sign transition. BatchSignExecuter answers the workflow's
 * Pre and Perform callbacks, BatchSignJob holds the per-study state it reads and writes, and
 * BatchSignContainer gathers the jobs of one batch run. Only the Sign, Preliminary Sign and
 * Approved Sign callbacks do work: the pre step checks digital signing permission, asks the
 * workflow engine for the next status and renders the report, and the perform step writes a
 * Started audit and saves the rendered report under that status. The pre callback must run before
 * the perform callback, because the save uses the NextStatus set during rendering. Every outcome
 * goes through OperationComplete, which records the reason code on the job, logs, audits, and
 * throws a WorkflowException for any code other than None.
 */
using System;
using System.Collections.Generic;

namespace REPEDIT
{
    /// <summary>
    /// Works on one BatchSignJob and one transition, and keeps no result of its own: NextStatus,
    /// NeedToSignDigitally and ProcessingErrorReasonCode are written back onto the job.
    /// </summary>
    public class BatchSignExecuter : Workflow.AbstractExecuter
    {
        /// <summary>
        /// Set true only once the Started audit in ExecuteOperation returns without throwing.
        /// OperationComplete writes a Failed or Complete audit only while it is set.
        /// ExecutePreOperation and ExecuteOperation both reset it, so a failure in the pre step
        /// never produces an audit.
        /// </summary>
        private bool m_bAuditStarted;
        private BatchSignJob m_CurrentJob;
        private Infra.TransitionID m_TransitionID;
        /// <summary>
        /// Chooses BACKEND or FRONTEND rendering and decides whether the job's DocumentManager is
        /// cast to the concrete DocumentManager type before use.
        /// </summary>
        private enBatchSignDocumentCreationType m_DocumentCreationType;

        /// <summary>
        /// Only stores the arguments without validating them, so a null job fails on its first use
        /// inside a callback.
        /// </summary>
        public BatchSignExecuter(BatchSignJob currentJob, Infra.TransitionID transitionID, enBatchSignDocumentCreationType documentCreationType)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "BatchSignExecuter() - entered");
            m_CurrentJob = currentJob;
            m_TransitionID = transitionID;
            m_DocumentCreationType = documentCreationType;
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "BatchSignExecuter() - complete");
        }

        /// <summary>
        /// Runs for PreSign, PrePreliminarySign and PreApprovedSign, which clear bPending first.
        /// Any early exit therefore leaves bPending false. Each failure ends in OperationComplete
        /// with a non-None code, which throws, so a failure reaches the caller as a
        /// WorkflowException rather than through the plain returns.
        /// </summary>
        private void ExecutePreOperation(ref bool bPending)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecutePreOperation() - entered [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + " , TransitionId=" + m_TransitionID.ToString() + "].");
            m_bAuditStarted = false;
            // Clears any reason left from an earlier step, so the job reads None unless this run
            // sets a new code.
            m_CurrentJob.ProcessingErrorReasonCode = REPCORE.ReportProcessingErrorReasonCodeEnum.None;

            //Check If Need To Sign Digitally
            if (CheckIfNeedsToSignDigitally() == false)
            {
                return;
            }

            //Render Report
            if (RenderReport() == false)
            {
                return;
            }
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecutePreOperation() - rendered report [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + "].");
            // Reached only after both the signing check and the render succeed; no other code in
            // this class sets bPending true.
            bPending = true;
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecutePreOperation() - complete [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + " , TransitionId=" + m_TransitionID.ToString() + "].");
        }

        /// <summary>
        /// Runs for the three Perform sign callbacks, after the matching pre step has set
        /// NextStatus. It audits the start, saves, then calls OperationComplete with None, which
        /// throws nothing and writes the Complete audit if the start audit succeeded.
        /// </summary>
        private void ExecuteOperation()
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecuteOperation() - entered [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + " , TransitionId=" + m_TransitionID.ToString() + "].");
            m_bAuditStarted = false;
            m_CurrentJob.ProcessingErrorReasonCode = REPCORE.ReportProcessingErrorReasonCodeEnum.None;

            // An audit failure is only logged. m_bAuditStarted then stays false and the save still
            // runs, so no later Failed or Complete audit is written for this job.
            try
            {
                // Example: for SIGN_TRNS the audit text is "Sign Started (In BatchSign Mode)". For
                // a transition that ConvertTransitionIDToMethod does not map, the text starts with
                // an empty method name and reads " Started (In BatchSign Mode)".
                Infra.Audit.NotifyAudit(string.Format("{0} Started (In BatchSign Mode)", ConvertTransitionIDToMethod(m_TransitionID)), m_CurrentJob.Report, Infra.AuditStatus.Warning, string.Empty, m_CurrentJob.SECMBManager.ActiveSECMB.UserDetails.LoginName);
                m_bAuditStarted = true;
            }
            catch (System.Exception e)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(REPCORE.LogID.ExecuteBatch, "ExecuteOperation() - failed to notify audit", e);
            }

            //Save Report
            if (SaveReport() == false)
            {
                return;
            }
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecuteOperation() - saved rendered report [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + "].");

            // Reached only when SaveReport returned true. Passing None means no exception is
            // thrown and only the success audit path runs.
            OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.None, null);
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "ExecuteOperation() - complete [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + "].");
        }

        /// <summary>
        /// Asks the workflow engine which status the transition leads to, stores it in the job's
        /// NextStatus, then renders the report for that status. Returns true only for SUCCESS.
        /// Every failure calls OperationComplete with a non-None code, which throws.
        /// </summary>
        private bool RenderReport()
        {
            try
            {
                // If this call throws, or it returns a null or empty status, the result is
                // FailToGetNextStatusFromWorkflow. The exception is passed along only in the first
                // case, so that it is logged with its stack.
                m_CurrentJob.NextStatus = m_CurrentJob.WorkflowEngine.GetNextStatusForTransition(m_TransitionID, m_CurrentJob.SessionContextWrapper.Id);
            }
            catch (System.Exception e)
            {
                OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow, e);
                return false;
            }
            if (string.IsNullOrEmpty(m_CurrentJob.NextStatus))
            {
                OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow, null);
                return false;
            }

            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "RenderReport() - GetNextStatusForTransition complete with nextStatus= " + m_CurrentJob.NextStatus + " [StudyInstanceUID=" + m_CurrentJob.StudyInstanceUID + "].");

            //render report document
            Workflow.WorkflowReasonCode renderReportErrorCode = Workflow.WorkflowReasonCode.OTHER_FAILURE;
            // These start as failure values. They are read only after the render call returns
            // normally; a thrown exception goes to the catch instead.
            Infra.Status renderStatus = Infra.Status.FAILURE;
            try
            {
                if (m_DocumentCreationType == enBatchSignDocumentCreationType.BACKEND)
                {
                    // The BACKEND path renders from the report's TextData through the base
                    // document manager. The FRONTEND path below casts to the concrete
                    // DocumentManager, so it needs the job's DocumentManager to be that type or an
                    // InvalidCastException is thrown, which the catch reports as
                    // FailToRenderReport.
                    renderStatus = m_CurrentJob.DocumentManager.RenderReports(m_CurrentJob.Report.TextData, m_CurrentJob.SessionContextWrapper, m_CurrentJob.SessionContextWrapper.User, m_CurrentJob.NextStatus, true, false, new REPCORE.DocumentManagerBase.ServerGracePeriodParam(false, 0), out renderReportErrorCode);
                }
                else //FRONTEND - render report using the FrontEndForm
                {
                    // The FRONTEND call passes no TextData. Its named arguments ask for the same
                    // sign-ready, non-regenerated render with a (false, 0) grace period parameter
                    // as the BACKEND call.
                    renderStatus = ((DocumentManager)m_CurrentJob.DocumentManager).RenderReports(m_CurrentJob.SessionContextWrapper, 
                                                                                  m_CurrentJob.SessionContextWrapper.User, 
                                                                                  m_CurrentJob.NextStatus, 
                                                                                  bPrepareForSign: true, 
                                                                                  bIsRegeneratedReport: false, 
                                                                                  new REPCORE.DocumentManagerBase.ServerGracePeriodParam(false, 0),
                                                                                  out renderReportErrorCode);
                }
            }

            catch (Exception e)
            {
                // An exception from either renderer, including a failed cast to DocumentManager,
                // becomes FailToRenderReport.
                OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, e);
                return false;
            }

            // The renderers tell success by their status and leave the reason UNDEFINED then.
            if (renderStatus == Infra.Status.SUCCESS)
            {
                renderReportErrorCode = Workflow.WorkflowReasonCode.SUCCESS;
            }

            // The template, provider, dialog and document-manager reasons all map to
            // FailToRenderReport, and OTHER_FAILURE maps to FailToRenderReport_OtherFailure.
            // Example: Status.FAILURE with out code NoTemplate gives FailToRenderReport, while
            // Status.FAILURE with a code not listed here falls to default.
            switch (renderReportErrorCode)
            {
                case Workflow.WorkflowReasonCode.NoTemplate:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.NoTemplates:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.NoTemplateManager:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.WrongTemplate:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.FailedToGetTemplateFile:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.FailedToGetTemplateSectionsOrder:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.FailedToParseTemplateSectionsOrder:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.NoProviderInMultiProvidersMode:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.SectionDialogFailed:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.NoDocumentManager:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.DocumentTypeIsNone:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.FailedToCreateDocument:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport, null);
                    return false;
                case Workflow.WorkflowReasonCode.OTHER_FAILURE:
                default:
                    OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure, null);
                    return false;
                // Only SUCCESS counts as success. Any reason code not listed, including ones
                // added to WorkflowReasonCode later, falls to default and is reported as a general
                // render error.
                case Workflow.WorkflowReasonCode.SUCCESS:
                    return true;
            }
        }

        /// <summary>
        /// Saves the rendered report under the job's NextStatus, so RenderReport must already have
        /// run in the pre step. Returns false, after calling OperationComplete, when the save
        /// throws or returns Status.FAILURE.
        /// </summary>
        private bool SaveReport()
        {
            Infra.Status saveReportErrorCode = Infra.Status.FAILURE;
            try
            {
                // Whatever the batch transition is, the rendered reports are saved with the Save
                // transition. Only Status.FAILURE counts as failure; any other returned status is
                // treated as success.
                saveReportErrorCode = m_CurrentJob.DocumentManager.SaveRenderedReports(m_CurrentJob.NextStatus, m_CurrentJob.SessionContextWrapper, Infra.TransitionID.SAVE_TRNS, null, Infra.TransitionID.SAVE_TRNS);
            }
            catch (Exception e)
            {
                OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToSaveReport, e);
                return false;
            }

            if (Infra.Status.FAILURE == saveReportErrorCode)
            {
                OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.FailToSaveReport, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the job's NeedToSignDigitally. It stays false unless the document manager reports
        /// that digital signing is needed. When signing is needed and the user may not sign other
        /// users' reports, the job ends with UserIsNotAllowedToSignDigitallyReportsOfOtherUsers.
        /// When signing is not needed, the permission is not checked and the method returns true.
        /// </summary>
        private bool CheckIfNeedsToSignDigitally()
        {
            m_CurrentJob.NeedToSignDigitally = false;
            if (m_DocumentCreationType == enBatchSignDocumentCreationType.FRONTEND)
            {
                // FRONTEND reads both flags through the concrete DocumentManager. The cast throws
                // InvalidCastException if the job's manager is another type, and nothing in this
                // method catches it.
                DocumentManager documentManager = (DocumentManager)m_CurrentJob.DocumentManager;
                if (documentManager.ShouldSignDigitally)
                {
                    if (documentManager.IsAllowedToSignDigitallyReportsOfOtherUsers == false)
                    {
                        OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignDigitallyReportsOfOtherUsers, null);
                        return false;
                    }
                    m_CurrentJob.NeedToSignDigitally = true;
                }
            }
            else
            {
                // BACKEND reads the same two flags through the base DocumentManagerBase reference,
                // with no cast.
                if (m_CurrentJob.DocumentManager.ShouldSignDigitally)
                {
                    if (m_CurrentJob.DocumentManager.IsAllowedToSignDigitallyReportsOfOtherUsers == false)
                    {
                        OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignDigitallyReportsOfOtherUsers, null);
                        return false;
                    }
                    m_CurrentJob.NeedToSignDigitally = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Stores the code on the job, then logs the reason text: with the exception when one is
        /// given, without it when the code is not None, and not at all for None with no exception.
        /// A non-None code writes a Failed audit if the start audit succeeded and then always
        /// throws a WorkflowException carrying the user-facing reason text. None writes a Complete
        /// audit under the same condition.
        /// </summary>
        private void OperationComplete(REPCORE.ReportProcessingErrorReasonCodeEnum processingErrorReasonCode, System.Exception exception)
        {
            Qualerex.Infra.LogMinfra.Replacement.Log.Debug(REPCORE.LogID.ExecuteBatch, "OperationComplete() - entered");
            m_CurrentJob.ProcessingErrorReasonCode = processingErrorReasonCode;

            if (exception != null)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(REPCORE.LogID.ExecuteBatch, m_CurrentJob.ProcessingErrorReasonForLog, exception);
            }

            else if (m_CurrentJob.ProcessingErrorReasonCode != REPCORE.ReportProcessingErrorReasonCodeEnum.None)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error(REPCORE.LogID.ExecuteBatch, m_CurrentJob.ProcessingErrorReasonForLog);
            }


            if (m_CurrentJob.ProcessingErrorReasonCode != REPCORE.ReportProcessingErrorReasonCodeEnum.None)
            {
                if (m_bAuditStarted)
                {
                    if (m_CurrentJob.Report != null)
                    {
                        Infra.Audit.NotifyAudit(string.Format("{0} Failed (In BatchSign Mode)", ConvertTransitionIDToMethod(m_TransitionID)), m_CurrentJob.Report, Infra.AuditStatus.Failure, string.Empty, m_CurrentJob.SECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                    else
                    {
                        // The failure audit needs the Report. Without it only this error log is
                        // written, and the WorkflowException below is still thrown.
                        Qualerex.Infra.LogMinfra.Replacement.Log.Error(REPCORE.LogID.ExecuteBatch, "failed to notify audit that batch sign failed processing study because report is invalid");
                    }
                }
                // The same workflow reason constant is passed for every failure. Callers tell
                // causes apart by the message text and the job's ProcessingErrorReasonCode.
                throw new Workflow.WorkflowException(m_CurrentJob.ProcessingErrorReasonForUI, Workflow.WorkflowReasonCode.FailedToGetTemplateSectionsOrder);
            }

            // Reached only when the code is None, since the branch above always throws.
            if (m_bAuditStarted)
            {
                if (m_CurrentJob.Report != null)
                {
                    Infra.Audit.NotifyAudit(string.Format("{0} Complete (In BatchSign Mode)", ConvertTransitionIDToMethod(m_TransitionID)), m_CurrentJob.Report, Infra.AuditStatus.Success, string.Empty, m_CurrentJob.SECMBManager.ActiveSECMB.UserDetails.LoginName);
                }
                else
                {
                    Qualerex.Infra.LogMinfra.Replacement.Log.Error(REPCORE.LogID.ExecuteBatch, "failed to notify audit that batch sign successfully processed study because report is invalid");
                }
            }
        }

        /// <summary>
        /// Maps a transition to the word used in audit text. IDs not listed give an empty string.
        /// </summary>
        private string ConvertTransitionIDToMethod(Infra.TransitionID transitionID)
        {
            switch (transitionID)
            {
                case Infra.TransitionID.SIGN_TRNS: return "Sign";
                case Infra.TransitionID.CONFIRM_TRNS: return "Confirm";
                case Infra.TransitionID.CLOSE_TRNS: return "Close";
                case Infra.TransitionID.TRANSCRIBE_TRNS: return "Transcribe";
                case Infra.TransitionID.DONETRANSCRIBE_TRNS: return "Done Transcribe";
                case Infra.TransitionID.HOLD_TRNS: return "Hold";
                case Infra.TransitionID.CANCEL_TRNS: return "Cancel";
                case Infra.TransitionID.SAVE_TRNS: return "Save";
                case Infra.TransitionID.PRELIMINARY_SIGN_TRNS: return "Preliminary Sign";
                case Infra.TransitionID.RETURN: return "Return";
                case Infra.TransitionID.CORRECT: return "Correct";
                case Infra.TransitionID.DONE_CORRECT: return "Done Correct";
                case Infra.TransitionID.REVIEWED: return "Reviewed";
                case Infra.TransitionID.WET_READ: return "WetRead Sign";
                case Infra.TransitionID.ApprovedSign: return "Approved Sign";

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Clears bPending before ExecutePreOperation, which sets it true only after the signing
        /// check and render both succeed.
        /// </summary>
        public override void PreSign(ref bool bPending)
        {
            bPending = false;
            ExecutePreOperation(ref bPending);
        }

        /// <summary>
        /// Same as PreSign; the next status comes from the transition ID given to the constructor,
        /// not from which callback ran.
        /// </summary>
        public override void PrePreliminarySign(ref bool bPending)
        {
            bPending = false;
            ExecutePreOperation(ref bPending);
        }

        /// <summary>
        /// Same as PreSign for the Approved Sign transition.
        /// </summary>
        public override void PreApprovedSign(ref bool bPending)
        {
            bPending = false;
            ExecutePreOperation(ref bPending);
        }

        /// <summary>
        /// Transitions other than the three sign ones do nothing here, and bPending keeps whatever
        /// value the caller passed.
        /// </summary>
        public override void PreConfirm(ref bool bPending)
        {
            return;
        }

        public override void PreClose(ref bool bPending)
        {
            return;
        }

        public override void PreTranscribe(ref bool bPending)
        {
            return;
        }

        public override void PreDoneTranscribe(ref bool bPending)
        {
            return;
        }

        public override void PreHold(ref bool bPending)
        {
            return;
        }

        public override void PreCancel(ref bool bPending)
        {
            return;
        }

        public override void PreSave(ref bool bPending)
        {
            return;
        }

        /// <summary>
        /// state_type_final is not read here. bPending is cleared and the audit and save run.
        /// </summary>
        public override void PerformSign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
            ExecuteOperation();
        }

        /// <summary>
        /// Same as PerformSign; the audit text still comes from the constructor's transition ID.
        /// </summary>
        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
            ExecuteOperation();
        }

        public override void PerformApprovedSign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
            ExecuteOperation();
        }

        /// <summary>
        /// Non-sign perform callbacks leave the job untouched.
        /// </summary>
        public override void PerformConfirm(ref bool bPending)
        {
            return;
        }

        public override void PerformClose(ref bool bPending)
        {
            return;
        }

        public override void PerformTranscribe(ref bool bPending)
        {
            return;
        }

        public override void PerformDoneTranscribe(ref bool bPending)
        {
            return;
        }

        public override void PerformHold(ref bool bPending)
        {
            return;
        }

        public override void PerformCancel(ref bool bPending)
        {
            return;
        }

        public override void PerformSave(ref bool bPending)
        {
            return;
        }

        /// <summary>
        /// Pre-transition and post-transition activities are not handled by this executer.
        /// </summary>
        public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
            return;
        }

        public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
            return;
        }

    }


    /// <summary>
    /// Holds the state for one batch run: the transition, the worklist context, the job list, and
    /// settings for rendering and digital signing. Only the constructor sets values here; every
    /// other property keeps its type default until it is assigned.
    /// </summary>
    public class BatchSignContainer
    {
        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        public int CurrentProcessingJobIndex { get; set; }
        public Infra.TransitionID TransitionId { get; set; }
        public REPCORE.WorklistContextWrapper WorklistContextWrapper { get; set; }
        /// <summary>
        /// BindingList raises ListChanged on add and remove, so controls bound to it follow the job
        /// list.
        /// </summary>
        public System.ComponentModel.BindingList<BatchSignJob> BatchSignJobs { get; set; }
        public BatchSignBackgroundWorker Worker { get; set; }
        public ReportingForm ReportingForm { get; set; }
        public REPINFRA.IProcessingDocumentFactory IProcessingDocumentFactory { get; set; }
        public string LoadLocalPath { get; set; }
        public bool RISWithPACSReporting { get; set; }
        public DigitalSignatureManager DigitalSignatureManager { get; set; }
        public bool ExecuteDigitalSignitureOnMainThread { get; set; }
        public enBatchSignDocumentCreationType DocumentCreationType { get; set; }
        public enBatchSignDigitalSignatureMode BatchSignDigitalSignatureMode { get; set; }
        public bool NeedToCalculateNumberOfJobsCompleted { get; set; }
        public string CurrentWorkflowConfigurationName { get; set; }

        public BatchSignContainer(REPCORE.WorklistContextWrapper worklistContextWrapper, Infra.TransitionID transitionId)
        {
            this.CurrentProcessingJobIndex = 0;
            this.WorklistContextWrapper = worklistContextWrapper;
            this.TransitionId = transitionId;
            this.BatchSignJobs = new System.ComponentModel.BindingList<BatchSignJob>();
            // A new container renders through FRONTEND unless DocumentCreationType is changed
            // later.
            this.DocumentCreationType = enBatchSignDocumentCreationType.FRONTEND;
        }
    }


    /// <summary>
    /// Represents one study in a batch. When ParentJob is set, the job is linked: ProcessingStatus,
    /// Progress, ProcessingErrorReasonCode and HasLinkedStudies read through to the parent, and on
    /// up a chain of parents. Their setters still write the job's own field, which stays hidden
    /// until ParentJob is cleared.
    /// </summary>
    public class BatchSignJob
    {
        private bool m_HasLinkedStudies;
        private ProcessingStatusEnum m_ProcessingStatus;
        private int m_Progress;
        private REPCORE.ReportProcessingErrorReasonCodeEnum m_ProcessingErrorReasonCode;
        private BatchSignJob m_ParentJob;

        public int Index { get; set; }
        public Guid Id { get; set; }
        public bool IsTransitionAvailableForBatch { get; set; }
        public string StudyInstanceUID { get; set; }
        public string PatientName { get; set; }
        public string AccessionNumber { get; set; }
        public string PatienId { get; set; }
        public string Issuer { get; set; }
        public string StudyDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Looked up from the workflow singleton's display name for Status each time it is read.
        /// </summary>
        public string StatusSTR { get { return Workflow.Workflow.Instance.GetDisplayName(this.Status); } }
        public ProcessingStatusEnum ProcessingStatus
        {
            get
            {
                // A linked job shows its parent's status, so updating only the parent moves every
                // linked child with it.
                if (this.ParentJob != null)
                {
                    return ParentJob.ProcessingStatus;
                }
                return this.m_ProcessingStatus;
            }
            set
            {
                this.m_ProcessingStatus = value;
            }
        }
        /// <summary>
        /// Gives localized text for the effective status, which may be the parent's. A value not
        /// listed returns an empty string.
        /// </summary>
        public string ProcessingStatusSTR
        {
            get
            {
                switch (ProcessingStatus)
                {
                    case ProcessingStatusEnum.Idle: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_IDLE");
                    case ProcessingStatusEnum.Ignoring: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_IGNORING");
                    case ProcessingStatusEnum.Processing: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_PROCESSING");
                    case ProcessingStatusEnum.Complete: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_COMPLETE");
                    case ProcessingStatusEnum.Failure: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_FALIURE");
                    case ProcessingStatusEnum.Canceled: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_CANCELED");
                    case ProcessingStatusEnum.Linked: return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PROCESSING_STATUS_LINKED");
                    default: return "";
                };
            }
        }
        public int Progress
        {
            get
            {
                if (this.ParentJob != null)
                {
                    return ParentJob.Progress;
                }
                return this.m_Progress;
            }
            set
            {
                this.m_Progress = value;
            }
        }
        public REPCORE.ReportProcessingErrorReasonCodeEnum ProcessingErrorReasonCode
        {
            get
            {
                if (this.ParentJob != null)
                {
                    return ParentJob.ProcessingErrorReasonCode;
                }
                return this.m_ProcessingErrorReasonCode;
            }
            set
            {
                this.m_ProcessingErrorReasonCode = value;
            }
        }
        /// <summary>
        /// Both use the effective code, so a linked job reports its parent's reason. The text is
        /// rebuilt each time it is read.
        /// </summary>
        public string ProcessingErrorReasonForLog { get { return GetProcessingErrorReasonForLog(ProcessingErrorReasonCode);} }
        public string ProcessingErrorReasonForUI { get { return GetProcessingErrorReasonForUI(ProcessingErrorReasonCode); } }
        public BatchSignJob ParentJob
        {
            get
            {
                return this.m_ParentJob;
            }
            set
            {
                this.m_ParentJob = value;
            }
        }
        /// <summary>
        /// Read through the parent as well, so a child shows the same Yes or No as its parent.
        /// </summary>
        public bool HasLinkedStudies
        {
            get
            {
                if (this.ParentJob != null)
                {
                    return ParentJob.HasLinkedStudies;
                }
                return this.m_HasLinkedStudies;
            }
            set
            {
                this.m_HasLinkedStudies = value;
            }
        }
        public string HasLinkedStudiesSTR
        {
            get
            {
                if (HasLinkedStudies)
                    return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_YES");
                else
                    return LNGM.LanguageSupport.Instance.GetGeneralString("IDS_NO");
            }
        }
        /// <summary>
        /// Example: a parent job's tooltip is PatientName, a newline, then "AccessionNumber
        /// StudyDate", then each entry of LinkedStudiesAccessionsAndDates on its own line. A child
        /// returns its parent's tooltip, and a job without linked studies returns an empty string.
        /// </summary>
        public string HasLinkedStudiesToolTipSTR
        {
            get
            {
                if (HasLinkedStudies)
                {
                    if (this.ParentJob != null)
                    {
                        return ParentJob.HasLinkedStudiesToolTipSTR;
                    }
                    else
                    {
                        string retVal = string.Empty;
                        retVal = this.PatientName;
                        retVal += "\n";
                        retVal += this.AccessionNumber + " " + this.StudyDate;

                        // Entries are appended in list order, each after a newline.
                        foreach (var accessionAndDate in this.LinkedStudiesAccessionsAndDates)
                        {
                            retVal += "\n" + accessionAndDate;
                        }
                        return retVal;
                    }
                }
                return string.Empty;
            }
        }
        public string LinkedStudiesWorkitemID { get; set; }
        public List<string> LinkedStudiesAccessionsAndDates { get; set; }

        public REPCORE.SessionContextWrapper SessionContextWrapper { get; set; }
        public REPCORE.DocumentManagerBase DocumentManager { get; set; }
        public REPSTOR.Report Report { get; set; }
        public Infra.IOD_MsgWrapper StudyIODMessage { get; set; }
        public Workflow.WorkflowEngine WorkflowEngine { get; set; }
        public string NextStatus { get; set; }
        public bool NeedToSignDigitally { get; set; }
        public BatchSignExecuter Executer { get; set; }
        public int ExecuterId { get; set; }

        public REPSTOR.ReportStorage Storage { get; set; }
        public REPCORE.TemplateManagerBase TemplateManager { get; set; }
        public REPCORE.SECMBManager SECMBManager { get; set; }
        public REPCORE.CFGManager CFGManager { get; set; }
        public UPLib.UP_ManagerClass UpManager { get; set; }
        public REPCORE.MultipleAccessionsManagerBase MultipleAccessionsManager { get; set; }



        /// <summary>
        /// Each job gets a new Guid and starts Idle, with zero progress, no parent, no error code,
        /// no digital signing and an empty linked-studies list.
        /// </summary>
        public BatchSignJob(int index)
        {
            this.Index = index;
            this.Id = Guid.NewGuid();
            this.m_ProcessingStatus = ProcessingStatusEnum.Idle;
            this.LinkedStudiesAccessionsAndDates = new List<string>();
            this.m_HasLinkedStudies = false;
            this.m_Progress = 0;
            this.m_ParentJob = null;
            this.m_ProcessingErrorReasonCode = REPCORE.ReportProcessingErrorReasonCodeEnum.None;
            this.NeedToSignDigitally = false;
            this.IsTransitionAvailableForBatch = false;
            this.SessionContextWrapper = null;
        }

        /// <summary>
        /// None gives an empty string. SessionContextIsLockedByAnotherUser gives only the
        /// description. Every other code gives the description followed by this job's UID, for
        /// example "&lt;description&gt; [StudyInstanceUID=&lt;uid&gt;]", so the study can be found
        /// in the log.
        /// </summary>
        public string GetProcessingErrorReasonForLog(REPCORE.ReportProcessingErrorReasonCodeEnum processingErrorReasonCode)
        {
            switch (processingErrorReasonCode)
            {
                case REPCORE.ReportProcessingErrorReasonCodeEnum.None:
                    return string.Empty;

                case REPCORE.ReportProcessingErrorReasonCodeEnum.SessionContextIsLockedByAnotherUser:
                    return string.Format("{0}", REPCORE.ReportProcessingErrorReasonCode.GetDescritpion(processingErrorReasonCode));

                default:
                    return string.Format("{0} [StudyInstanceUID={1}]", REPCORE.ReportProcessingErrorReasonCode.GetDescritpion(processingErrorReasonCode), StudyInstanceUID);
            }
        }

        /// <summary>
        /// Unlike the log text, the study UID is not added.
        /// </summary>
        public string GetProcessingErrorReasonForUI(REPCORE.ReportProcessingErrorReasonCodeEnum processingErrorReasonCode)
        {
            return REPCORE.ReportProcessingErrorReasonCode.GetUserDescritpion(processingErrorReasonCode);
        }
    }
}
