/*
 * Holds, in one shared instance, the per-job report processing data and helper, keyed by job id in
 * two dictionaries that are both guarded by a lock on the first. PrepareJob registers them;
 * RenderJob and DigitalSignJob look them up, while SaveJob works through the engine and executer
 * id stored on the job; ReleaseJobResources removes them. Each stage records a failure only when
 * the job has none yet, so the first reason reaches the user, except the combined DigitalSignJobs,
 * which overwrites every job's code. The start and end events are raised on the reporting form's
 * thread when that form needs invoking.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CFGLib;
using Infra;
using REPCORE;
using REPINFRA;
using REPSTOR;
using REPUI;

namespace REPEDIT
{
    /// <summary>
    /// The stages of a batch-sign job (BatchSignManager's four threads): prepare the job's report,
    /// workflow engine and document manager; render it through the workflow transition (the
    /// BatchSignExecuter's pre phase); sign it digitally; save it (the executer's perform phase);
    /// release what the job holds. Each stage leaves a failure in the job's
    /// ProcessingErrorReasonCode.
    /// </summary>
    public partial class BatchSignHelper
    {
        /// <summary>
        /// The shared instance every stage goes through; it holds the job dictionaries below.
        /// </summary>
        private static readonly BatchSignHelper s_instance = new BatchSignHelper();

        /// <summary>The report processing of each job in flight, by job id.</summary>
        private readonly Dictionary<Guid, ReportProcessingData> m_jobsData = new Dictionary<Guid, ReportProcessingData>();
        /// <summary>
        /// Uses the same keys as m_jobsData; entries are added and removed in pairs under the lock
        /// on m_jobsData, which also guards reads of this one.
        /// </summary>
        private readonly Dictionary<Guid, ReportProcessingHelper> m_jobsHelper = new Dictionary<Guid, ReportProcessingHelper>();

        /// <summary>Raised (on the reporting form's thread) when the saving of a job starts and ends, for the RIS.</summary>
        public event EventHandler<BatchSignRISArgs> StartSigning;
        public event EventHandler<BatchSignRISArgs> EndSigning;

        public static BatchSignHelper Instance { get { return s_instance; } }

        private BatchSignHelper()
        {
        }

        /// <summary>
        /// Fills the job with everything later stages use and registers its data and helper. It
        /// reports back only through job.ProcessingErrorReasonCode, which is None only when every
        /// step succeeded.
        /// </summary>
        public void PrepareJob(BatchSignJob job, ReportingForm reportingForm, IProcessingDocumentFactory processingDocumentFactory, WorklistContextWrapper worklistContextWrapper,
                               TransitionID transitionId, enBatchSignDocumentCreationType documentCreationType, string loadLocalPath, bool risWithPACSReporting,
                               DigitalSignatureManager digitalSignatureManager, string workflowConfigurationName)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "PrepareJob() - entered [StudyInstanceUID=" + job.StudyInstanceUID + "]");
            // Cleared first so that a code left from an earlier run cannot block the first-failure
            // rule in the handler below.
            job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.None;

            // Queries wait up to 60 s, the helper's own default.
            ReportProcessingHelper helper = new ReportProcessingHelper(false, 60000);
            // The helper is stored for the later stages, so errors it raises while rendering or
            // signing also land in this job's code.
            helper.ReportProcessingError += delegate(object sender, ReportProcessingErrorEventArgs e)
            {
                // The first failure is kept: the executer's own reason comes before the transition's.
                if (job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    job.ProcessingErrorReasonCode = e.ErrorReasonCode;
                }
            };
            try
            {
                job.SessionContextWrapper = worklistContextWrapper.CreateContextFromStudyInstanceUID(job.StudyInstanceUID);
                ReportProcessingData data = helper.CreateReportProcessingData(job.SessionContextWrapper, transitionId);
                // With no data, nothing is registered. Later stages then find no data or helper,
                // and since the code is already set they keep
                // FailToCreateReportProcessingDataObject.
                if (data == null)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject;
                    return;
                }
                lock (m_jobsData)
                {
                    // The indexer replaces any entry left under the same job id.
                    m_jobsData[job.Id] = data;
                    m_jobsHelper[job.Id] = helper;
                }
                job.StudyIODMessage = data.StudyIODMessage;

                job.SECMBManager = new SECMBManager(false);
                job.CFGManager = new CFGManager();
                job.UpManager = new UPLib.UP_ManagerClass();
                // Templates and linked accessions are set up for the user logged into the active
                // security session.
                string loginName = job.SECMBManager.ActiveSECMB.UserDetails.LoginName;
                string groupName = job.SECMBManager.ActiveSECMB.UserDetails.GroupName;

                job.Storage = new ReportStorage();
                job.Storage.Init(ReportStorageConfigurationImp.Instance);

                job.TemplateManager = new TemplateManagerBase();
                job.TemplateManager.Init(new CFG_CFGClass().get_Properties("CurrApp"), loginName, groupName, true);

                job.MultipleAccessionsManager = new MultipleAccessionsManagerBase();
                job.MultipleAccessionsManager.Init(job.CFGManager, loginName, groupName);

                EditorMode editorMode = EditorMode.Normal;
                // The && chain stops at the first step that returns false, so later steps never
                // run; if it stops before InitializeReportEditingMode, editorMode stays Normal.
                bool success = helper.LockSessionContext(data)
                    && helper.InitializeWorkflowEngine(data, worklistContextWrapper.WorkFlowPath, IntPtr.Zero)
                    && helper.LoadProcedure(data, job.Storage)
                    && helper.LoadLatestReport(data, job.Storage)
                    && helper.CreateNewVersionOfCurrentReport(data, ReportStorageConfigurationImp.Instance)
                    && helper.InitializeTemplates(data, job.TemplateManager, null)
                    && helper.InitializeReportEditingMode(data, ReportProcessingType.ReportTransition, out editorMode)
                    && helper.LoadLinkedStudies(data, job.MultipleAccessionsManager, job.Storage, editorMode);
                if (success)
                {
                    // Front-end creation needs the factory to be an IEditor and passes the
                    // reporting form. A factory that is not an IEditor makes the cast throw, which
                    // the catch below turns into FailToCreateReportProcessingDataObject.
                    if (documentCreationType == enBatchSignDocumentCreationType.FRONTEND)
                    {
                        success = helper.InitializeDocumentManager(data, editorMode, (IEditor)processingDocumentFactory, reportingForm, job.TemplateManager, loadLocalPath, null, "typing",
                                                                   risWithPACSReporting, null, digitalSignatureManager, job.SECMBManager, job.Storage, job.UpManager, ComponentInfra.Instance.IEditorConfiguration);
                    }
                    else
                    {
                        success = helper.InitializeDocumentManager(data, editorMode, processingDocumentFactory, job.TemplateManager, job.SECMBManager, job.Storage, job.UpManager, ComponentInfra.Instance.IEditorConfiguration);
                    }
                }

                // Copied whether or not the steps succeeded, so the job holds whatever was built.
                job.Report = data.Report;
                job.WorkflowEngine = data.WorkflowEngine;
                job.DocumentManager = data.DocumentManager;

                if (success)
                {
                    // The executer does the rendering and saving when the engine runs the transition.
                    job.Executer = new BatchSignExecuter(job, transitionId, documentCreationType);
                    int executerId = 0;
                    // Registration returns the executer's id through executerId; SaveJob later
                    // resumes the transition with it.
                    success = helper.AddWorkflowExecuter(data, job.Executer, ref executerId);
                    job.ExecuterId = executerId;
                }

                // A step can return false without raising ReportProcessingError; this gives such a
                // failure a code.
                if (!success && job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject;
                }
            }
            catch (Exception ex)
            {
                Log.Error(BatchSignPackageID.BatchSign, "PrepareJob() - failed [StudyInstanceUID=" + job.StudyInstanceUID + "]", ex);
                job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject;
            }
            Log.Debug(BatchSignPackageID.BatchSign, "PrepareJob() - complete with " + job.ProcessingErrorReasonCode.ToString());
        }

        /// <summary>Runs the transition up to its pending point: the executer's pre phase renders the report.</summary>
        public void RenderJob(BatchSignJob job, TransitionID transitionId)
        {
            // Looks up the job by id under the lock; the transition then runs with no lock held.
            ReportProcessingData data = GetData(job);
            ReportProcessingHelper helper = GetHelper(job);
            bool bPending = false;
            try
            {
                // Missing data or a missing helper means PrepareJob failed or the job was
                // released. Either way an earlier code is kept, and a new one is set only when
                // none exists.
                if ((data == null || helper == null || !helper.PerformWorkflowTransition(data, transitionId, ref bPending, null, true))
                    && job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToPerformTransitionInWorkflowEngineExecuter;
                }
            }
            catch (Exception ex)
            {
                Log.Error(BatchSignPackageID.BatchSign, "RenderJob() - failed [StudyInstanceUID=" + job.StudyInstanceUID + "]", ex);
                if (job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    // An exception is reported as FailToRenderReport, while a false return is
                    // reported as FailToPerformTransitionInWorkflowEngineExecuter.
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToRenderReport;
                }
            }
        }

        /// <summary>Signs the job's rendered reports in the batch transaction the manager opened.</summary>
        public void DigitalSignJob(BatchSignJob job, bool executeOnMainThread, ReportingForm reportingForm, enBatchSignDocumentCreationType documentCreationType)
        {
            ReportProcessingData data = GetData(job);
            ReportProcessingHelper helper = GetHelper(job);
            // Follows the same first-failure rule as RenderJob: a missing registration or a false
            // result sets FailToDigitallySignReport only when no code is set.
            if (data == null || helper == null || !helper.PerformDigitalSignature(data, executeOnMainThread, reportingForm, false))
            {
                if (job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport;
                }
            }
        }

        /// <summary>Combined mode: the rendered reports of all the jobs are signed in one call.</summary>
        public void DigitalSignJobs(List<BatchSignJob> jobs, bool executeOnMainThread, ReportingForm reportingForm, DigitalSignatureManager digitalSignatureManager)
        {
            // Every job must have a document manager here: this loop runs outside the try, so a
            // null one throws to the caller.
            List<RenderedReportContainer> containers = new List<RenderedReportContainer>();
            foreach (BatchSignJob job in jobs)
            {
                containers.Add(job.DocumentManager.RenderedReportContainer);
            }

            bool success;
            try
            {
                // Signing runs on the form's thread when that is requested and the call comes from
                // another thread; Invoke waits for it and returns its result boxed as object.
                if (executeOnMainThread && reportingForm != null && reportingForm.InvokeRequired)
                {
                    success = (bool)reportingForm.Invoke(new Func<List<RenderedReportContainer>, bool, bool>(digitalSignatureManager.Sign), containers, false);
                }
                else
                {
                    success = digitalSignatureManager.Sign(containers, false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(BatchSignPackageID.BatchSign, "DigitalSignJobs() - failed", ex);
                success = false;
            }

            // One result covers all the jobs, so a failure overwrites each job's code, including a
            // reason set by an earlier stage.
            if (!success)
            {
                foreach (BatchSignJob job in jobs)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport;
                }
            }
        }

        /// <summary>Resumes the pending transition: the executer's perform phase saves the rendered reports.</summary>
        public void SaveJob(BatchSignJob job, TransitionID transitionId)
        {
            try
            {
                bool bPending = false;
                // Uses the engine and executer id stored on the job rather than the dictionaries;
                // a null engine throws here and is recorded as FailToSaveReport.
                job.WorkflowEngine.ResumeTransition(ref bPending, job.ExecuterId);
            }
            catch (Exception ex)
            {
                Log.Error(BatchSignPackageID.BatchSign, "SaveJob() - failed [StudyInstanceUID=" + job.StudyInstanceUID + "]", ex);
                if (job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
                {
                    job.ProcessingErrorReasonCode = ReportProcessingErrorReasonCodeEnum.FailToSaveReport;
                }
            }
        }

        public void RaiseStartSigningEvent(BatchSignJob job, ReportingForm reportingForm)
        {
            RaiseSigningEvent(StartSigning, "StartSigning", job, reportingForm);
        }

        public void RaiseEndSigningEvent(BatchSignJob job, ReportingForm reportingForm)
        {
            RaiseSigningEvent(EndSigning, "EndSigning", job, reportingForm);
        }

        /// <summary>
        /// Builds the RIS arguments from the job's current state, where success means the code is
        /// still None; with no subscriber, nothing is built.
        /// </summary>
        private void RaiseSigningEvent(EventHandler<BatchSignRISArgs> handler, string action, BatchSignJob job, ReportingForm reportingForm)
        {
            if (handler == null)
            {
                return;
            }
            BatchSignRISArgs args = new BatchSignRISArgs(job.AccessionNumber, job.PatienId, job.Issuer, action, job.Status, job.StatusSTR,
                                                         job.ProcessingStatusSTR, job.ProcessingErrorReasonForUI, job.ProcessingErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None);
            if (reportingForm != null && reportingForm.InvokeRequired)
            {
                // Invoke blocks until the handler has run on the form's thread.
                reportingForm.Invoke(handler, this, args);
            }
            else
            {
                handler(this, args);
            }
        }

        /// <summary>Ends the job's report processing (document manager, linked studies, session lock, engine) and closes its storage.</summary>
        public void ReleaseJobResources(BatchSignJob job)
        {
            // Entries are removed under the lock before the teardown, so a concurrent GetData or
            // GetHelper for this job then returns null.
            ReportProcessingData data;
            ReportProcessingHelper helper;
            lock (m_jobsData)
            {
                m_jobsData.TryGetValue(job.Id, out data);
                m_jobsHelper.TryGetValue(job.Id, out helper);
                m_jobsData.Remove(job.Id);
                m_jobsHelper.Remove(job.Id);
            }
            try
            {
                if (data != null && helper != null)
                {
                    // Only a job that was registered has processing to end.
                    helper.EndReportProcessing(data);
                }
                if (job.TemplateManager != null)
                {
                    job.TemplateManager.Dispose();
                }
                if (job.Storage != null)
                {
                    job.Storage.Close();
                    job.Storage.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and does not stop the references below from being cleared.
                Log.Error(BatchSignPackageID.BatchSign, "ReleaseJobResources() - failed [StudyInstanceUID=" + job.StudyInstanceUID + "]", ex);
            }
            // The SECMBManager, CFGManager and UpManager objects and the report stay on the job.
            job.Executer = null;
            job.DocumentManager = null;
            job.WorkflowEngine = null;
            job.TemplateManager = null;
            job.MultipleAccessionsManager = null;
            job.Storage = null;
        }

        /// <summary>
        /// Returns null when the job was never registered or has already been released.
        /// </summary>
        private ReportProcessingData GetData(BatchSignJob job)
        {
            lock (m_jobsData)
            {
                ReportProcessingData data;
                m_jobsData.TryGetValue(job.Id, out data);
                return data;
            }
        }

        private ReportProcessingHelper GetHelper(BatchSignJob job)
        {
            lock (m_jobsData)
            {
                ReportProcessingHelper helper;
                m_jobsHelper.TryGetValue(job.Id, out helper);
                return helper;
            }
        }
    }
}
