using System;
using System.Windows.Forms;
using Workflow;
using Infra;
using UPLib;
using Qualerex.Infra.Log;
using REPINFRA;
using REPSTOR;
using System.Collections.Generic;
using System.Linq;

namespace REPCORE
{
    #region Public Classes
    public class ReportProcessingManagerBase
    {
        #region Private Members

        private const string SOURCE_FILE_PATH = @"V:\mp\mp\src\REPCORE\ReportProcessing\ReportProcessingManagerBase.cs";
        private const string DEFAULT_REPORT_REGENERATION_CUSTOM_TAG_NAME = "TAMAR_REPORT_IS_REGENERATED";
        private const string DEFAULT_REPORT_REGENERATION_CUSTOM_TAG_VALUE = "Y";
        private const bool DEFAULT_REPORT_REGENERATION_CREATE_NEW_VERSION = true;

        private ReportProcessingType m_eProcessingType = ReportProcessingType.ReportCreation;
        private SessionContextWrapper m_oSessionContextWrapper = null;
        private System.Windows.Forms.Form m_oForm = null;
        private SECMBManager m_oSECMBManager = null;
        private ReportStorageConfiguration m_oStorageConfiguration = null;
        private IEditorConfiguration m_oEditorConfiguration = null;
        private IProcessingDocumentFactory m_oProcessingDocumentFactory = null;
        private TemplateManagerBase m_oTemplateManager = null;
        private MultipleAccessionsManagerBase m_oMultipleAccessionsManager = null;
        private TransitionID m_eTransitionID = TransitionID.SAVE_TRNS;
        private string m_sReportBody = string.Empty;
        private string m_sMasterTemplateGUID = string.Empty;
        private string m_sWorkflowPath = null;
        private ReportProcessingHelperBase m_oReportProcessingHelper = null;
        private ReportStorage m_oStorage = null;
        private CFGLib.CFG_ITree m_oUPManager = null;
        private int m_iExecuterId = 0;
        private string m_sReportRegenerationCustomTagName = null;
        private string m_sReportRegenerationCustomTagValue = null;
        private bool m_bReportRegenerationCreateNewVersion = DEFAULT_REPORT_REGENERATION_CREATE_NEW_VERSION;

        #endregion Private Members

        #region Events

        public delegate void ProgressChangedEventHandler(int progress);

        public event ProgressChangedEventHandler OnProgressChanged;

        #endregion Events

        #region Public Methods

        public ReportProcessingManagerBase(
            ReportProcessingType processingType,
            SessionContextWrapper sessionContextWrapper,
            Form form,
            SECMBManager secmbManager,
            ReportStorageConfiguration storageConfiguration,
            IEditorConfiguration editorConfiguration,
            IProcessingDocumentFactory processingDocumentFactory,
            TemplateManagerBase templateManager,
            MultipleAccessionsManagerBase multipleAccessionsManager,
            TransitionID transitionID,
            string reportBody,
            string masterTemplateGUID,
            string workflowPath,
            bool commitQueriesOnNewThread,
            int queriesTimeoutInMS)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 71, ".ctor").Debug("ReportProcessingManagerBase constructor started.");

            m_eProcessingType = processingType;
            m_oSessionContextWrapper = sessionContextWrapper;
            m_oForm = form;
            m_oSECMBManager = secmbManager;
            m_oStorageConfiguration = storageConfiguration;
            m_oEditorConfiguration = editorConfiguration;
            m_oProcessingDocumentFactory = processingDocumentFactory;
            m_oTemplateManager = templateManager;
            m_oMultipleAccessionsManager = multipleAccessionsManager;
            m_eTransitionID = transitionID;
            m_sReportBody = reportBody;
            m_sMasterTemplateGUID = masterTemplateGUID;
            m_sWorkflowPath = workflowPath;
            // Storage is initialized here, in the constructor, and released in
            // UninitializeReportData at the end of ProcessReport.
            m_oReportProcessingHelper = new ReportProcessingHelperBase(commitQueriesOnNewThread, queriesTimeoutInMS);
            m_oStorage = new ReportStorage();
            m_oStorage.Init(m_oStorageConfiguration);
            m_oUPManager = new UPLib.UP_ManagerClass();

