using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Workflow;
using REPINFRA;
using Qualerex.Infra.Log;
using Infra;
using WLLib;
using System.Threading;
using REPSTOR;

namespace REPCORE
{
    // ##############################################################################
    // DocumentManagerBase class
    // ##############################################################################
    public class DocumentManagerBase : AbstractExecuter, IDisposable
    {
        #region Private Events
        /// <summary>
        /// Event data for a progress checkpoint during rendering. A handler sets AbortRendition to
        /// true to stop the current rendition.
        /// </summary>
        public class ReportRenditionProgressArgs : EventArgs
        {
            private bool m_bAbortRendition;
            private string m_sMessage;

            public ReportRenditionProgressArgs(string sMessage = "")
            {
                m_bAbortRendition = false;
                m_sMessage = sMessage;
            }
            public bool AbortRendition { get { return m_bAbortRendition; } set { m_bAbortRendition = value; } }
            public string Message { get { return m_sMessage; } }
        }

        /// <summary>
        /// Event data describing how a rendition ended: the status, the error text, the workflow
        /// reason code and the workflow stage.
        /// </summary>
        public class ReportRenditionFinishedArgs : EventArgs
        {
            public Status status;
            public string ErrorMessage;
            public Workflow.WorkflowReasonCode ReasonCode;
            public WorkflowStage WorkflowStage;
            public ReportRenditionFinishedArgs(Status status, string ErrorMessage, Workflow.WorkflowReasonCode ReasonCode, WorkflowStage workflowStage)
            {
                this.status = status;
                this.ErrorMessage = ErrorMessage;
                this.ReasonCode = ReasonCode;
                this.WorkflowStage = workflowStage;
            }
        }

        /// <summary>
        /// Carries the server grace-period flag and its length into PrepareForSign.
        /// </summary>
        public class ServerGracePeriodParam
        {
            public bool bIsGracePeriod;
            public int gracePeriod;

            public ServerGracePeriodParam(bool bIsGracePeriod, int gracePeriod)
            {
                this.bIsGracePeriod = bIsGracePeriod;
                this.gracePeriod = gracePeriod;
            }

            public override string ToString()
            {
                return "ServerGracePeriodParam values: bIsGracePeriod=" + bIsGracePeriod + " gracePeriod=" + gracePeriod;
            }
        }

        public delegate void RenditionProgressHandler(object o, ReportRenditionProgressArgs args);
        public event RenditionProgressHandler RenditionProgressEvent;
        public delegate void ReportRenditionFinishedHandler(object o, ReportRenditionFinishedArgs args);
        public event ReportRenditionFinishedHandler ReportRenditionFinishedEvent;

        /// <summary>
        /// Raises a rendering checkpoint. Returns false only when a handler set AbortRendition.
        /// With no subscribers it always returns true, so rendering is never aborted.
        /// </summary>
        protected bool fireRenditionProgressEvent()
        {
            if (RenditionProgressEvent != null)
            {
                ReportRenditionProgressArgs oReportRenditionProgressArgs = new ReportRenditionProgressArgs();

                //fire event
                RenditionProgressEvent.Invoke(this, oReportRenditionProgressArgs);

                // Every handler receives the same args object, so any one handler that sets the
                // flag aborts the rendition.
                if (oReportRenditionProgressArgs.AbortRendition == true)
                    return false;
            }
            return true;
        }

        protected void fireRenditionFinishedEvent(Status status, string ErrorMessage, Workflow.WorkflowReasonCode ReasonCode, WorkflowStage workflowStage)
        {
            //fire render report complete event
            if (ReportRenditionFinishedEvent != null)
            {
                ReportRenditionFinishedArgs oReportRenditionFinishedArgs = new ReportRenditionFinishedArgs(status, ErrorMessage, ReasonCode, workflowStage);

                // Fire the event
                ReportRenditionFinishedEvent.Invoke(this, oReportRenditionFinishedArgs);
            }
        }
        #endregion Private Events

        /// <summary>
        /// Bundles every collaborator the constructor needs. The constructor only copies references
        /// out of it.
        /// </summary>
        public class DocumentManagerBaseParameters
        {
            public Workflow.WorkflowEngine WorkflowEngine;
            public REPINFRA.EditorMode InitMode;
            public REPINFRA.IProcessingDocumentFactory ProcessingDocumentFactory;
            public REPSTOR.Report Report;
            public REPINFRA.IAutoTextTemplateContainer AutoTextContainer;
            public MultipleAccessionsManagerBase MultipleAccessionsManager;
            public REPINFRA.IMasterTemplate MasterTemplate;
            public REPINFRA.IAddendumMasterTemplate AddendumMasterTemplate;
            public REPINFRA.IPreliminaryMasterTemplate PreliminaryMasterTemplate;
            public REPINFRA.IWetreadMasterTemplate WetreadMasterTemplate;
            public REPINFRA.IReviewedMasterTemplate ReviewedMasterTemplate;
            public REPINFRA.IApprovedMasterTemplate ApprovedMasterTemplate;
            public REPINFRA.IFinalMasterTemplate FinalMasterTemplate;
            public IMasterTemplateContainer MasterTemplateContainer;
            public SECMBManager SECMBManager;
            public TemplateManagerBase TemplateManager;
            public ReportStorage ReportStorage;
            public CFGLib.CFG_ITree UpManager;
            public IEditorConfiguration IEditorConfiguration;
            public bool? RISWithPACSReporting;
            public ReportReviewManagerBase ReportReviewManager;

            public DocumentManagerBaseParameters(Workflow.WorkflowEngine workflowEngine,
                                                 REPINFRA.EditorMode initMode,
                                                 REPINFRA.IProcessingDocumentFactory processingDocumentFactory,
                                                 REPSTOR.Report report,
                                                 REPINFRA.IAutoTextTemplateContainer autoTextContainer,
                                                 MultipleAccessionsManagerBase multipleAccessionsManager,
                                                 REPINFRA.IMasterTemplate masterTemplate,
                                                 REPINFRA.IAddendumMasterTemplate addendumMasterTemplate,
                                                 REPINFRA.IPreliminaryMasterTemplate preliminaryMasterTemplate,
                                                 REPINFRA.IWetreadMasterTemplate wetreadMasterTemplate,
                                                 REPINFRA.IReviewedMasterTemplate reviewedMasterTemplate,
                                                 REPINFRA.IApprovedMasterTemplate approvedMasterTemplate,
                                                 REPINFRA.IFinalMasterTemplate finalMasterTemplate,
                                                 IMasterTemplateContainer masterTemplateContainer,
                                                 SECMBManager secmbManager,
                                                 TemplateManagerBase templateManager,
                                                 ReportStorage reportStorage,
                                                 CFGLib.CFG_ITree upManager,
                                                 IEditorConfiguration editorConfiguration,
                                                 bool? bRISWithPACSReporting,
                                                 ReportReviewManagerBase reportReviewManager)
            {
                WorkflowEngine = workflowEngine;
                InitMode = initMode;
                ProcessingDocumentFactory = processingDocumentFactory;
                Report = report;
                AutoTextContainer = autoTextContainer;
                MultipleAccessionsManager = multipleAccessionsManager;
                MasterTemplate = masterTemplate;
                AddendumMasterTemplate = addendumMasterTemplate;
                PreliminaryMasterTemplate = preliminaryMasterTemplate;
                MasterTemplateContainer = masterTemplateContainer;
                SECMBManager = secmbManager;
                TemplateManager = templateManager;
                ReportStorage = reportStorage;
                UpManager = upManager;
                IEditorConfiguration = editorConfiguration;
                RISWithPACSReporting = bRISWithPACSReporting;
                ReportReviewManager = reportReviewManager;
                WetreadMasterTemplate = wetreadMasterTemplate;
                ReviewedMasterTemplate = reviewedMasterTemplate;
                ApprovedMasterTemplate = approvedMasterTemplate;
                FinalMasterTemplate = finalMasterTemplate;
            }
        }

        // Constructor
        public DocumentManagerBase(DocumentManagerBaseParameters parameters)
        {
            // The editor configuration must be assigned first. Building the custom tag helper and
            // the tag replacers below reads from it.
            m_oEditorConfiguration = parameters.IEditorConfiguration;

            m_multipleAccessionsManager = parameters.MultipleAccessionsManager;
            m_report = parameters.Report;
            m_RenderedReportContainer = new RenderedReportContainer();
            m_initMode = parameters.InitMode;
            m_SECMBManager = parameters.SECMBManager;
            m_processingDocumentFactory = parameters.ProcessingDocumentFactory;
            m_workflowEngine = parameters.WorkflowEngine;
            m_AutoTextContainer = parameters.AutoTextContainer;
            m_tagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
            m_upManager = parameters.UpManager;
            m_CustomTagHelper = new CustomTagsHelper(m_SECMBManager, m_processingDocumentFactory, m_upManager, m_oEditorConfiguration);
            // The custom tag dictionary must exist before the replacers are built, because the
            // CUSTOM replacer and the autotext CUSTOM replacer are both created from it.
            m_CustomTagDictionary = m_CustomTagHelper.BuildCustomTagDictionary(m_report);
            initialize_tag_replacers(m_tagReplacers, m_report, m_AutoTextContainer, m_CustomTagDictionary);
            initialize_autotext_tag_replacers(parameters.Report);

            // These go through the property setters, not the fields, so each template's data is
            // cached as well. MasterTemplate also copies every notice location and the GUID.
            MasterTemplate = parameters.MasterTemplate;
            AddendumMasterTemplate = parameters.AddendumMasterTemplate;
            PreliminaryMasterTemplate = parameters.PreliminaryMasterTemplate;
            WetreadMasterTemplate = parameters.WetreadMasterTemplate;
            ReviewedMasterTemplate = parameters.ReviewedMasterTemplate;
            ApprovedMasterTemplate = parameters.ApprovedMasterTemplate;
            FinalMasterTemplate = parameters.FinalMasterTemplate;
            m_MasterTemplateContainer = parameters.MasterTemplateContainer;
            m_TemplateManager = parameters.TemplateManager;

            m_reportStorage = parameters.ReportStorage;
            m_bRISWithPACSReporting = parameters.RISWithPACSReporting;
            m_reportReviewManager = parameters.ReportReviewManager;
            // Reads the export formats and the integration tag settings. It runs last because it
            // needs m_upManager.
            InitializeCfg();
        }

        // Render report
        public Status RenderReports(RawData reportContent,
                                    SessionContextWrapper context,
                                    string sUserId,
                                    string sNextStatus,
                                    bool bPrepareForSign,
                                    bool bIsRegeneratedReport,
                                    ServerGracePeriodParam serverGracePeriodParam,
                                    out Workflow.WorkflowReasonCode ReasonCode,
                                    bool bShouldRestoreOriginalColors = false)
        {

            // Builds a processing document from the raw content using the shared tag replacers. It
            // then delegates to the overload, which owns this document and disposes it in its
            // finally block.
            IProcessingDocument processingDocument = m_processingDocumentFactory.CreateProcessingDocument(reportContent,
                                                                                                      m_tagReplacers,
                                                                                                      null,
                                                                                                      bShouldRestoreOriginalColors,
                                                                                                      m_oEditorConfiguration);
            return RenderReports(processingDocument, context, sUserId, sNextStatus, bPrepareForSign, bIsRegeneratedReport, serverGracePeriodParam, out ReasonCode);
        }

