using System;
using System.Collections.Generic;
using Workflow;
using USR = UPLib;
using INFRA = Infra;
using WFLOW = Workflow;
using REPCORE;
using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
    public partial class ReportRegenerationManager
    {
        /// <summary>
        /// Signing report transition parameters
        /// </summary>
        protected class SignReportParameters
        {
            public REPCORE.ReportProcessingData ReportProcessingData { get; set; }
            public INFRA.TransitionID Transition { get; set; }
            public SignReportParameters(
                REPCORE.ReportProcessingData reportProcessingData,
                INFRA.TransitionID transition)
            {
                ReportProcessingData = reportProcessingData;
                Transition = transition;
            }
        }
        /// <summary>
        /// Delegate for report processing continuation function
        /// </summary>
        private delegate void ContinueReportRegenerationDelegate(
            REPCORE.ReportProcessingData reportProcessingData);
        /// <summary>
        /// Workflow executer for report regeneration
        /// </summary>
        protected class ReportRegenerationExecuter : AbstractExecuter
        {
            private ReportRegenerationManager m_ReportRegenerationManager;
            private REPCORE.ReportProcessingData m_ReportProcessingData;
            public ReportRegenerationExecuter(
                ReportRegenerationManager manager,
                REPCORE.ReportProcessingData reportProcessingData)
            {
                m_ReportRegenerationManager = manager;
                m_ReportProcessingData = reportProcessingData;
            }

            /// <summary>
            /// Throws when linked studies fail status verification. The exception is what stops the
            /// workflow from continuing to the Perform step.
            /// </summary>
            private void pre_sign()
            {
                Log.Debug((PackageID)4810000, "PerformSign pre_sign.");

                if (m_ReportProcessingData.DocumentManager.VerifyLinkedStudiesStatus((WLLib.WL_ISessionContext)m_ReportProcessingData.SessionContext.SessionContext, m_ReportProcessingData.WorkflowEngine) == false)
                {
                    Log.Error((PackageID)4810000, string.Format("PerformSign pre_sign - VerifyLinkedStudiesStatus failure"));
                    throw new System.Exception("pre_sign - VerifyLinkedStudiesStatus failure");
                }

                Log.Debug((PackageID)4810000, "PerformSign pre_sign ended successfully");
            }
            public override void PreSign(ref bool bPending)
            {
                // bPending is false so the workflow continues straight into the Perform step once
                // the check passes.
                bPending = false;
                pre_sign();
            }

            public override void PrePreliminarySign(ref bool bPending)
            {
                bPending = false;
                pre_sign();
            }

            public override void PreApprovedSign(ref bool bPending)
            {
                bPending = false;
                pre_sign();
            }
            public override void PreConfirm(ref bool bPending) { }
            public override void PreClose(ref bool bPending) { }
            public override void PreTranscribe(ref bool bPending) { }
            public override void PreDoneTranscribe(ref bool bPending) { }
            public override void PreHold(ref bool bPending) { }
            public override void PreCancel(ref bool bPending) { }
            public override void PreSave(ref bool bPending) { }

            public override void PerformSign(bool state_type_final, ref bool bPending)
            {
                Log.Debug((PackageID)4810000, "PerformSign started.");
                // Pending is set to true so the workflow waits. SignReportCompleted later resumes
                // it with the executer id. When SignReportAsync fails to start, nothing would
                // resume it, so the step throws and the workflow fails the transition.
                bPending = true;
                bool bSuccess = m_ReportRegenerationManager.SignReportAsync(m_ReportProcessingData, INFRA.TransitionID.SIGN_TRNS);
                Log.Debug((PackageID)4810000, string.Format("PerformSign ended {0}.", bSuccess ? "successfully" : "with failure"));
                if (!bSuccess)
                {
                    throw new System.Exception("PerformSign - SignReportAsync failure");
                }
            }
            public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
            {
                Log.Debug((PackageID)4810000, "PerformPreliminarySign started.");
                bPending = true;
                bool bSuccess = m_ReportRegenerationManager.SignReportAsync(m_ReportProcessingData, INFRA.TransitionID.PRELIMINARY_SIGN_TRNS);
                Log.Debug((PackageID)4810000, string.Format("PerformPreliminarySign ended {0}.", bSuccess ? "successfully" : "with failure"));
                if (!bSuccess)
                {
                    throw new System.Exception("PerformPreliminarySign - SignReportAsync failure");
                }
            }
            public override void PerformApprovedSign(bool state_type_final, ref bool bPending)
            {
                Log.Debug((PackageID)4810000, "PerformApprovedSign started.");
                bPending = true;
                bool bSuccess = m_ReportRegenerationManager.SignReportAsync(m_ReportProcessingData, INFRA.TransitionID.ApprovedSign);
                Log.Debug((PackageID)4810000, string.Format("PerformApprovedSign ended {0}.", bSuccess ? "successfully" : "with failure"));
                if (!bSuccess)
                {
                    throw new System.Exception("PerformApprovedSign - SignReportAsync failure");
                }
            }
            public override void PerformConfirm(ref bool bPending) { }
            public override void PerformClose(ref bool bPending) { }
            public override void PerformTranscribe(ref bool bPending) { }
            public override void PerformDoneTranscribe(ref bool bPending) { }
            public override void PerformHold(ref bool bPending) { }
            public override void PerformCancel(ref bool bPending) { }
            public override void PerformSave(ref bool bPending) { }

            public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending) { }
            public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending) { }
        }
    }
}