            // These values are read from the configuration tree, falling back to the constants
            // when no value is set. An empty name or value turns off tagging of regenerated
            // reports.
            m_sReportRegenerationCustomTagName = m_oUPManager.get_DefaultValue(@"reports\report_regeneration\custom_tag_name", DEFAULT_REPORT_REGENERATION_CUSTOM_TAG_NAME);
            m_sReportRegenerationCustomTagValue = m_oUPManager.get_DefaultValue(@"reports\report_regeneration\custom_tag_value", DEFAULT_REPORT_REGENERATION_CUSTOM_TAG_VALUE);
            // The configuration holds an integer, so any non-zero value means a new version is
            // created on regeneration, and 0 means the latest version is overwritten.
            m_bReportRegenerationCreateNewVersion = Convert.ToBoolean(m_oUPManager.get_DefaultIntValue(@"reports\report_regeneration\create_new_report_version", Convert.ToInt32(DEFAULT_REPORT_REGENERATION_CREATE_NEW_VERSION)));

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 96, ".ctor").Debug("ReportProcessingManagerBase constructor ended.");
        }

        public ReportProcessingErrorReasonCodeEnum ProcessReport()
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 101, "ProcessReport").Debug("ProcessReport: started.");

            ReportProcessingData oReportProcessingData;
            // The four phases split the overall 0..100 bar into windows 0..30, 30..60, 60..70 and
            // 70..90, with cleanup taking 90..100. Each phase reports its own 0..100, which is
            // scaled into its window, so the windows have to stay contiguous for the bar to move
            // forward only.
            bool bRetVal = InitializeReportData(0, 30, out oReportProcessingData);
            if (bRetVal == true)
            {
                // Rendering only registers the executer and starts the workflow transition. The
                // engine then calls back into the executer's Pre* methods, which do the actual
                // rendering, auditing and signing, before this phase returns.
                bRetVal = RenderReportData(30, 60, oReportProcessingData);
            }

            if (bRetVal == true)
            {
                bRetVal = SignDigitallyReportData(60, 70, oReportProcessingData);
            }

            if (bRetVal == true)
            {
                // Saving is driven by resuming the suspended transition under the executer id
                // recorded during rendering. The engine then calls the executer's Perform*
                // methods, which write the rendered reports.
                bRetVal = SaveReportData(70, 90, oReportProcessingData);
            }

            // Cleanup runs whether or not an earlier phase failed, because storage and the
            // processing data must be released in every case. It is also passed a null
            // reportProcessingData when creating it failed.
            UninitializeReportData(90, 100, oReportProcessingData);

            if (bRetVal == true)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 125, "ProcessReport").Debug("ProcessReport: ended successfully");
                return ReportProcessingErrorReasonCodeEnum.None;
            }
            else
            {
                // A null processing data object means the very first step of initialization
                // failed, so it carries no error code of its own and the fixed code for that case
                // is returned.
                if (oReportProcessingData != null)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 132, "ProcessReport").Debug("ProcessReport: ended with failure [ErrorCode = {0}]", ReportProcessingErrorReasonCode.GetDescritpion(oReportProcessingData.ErrorReasonCode));
                    return oReportProcessingData.ErrorReasonCode;
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 137, "ProcessReport").Debug("ProcessReport: ended with failure [ErrorCode = {0}]", ReportProcessingErrorReasonCode.GetDescritpion(ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject));
                    return ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject;
                }
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected bool InitializeReportData(int minProgressPercentage, int maxProgressPercentage, out ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 145, "InitializeReportData").Debug("InitializeReportData: started.");

            bool bRetVal = true;
            reportProcessingData = null;

            try
            {
                //Create report processing
                reportProcessingData = m_oReportProcessingHelper.CreateReportProcessingData(m_oSessionContextWrapper, m_eTransitionID);
                if (reportProcessingData == null)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 154, "InitializeReportData").Error("InitializeReportData: Failed to create report processing data.");
                    bRetVal = false;
                }

                // Progress is raised after each step even when an earlier step failed, so the bar
                // keeps advancing while the remaining steps are skipped by the bRetVal checks.
                RaiseProgressChangedEvent(10, minProgressPercentage, maxProgressPercentage);

                //Lock Session Context
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.LockSessionContext(reportProcessingData);
                }

                RaiseProgressChangedEvent(20, minProgressPercentage, maxProgressPercentage);

                //Initialize workflow engine
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.InitializeWorkflowEngine(reportProcessingData, m_sWorkflowPath, System.IntPtr.Zero);
                }

                RaiseProgressChangedEvent(30, minProgressPercentage, maxProgressPercentage);

                //Load Procedure
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.LoadProcedure(reportProcessingData, m_oStorage);
                }

                RaiseProgressChangedEvent(40, minProgressPercentage, maxProgressPercentage);

                //Load latest report or create a new report
                if (m_eProcessingType == ReportProcessingType.ReportTransition)
                {
                    //Load latest report
                    if (bRetVal == true)
                    {
                        bRetVal = m_oReportProcessingHelper.LoadLatestReport(reportProcessingData, m_oStorage);
                    }

                    //Increment version
                    if (bRetVal == true)
                    {
                        bRetVal = m_oReportProcessingHelper.CreateNewVersionOfCurrentReport(reportProcessingData, m_oStorageConfiguration);
                    }

                    RaiseProgressChangedEvent(50, minProgressPercentage, maxProgressPercentage);
                }
                else if (m_eProcessingType == ReportProcessingType.ReportRegeneration)
                {
                    //Load latest report
                    if (bRetVal == true)
                    {
                        bRetVal = m_oReportProcessingHelper.LoadLatestReport(reportProcessingData, m_oStorage);
                    }

                    //Increment version
                    if (bRetVal == true && m_bReportRegenerationCreateNewVersion == true)
                    {
                        bRetVal = m_oReportProcessingHelper.CreateNewVersionOfCurrentReport(reportProcessingData, m_oStorageConfiguration);
                    }

                    // The tag is only set when both the name and the value are non-empty. Either
                    // one being empty skips tagging, but does not skip the rest of regeneration.
                    if (bRetVal == true && m_sReportRegenerationCustomTagName != string.Empty && m_sReportRegenerationCustomTagValue != string.Empty)
                    {
                        reportProcessingData.Report.SetTag(m_sReportRegenerationCustomTagName, m_sReportRegenerationCustomTagValue);
                    }

                    RaiseProgressChangedEvent(50, minProgressPercentage, maxProgressPercentage);
                }
                else if (m_eProcessingType == ReportProcessingType.ReportCreation)
                {
                    //Create new report
                    if (bRetVal == true)
                    {
                        bRetVal = m_oReportProcessingHelper.CreateNewReport(reportProcessingData, m_oStorage, m_sReportBody);
                    }

                    RaiseProgressChangedEvent(50, minProgressPercentage, maxProgressPercentage);
                }
                else
                {
                    // An unknown processing type fails initialization, but progress is still
                    // advanced to 50 so the bar keeps moving.
                    bRetVal = false;
                    RaiseProgressChangedEvent(50, minProgressPercentage, maxProgressPercentage);
                }

                //Initialize templates
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.InitializeTemplates(reportProcessingData, m_oTemplateManager, m_sMasterTemplateGUID);
                }

                RaiseProgressChangedEvent(60, minProgressPercentage, maxProgressPercentage);

                //Initialize report editing mode
                EditorMode enReportEditingMode = EditorMode.Normal;
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.InitializeReportEditingMode(reportProcessingData, m_eProcessingType, out enReportEditingMode);
                }

                RaiseProgressChangedEvent(70, minProgressPercentage, maxProgressPercentage);

                //Load linked accessions
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.LoadLinkedStudies(reportProcessingData, m_oMultipleAccessionsManager, m_oStorage, enReportEditingMode);
                }

                RaiseProgressChangedEvent(80, minProgressPercentage, maxProgressPercentage);

                //Initialize document manager
                if (bRetVal == true)
                {
                    bRetVal = m_oReportProcessingHelper.InitializeDocumentManager(reportProcessingData, enReportEditingMode, m_oProcessingDocumentFactory, m_oTemplateManager, m_oSECMBManager, m_oStorage, m_oUPManager, m_oEditorConfiguration);
                }
            }
            catch (System.Exception exception)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 251, "InitializeReportData").Error("InitializeReportData: failed.", exception);
                bRetVal = false;
            }
            finally
            {
                // The finally block always reports the end of this phase's window, even after an
                // exception, so the caller's bar reaches 30 before the next phase starts.
                RaiseProgressChangedEvent(100, minProgressPercentage, maxProgressPercentage);
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 259, "InitializeReportData").Debug("InitializeReportData: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        protected bool RenderReportData(int minProgressPercentage, int maxProgressPercentage, ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 265, "RenderReportData").Debug("RenderReportData: started.");

            bool bRetVal = true;
            try
            {
                //Register as executer to workflow engine
                bRetVal = m_oReportProcessingHelper.AddWorkflowExecuter(reportProcessingData, new ReportProcessingExecuter(this, reportProcessingData), ref m_iExecuterId);

                RaiseProgressChangedEvent(50, minProgressPercentage, maxProgressPercentage);

                //Perform workflow transition
                if (bRetVal == true)
                {
                    bool isPendingWorkItem = false;
                    // The transition is left pending here: the executer's Pre* handlers set
                    // bPending to true, so the engine stops after rendering until ResumeTransition
                    // is called.
                    bRetVal = m_oReportProcessingHelper.PerformWorkflowTransition(reportProcessingData, m_eTransitionID, ref isPendingWorkItem, null, true);
                }
            }
            catch (System.Exception exception)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 281, "RenderReportData").Error("RenderReportData: failed.", exception);
                bRetVal = false;
            }
            finally
            {
                RaiseProgressChangedEvent(100, minProgressPercentage, maxProgressPercentage);
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 289, "RenderReportData").Debug("RenderReportData: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        protected bool SignDigitallyReportData(int minProgressPercentage, int maxProgressPercentage, ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 295, "SignDigitallyReportData").Debug("SignDigitallyReportData: started.");

            bool bRetVal = true;
            try
            {
            }
            finally
            {
                RaiseProgressChangedEvent(100, minProgressPercentage, maxProgressPercentage);
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 311, "SignDigitallyReportData").Debug("SignDigitallyReportData: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        protected bool SaveReportData(int minProgressPercentage, int maxProgressPercentage, ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 317, "SaveReportData").Debug("SaveReportData: started.");

            bool bRetVal = true;
            try
            {
                bool isPendingWorkItem = false;
                // This relies on RenderReportData having stored m_iExecuterId and on Pre* leaving
                // the transition pending. If rendering never registered an executer, the id is
                // still its initial 0.
                reportProcessingData.WorkflowEngine.ResumeTransition(ref isPendingWorkItem, m_iExecuterId);
            }
            catch (System.Exception exception)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 327, "SaveReportData").Error("SaveReportData: failed.", exception);
                bRetVal = false;
            }
            finally
            {
                RaiseProgressChangedEvent(100, minProgressPercentage, maxProgressPercentage);
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 335, "SaveReportData").Debug("SaveReportData: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        protected void UninitializeReportData(int minProgressPercentage, int maxProgressPercentage, ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 341, "UninitializeReportData").Debug("UninitializeReportData: started.");

            //Dispose and set to null report storage
            try
            {
                // Storage is closed and disposed once and the field is nulled, so any later use of
                // it in this instance would find null. An instance therefore supports only one
                // ProcessReport call.
                if (m_oStorage != null)
                {
                    m_oStorage.Close();
                    m_oStorage.Dispose();
                    m_oStorage = null;
                }
            }
            catch (System.Exception exception)
            {
                // A failure to release storage is logged only, so the remaining cleanup still
                // runs.
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 354, "UninitializeReportData").Error("UninitializeReportData: {0}", exception, ReportProcessingErrorReasonCode.GetDescritpion(ReportProcessingErrorReasonCodeEnum.FailToReleaseReportStorage));
            }

            RaiseProgressChangedEvent(30, minProgressPercentage, maxProgressPercentage);

            //Dispose and let go UP_Manager
            m_oUPManager = null;

            RaiseProgressChangedEvent(60, minProgressPercentage, maxProgressPercentage);

            //Uninitialize report processing data
            if (reportProcessingData != null)
            {
                m_oReportProcessingHelper.EndReportProcessing(reportProcessingData);
                // The helper is dropped only when processing data existed, so after a failed
                // creation the helper stays referenced.
                m_oReportProcessingHelper = null;
            }

            RaiseProgressChangedEvent(100, minProgressPercentage, maxProgressPercentage);

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 368, "UninitializeReportData").Debug("UninitializeReportData: ended.");
        }

        #endregion Protected Methods

        #region Private Methods

        private bool RenderReport(ReportProcessingData reportProcessingData, TransitionID transitionID, out string nextStatus, out bool auditStarted)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 377, "RenderReport").Debug("RenderReport: started.");

            bool bRetVal = true;
            auditStarted = false;

            //Get next final status
            nextStatus = reportProcessingData.WorkflowEngine.GetNextStatus();
            // An empty or null next status from the workflow engine is treated as a failure, and
            // no rendering is done.
            bRetVal = !(string.IsNullOrEmpty(nextStatus)) ? true : false;
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 383, "RenderReport").Debug("RenderReport: next status from workflow engine is {0}", nextStatus);

            //Render reports
            if (bRetVal == true)
            {
                // The regeneration flag is taken from the processing data's transition, not from the
                // transitionID argument.
                bRetVal = m_oReportProcessingHelper.RenderReports(reportProcessingData, nextStatus, (reportProcessingData.TransitionID == TransitionID.REPORT_REGENERATION) ? true : false, false);
            }

            //Notify audit
            if (bRetVal == true)
            {
                // A failure to send the audit notice is logged but does not fail rendering.
                // auditStarted stays false in that case, so SaveReport then sends no Completed or
                // Failed notice.
                try
                {
                    Audit.NotifyAudit(
                        string.Format("{0} Started", reportProcessingData.WorkflowEngine.GetTransitionName(transitionID)),
                        reportProcessingData.Report,
                        AuditStatus.Success,
                        string.Empty,
                        m_oSECMBManager.ActiveSECMB.UserDetails.LoginName);

                    // This is set only after the Started notice was sent, so that the matching
                    // Completed or Failed notice in SaveReport has a start to pair with.
                    auditStarted = true;
                }
                catch (System.Exception exception)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 399, "RenderReport").Error("RenderReport: Failed to notify audit.", exception);
                }
            }

            //Perform digital signature if necessary
            if (bRetVal == true)
            {
                bRetVal = m_oReportProcessingHelper.PerformDigitalSignature(reportProcessingData, false, m_oForm, false);

                // A started audit is closed with a Failed notice when signing fails, because
                // SaveReport is not reached in that case.
                if (bRetVal == false && auditStarted == true)
                {
                    try
                    {
                        Audit.NotifyAudit(
                            string.Format("{0} Failed", reportProcessingData.WorkflowEngine.GetTransitionName(transitionID)),
                            reportProcessingData.Report,
                            AuditStatus.Rollback,
                            string.Empty,
                            m_oSECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 406, "RenderReport").Error("RenderReport: Failed to notify audit.", exception);
                    }
                    auditStarted = false;
                }
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 408, "RenderReport").Debug("RenderReport: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        private bool SaveReport(ReportProcessingData reportProcessingData, TransitionID transitionID, string nextStatus, bool auditStarted)
        {
            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 414, "SaveReport").Debug("SaveReport: started.");

            bool bRetVal = true;
            bRetVal = m_oReportProcessingHelper.SaveRenderedReports(reportProcessingData, nextStatus);

            //Notify audit
            if (auditStarted == true)
            {
                try
                {
                    if (bRetVal == true)
                    {
                        Audit.NotifyAudit(
                            string.Format("{0} Completed", reportProcessingData.WorkflowEngine.GetTransitionName(transitionID)),
                            reportProcessingData.Report,
                            AuditStatus.Commit,
                            string.Empty,
                            m_oSECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                    else
                    {
                        Audit.NotifyAudit(
                            string.Format("{0} Failed", reportProcessingData.WorkflowEngine.GetTransitionName(transitionID)),
                            reportProcessingData.Report,
                            AuditStatus.Rollback,
                            string.Empty,
                            m_oSECMBManager.ActiveSECMB.UserDetails.LoginName);
                    }
                }
                catch (System.Exception exception)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 434, "SaveReport").Error("SaveReport: Failed to notify audit.", exception);
                }
            }

            Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 438, "SaveReport").Debug("SaveReport: ended {0}.", bRetVal == true ? "successfully" : "with failure");
            return bRetVal;
        }

        private void RaiseProgressChangedEvent(int currentProgressPercentage, int minProgressPercentage, int maxProgressPercentage)
        {
            // Progress is only computed when someone has subscribed, so with no handlers attached
            // this method does nothing.
            if (OnProgressChanged != null)
            {
                // Maps a step-local percentage onto the caller's overall window: the local value
                // is scaled into the span between min and max and then offset by min. For example,
                // local 50 in the window 30..60 gives (0.5 * 30) + 30 = 45, and local 100 gives
                // 60. The float product is truncated toward zero, so local 10 in the window 0..30
                // gives 3.
                int iProgress = (int)(((float)currentProgressPercentage / 100f) * ((float)(maxProgressPercentage - minProgressPercentage))) + minProgressPercentage;
                OnProgressChanged(iProgress);
            }
        }

        #endregion Private Methods

        #region Protected Inner Class ReportProcessingExecuter

        /// <summary>
        /// This is the workflow executer registered for a single processing run. Only the Sign,
        /// PreliminarySign and ApprovedSign transitions are handled: rendering runs in their Pre*
        /// callbacks and saving in their Perform* callbacks. Every other callback does nothing.
        /// </summary>
        protected class ReportProcessingExecuter : AbstractExecuter
        {
            #region Private Members

            private ReportProcessingManagerBase m_ReportProcessingManager = null;
            private ReportProcessingData m_ReportProcessingData = null;
            private string m_sNextStatus = null;
            private bool m_bAuditStarted = false;

            #endregion Private Members

            #region Constructors

            public ReportProcessingExecuter(ReportProcessingManagerBase manager, ReportProcessingData reportProcessingData)
            {
                m_ReportProcessingManager = manager;
                m_ReportProcessingData = reportProcessingData;
            }

            #endregion Constructors

            #region Public Methods: AbstractExecuter

            public override void PreSign(ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 478, "PreSign").Debug("PreSign started.");
                // Setting pending to true asks the engine to suspend the transition after this
                // callback. On a render failure it is cleared and an exception is thrown, so the
                // engine does not continue with the transition.
                bPending = true;

                // This stores the next status and the audit-started flag in the executer's fields.
                // The matching Perform* callback reads them when the transition is resumed, so Pre
                // and Perform must run on the same executer instance.
                if (m_ReportProcessingManager.RenderReport(m_ReportProcessingData, TransitionID.SIGN_TRNS, out m_sNextStatus, out m_bAuditStarted) == false)
                {
                    bPending = false;
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 484, "PreSign").Debug("PreSign ended with failures.");
                    throw new Exception("Fail to render report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 488, "PreSign").Debug("PreSign ended successfully.");
            }

            public override void PrePreliminarySign(ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 492, "PrePreliminarySign").Debug("PrePreliminarySign started.");
                bPending = true;

                if (m_ReportProcessingManager.RenderReport(m_ReportProcessingData, TransitionID.PRELIMINARY_SIGN_TRNS, out m_sNextStatus, out m_bAuditStarted) == false)
                {
                    bPending = false;
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 498, "PrePreliminarySign").Debug("PrePreliminarySign ended with failures.");
                    throw new Exception("Fail to render report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 502, "PrePreliminarySign").Debug("PrePreliminarySign ended successfully.");
            }

            public override void PreApprovedSign(ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 506, "PreApprovedSign").Debug("PreApprovedSign started.");
                bPending = true;

                if (m_ReportProcessingManager.RenderReport(m_ReportProcessingData, TransitionID.ApprovedSign, out m_sNextStatus, out m_bAuditStarted) == false)
                {
                    bPending = false;
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 512, "PreApprovedSign").Debug("PreApprovedSign ended with failures.");
                    throw new Exception("Fail to render report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 516, "PreApprovedSign").Debug("PreApprovedSign ended successfully.");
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

            public override void PerformSign(bool state_type_final, ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 549, "PerformSign").Debug("PerformSign started.");
                // Pending is cleared because this is the final step of the resumed transition. A
                // save failure is turned into an exception so the engine sees that the transition
                // failed.
                bPending = false;

                if (m_ReportProcessingManager.SaveReport(m_ReportProcessingData, TransitionID.SIGN_TRNS, m_sNextStatus, m_bAuditStarted) == false)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 554, "PerformSign").Debug("PerformSign ended with failures.");
                    throw new Exception("Fail to save report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 558, "PerformSign").Debug("PerformSign ended successfully.");
            }

            public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 562, "PerformPreliminarySign").Debug("PerformPreliminarySign started.");
                bPending = false;

                if (m_ReportProcessingManager.SaveReport(m_ReportProcessingData, TransitionID.PRELIMINARY_SIGN_TRNS, m_sNextStatus, m_bAuditStarted) == false)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 567, "PerformPreliminarySign").Debug("PerformPreliminarySign ended with failures.");
                    throw new Exception("Fail to save report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 571, "PerformPreliminarySign").Debug("PerformPreliminarySign ended successfully.");
            }

            public override void PerformApprovedSign(bool state_type_final, ref bool bPending)
            {
                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 575, "PerformApprovedSign").Debug("PerformApprovedSign started.");
                bPending = false;

                if (m_ReportProcessingManager.SaveReport(m_ReportProcessingData, TransitionID.ApprovedSign, m_sNextStatus, m_bAuditStarted) == false)
                {
                    Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 580, "PerformApprovedSign").Debug("PerformApprovedSign ended with failures.");
                    throw new Exception("Fail to save report");
                }

                Logger.CreateMessage(PkgID.REP, SOURCE_FILE_PATH, 584, "PerformApprovedSign").Debug("PerformApprovedSign ended successfully.");
            }

            public override void PerformConfirm(ref bool bPending)
            {
            }

            public override void PerformClose(ref bool bPending)
            {
            }

            public override void PerformTranscribe(ref bool bPending)
            {
            }

            public override void PerformDoneTranscribe(ref bool bPending)
            {
            }

            public override void PerformHold(ref bool bPending)
            {
            }

            public override void PerformCancel(ref bool bPending)
            {
            }

            public override void PerformSave(ref bool bPending)
            {
            }

            public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
            {
            }

            public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
            {
            }

            #endregion Public Methods: AbstractExecuter
        };

        #endregion Protected Inner Class ReportProcessingExecuter
    };
    #endregion Public Classes
}