        public Status RenderReports(IProcessingDocument processingDocument,
                                    SessionContextWrapper context,
                                    string sUserId,
                                    string sNextStatus,
                                    bool bPrepareForSign,
                                    bool bIsRegeneratedReport,
                                    ServerGracePeriodParam serverGracePeriodParam,
                                    out Workflow.WorkflowReasonCode ReasonCode)
        {
            // Stored in a field so that RenderingDocument and ExportProcessingDocument see this
            // document while the reports are rendered. It is disposed and cleared in the finally
            // block below.
            m_processingDocument = processingDocument;
            if (m_RenderedReportContainer != null)
            {
                // Results of any earlier rendition are discarded, so the container only ever holds
                // reports from this call.
                m_RenderedReportContainer.Dispose();
                m_RenderedReportContainer = null;
            }
            m_RenderedReportContainer = new RenderedReportContainer();
            Status status = Status.SUCCESS;
            ReasonCode = Workflow.WorkflowReasonCode.UNDEFINED;

            // One or more linked studies means one report for the primary study plus one for each
            // linked study. Zero means a single report.
            int iStudyCount = context.LinkedStudyCount;


            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    346, "RenderReports").Debug(
                "RenderReports started iStudyCount = ({0}) sUserId = ({1}) sNextStatus = ({2})", iStudyCount, sUserId, sNextStatus);
                                   
            try
            {
                ScreenUpdating = false;

                RenderedReport oRenderedReport;

                // We have Linked Studies
                if (iStudyCount >= 1)
                {
                    Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    356, "RenderReports").Debug("RenderReports rendering the primary report.");
                    //render primary report
                    Report oSerializedReport = null;

                    // A cleared copy of the primary study message is used, so the primary study
                    // itself is not passed in.
                    IOD_MsgWrapper msg = new IOD_MsgWrapper(context.PrimaryStudy, CopyFlag.COPY);
                    if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
                    {
                        Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    361, "RenderReports").Debug("RenderReports: Render Primary Study");
                        msg.Print();
                    }
                    //create linked report
                    oSerializedReport
                     = RenderPrimaryLinkedReport(msg, m_report, sUserId, sNextStatus, bPrepareForSign, m_multipleAccessionsManager.IsMultipleReportForStudy, bIsRegeneratedReport, serverGracePeriodParam, out ReasonCode);

                    if (oSerializedReport != null)
                    {
                        //Construct RenderedReport from the linked report
                        oRenderedReport = new RenderedReport(context, oSerializedReport, false);
                        if (oRenderedReport == null)
                        {
                            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    370, "RenderReports").Error("RenderReports: Failed to create RenderedReport object for the Primary Study");
                            status = Status.FAILURE;
                        }
                        else
                        {
                            m_RenderedReportContainer.Add(oRenderedReport);
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    380, "RenderReports").Error("RenderReports: Failed to Render Primary Study");
                        status = Status.FAILURE;
                    }

                    //RenderLinked reports
                    if (status == Status.SUCCESS)
                    {
                        int iCurrStudy = 0;
                        foreach (IOD_MsgWrapper msgLinked in context.LinkedStudiesList)
                        {
                            if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
                            {
                                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    392, "RenderReports").Debug("RenderReports: Study #{0}:", iCurrStudy);
                                msgLinked.Print();
                            }
                            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    396, "RenderReports").Debug("RenderReports rendering linked study ({0})", iCurrStudy);


                            //create linked report
                            oRenderedReport = RenderLinkedReport(msgLinked, context, m_report, sUserId, sNextStatus, bPrepareForSign, bIsRegeneratedReport, serverGracePeriodParam, out ReasonCode);

                            if (oRenderedReport != null)
                            {
                                m_RenderedReportContainer.Add(oRenderedReport);
                            }
                            else
                            {
                                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    404, "RenderReports").Error("RenderReports: Failed to create RenderedReport object for linked Study #{0}:", iCurrStudy);
                                status = Status.FAILURE;
                                // Stops at the first linked study that fails. Reports already
                                // added stay in the container, but the status returned is FAIL.
                                break;
                            }
                            iCurrStudy++;
                        }
                    }
                }
                else //we don't have linked studies
                {
                    // A single-study report must not carry linkage tags left over from an earlier
                    // linked save.
                    MultipleAccessionsManagerBase.ClearLinkageTags(m_report);

                    //render primary report
                    Report oSerializedReport = RenderReport(m_report, sUserId, sNextStatus, bPrepareForSign, false, m_multipleAccessionsManager.IsMultipleReportForStudy, bIsRegeneratedReport, serverGracePeriodParam, true, out ReasonCode);

                    if (oSerializedReport != null)
                    {
                        //construct RenderedReport from the linked report
                        oRenderedReport = new RenderedReport(context, oSerializedReport, false);
                        if (oRenderedReport != null)
                        {
                            m_RenderedReportContainer.Add(oRenderedReport);
                        }
                        else
                        {
                            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    425, "RenderReports").Error("RenderReports: Failed to create RenderedReport object for Study");
                            status = Status.FAILURE;
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    431, "RenderReports").Error("RenderReports: Failed to Render Study");
                        status = Status.FAILURE;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    438, "RenderReports").Debug(
                    "RenderReports: Failed.", ex);
                status = Status.FAILURE;
            }
            finally
            {
                // Runs on success, failure and exception, so screen updating is always switched
                // back on and the processing document is always released.
                ScreenUpdating = true;
                // We have processing document only if we rendered.
                if (m_processingDocument != null)
                {
                    m_processingDocument.Dispose();
                    m_processingDocument = null;
                }
            }

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    451, "RenderReports").Debug("RenderReports exit, status = {0}.", status);
            return status;
        }

        public virtual Status SetReportSaveToken(IOD_MsgWrapper context)
        {
            // Uses this manager's report, its parent procedure, the init mode and the local-file
            // flag.
            return SetReportSaveToken(m_report, m_report.parentProcedure, context, m_initMode, IsLoadedFromLocalFile);
        }

        /// <summary>
        /// Chooses where the save token comes from. A new report, a report loaded from a file, or a
        /// Medilink report that has no token yet takes it from the image, and falls back to the
        /// session context if that fails. Every other case takes the token from the report itself.
        /// </summary>
        public static Status SetReportSaveToken(Report report, Procedure procedure, IOD_MsgWrapper context, EditorMode initMode = EditorMode.CreateNewReport, bool isLoadedFromFile = false)
        {
            if ((initMode == EditorMode.CreateNewReport) || isLoadedFromFile || report.IsMedilinkReport)
            {
                // this is a new report - we initialize siblings from current images proc
                if (!report.IsContainingSaveToken())
                {
                    Status status = (Status)procedure.SetSaveTokenFromImage();
                    // The context is tried only when the image source does not return SUCCESS. The
                    // status returned is whichever source was tried last.
                    if (status != Status.SUCCESS)
                        status = (Status)procedure.SetSaveTokenFromContext(context);
                    return status;
                }
            }
            // this is a report we have previously saved
            // we assume now that all the relevant siblings are placed in our report
            return (Status)procedure.SetSaveTokenFromReport(report, context);
        }

        /// <summary>
        /// The base class does no digital signing and always reports success. Subclasses override
        /// this.
        /// </summary>
        public virtual Status DigitalSign(bool openTransaction)
        {
            return Status.SUCCESS;
        }

        // Save rendered reports
        public virtual Status SaveRenderedReports(string nextStatus, SessionContextWrapper sessionContext, TransitionID transitionId, EventHandler completionHandler, TransitionID handleReportOperationType, bool shallEnqueueStore = false)
        {
            var stopwatch = Stopwatch.StartNew();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    493, "SaveRenderedReports").Notice(string.Format("SaveRenderedReports entered. shallEnqueueStore: '{0}'", shallEnqueueStore));

            Status status;
            // More than one rendered report means a linked-study save. For example, a primary plus
            // two linked studies gives a count of 3, which is true.
            bool isReportContainerUninitialized = ((m_RenderedReportContainer == null) || (m_RenderedReportContainer.Count == 0));
            bool isLinkedStudies = !isReportContainerUninitialized && m_RenderedReportContainer.Count > 1;

            bool isNextStatusUnidentified = string.IsNullOrEmpty(nextStatus);
            // An empty container or an empty next status fails without touching storage.
            if (isReportContainerUninitialized || isNextStatusUnidentified)
            {
                if (isReportContainerUninitialized)
                {
                    Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    505, "SaveRenderedReports").Error("SaveRenderedReports the report container is uninitialized.");
                }
                if (isNextStatusUnidentified)
                {
                    Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    510, "SaveRenderedReports").Error("SaveRenderedReports GetNextStatus returned empty status.");
                }
                status = Status.FAILURE;

                 // In queued mode the caller does not wait for a return value, so the completion
                 // path must be run here too. Otherwise the caller would never learn of this early
                 // failure.
                 if (shallEnqueueStore) // No need to wait for the result
                     HandleRenderedReportsResult(status, sessionContext, isLinkedStudies, transitionId, completionHandler, stopwatch, handleReportOperationType);
 
                 Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    527, "SaveRenderedReports").Notice("SaveRenderedReports exit, status = {0}.", status);

                return status;
            }

            var reportStorageParamsList = new List<ReportStorageParams>(m_RenderedReportContainer.Count);

            for (int i = 0; i < m_RenderedReportContainer.Count; i++)
            {
                var renderedReport = m_RenderedReportContainer[i];
                
                // The commit type depends on position. With 3 reports, indexes 0 and 1 get
                // WL_COMMIT_BYPASS_LINKED_STUDIES and index 2 gets
                // WL_COMMIT_BYPASS_EXCLUDE_STATUS. A single report gets WL_COMMIT_FULL_BYPASS.
                bool isLastLinkedReport = i == m_RenderedReportContainer.Count - 1;
                WL_CommitType commitType = CalculateCommitType(isLinkedStudies, isLastLinkedReport);
                var report = renderedReport.Report;
                var saveToken = report.parentProcedure.SaveToken;
                // Image-level tags are sent only when the save token was taken from the report.
                var bUpdateImage = report.parentProcedure.IsTokenSetFromReport;
                PrepareReportStorageParamsList(reportStorageParamsList, report, saveToken, bUpdateImage, nextStatus, renderedReport.Context, commitType);
            }

            // The stopwatch is passed as null, so T_SaveReportsToStorage starts its own. The
            // elapsed time it logs therefore covers only the storage step.
            var reportSorageParams = new SaveReportsToStorageParams(reportStorageParamsList, isLinkedStudies, sessionContext, transitionId, completionHandler,
                handleReportOperationType, shallEnqueueStore: true, stopwatch: null);
            status = SaveReports(reportSorageParams, shallEnqueueStore);

            // In queued mode the context is not adjusted here, because the result is not known yet
            // when SaveReports returns.
            if (!shallEnqueueStore)
            {
                if (status == Status.SUCCESS)
                {
                    AdjustContextPostSaving(sessionContext, status, isLinkedStudies);
                }
            }

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    575, "SaveRenderedReports").Notice("SaveRenderedReports exit, status = {0}.", status);

            return status;
        }

        /// <summary>
        /// Applies the status and commit tags to the report and appends one storage request for it.
        /// The image-tag fields stay null when the image is not updated.
        /// </summary>
        private void PrepareReportStorageParamsList(List<ReportStorageParams> reportStorageParamsList, Report report, IOD_MsgWrapper saveToken, bool bUpdateImage, string nextStatus, SessionContextWrapper sessionContext, WL_CommitType commitType)
        {
            SessionContextWrapper.UpdateTagsData updateStudyTagsData, updateImageTagsData;
            HandleReportTags(report, nextStatus, commitType, sessionContext, bUpdateImage, out updateStudyTagsData, out updateImageTagsData);

            var reportSorageParams = new ReportStorageParams(report, saveToken,
                updateStudyTagsData.UpdateTagsMsg
                , updateStudyTagsData.UpdateTagsConditions
                , updateImageTagsData == null ? null : updateImageTagsData.UpdateTagsMsg
                , updateImageTagsData == null ? null : updateImageTagsData.UpdateTagsConditions);

            reportStorageParamsList.Add(reportSorageParams);
        }

        /// <summary>
        /// Mutates both the report and the session context, so this must run before the storage
        /// request is built. The commit bypass is set on the context before the study and image
        /// update data are read from it.
        /// </summary>
        private void HandleReportTags(Report report, string nextStatus, WL_CommitType commitType, SessionContextWrapper sessionContext,
            bool bUpdateImage, out SessionContextWrapper.UpdateTagsData updateStudyTagsData, out SessionContextWrapper.UpdateTagsData updateImageTagsData)
        {
            // Set study status tag
            report.SetTag("TAMAR_STUDY_STATUS", nextStatus);
            // Remove report status tag in case apply came from Add on, we are signing report without any transition,
            // and we have the report status inside the report itself so we don't need this tag
            report.RemoveTag("TAMAR_REPORT_STATUS");
            // These working tags are removed before storing, so none of them is persisted with the
            // report.
            report.RemoveTag("TAMAR_MDL_ORDER_DBID");
            report.RemoveTag("TAMAR_ORIG_SOP_INSTANCE_UID");
            report.RemoveTag("TAMAR_ORIG_STUDY_INSTANCE_UID");
            report.RemoveTag("TAMAR_SERIES_INSTANCE_UID");

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    632, "HandleReportTags").Notice("HandleReportTags setting " + CommitBypassTypeToString(commitType));
            sessionContext.SetBypassCommit(commitType);

            updateStudyTagsData = sessionContext.GetStudyContext(report.GetCore());

            updateImageTagsData = null;
            if (bUpdateImage)
            {
                updateImageTagsData = sessionContext.GetImageContext(report.GetCore());
            }
        }

        /// <summary>
        /// Saves a single report synchronously. No completion handler is given, and no result
        /// callback is raised.
        /// </summary>
        public virtual Status SaveReport(Report report, IOD_MsgWrapper saveToken, bool bUpdateImage, string nextStatus, SessionContextWrapper sessionContext, TransitionID transitionId, WL_CommitType commitType, TransitionID handleReportOperationType)
        {
            var stopwatch = Stopwatch.StartNew();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    658, "SaveReport").Notice("SaveReport started.");
            // An empty next status fails before any tags are changed.
            if (string.IsNullOrEmpty(nextStatus))
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    662, "SaveReport").Error("SaveReport GetNextStatus returned empty status.");
                return Status.FAILURE;
            }

            var reportStorageParamsList = new List<ReportStorageParams>(1);
            PrepareReportStorageParamsList(reportStorageParamsList, report, saveToken, bUpdateImage, nextStatus, sessionContext, commitType);

            var reportSorageParams = new SaveReportsToStorageParams(reportStorageParamsList, false, sessionContext, transitionId, null,
                handleReportOperationType, shallEnqueueStore: false, stopwatch: stopwatch);

            Status status = SaveReports(reportSorageParams, shallEnqueueStore: false);

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    693, "SaveReport").Notice("SaveReport exit.");

            return status;
        }

        /// <summary>
        /// The only point that chooses between running on the thread pool and running inline. On
        /// the thread-pool path the result is always SUCCESS.
        /// </summary>
        private Status SaveReports(SaveReportsToStorageParams saveReportsToStorageParams, bool shallEnqueueStore)
        {
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    703, "SaveReports").Notice(string.Format("SaveReports started. {0}: '{1}'", "shallEnqueueStore", shallEnqueueStore));

            if (shallEnqueueStore)
            {
                // The params object is handed to the worker as state. It must not be changed after
                // queuing, because the worker reads it later on another thread.
                ThreadPool.QueueUserWorkItem(o => T_SaveReportsToStorage(o), saveReportsToStorageParams);
                return Status.SUCCESS;
            }
            else
            {
                Status status = T_SaveReportsToStorage(saveReportsToStorageParams);

                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    717, "SaveReports").Notice("SaveReports exit.");

                return status;
            }
        }

        /// <summary>
        /// Stores every prepared report through m_reportStorage. On the queued path it runs on a
        /// thread-pool thread, and only in queued mode does it report the outcome through
        /// HandleRenderedReportsResult.
        /// </summary>
        private Status T_SaveReportsToStorage(object o)
        {
            SaveReportsToStorageParams saveReportsToStorageParams = o as SaveReportsToStorageParams;
            
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    726, "T_SaveReportsToStorage").Notice(string.Format("T_SaveReportsToStorage starting, shallEnqueueStore: '{0}'", saveReportsToStorageParams.ShallEnqueueStore));
            // Uses the caller's stopwatch when one was supplied, as SaveReport does, so the logged
            // time spans the whole save.
            Stopwatch stopwatch = saveReportsToStorageParams.Stopwatch ?? Stopwatch.StartNew();
            Status status = Status.SUCCESS;

            foreach (var reportSorageParams in saveReportsToStorageParams.ReportStorageParamsList)
            {
                enSaveReportResult saveReport = (enSaveReportResult)m_reportStorage.SaveReport(reportSorageParams.Report,
                    reportSorageParams.SaveToken,
                    reportSorageParams.UpdateStudyTagsDataUpdateTagsMsg,
                    reportSorageParams.UpdateStudyTagsDataUpdateTagsConditions,
                    reportSorageParams.UpdateImageTagsDataUpdateTagsMsg,
                    reportSorageParams.UpdateImageTagsDataUpdateTagsConditions);

                if (saveReport != enSaveReportResult.SUCCESS)
                {
                    Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    749, "T_SaveReportsToStorage").Error("T_SaveReportsToStorage failed error = {0}", saveReport);
                    status = Status.FAILURE;
                    // Stops at the first storage failure. Reports stored before it are not rolled
                    // back.
                    break;
                }

            }

            if (saveReportsToStorageParams.ShallEnqueueStore)
                HandleRenderedReportsResult(status, saveReportsToStorageParams.ContextWrapper, saveReportsToStorageParams.IsLinkedStudies, saveReportsToStorageParams.TransitionId,
                    saveReportsToStorageParams.CompletionHandler, stopwatch, saveReportsToStorageParams.HandleReportOperationType);

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    775, "T_SaveReportsToStorage").Notice(string.Format("T_SaveReportsToStorage exit, status = {0}, elapsed {1} ms", status, stopwatch.ElapsedMilliseconds));

            return status;
        }

        /// <summary>
        /// Runs only after a successful synchronous save. A linked save commits the image status as
        /// well; a single save fully bypasses it.
        /// </summary>
        public virtual void AdjustContextPostSaving(SessionContextWrapper sessionContext, Status status, bool isLinkedStudies)
        {
            if (status != Status.SUCCESS)
                return;

            WL_CommitType commitWithImageContext = WL_CommitType.WL_COMMIT_FULL_BYPASS;
            if (isLinkedStudies)
            {
                //  We want to commit the image status in case we are in a linked study save.
                commitWithImageContext = WL_CommitType.WL_COMMIT_BYPASS_EXCLUDE_STATUS;
            }
            sessionContext.SetBypassCommit(commitWithImageContext);

            //  Update the status tags for current study
            string reportCreationSystem = m_RenderedReportContainer[0].Report.GetTag("TAMAR_STUDY_REPORT_CREATION_SYSTEM");
            IOD_MsgWrapper tagValues = new IOD_MsgWrapper(sessionContext.PrimaryStudy, CopyFlag.COPY);
            tagValues.SetTag("TAMAR_STUDY_REPORT_CREATION_SYSTEM", reportCreationSystem);
            sessionContext.UpdateForce(tagValues);
        }

        /// <summary>
        /// The base class does nothing. Subclasses override this to complete a transition and to
        /// call completionHandler.
        /// </summary>
        public virtual void HandleRenderedReportsResult(Status status, SessionContextWrapper sessionContext, bool isLinkedStudies, TransitionID transitionId, EventHandler completionHandler, Stopwatch stopwatch, TransitionID handleReportOperationType)
        {
        }

        /// <summary>
        /// The base class reports linked studies as not verified. Subclasses override this.
        /// </summary>
        public virtual bool VerifyLinkedStudiesStatus(WL_ISessionContext context, WorkflowEngine workflowEngine)
        {
            return false;
        }

        // Transform the custom tags in the report to custom tags used for inserting procedures into the report
        public virtual string GetInsertProceduresString()
        {
            CustomTagDictionary oInsertProceduresCustomTagDictionary = new CustomTagDictionary(m_SECMBManager);
            return m_CustomTagHelper.UpdateCustomTagsForInsertProcedures(oInsertProceduresCustomTagDictionary, m_multipleAccessionsManager, m_upManager);
        }

        protected virtual string GetReportVoiceRecordingUsedValue()
        {
            return m_oEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedValue;
        }

        public virtual void SetVoiceRecordingUsed(bool isVoiceRecordingUsed)
        {
            m_bIsSetVoiceUsed = isVoiceRecordingUsed;
        }

        #region Properties
        /// <summary>
        /// Takes the value from the active security session when one with user details exists.
        /// Otherwise it falls back to the stored field, which defaults to an empty string. The
        /// three properties below follow the same rule.
        /// </summary>
        public string UserLoginName
        {
            get
            {
                if (m_SECMBManager != null &&
                    m_SECMBManager.ActiveSECMB != null &&
                    m_SECMBManager.ActiveSECMB.UserDetails != null)
                {
                    return m_SECMBManager.ActiveSECMB.UserDetails.LoginName;
                }

                return m_userLoginName;
            }
        }

        public string UserGroupName
        {
            get
            {
                if (m_SECMBManager != null &&
                    m_SECMBManager.ActiveSECMB != null &&
                    m_SECMBManager.ActiveSECMB.UserDetails != null)
                {
                    return m_SECMBManager.ActiveSECMB.UserDetails.GroupName;
                }

                return m_userGroupName;
            }
        }

        public string UserFirstName
        {
            get
            {
                if (m_SECMBManager != null &&
                    m_SECMBManager.ActiveSECMB != null &&
                    m_SECMBManager.ActiveSECMB.UserDetails != null)
                {
                    return m_SECMBManager.ActiveSECMB.UserDetails.FirstName;
                }

                return m_userFirstName;
            }
        }

        public string UserLastName
        {
            get
            {
                if (m_SECMBManager != null &&
                    m_SECMBManager.ActiveSECMB != null &&
                    m_SECMBManager.ActiveSECMB.UserDetails != null)
                {
                    return m_SECMBManager.ActiveSECMB.UserDetails.LastName;
                }

                return m_userLastName;
            }
        }

        public bool IsOnSignAsOperation
        {
            get
            {
                return m_bIsOnSignAsOperation;
            }

            set
            {
                m_bIsOnSignAsOperation = value;
            }
        }

        public RenderedReportContainer RenderedReportContainer
        {
            get
            {
                return m_RenderedReportContainer;
            }
        }

        public IAddendumMasterTemplate AddendumMasterTemplate
        {
            get
            {
                return m_AddendumMasterTemplate;
            }

            // Setting null clears the cached data as well, so a later ProcessAddendum sees no
            // template and loads one from configuration.
            set
            {
                m_AddendumMasterTemplate = value;
                m_AddendumMasterTemplateData = null;
                if (m_AddendumMasterTemplate != null)
                {
                    m_AddendumMasterTemplateData = m_AddendumMasterTemplate.data;
                }
            }
        }

        public IPreliminaryMasterTemplate PreliminaryMasterTemplate
        {
            get
            {
                return m_PreliminaryMasterTemplate;
            }

            set
            {
                m_PreliminaryMasterTemplate = value;
                m_PreliminaryMasterTemplateData = null;
                if (m_PreliminaryMasterTemplate != null)
                {
                    m_PreliminaryMasterTemplateData = m_PreliminaryMasterTemplate.data;
                }
            }
        }

        public IWetreadMasterTemplate WetreadMasterTemplate
        {
            get { return m_WetreadMasterTemplate; }
            // Unlike the addendum and preliminary setters, a null value leaves the previously
            // cached data in place. The reviewed, approved and final setters below behave the same
            // way.
            set
            {
                m_WetreadMasterTemplate = value;
                if (m_WetreadMasterTemplate != null)
                {
                    m_WetreadMasterTemplateData = m_WetreadMasterTemplate.data;
                }
            }
        }

        public IReviewedMasterTemplate ReviewedMasterTemplate
        {
            get { return m_ReviewedMasterTemplate; }
            set
            {
                m_ReviewedMasterTemplate = value;
                if (m_ReviewedMasterTemplate != null)
                {
                    m_ReviewedMasterTemplateData = m_ReviewedMasterTemplate.data;
                }
            }
        }

        public IApprovedMasterTemplate ApprovedMasterTemplate
        {
            get { return m_ApprovedMasterTemplate; }
            set
            {
                m_ApprovedMasterTemplate = value;
                if (m_ApprovedMasterTemplate != null)
                {
                    m_ApprovedMasterTemplateData = m_ApprovedMasterTemplate.data;
                }
            }
        }

        public IFinalMasterTemplate FinalMasterTemplate
        {
            get { return m_FinalMasterTemplate; }
            set
            {
                m_FinalMasterTemplate = value;
                if (m_FinalMasterTemplate != null)
                {
                    m_FinalMasterTemplateData = m_FinalMasterTemplate.data;
                }
            }
        }

        public IMasterTemplate MasterTemplate
        {
            get
            {
                return m_MasterTemplate;
            }

            // A null template clears the data but keeps the previous notice locations and GUID.
            set
            {
                m_MasterTemplate = value;
                m_MasterTemplateData = null;
                if (m_MasterTemplate != null)
                {
                    m_MasterTemplateData = m_MasterTemplate.data;
                    m_AddendumLocation = m_MasterTemplate.AddendumLocation;
                    m_PreliminaryLocation = m_MasterTemplate.PreliminaryLocation;
                    m_WetreadLocation = m_MasterTemplate.WetreadLocation;
                    m_ReviewedLocation = m_MasterTemplate.ReviewedLocation;
                    m_ApprovedLocation = m_MasterTemplate.ApprovedLocation;
                    m_FinalLocation = m_MasterTemplate.FinalLocation;
                    m_MasterTemplateGUID = m_MasterTemplate.GUID;
                }
            }
        }
        #endregion Properties

        #region Constants
        /// <summary>
        /// The format used for the editor's own document exports and for merging master templates.
        /// </summary>
        public static string InternalEditorFormat
        {
            get { return "docx"; }
        }
        #endregion Constants

        public bool IsSetVoiceUsed
        {
            get { return m_bIsSetVoiceUsed; }
            set { m_bIsSetVoiceUsed = value; }
        }

        /// <summary>
        /// Runs its body once; the disposed flag is set only on the disposing path. Empty RawData
        /// instances are skipped, so shared empty values are never disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    m_processingDocumentFactory = null;
                    m_report = null;
                    m_AutoTextContainer = null;
                    if (m_autoTextTagReplacers != null)
                        m_autoTextTagReplacers.Clear();
                    m_autoTextTagReplacers = null;
                    if (m_RenderedReportContainer != null)
                        m_RenderedReportContainer.Dispose();
                    m_tagReplacers = null;
                    if ((m_dataKeyImages != null) && (m_dataKeyImages != RawData.Empty))
                        m_dataKeyImages.Dispose();
                    if ((m_dataAnalysisReport != null) && (m_dataAnalysisReport != RawData.Empty))
                        m_dataAnalysisReport.Dispose();
                    if (m_RenderedReportContainer != null)
                        m_RenderedReportContainer.Dispose();
                    base.Dispose(disposing);
                    disposed = true;
                }
            }
        }

        #region Procedures
        // implementations of virtual methods
        protected virtual bool IsLoadedFromLocalFile
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The base class ignores screen-updating changes. RenderReports switches it off and back
        /// on around rendering.
        /// </summary>
        protected virtual bool ScreenUpdating
        {
            set
            {
            }
        }

        public virtual bool ShouldSignDigitally
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsAllowedToSignDigitallyReportsOfOtherUsers
        {
            get
            {
                return false;
            }
        }

        public virtual string DigitalSignatureCardId
        {
            get { return null; }
        }

        /// <summary>
        /// Stores the rendering document's serialized content as the report text. With no rendering
        /// document the text is set to empty. Exceptions are logged and rethrown, so the render
        /// fails.
        /// </summary>
        protected virtual void serialize_report(REPSTOR.Report report, bool bForceSerialize = true)
        {
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1171, "serialize_report").Notice("serialize_report started.");
            try
            {
                RawData textData = RawData.Empty;
                if (RenderingDocument != null)
                {
                    textData = RenderingDocument.Serialize();
                }
                report.TextData = textData;
            }
            catch (Exception e)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1184, "serialize_report").Error("serialize_report failed.", e);
                throw e;
            }

            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1187, "serialize_report").Notice("serialize_report exit.");
        }

        protected virtual void restore_audio()
        { // no implementation
        }

        protected virtual bool IsAppendingReport
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defaults to the document being rendered. Subclasses can return a different document.
        /// </summary>
        protected virtual IProcessingDocumentBase RenderingDocument
        {
            get { return m_processingDocument; }
        }

        protected virtual string DistributionExportFormat
        {
            get { return m_sDistributionExportFormat; }
        }

        /// <summary>
        /// When a subclass returns a different document here, RenderReport disposes it after
        /// export.
        /// </summary>
        protected virtual IProcessingDocument ExportProcessingDocument
        {
            get { return m_processingDocument; }
        }
        #endregion Procedures

        #region Construction and Destruction
        [System.NonSerialized]
        protected Dictionary<TagReplacerType, ITagReplacer> m_autoTextTagReplacers;
        [System.NonSerialized]
        protected Dictionary<TagReplacerType, ITagReplacer> m_tagReplacers;
        [System.NonSerialized]
        protected RenderedReportContainer m_RenderedReportContainer;
        [System.NonSerialized]
        protected MultipleAccessionsManagerBase m_multipleAccessionsManager;
        [System.NonSerialized]
        protected REPSTOR.Report m_report;
        protected EditorMode m_initMode;
        [System.NonSerialized]
        protected CustomTagsHelper m_CustomTagHelper;
        protected CustomTagDictionary m_CustomTagDictionary;
        [System.NonSerialized]
        protected SECMBManager m_SECMBManager;
        protected string m_userLoginName = string.Empty;
        protected string m_userGroupName = string.Empty;
        protected string m_userFirstName = string.Empty;
        protected string m_userLastName = string.Empty;
        protected bool m_bIsSetVoiceUsed;
        [System.NonSerialized]
        protected bool m_bIsOnSignAsOperation;
        [System.NonSerialized]
        protected IProcessingDocumentFactory m_processingDocumentFactory;
        [System.NonSerialized]
        protected WorkflowEngine m_workflowEngine;
        [System.NonSerialized]
        private IProcessingDocument m_processingDocument;

        [System.NonSerialized]
        protected RawData m_dataKeyImages = RawData.Empty;
        [System.NonSerialized]
        protected RawData m_dataAnalysisReport = RawData.Empty;

        protected DocumentManagerBase(System.Runtime.Serialization.SerializationInfo info,
               System.Runtime.Serialization.StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        /// <summary>
        /// Refreshes the DICOM replacer from the given message, so later tag replacement uses the
        /// values of the report being signed. It does nothing when no DICOM replacer is registered.
        /// </summary>
        protected void update_dicom_tag_replacer_imp(IOD_MsgWrapper msg)
        {
            ITagReplacer tagReplacer;
            if ((m_tagReplacers != null) && (m_tagReplacers.TryGetValue(TagReplacerType.DicomTagReplacer, out tagReplacer)))
            {
                (tagReplacer as DicomTagReplacer).Update(msg);
            }
        }

        /// <summary>
        /// Each replacer type may be added once; Dictionary.Add throws on a duplicate key. The SR
        /// replacer gets a null procedure when the report is null.
        /// </summary>
        protected void initialize_tag_replacers(Dictionary<TagReplacerType, ITagReplacer> tagReplacers,
                                                REPSTOR.Report report,
                                                IAutoTextTemplateContainer autoTextContainer,
                                                CustomTagDictionary customTagDictionary)
        {
            tagReplacers.Add(TagReplacerType.DicomTagReplacer, new DicomTagReplacer(report));
            tagReplacers.Add(TagReplacerType.CustomTagReplacer, new CustomTagReplacer(customTagDictionary, m_oEditorConfiguration.ExportConfiguration.VueMotionServerName));
            tagReplacers.Add(TagReplacerType.AutoTextTagReplacer, new AutoTextTagReplacer(autoTextContainer, report));
            tagReplacers.Add(TagReplacerType.SRTagReplacer, new SRTagReplacer(report != null ? report.parentProcedure : null, m_upManager));
            tagReplacers.Add(TagReplacerType.RISTagReplacer, new RISTagReplacer(report));
        }
        /// <summary>
        /// A separate set containing only the DICOM, CUSTOM and AUTOTEXT replacers, keyed by each
        /// replacer's own identifier.
        /// </summary>
        protected void initialize_autotext_tag_replacers(REPSTOR.Report report)
        {
            m_autoTextTagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
            DicomTagReplacer dicomTagReplacer = new DicomTagReplacer(report);
            m_autoTextTagReplacers.Add(dicomTagReplacer.identifier, dicomTagReplacer);
            CustomTagReplacer customTagReplacer = new CustomTagReplacer(m_CustomTagDictionary, m_oEditorConfiguration.ExportConfiguration.VueMotionServerName);
            m_autoTextTagReplacers.Add(customTagReplacer.identifier, customTagReplacer);
            AutoTextTagReplacer autoTagReplacer = new AutoTextTagReplacer(m_AutoTextContainer, report);
            m_autoTextTagReplacers.Add(autoTagReplacer.identifier, autoTagReplacer);
        }
        /// <summary>
        /// Replacement failures are logged and swallowed, so signing continues with whatever tags
        /// remain unreplaced.
        /// </summary>
        protected void LateReplaceTags(IOD_MsgWrapper msg)
        {
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1262, "LateReplaceTags").Notice("LateReplaceTags entered.");
            try
            {
                RenderingDocument.ReplaceTags();
            }
            catch (Exception e)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1269, "LateReplaceTags").Error("LateReplaceTags failed.", e);
            }

            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1271, "LateReplaceTags").Notice("LateReplaceTags exit.");
        }

        /// <summary>
        /// Decides which master template data goes with the report. A sealed report that is not an
        /// addendum gets a rendered copy of the template. A draft gets nothing. An addendum reuses
        /// the template already stored in the report when there is one.
        /// </summary>
        protected void HandleSavingOfMasterTemplate(REPSTOR.Report dataReport)
        {
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1279, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - enter");
            // Read before any template switch below. A sealed report that has no GUID is stamped
            // with the GUID that was current on entry.
            string currentMasterTemplateGuid = m_MasterTemplateGUID;
            if (!IsAppendingReport)
            {
                if (dataReport.IsSealed)
                {
                    if (!dataReport.HasMasterTemplateGUID)
                    {
                        Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1290, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - saving MasterTemplate GUID to Report IOD");
                        dataReport.MasterTemplateGUID = currentMasterTemplateGuid;
                    }
                    else // It shouldn't happen that a reopened report has a sealed state
                    {
                        // When the report already names a template, that template replaces the
                        // current one, so the render below uses the report's own template.
                        IMasterTemplate existingTemplate = (IMasterTemplate)m_MasterTemplateContainer.FindByGUID(dataReport.MasterTemplateGUID);
                        if (existingTemplate != null)
                        {
                            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1299, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - Change MT according to GUID.");
                            MasterTemplate = existingTemplate;
                        }
                        else
                        {
                            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1304, "HandleSavingOfMasterTemplate").Error("Retrieving Master Template from GUID failed, GUID is: {0}",dataReport.MasterTemplateGUID);
                        }

                    }
                    // The template is rendered with the same tag replacers as the report and
                    // stored in the editor format, so it can be reused later without replacing
                    // tags again.
                    IProcessingDocument preRenderedMT = m_processingDocumentFactory.CreateProcessingDocument(m_MasterTemplateData, m_tagReplacers, null, m_oEditorConfiguration);
                    preRenderedMT.ReplaceTags();
                    dataReport.MasterTemplate = preRenderedMT.Export(InternalEditorFormat);
                    preRenderedMT.Dispose();
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1316, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - rendered MasterTemplate to Report IOD");
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1320, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - report is a draft, do not create any MT data.");
                    // it is draft - nothing to do with MT
                }
            }
            // Appended reports only, sealed or non sealed
            else
            {
                if ((dataReport.MasterTemplate != null) && (dataReport.MasterTemplate != RawData.Empty))
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1328, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - use MasterTemplate from the report (Addendum scenario).");
                    // Later exports in an addendum flow use the template stored with the original
                    // report.
                    m_MasterTemplateData = dataReport.MasterTemplate;
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1333, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - no MasterTemplate in the report, use chosen MT (Addendum scenario).");
                }
            }
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1336, "HandleSavingOfMasterTemplate").Debug("HandleSavingOfMasterTemplate - leave");
        }
        #endregion Construction and Destruction

        #region Rendering
        /// <summary>
        /// Produces every stored form of the report, such as HTML, MHT text, editor docx, plain
        /// text, body text and the optional impression, PDF and RTF forms, and writes them to the
        /// report. Notices are merged into the document first, so every form includes them.
        /// </summary>
        protected virtual void export_report(IProcessingDocument processingDocument,
REPSTOR.Report report, bool bIsLinkedStudy, bool bIsMultipleReportFroStudy)
        {
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1340, "export_report").Notice("export_report started.");

            RawData structuredFieldXmlData = RawData.Empty;
            if (ShouldStoreStructuredFieldsXml)
            {
                structuredFieldXmlData = processingDocument.ExportStructuredFieldsXml();
            }

            // Must come before any export, because it rewrites processingDocument.Data with the
            // merged notices.
            process_notification_on_report(processingDocument, report);
            RenderReportParams oRenderReportParams;
            // A master template stored in the report takes precedence over the currently chosen
            // one.
            if ((report.MasterTemplate != null) && (report.MasterTemplate != RawData.Empty))
            {
                oRenderReportParams = new RenderReportParams(report.MasterTemplate, ReportBodyIdentifier,
                                                             m_dataKeyImages, TemplateManagerBase.KeyImagesIdentifier,
                                                             m_dataAnalysisReport, TemplateManagerBase.AnalysisIdentifier,
                                                             bIsLinkedStudy, bIsMultipleReportFroStudy);
            }
            else
            {
                oRenderReportParams = new RenderReportParams(MasterTemplateData, ReportBodyIdentifier,
                                                             m_dataKeyImages, TemplateManagerBase.KeyImagesIdentifier,
                                                             m_dataAnalysisReport, TemplateManagerBase.AnalysisIdentifier,
                                                             bIsLinkedStudy, bIsMultipleReportFroStudy);
            }
            REPINFRA.RenderReportSpecificOptions oRenderReportSpecificOptions = new REPINFRA.RenderReportSpecificOptions();

            // Export HTML
            RawData exportedHTMLData = processingDocument.RenderReportWithCache("html", oRenderReportParams, oRenderReportSpecificOptions);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1369, "export_report").Debug("export_report html data length = {0}", exportedHTMLData.length);
            // The HTML rendering is converted to the browser display format, MHT by default, as
            // UTF-8.
            RawData exportedTextData = MHTMLHelper.ConvertFromHTML(exportedHTMLData.ToString(),
                                                                   BrowserDisplayExportFormat, 
                                                                   System.Text.Encoding.UTF8);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1375, "export_report").Debug("export_report text data length = {0}", exportedTextData.length);
            RawData exportedAudioData = RawData.Empty;

            // Export XML
            RawData xmlData = processingDocument.RenderReportWithCache("docx", oRenderReportParams, oRenderReportSpecificOptions);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1380, "export_report").Debug("export_report xml data length = {0}", xmlData.length);
            // Export Editor
            RawData editorData = processingDocument.Export(InternalEditorFormat);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1383, "export_report").Debug("export_report editor data length = {0}", editorData.length);
            // Export Plain text for user signing on Add On
            ExportMode exportMode = m_oEditorConfiguration.ExportConfiguration.HTMLKeyImagesBehavior == ReportRenderingKeyImagesBehavior.SEPERATE ? ExportMode.WITH_BOUND_KEY_IMAGES : ExportMode.WITHOUT_BOUND_KEY_IMAGES;
            RawData plainTextData = processingDocument.Export(PlainTextExportFormat, exportMode);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1387, "export_report").Debug("export_report PlainTextExport Format is {0}  - data length = {1}", PlainTextExportFormat, plainTextData.length);
            // When the plain text format is already HTML, that export is reused instead of
            // exporting a second time.
            RawData htmlData = PlainTextExportFormat == "html" ? plainTextData : processingDocument.Export("html", exportMode);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1390, "export_report").Debug("export_report html data length = {0}", htmlData.length);

            // "2" marks plain text exported without bound key images while bound key images are
            // enabled. Every other combination is "1".
            String version = (m_oEditorConfiguration.ExportConfiguration.BoundKeyImages && exportMode == ExportMode.WITHOUT_BOUND_KEY_IMAGES) ? "2" : "1";

            string linkedStudiesNotification = string.Empty;
            if (m_CustomTagDictionary.ContainsKey(CustomTagsHelper.LinkedStudiesDictionaryName))
            {
                linkedStudiesNotification = m_CustomTagDictionary[CustomTagsHelper.LinkedStudiesDictionaryName].Value;
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1397, "export_report").Debug("export_report adding Linked Studies notification:" + linkedStudiesNotification);
            }

            string multipleReportsForStudyNotification = string.Empty;
            if (m_CustomTagDictionary.ContainsKey(CustomTagsHelper.MultipleReportForStudiesDictionaryName))
            {
                multipleReportsForStudyNotification = m_CustomTagDictionary[CustomTagsHelper.MultipleReportForStudiesDictionaryName].Value;
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1403, "export_report").Debug("export_report adding multiple reports for Study notification:" + multipleReportsForStudyNotification);
            }

            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1405, "export_report").Debug("export_report plain text data length = {0}", plainTextData.length);
            // Export Body Text for distribution
            RawData bodyTextData = processingDocument.PlainTextExport(DistributionExportFormat);
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1407, "export_report").Debug("export_report body text data length = {0}", bodyTextData.length);
            RawData impressionTextData = RawData.Empty;
            RawData bodyWithoutImpressionData = RawData.Empty;
            // Export Impression Text for distribution and Body Text Without the Impression
            if (ShouldStoreImpressionSection)
            {
                // An addendum appends its text to the impression already stored, and reuses the
                // stored body without impression rather than extracting them again.
                if (IsAppendingReport)
                {
                    impressionTextData = processingDocument.AppendData(DistributionExportFormat, report.AddendumTextData, m_report.ImpressionTextData, AddendumLocation);
                    bodyWithoutImpressionData = m_report.BodyWithoutImpressionTextData;
                }
                else
                {
                    processingDocument.ImpressionTextExport(DistributionExportFormat, ImpressionSectionIdentifier, out impressionTextData, out bodyWithoutImpressionData);
                }
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1424, "export_report").Debug("export_report impression text data length = {0}", impressionTextData.length);
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1425, "export_report").Debug("export_report body without impression text data length = {0}", bodyWithoutImpressionData.length);
            }

            RawData renderedPDFData = RawData.Empty;
            if (ShouldStoreRenderedPDF)
            {
                REPINFRA.RenderReportSpecificOptions oRenderReportSpecificOptionsPDF = new REPINFRA.RenderReportSpecificOptions(m_oEditorConfiguration.ExportConfiguration.PDFLinksBehaviour,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.PDFKeyImagesBehavior,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.PDFAnalysisBehavior,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.PDFStructuredFieldsBehavior);

                renderedPDFData = processingDocument.RenderReportWithCache("pdf", oRenderReportParams, oRenderReportSpecificOptionsPDF);
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1436, "export_report").Debug("export_report rendered PDF data length = {0}", renderedPDFData.length);
            }

            RawData renderedRTFData = RawData.Empty;
            if (ShouldStoreRenderedRTF)
            {
                REPINFRA.RenderReportSpecificOptions oRenderReportSpecificOptionsRTF = new REPINFRA.RenderReportSpecificOptions(m_oEditorConfiguration.ExportConfiguration.RTFLinksBehaviour,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.RTFKeyImagesBehavior,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.RTFAnalysisBehavior,
                                                                                                                               m_oEditorConfiguration.ExportConfiguration.RTFStructuredFieldsBehavior);

                renderedRTFData = processingDocument.RenderReportWithCache("rtf", oRenderReportParams, oRenderReportSpecificOptionsRTF);
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1446, "export_report").Debug("export_report rendered RTF data length = {0}", renderedRTFData.length);
            }

            // Store the exported data in the Report
            report.ExportedTextData = exportedTextData;
            report.ExportedAudioData = exportedAudioData;
            report.XmlData = xmlData;
            report.PlainTextData = plainTextData;
            report.HtmlData = htmlData;
            report.PlainTextDataVersion = version;
            report.BodyTextData = bodyTextData;
            report.ExportedHTMLData = exportedHTMLData;
            // The editor data is replaced unless the report is both preliminary and an addendum.
            if (
                !IsPreliminaryReport || // We never want to overide the Editor with preliminary 
                !IsAppendingReport) // We never want to overide the Editor with preliminary // 140439257
                report.EditorData = editorData;
            if (ShouldStoreImpressionSection)
            {
                report.ImpressionTextData = impressionTextData;
                report.BodyWithoutImpressionTextData = bodyWithoutImpressionData;
            }
            if (ShouldStoreRenderedPDF)
            {
                report.RenderedPDFData = renderedPDFData;
            }
            if (ShouldStoreRenderedRTF)
            {
                report.RenderedRTFData = renderedRTFData;
            }
            if (!string.IsNullOrEmpty(version))
                report.LinkedStudiesNotification = new RawData(linkedStudiesNotification);

            report.ReportStructuredFieldsAdditionalDetails = (ShouldStoreStructuredFieldsXml) ? structuredFieldXmlData : RawData.Empty;

            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1484, "export_report").Notice("export_report exit.");
        }

        /// <summary>
        /// Merges status notices into the document according to the next workflow state and
        /// configuration. The order is addendum, wet read, reviewed, preliminary, approved, final.
        /// </summary>
        private void process_notification_on_report(IProcessingDocument processingDocument, REPSTOR.Report report)
        {
            if (IsAppendingReport)
            {
                if (m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnAddendumReport)
                {
                    RawData renderedAddendum;
                    RawData mergedReportContent;
                    // The document is switched to the rendered addendum alone to export its plain
                    // text, then switched to the merged content, so that later exports see the
                    // whole report.
                    ProcessAddendum(processingDocument, out renderedAddendum, out mergedReportContent);
                    processingDocument.Data = renderedAddendum;
                    report.AddendumTextData = processingDocument.PlainTextExport(DistributionExportFormat);
                    report.AllAddendumsTextData = processingDocument.AppendData(DistributionExportFormat, renderedAddendum, m_report.AllAddendumsTextData, AddendumLocation);
                    // Restore the merged report content.
                    processingDocument.Data = mergedReportContent;
                }
            }
            if (IsWetreadReport)
            {
                // The wet-read notice is skipped when the preliminary notice is configured for wet
                // reads, so only one of the two is added. The reviewed check below follows the
                // same rule.
                if ((m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnWetReadReport) && (!m_oEditorConfiguration.ExportConfiguration.ShowPrelimNotificationOnWetReadReport))
                {
                    process_notification(processingDocument, TemplateType.Wetread.ToString(),
                                         m_TemplateManager.ChooseWetreadMasterTemplate,
                                         ref m_WetreadMasterTemplateData,
                                         m_TemplateManager.CurrentWetreadMasterTemplate,
                                         WetreadLocation);
                }
            }

            if (IsReviewedReport)
            {
                if ((m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnReviewedReport) && (!m_oEditorConfiguration.ExportConfiguration.ShowPrelimNotificationOnReviewedReport))
                {
                    process_notification(processingDocument, TemplateType.Reviewed.ToString(),
                                         m_TemplateManager.ChooseReviewedMasterTemplate,
                                         ref m_ReviewedMasterTemplateData,
                                         m_TemplateManager.CurrentReviewedMasterTemplate,
                                         ReviewedLocation);

                }
            }
            // The preliminary notice also serves reviewed and wet-read reports when their
            // preliminary flag is set.
            if ((IsPreliminaryReport && m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnPrelimReport) ||
                (IsReviewedReport && m_oEditorConfiguration.ExportConfiguration.ShowPrelimNotificationOnReviewedReport) ||
                (IsWetreadReport && m_oEditorConfiguration.ExportConfiguration.ShowPrelimNotificationOnWetReadReport))
            {
                process_notification(processingDocument, TemplateType.Preliminary.ToString(),
                                     m_TemplateManager.ChoosePreliminaryMasterTemplate,
                                     ref m_PreliminaryMasterTemplateData,
                                     m_TemplateManager.CurrentPreliminaryMasterTemplate,
                                     PreliminaryLocation);
                // Reached when both flags are set for a state. Only the preliminary notice was
                // added, and this is logged as an error.
                if ((m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnWetReadReport) || 
                    (m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnReviewedReport))
                {
                    var strMessage = IsWetreadReport ? "CFG is set to 1 for both show_prelim_notification_on_wet_read_report and show_notification_on_wet_read_report flags." + 
                                             "So adding preliminary notification on wetread report" : "CFG is set to 1 for both show_prelim_notification_on_reviewed_report and show_notification_on_reviewed_report flags." +
                                             "So adding preliminary notification on reviewed report";
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1531, "process_notification_on_report"
                                    ).Error(strMessage);
                }
            }
            // Approved and final notices are not added to addenda.
            if (IsApprovedReport && !IsAppendingReport)
            {
                if (m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnApprovedReport)
                {
                    process_notification(processingDocument, TemplateType.Approved.ToString(),
                                         m_TemplateManager.ChooseApprovedMasterTemplate,
                                         ref m_ApprovedMasterTemplateData,
                                         m_TemplateManager.CurrentApprovedMasterTemplate,
                                         ApprovedLocation);
                }
            }
            if (IsFinalReport && !IsAppendingReport)
            {
                if (m_oEditorConfiguration.ExportConfiguration.ShowNotificationOnFinalReport)
                {
                    process_notification(processingDocument, TemplateType.Final.ToString(),
                                         m_TemplateManager.ChooseFinalMasterTemplate,
                                         ref m_FinalMasterTemplateData,
                                         m_TemplateManager.CurrentFinalMasterTemplate,
                                         FinalLocation);
                }
            }
        }

        /// <summary>
        /// Appends a notice template to the document at the given location. Template data missing
        /// when it is first needed is loaded from configuration and cached through the ref field.
        /// If no template can be found, it throws.
        /// </summary>
        private void process_notification(IProcessingDocument processingDocument, string transition,
                                          Action chooseMasterTemplate,
                                          ref RawData masterTemplateData,
                                          IMasterTemplateBase currentMasterTemplate,
                                          TextLocationOption location)
        {
            if (masterTemplateData == null)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1554, "process_notification").Warning("RenderReport got empty " + transition + " master template. Try to obtain from CFG.");
                chooseMasterTemplate();
                // currentMasterTemplate is read again after chooseMasterTemplate ran, so a template
                // chosen by that call is seen here.
                currentMasterTemplate = currentNoticeTemplate(transition, currentMasterTemplate);
                if (currentMasterTemplate != null)
                {
                    masterTemplateData = currentMasterTemplate.data;
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1562, "process_notification").Error("RenderReport no " + transition + " master template.");
                    throw new Exception("Failed to render " + transition + ", master template is missing");
                }
            }
            RawData result = processingDocument.AppendData(InternalEditorFormat,
                masterTemplateData,
                processingDocument.Data,
                location);
            processingDocument.Data = result;
        }

        private IMasterTemplateBase currentNoticeTemplate(string transition, IMasterTemplateBase fallback)
        {
            if (transition == TemplateType.Wetread.ToString()) return m_TemplateManager.CurrentWetreadMasterTemplate;
            if (transition == TemplateType.Reviewed.ToString()) return m_TemplateManager.CurrentReviewedMasterTemplate;
            if (transition == TemplateType.Preliminary.ToString()) return m_TemplateManager.CurrentPreliminaryMasterTemplate;
            if (transition == TemplateType.Approved.ToString()) return m_TemplateManager.CurrentApprovedMasterTemplate;
            if (transition == TemplateType.Final.ToString()) return m_TemplateManager.CurrentFinalMasterTemplate;
            return fallback;
        }

        /// <summary>
        /// Renders the addendum template around the report body, then merges it into the stored
        /// editor data at the addendum location. A template that cannot be found throws.
        /// </summary>
        protected virtual void ProcessAddendum(IProcessingDocument processingDocument, out RawData renderedAddendum, out RawData mergedReportContent)
        {
            if (m_AddendumMasterTemplate == null)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1576, "ProcessAddendum").Warning("ProcessAddendum got empty addendum master template. Try to obtain from CFG.");
                m_TemplateManager.ChooseAddendumMasterTemplate();

                if (m_TemplateManager.CurrentAddendumMasterTemplate != null)
                {
                    m_AddendumMasterTemplateData = m_TemplateManager.CurrentAddendumMasterTemplate.data;
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1584, "ProcessAddendum").Error("ProcessAddendum no addendum master template.");
                    throw new Exception("Failed to render addendum, master template is missing");
                }
            }
            renderedAddendum = processingDocument.RenderReport(InternalEditorFormat,
                                                  new RenderReportParams(AddendumMasterTemplateData,
                                                                         ReportBodyIdentifier),
                                                  new RenderReportSpecificOptions());
            mergedReportContent = processingDocument.AppendData(InternalEditorFormat,
                                                                renderedAddendum,
                                                                m_report.EditorData,
                                                                AddendumLocation);
        }

        protected TextLocationOption AddendumLocation
        {
            get { return m_AddendumLocation; }
        }
        protected TextLocationOption PreliminaryLocation
        {
            get { return m_PreliminaryLocation; }
        }
        protected TextLocationOption WetreadLocation
        {
            get { return m_WetreadLocation; }
        }
        protected TextLocationOption ReviewedLocation
        {
            get { return m_ReviewedLocation; }
        }
        protected TextLocationOption ApprovedLocation
        {
            get { return m_ApprovedLocation; }
        }
        protected TextLocationOption FinalLocation
        {
            get { return m_FinalLocation; }
        }

        protected RawData AddendumMasterTemplateData
        {
            get { return m_AddendumMasterTemplateData; }
        }
        protected RawData MasterTemplateData
        {
            get { return m_MasterTemplateData; }
        }
        protected string MasterTemplateGUID
        {
            get { return m_MasterTemplateGUID; }
        }
        /// <summary>
        /// Each of these state checks asks the workflow engine about its current next status, not
        /// about the status passed to RenderReports. With no engine they return false.
        /// </summary>
        protected bool IsPreliminaryReport
        {
            get
            {
                bool bIsPreliminaryNextStatus = false;
                if (m_workflowEngine != null)
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypePreliminary)
                        bIsPreliminaryNextStatus = true;
                return bIsPreliminaryNextStatus;
            }
        }

        protected bool IsWetreadReport
        {
            get
            {
                bool bIsWetreadNextStatus = false;
                if (m_workflowEngine != null)
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypeWetRead)
                        bIsWetreadNextStatus = true;
                return bIsWetreadNextStatus;
            }
        }

        protected bool IsReviewedReport
        {
            get
            {
                bool bIsReviewedNextStatus = false;
                if (m_workflowEngine != null)
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypeReviewed)
                        bIsReviewedNextStatus = true;
                return bIsReviewedNextStatus;
            }
        }

        protected bool IsApprovedReport
        {
            get
            {
                bool bIsApprovedNextStatus = false;
                if (m_workflowEngine != null)
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypeApproved)
                        bIsApprovedNextStatus = true;
                return bIsApprovedNextStatus;
            }
        }

        protected bool IsFinalReport
        {
            get
            {
                bool bIsFinalNextStatus = false;
                if (m_workflowEngine != null)
                    if (m_workflowEngine.GetStateType(m_workflowEngine.GetNextStatus()) == m_workflowEngine.StateTypeFinal)
                        bIsFinalNextStatus = true;
                return bIsFinalNextStatus;
            }
        }

        protected RawData PreliminaryMasterTemplateData
        {
            get { return m_PreliminaryMasterTemplateData; }
        }

        protected RawData WetreadMasterTemplateData
        {
            get { return m_WetreadMasterTemplateData; }
        }

        protected RawData ReviewedMasterTemplateData
        {
            get { return m_ReviewedMasterTemplateData; }
        }

        protected RawData ApprovedMasterTemplateData
        {
            get { return m_ApprovedMasterTemplateData; }
        }

        protected RawData FinalMasterTemplateData
        {
            get { return m_FinalMasterTemplateData; }
        }

        protected string ReportBodyIdentifier
        {
            get { return TemplateManagerBase.ReportBodyIdentifier; }
        }

        protected virtual string BrowserDisplayExportFormat
        {
            get { return "mht"; }
        }

        protected virtual string PlainTextExportFormat
        {
            get { return m_PlainTextExportFormat; }
        }
        protected bool ShouldStoreImpressionSection
        {
            get { return m_oEditorConfiguration.FieldConfiguration.ShouldStoreImpressionSection; }
        }
        protected String ImpressionSectionIdentifier
        {
            get { return m_oEditorConfiguration.FieldConfiguration.ImpressionSectionIdentifier; }
        }

        protected bool ShouldStoreRenderedPDF
        {
            get
            {
                return m_oEditorConfiguration.ExportConfiguration.EnablePDFExport;
            }
        }
        protected bool ShouldStoreRenderedRTF
        {
            get
            {
                return m_oEditorConfiguration.ExportConfiguration.EnableRTFExport;
            }
        }

        protected bool ShouldStoreStructuredFieldsXml
        {
            get
            {
                return
                    (m_oEditorConfiguration.ExportConfiguration.ExportStructuredFieldXml &&
                     m_oEditorConfiguration.StructuredFieldsConfiguration.EnableStructuredFields);
            }
        }

        #region Protected Fields
        [System.NonSerialized]
        protected REPINFRA.IAutoTextTemplateContainer m_AutoTextContainer;

        [System.NonSerialized]
        protected REPINFRA.IAddendumMasterTemplate m_AddendumMasterTemplate;

        [System.NonSerialized]
        private string m_sDistributionExportFormat;

        protected REPINFRA.TextLocationOption m_AddendumLocation;
        protected REPINFRA.TextLocationOption m_PreliminaryLocation;
        protected REPINFRA.TextLocationOption m_WetreadLocation;
        protected REPINFRA.TextLocationOption m_ReviewedLocation;
        protected REPINFRA.TextLocationOption m_ApprovedLocation;
        protected REPINFRA.TextLocationOption m_FinalLocation;
        [System.NonSerialized]
        protected RawData m_AddendumMasterTemplateData;
        [System.NonSerialized]
        protected REPINFRA.IMasterTemplate m_MasterTemplate;
        [System.NonSerialized]
        protected RawData m_MasterTemplateData;
        protected string m_MasterTemplateGUID;
        [System.NonSerialized]
        protected IMasterTemplateContainer m_MasterTemplateContainer;

        [System.NonSerialized]
        protected IPreliminaryMasterTemplate m_PreliminaryMasterTemplate;
        [System.NonSerialized]
        protected RawData m_PreliminaryMasterTemplateData;

        [System.NonSerialized]
        protected IWetreadMasterTemplate m_WetreadMasterTemplate;
        [System.NonSerialized]
        protected RawData m_WetreadMasterTemplateData;

        [System.NonSerialized]
        protected IReviewedMasterTemplate m_ReviewedMasterTemplate;
        [System.NonSerialized]
        protected RawData m_ReviewedMasterTemplateData;

        [System.NonSerialized]
        protected IApprovedMasterTemplate m_ApprovedMasterTemplate;
        [System.NonSerialized]
        protected RawData m_ApprovedMasterTemplateData;

        [System.NonSerialized]
        protected IFinalMasterTemplate m_FinalMasterTemplate;
        [System.NonSerialized]
        protected RawData m_FinalMasterTemplateData;

        [System.NonSerialized]
        protected TemplateManagerBase m_TemplateManager;
        #endregion Protected Fields
        #region IDisposable
        [System.NonSerialized]
        private bool disposed;
        #endregion IDisposable

        [System.NonSerialized]
        private string m_PlainTextExportFormat;
        #region Protected Methods
        /// <summary>
        /// Only the last report of a linked save commits the study and linked levels, so the
        /// image-level commit comes from the last report's update tags.
        /// </summary>
        protected WL_CommitType CalculateCommitType(bool bIsLinkedStudy, bool bIsLastLinkedStudy)
        {
            if (bIsLinkedStudy)
            {
                if (!bIsLastLinkedStudy)
                {
                    return WL_CommitType.WL_COMMIT_BYPASS_LINKED_STUDIES; //commit top level (in a linked study, top level is the image level)
                }
                else
                {
                    return WL_CommitType.WL_COMMIT_BYPASS_EXCLUDE_STATUS; //commit linked studies and study level - update image commit will be by the last linked report's update tags
                }
            }
            else
            {
                return WL_CommitType.WL_COMMIT_FULL_BYPASS;
            }
        }

        protected string CommitBypassTypeToString(WL_CommitType commitType)
        {
            switch (commitType)
            {
                case WL_CommitType.WL_COMMIT_BYPASS_LINKED_STUDIES:
                    return "WL_COMMIT_BYPASS_LINKED_STUDIES";
                case WL_CommitType.WL_COMMIT_BYPASS_EXCLUDE_STATUS:
                    return "WL_COMMIT_BYPASS_EXCLUDE_STATUS";
                case WL_CommitType.WL_COMMIT_FULL_BYPASS:
                    return "WL_COMMIT_FULL_BYPASS";
                default:
                    return string.Empty;
            }
        }

        #region Fields

        [System.NonSerialized]
        protected ReportStorage m_reportStorage;
        [System.NonSerialized]
        protected CFGLib.CFG_ITree m_upManager;
        [System.NonSerialized]
        protected IEditorConfiguration m_oEditorConfiguration;

        // tag names & values
        [System.NonSerialized]
        protected string m_sIntegrationIndicationTrueValue;
        [System.NonSerialized]
        protected string m_sIntegrationIndicationFalseValue;
        [System.NonSerialized]
        protected string m_sTagIndicationForIntegration;
        [System.NonSerialized]
        protected string m_sFirstSignedBylTag;
        [System.NonSerialized]
        protected string m_sFirstSignedByStatus;
        protected bool? m_bRISWithPACSReporting;
        [System.NonSerialized]
        protected ReportReviewManagerBase m_reportReviewManager;
        #endregion Fields

        #region Methods
        /// <summary>
        /// A failed read of the plain text format is logged and leaves the format null. A failure
        /// in the remaining reads propagates to the constructor.
        /// </summary>
        protected void InitializeCfg()
        {
            try
            {
                m_PlainTextExportFormat = m_upManager.get_DefaultValue(REPCoreConst.PLAIN_TEXT_EXPORT_FORMAT_CFG, Constants.HTML_EXPORT_FORMAT);
            }
            catch (Exception e)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1876, "InitializeCfg").Error("DocumentManagerBase failed to read plain text export format.", e);
            }
            m_sDistributionExportFormat = m_upManager.get_DefaultValue(REPCoreConst.DISTRIBUTION_EXPORT_FORMAT_CFG, Constants.TXT_EXPORT_FORMAT);
            // The integration true and false values default to "1" and "0".
            m_sIntegrationIndicationTrueValue = m_upManager.get_DefaultValue(REPINFRA.REPConst.CFG_INTEGRATION_TRUE_VALUE, "1");
            m_sIntegrationIndicationFalseValue = m_upManager.get_DefaultValue(REPINFRA.REPConst.CFG_INTEGRATION_FALSE_VALUE, "0");
            m_sTagIndicationForIntegration = m_upManager.get_Value(REPINFRA.REPConst.CFG_INTEGRATION_INDICATION_FOR_INTEGRATION_TAG);
            m_sFirstSignedBylTag = m_upManager.get_Value(REPINFRA.REPConst.DEF_REPORT_FIRST_SIGNED_BY_TAG);
            m_sFirstSignedByStatus = m_upManager.get_Value(REPINFRA.REPConst.DEF_REPORT_FIRST_SIGNED_BY_STATUS);
        }

        // private methods
        // Render a linked report from the LinkedStudy
        private RenderedReport RenderLinkedReport(IOD_MsgWrapper LinkedStudy, SessionContextWrapper context, REPSTOR.Report report, string sUserId, string sNextStatus, bool bPrepareForSign, bool bIsRegeneratedReport,
            ServerGracePeriodParam serverGracePeriodParam, out Workflow.WorkflowReasonCode ReasonCode)
        {
            ReasonCode = Workflow.WorkflowReasonCode.UNDEFINED;
            Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1904, "RenderLinkedReport").Debug("RenderLinkedReport started.");

            //create Linked Context
            string sLinkedStudyIUIDs = LinkedStudy.GetTag(DcmTags.STUDY_INSTANCE_UID); 
            SessionContextWrapper LinkedContext = null;

            try
            {
                LinkedContext = context.CreateContextFromLinkedStudy(sLinkedStudyIUIDs);
            }
            catch (Exception e)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1915, "RenderLinkedReport").Error("RenderLinkedReport CreateContextFromLinkedStudy failed.", e);
                ReasonCode = Workflow.WorkflowReasonCode.ERROR_READING_LINKED_STUDY;
                return null;
            }
            if (LinkedContext == null)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1921, "RenderLinkedReport").Error("RenderLinkedReport CreateContextFromLinkedStudy returned null.");
                ReasonCode = Workflow.WorkflowReasonCode.ERROR_READING_LINKED_STUDY;
                return null;
            }

            if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1927, "RenderLinkedReport").Debug("RenderLinkedReport: Linked study context:");
                IOD_MsgWrapper msgLinked = new IOD_MsgWrapper(LinkedContext.PrimaryStudy, CopyFlag.COPY);
                msgLinked.Print();
            }

            //get the linked report
            REPSTOR.Report LinkedReport;
            try
            {
                //get the report workitem Id tag - needed to locate the report of the linked study
                string sLinkedWorkitemIds = LinkedStudy.GetTag(DcmTags.TAMAR_WORKITEM_ID);

                //create linked report
                LinkedReport = m_multipleAccessionsManager.CreateLinkedReport(sLinkedStudyIUIDs, sLinkedWorkitemIds, m_report, LinkedContext.PrimaryStudy);
                if (LinkedReport == null)
                {
                    Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1938, "RenderLinkedReport").Error("RenderLinkedReport create_linked_report returned null.");
                    ReasonCode = Workflow.WorkflowReasonCode.ERROR_READING_LINKED_REPORT;
                    return null;
                }
            }
            catch (CreatingLinkedReportException cLinkedReportException)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1945, "RenderLinkedReport").Error("RenderLinkedReport create_linked_report failed.", cLinkedReportException);
                // A fetch timeout is reported separately, so the workflow can tell it apart from a
                // read error.
                ReasonCode = cLinkedReportException.LinkedFetchStatus == LinkedFetchStatus.FETCH_TIMEOUT ?
                    WorkflowReasonCode.ERROR_TIMEOUT_READING_LINKED_REPORT :
                    WorkflowReasonCode.ERROR_READING_LINKED_REPORT;
                return null;
            }
            //render linked report
            Report oSerializedLinkedReport = RenderReport(LinkedReport, sUserId, sNextStatus, bPrepareForSign, true, m_multipleAccessionsManager.IsMultipleReportForStudy, bIsRegeneratedReport, serverGracePeriodParam, false, out ReasonCode);
            if (oSerializedLinkedReport == null)
            {
                Logger.CreateMessage(PkgID.REP,
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1956, "RenderLinkedReport").Error("RenderLinkedReport failed to render report.");
                return null;
            }

            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1960, "RenderLinkedReport").Debug("RenderLinkedReport exit.");
            //construct RenderedReport from the linked report
            return new RenderedReport(LinkedContext, oSerializedLinkedReport, true);
        }

        /// <summary>
        /// Builds a new report for the primary study from the current report, tags it with the
        /// workitem id and the source version, then renders it as a multiple-studies report.
        /// </summary>
        private REPSTOR.Report RenderPrimaryLinkedReport(IOD_MsgWrapper LinkedStudy, REPSTOR.Report report, string sUserId, string sNextStatus, bool bPrepareForSign, bool bIsMultipleReportFroStudy, bool bIsRegeneratedReport, ServerGracePeriodParam serverGracePeriodParam, out Workflow.WorkflowReasonCode ReasonCode)
        {
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    1975, "RenderPrimaryLinkedReport").Debug("RenderPrimaryLinkedReport entered.");

            //create a linked report
            REPSTOR.Report newLinkedReport = new REPSTOR.Report(m_reportStorage.currentProcedure, report, m_reportStorage.Configuration);

            //set report workitem id
            string sWorkitemID = LinkedStudy.GetTag("TAMAR_WORKITEM_ID");
            m_multipleAccessionsManager.SetPrimaryReportTags(newLinkedReport, sWorkitemID, report.Version.ToString());

            return RenderReport(newLinkedReport, sUserId, sNextStatus, bPrepareForSign, true, bIsMultipleReportFroStudy, bIsRegeneratedReport, serverGracePeriodParam, true, out ReasonCode);
        }

        //Render the report to the appropriate format
        private REPSTOR.Report RenderReport(REPSTOR.Report report, string sUserId, string sNextStatus, bool bPrepareForSign, bool bIsMultipleStudies, bool bIsMultipleReportFroStudy, bool bIsRegeneratedReport,
            ServerGracePeriodParam serverGracePeriodParam, bool bForceSerialization, out Workflow.WorkflowReasonCode ReasonCode)
        {
            Logger.CreateMessage(PkgID.REP, 
                                "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                1996, "RenderReport").Debug("entered.");

            ReasonCode = Workflow.WorkflowReasonCode.UNDEFINED;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            REPSTOR.Report serializedReport = new REPSTOR.Report(report.parentProcedure, m_reportStorage.Configuration);

            Status status = Status.SUCCESS;

            // get the Voice Recording Used value (CFG)
            string voiceRecordingUsedValue = GetReportVoiceRecordingUsedValue();

            if (bPrepareForSign)
            {
                // In a multiple-studies render the grace period is passed as -1, whatever the
                // server value is.
                status = (Status)report.PrepareForSign(new REPSTOR.SignReportParam(sUserId,
                                                      sNextStatus,
                                                      m_workflowEngine.GetStateType(sNextStatus),
                                                      m_initMode == EditorMode.AfterReport,
                                                      ShouldSignDigitally,
                                                      bIsRegeneratedReport,
                                                      serverGracePeriodParam.bIsGracePeriod,
                                                      bIsMultipleStudies ? -1 : serverGracePeriodParam.gracePeriod,
                                                      serializedReport,
                                                      m_workflowEngine.GetCurrentTransitionID(),
                                                      m_workflowEngine.DoesTransitionRequiresUpdateTags(m_workflowEngine.GetCurrentTransitionID()),
                                                      m_workflowEngine.GetCurrentRoleType(),
                                                      m_workflowEngine.GetPendingIndicator(sNextStatus),
                                                      m_bIsSetVoiceUsed,
                                                      m_oEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedTag,
                                                      voiceRecordingUsedValue,
                                                      m_oEditorConfiguration.DictationConfiguration.ReportFirstVoiceRecUsedTimeTag,
                                                      m_oEditorConfiguration.DictationConfiguration.EnableVoiceRecordingUsed,
                        m_oEditorConfiguration.DictationConfiguration.EnableFirstTimeTagAfterRecordingUsed));

                // Signing digitally records the card id and increments the digital-signature
                // version on the serialized copy.
                if (ShouldSignDigitally)
                {

                    // this should be always risWithPacs=true (i.e IHE-v6 verison) since it was impoemented for CART-2409
                    // prepare for sign is performed only on sign (not save) save report always get the same value from cfg
                    serializedReport.DigitalSignCardID = DigitalSignatureCardId;
                    serializedReport.IncrementDigitalSignatureVersion();
                }

                // if UpdateSignWithIntegrationTag = true add indication for new version tag to report
                UpdateSignWithIntegrationTag(serializedReport);

                // send the sign user as first sign by user according to config
                SetFirstSignByTag(serializedReport, sUserId, sNextStatus);
            }
            else
                status = (Status)report.PrepareForSave(new REPSTOR.SaveReportParam(sUserId,
                                      sNextStatus,
                                      m_workflowEngine.GetStateType(sNextStatus),
                                      serializedReport,
                                      m_workflowEngine.GetCurrentTransitionID(),
                                      m_workflowEngine.DoesTransitionRequiresUpdateTags(m_workflowEngine.GetCurrentTransitionID()),
                                      m_workflowEngine.GetPendingIndicator(sNextStatus),
                                      m_bIsSetVoiceUsed,
                                      m_oEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedTag,
                                      voiceRecordingUsedValue,
                                      m_oEditorConfiguration.DictationConfiguration.ReportFirstVoiceRecUsedTimeTag,
                                      m_oEditorConfiguration.DictationConfiguration.EnableVoiceRecordingUsed,
                        m_oEditorConfiguration.DictationConfiguration.EnableFirstTimeTagAfterRecordingUsed));

            if (m_reportReviewManager != null)
                m_reportReviewManager.PrepareForSign(serializedReport);

            stopwatch.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2061, "RenderReport").Debug("=== RenderReport === PrepareForSign = {0}", stopwatch.ElapsedMilliseconds);

            // Every render bumps the version of the serialized copy, whether it is signed or
            // saved.
            serializedReport.IncrementVersion();

            m_multipleAccessionsManager.PrepareForSign(serializedReport);
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2066, "RenderReport").Debug("RenderReport after PrepareForSign status = {0}", status);
            // The status is checked only after the review manager, the version bump and the
            // multiple accessions manager have already run on the copy.
            if (status != Status.SUCCESS)
            {
                ReasonCode = Workflow.WorkflowReasonCode.ERROR_RENDERING_REPORT;
                return null;
            }
            if (bPrepareForSign)
            {
                PrepareForSign(stopwatch, serializedReport);
            }

            // There are three abort checkpoints: after preparation, after serialization and after
            // export. Each returns USER_ABORTED with nothing stored.
            if (!fireRenditionProgressEvent())
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2081, "RenderReport").Debug("RenderReport was aborted after PrepareForSign.");
                ReasonCode = Workflow.WorkflowReasonCode.USER_ABORT;
                return null;
            }

            stopwatch.Reset();
            stopwatch.Start();

            // The editor's marks are cleared and structured fields prepared before serializing, so
            // the stored text does not contain them.
            if (RenderingDocument != null)
            {
                RenderingDocument.PrepareStructuredFieldsOnClosing();
                RenderingDocument.ClearSpecialWordsMarks();
                RenderingDocument.ClearSelectionRestoreMarks();
            }

            stopwatch.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2098, "RenderReport").Debug("=== RenderReport === PopulateEmptyStructuredFields = {0}", stopwatch.ElapsedMilliseconds);

            stopwatch.Reset();
            stopwatch.Start();
            serialize_report(serializedReport, bForceSerialization);
            stopwatch.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2106, "RenderReport").Debug("=== RenderReport === serialize_report = {0}", stopwatch.ElapsedMilliseconds);

            if (!fireRenditionProgressEvent())
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2110, "RenderReport").Debug("RenderReport was aborted after serialize_report.");
                ReasonCode = Workflow.WorkflowReasonCode.USER_ABORT;
                return null;
            }

            stopwatch.Reset();
            stopwatch.Start();

            restore_audio();

            stopwatch.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2121, "RenderReport").Debug("=== RenderReport === restore_audio = {0}", stopwatch.ElapsedMilliseconds);

            stopwatch.Reset();
            stopwatch.Start();


            HandleSavingOfMasterTemplate(serializedReport);

            stopwatch.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2129, "RenderReport").Debug("=== RenderReport === HandleSavingOfMasterTemplate = {0}", stopwatch.ElapsedMilliseconds);

            stopwatch.Reset();
            stopwatch.Start();
            if (bPrepareForSign)
            {
                // The document is captured before export. It is disposed only when it differs from
                // the rendering document, which RenderReports disposes itself.
                IProcessingDocument docToDisposeAfterExport = ExportProcessingDocument;
                export_report(docToDisposeAfterExport, serializedReport, bIsMultipleStudies, bIsMultipleReportFroStudy);
                if (docToDisposeAfterExport != m_processingDocument)
                {
                    docToDisposeAfterExport.Dispose();
                }


            }
            stopwatch.Stop();

            if (!fireRenditionProgressEvent())
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2148, "RenderReport").Debug("RenderReport was aborted after export_report.");
                ReasonCode = Workflow.WorkflowReasonCode.USER_ABORT;
                return null;
            }
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2153, "RenderReport").Debug("=== RenderReport === export_report = {0}", stopwatch.ElapsedMilliseconds);

            return serializedReport;
        }
        #endregion Methods

        /// <summary>
        /// Custom tags and the DICOM replacer are updated first, so that the late tag replacement
        /// that follows uses the values being signed. Original colors are restored before
        /// replacement. Default fields are processed only when structured fields are disabled.
        /// </summary>
        void PrepareForSign(Stopwatch sw, Report serializedReport)
        {
            sw.Reset();
            sw.Start();
            m_CustomTagHelper.UpdateCustomTagsForSign(m_CustomTagDictionary, m_workflowEngine, ShouldSignDigitally, IsAppendingReport, m_multipleAccessionsManager, serializedReport, m_upManager);
            update_dicom_tag_replacer_imp(serializedReport);
            sw.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2170, "PrepareForSign").Debug("=== RenderReport === update_replacers = {0}", sw.ElapsedMilliseconds);

            sw.Reset();
            sw.Start();
            RenderingDocument.RestoreOriginalColors(m_oEditorConfiguration.ColorCodingConfiguration.AlwaysRemoveColorsOnSign, false, true);
            sw.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2178, "PrepareForSign").Debug("=== RenderReport === RestoreOriginalColors = {0}", sw.ElapsedMilliseconds);

            sw.Reset();
            sw.Start();
            LateReplaceTags(serializedReport);
            sw.Stop();
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2194, "PrepareForSign").Debug("=== RenderReport === LateReplaceTags = {0}", sw.ElapsedMilliseconds);

            if (!m_oEditorConfiguration.StructuredFieldsConfiguration.EnableStructuredFields)
            {
                sw.Reset();
                sw.Start();
                RenderingDocument.ProcessDefaultFields();
                sw.Stop();
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2204, "PrepareForSign").Debug("=== RenderReport === ProcessDefaultFields = {0}", sw.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Writes the integration indication only when the tag name is configured and the
        /// RIS-with-PACS flag has a value. It returns true either way.
        /// </summary>
        protected bool UpdateSignWithIntegrationTag(Report report)
        {
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2211, "UpdateSignWithIntegrationTag").Debug("UpdateSignWithIntegrationTag entered.");
            string indicationValue = null;

            // update the tag only if indication tag, risWithPacs flag from config
            if (m_sTagIndicationForIntegration != null && m_bRISWithPACSReporting.HasValue)
            {
                indicationValue = m_bRISWithPACSReporting.Value ? m_sIntegrationIndicationTrueValue : m_sIntegrationIndicationFalseValue; // true/false according to risWithPacs flag
                report.SetTag(m_sTagIndicationForIntegration, indicationValue);
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2217, "UpdateSignWithIntegrationTag").Debug("UpdateSignWithIntegrationTag - Indication for integration tag was set to: {0}.", indicationValue);
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2221, "UpdateSignWithIntegrationTag").Debug("UpdateSignWithIntegrationTag - Didn't update indication for integration tag");
                return true;
            }
            return true;
        }

        /// <summary>
        /// Sets the first-signed-by tag to the user only when the configured status matches the
        /// next status or is "all", and the tag is configured and still empty. A later sign
        /// therefore never overwrites the first signer.
        /// </summary>
        protected bool SetFirstSignByTag(Report report, string sUserId, string nextStatus)
        {
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2228, "SetFirstSignByTag").Debug("SetFirstSignByTag entered.");
            if (!string.IsNullOrEmpty(m_oEditorConfiguration.WorkflowConfiguration.FirstSignedByStatus))
            {
                // if status from workflow is all OR match the status in config
                if (m_oEditorConfiguration.WorkflowConfiguration.FirstSignedByStatus == nextStatus ||
                    m_oEditorConfiguration.WorkflowConfiguration.FirstSignedByStatus == "all")
                {
                    if (!String.IsNullOrEmpty(m_oEditorConfiguration.WorkflowConfiguration.FirstSignedBylTag) &&
                        String.IsNullOrEmpty(report.GetTag(m_oEditorConfiguration.WorkflowConfiguration.FirstSignedBylTag)))
                    {
                        report.SetTag(m_oEditorConfiguration.WorkflowConfiguration.FirstSignedBylTag, sUserId);
                        Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2235, "SetFirstSignByTag").Debug("SetFirstSignByTag - first sign by tag set successfully");
                        return true;
                    }
                }
            }
            Logger.CreateMessage(PkgID.REP, 
                                    "V:\\mp\\mp\\src\\REPCORE\\ReportProcessing\\DocumentManagerBase.cs",
                                    2239, "SetFirstSignByTag").Debug("SetFirstSignByTag - Didn't update first sign by tag");
            return false;
        }

        #region implementations of AbstractExecution methods
        /// <summary>
        /// The base class performs no workflow actions and never leaves a transition pending.
        /// Subclasses override these methods.
        /// </summary>
        public override void PerformSign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformApprovedSign(bool state_type_final, ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformConfirm(ref bool bPending)
        {
            bPending = false;
        }


        public override void PerformClose(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformTranscribe(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformDoneTranscribe(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformHold(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformCancel(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformSave(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreSign(ref bool bPending)
        {
            bPending = false;
        }

        public override void PrePreliminarySign(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreApprovedSign(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreConfirm(ref bool bPending)
        {
            bPending = false;
        }


        public override void PreClose(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreTranscribe(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreDoneTranscribe(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreHold(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreCancel(ref bool bPending)
        {
            bPending = false;
        }

        public override void PreSave(ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
            bPending = false;
        }

        public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending)
        {
            bPending = false;
        }
        #endregion implementations of AbstractExecution methods
        #endregion Protected Methods
        #endregion Rendering
    }
}
