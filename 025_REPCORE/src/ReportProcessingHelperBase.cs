using System;
using System.Threading;
using System.Windows.Forms;
using Qualerex.Infra.Log;
using CFGLib;
using Infra;
using REPINFRA;
using REPSTOR;
using WLLib;
using Workflow;

namespace REPCORE
{
    /// <summary>
    ///  The helper base class for the report processing
    /// </summary>
    public class ReportProcessingHelperBase
    {
        /// <summary>
        /// Milliseconds that each asynchronous step waits for its callback before treating the step
        /// as timed out. The constructor always overwrites the 60000 default with its
        /// queriesTimeoutInMS argument. The value goes straight to WaitOne, so -1
        /// (Timeout.Infinite) waits forever, and any other negative value makes WaitOne throw,
        /// which the step's catch block reports with its own reason code.
        /// </summary>
        private int m_iWaitHandlerTimeoutInMS = 60000; // Default (60 seconds)
        /// <summary>
        /// Shared by LoadProcedure, LoadLatestReport and LoadLinkedStudies. Each replaces it with a
        /// fresh unsignaled AutoResetEvent before issuing its request, and the matching callback
        /// sets it to release that step's WaitOne.
        /// </summary>
        private AutoResetEvent m_oWaitHandler;
        /// <summary>
        /// When true, each asynchronous step issues its storage or manager request on a newly
        /// started thread, and the calling thread goes straight to the wait. When false, the
        /// request runs inline on the calling thread and the wait begins only after it returns.
        /// </summary>
        private bool m_bCommitQueriesOnNewThread;

        /// <summary>
        /// Cleared at the start of each waiting step and set by each of the three callbacks. After
        /// WaitOne returns, this flag alone tells a signaled completion from a timeout, because
        /// WaitOne's own return value is never checked.
        /// </summary>
        private bool m_bWaitHandlerCompletedSuccessfully;

        // Must be a member field
        private bool m_bMultipleAccessionsManagerResult;

        /// <summary>
        ///  ReportProcessingErrorEventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ReportProcessingErrorEventHandler(object sender, ReportProcessingErrorEventArgs e);

        /// <summary>
        ///  ReportProcessingErrorEvent
        /// </summary>
        public event ReportProcessingErrorEventHandler ReportProcessingError;

        /// <summary>
        ///  ReportProcessingHelperBase C'tor
        /// </summary>
        /// <param name="commitQueriesOnNewThread"></param>
        /// <param name="queriesTimeoutInMS"></param>
        public ReportProcessingHelperBase(bool commitQueriesOnNewThread, int queriesTimeoutInMS)
        {
            // Both settings are fixed for the lifetime of the instance, since nothing in this
            // class assigns them again. Every waiting step of one helper therefore uses the same
            // threading mode and the same timeout.
            m_bCommitQueriesOnNewThread = commitQueriesOnNewThread;
            m_iWaitHandlerTimeoutInMS = queriesTimeoutInMS;
        }

        /// <summary>
        ///  CreateReportProcessingData
        /// </summary>
        /// <param name="context"></param>
        /// <param name="transitionID"></param>
        /// <returns></returns>
        public ReportProcessingData CreateReportProcessingData(SessionContextWrapper context, Infra.TransitionID transitionID)
        {
            // Only the log messages here and in the other steps use Debug level; every failure is
            // written at Error level by OnError.
            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReportProcessingData started.");

            // success chains the three stages. A failed context check skips creating the IOD
            // message, and a failed message skips reading the study UID.
            bool success = true;
            ReportProcessingData reportProcessingData = null;

            // A null context and a context with no studies are both rejected before any data
            // object exists. OnError then receives null, so the reason code is only logged and
            // passed in the event args, not stored, and the method returns null.
            if (context == null)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.SessionContextIsEmpty, null);
                success = false;
            }
            else if (context.StudyCount == 0)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.NoStudiesInSessionContext, null);
                success = false;
            }
            else
            {
                //  Create ReportProcessingData
                reportProcessingData = new ReportProcessingData(context, transitionID);
                
                // The constructor call gets the context and transition ID. The later steps read
                // the transition back as reportProcessingData.TransitionID, for example when
                // checking whether it is available.
                Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReportProcessingData report processing data created.");
            }

            if (success)
            {
                // Create StudyIODMessage 
                try
                {
                    // Only the first study of the context (index 0) is wrapped. When the context
                    // holds several studies, the others play no part in deriving StudyIODMessage
                    // or StudyInstanceUID here.
                    reportProcessingData.StudyIODMessage = new IOD_MsgWrapper(reportProcessingData.SessionContext.GetStudy(0));
                    if (reportProcessingData.StudyIODMessage == null)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateIODMessageFromStudy, null);
                        success = false;
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReportProcessingData: Got the study's IOD message of the given report.");
                    }
                }
                catch (Exception e)
                {
                    // An exception from GetStudy or the wrapper constructor is reported with the
                    // same reason code as a null message. The partly built data object is still
                    // returned with ErrorReasonCode set, so a non-null result does not by itself
                    // mean success.
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateIODMessageFromStudy, e);
                    success = false;
                }
            }

            // The UID read from the STUDY_INSTANCE_UID tag is what every later step prints in its
            // log lines. When this stage is skipped, the property keeps whatever value
            // ReportProcessingData starts with.
            if (success)
            {
                // Set StudyInstanceUID, that is used in Logger.CreateMessage( ) for each step 
                reportProcessingData.StudyInstanceUID = reportProcessingData.StudyIODMessage.GetTag("STUDY_INSTANCE_UID");
            }

            // The interpolated string that reads StudyInstanceUID is built only when success is
            // true, because the conditional operator evaluates just the chosen branch. On the
            // failure paths reportProcessingData may be null.
            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReportProcessingData ended {0}.", success ? $"successfully [StudyInstanceUID={reportProcessingData.StudyInstanceUID}]" : "with failure");
            // Returns null when the context was null or had no studies. Otherwise it returns the
            // data object, even if creating the IOD message failed.
            return reportProcessingData;
        }

        /// <summary>
        ///  LockSessionContext
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <returns></returns>
        public bool LockSessionContext(ReportProcessingData reportProcessingData)
        {
            // This reads StudyInstanceUID before any try block, as every step in this class does.
            // A null reportProcessingData therefore throws out of the method instead of being
            // reported through OnError.
            Logger.CreateMessage(ReportModule.REPCORE).Debug("LockSessionContext started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;

            // Lock context
            WL_Response res;
            // The lock cookie from LockContext is kept only in this local and is never stored on
            // reportProcessingData. UnlockSessionContext later calls UnlockContext without it.
            IntPtr LockCookie = IntPtr.Zero;
            try
            {
                string lockingUser;
                // LockContext fills lockingUser, which is used only to build the message when
                // another user holds the lock.
                res = reportProcessingData.SessionContext.LockContext(out lockingUser, out LockCookie);
                // There are three outcomes. SUCCESS leaves success true. LOCKED reports
                // SessionContextIsLockedByAnotherUser with an exception naming the holder. Any
                // other WL_Response is reported as a generic lock failure with no exception
                // attached.
                switch (res)
                {
                    case WL_Response.WL_RESPONSE_LOCKED:
                        {
                            // The exception is created, not thrown. It only carries the study UID
                            // and the locking user into OnError's log entry and the event args.
                            Exception exception = new Exception($"Study [StudyInstanceUID={reportProcessingData.StudyInstanceUID}] is locked by user {lockingUser}.");
                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.SessionContextIsLockedByAnotherUser, exception);
                            success = false;
                        }
                        break;

                    case WL_Response.WL_RESPONSE_SUCCESS:
                        // do nothing
                        break;

                    default:
                        // Other WL_Response
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLockSessionContext, null);
                        success = false;
                        break;
                }            
            }
            catch (System.Exception e)
            {
                // Exceptions from LockContext get the same FailToLockSessionContext code as
                // unexpected responses. The two cases differ only in whether an exception is
                // attached.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLockSessionContext, e);
                success = false;
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("LockSessionContext ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  UnlockSessionContext
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <returns></returns>
        public bool UnlockSessionContext(ReportProcessingData reportProcessingData)
        {
            // EndReportProcessing calls this before it unregisters and uninitializes the context.
            // It can also be called on its own to release the lock early.
            Logger.CreateMessage(ReportModule.REPCORE).Debug("UnlockSessionContext started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;
        
            try
            {
                // A null SessionContext is treated as nothing to unlock and still counts as
                // success.
                if (reportProcessingData.SessionContext != null)
                {
                    reportProcessingData.SessionContext.UnlockContext();
                }

            }
            catch (System.Exception e)
            {
                // Unlock failures use FailToReleaseSessionContextWrapper, the same code
                // EndReportProcessing uses when the rest of the context release fails. The two
                // cases cannot be told apart by code alone, only by the attached exception.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToReleaseSessionContextWrapper, e);
                success = false;
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("UnlockSessionContext ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  InitializeWorkflowEngine
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="sWorkFlowPath"></param>
        /// <param name="pCfgTree"></param>
        /// <returns></returns>
        public bool InitializeWorkflowEngine(ReportProcessingData reportProcessingData, string sWorkFlowPath, IntPtr pCfgTree)
        {
            // sWorkFlowPath is logged as given. This method does not check it for null or empty
            // before passing it to Init.
            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeWorkflowEngine started. [StudyInstanceUID={0}], sWorkFlowPath='{1}'.", reportProcessingData.StudyInstanceUID, sWorkFlowPath);

            bool success = true;

            // Create workflow engine
            try
            {
                // Three stages run in order, each only if the one before it succeeded: create the
                // engine, register the session context with it, then call Init with the workflow
                // path and configuration tree.
                WorkflowEngine workflowEngine = Workflow.Workflow.Create();
                if (workflowEngine == null)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngine, null);
                    success = false;
                }
                else
                {
                    // The engine is stored on the data object as soon as it exists. Even if
                    // registration or Init fails afterwards, EndReportProcessing still finds it
                    // and disposes it.
                    reportProcessingData.WorkflowEngine = workflowEngine;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeWorkflowEngine: Workflow engine created [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngine, e);
                success = false;
            }


            // Register to session context
            if (success)
            {
                try
                {
                    // isDefaultContext is always true here. Registration happens after the engine is created
                    // and before Init, so Init runs with the context already attached.
                    reportProcessingData.SessionContext.RegisterContext(reportProcessingData.WorkflowEngine, isDefaultContext: true);
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeWorkflowEngine: Session context was registered with the workflow engine [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                }
                catch (System.Exception e)
                {
                    // When registration fails, Init is skipped and the method returns false. The
                    // data object keeps an engine that was created but never initialized.
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToRegisterSessionContext, e);
                    success = false;
                }
            }
            
            
            if (success)
            {
                    // Init  workflow engine
                try
                {
                    // pCfgTree is passed through unchanged as a native pointer. This method
                    // neither checks it against IntPtr.Zero nor releases it.
                    reportProcessingData.WorkflowEngine.Init(sWorkFlowPath, pCfgTree);
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeWorkflowEngine: Workflow engine initialized [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                }
                catch (System.Exception e)
                {
                    // Init failures have their own reason code, separate from creation and
                    // registration failures, so the caller can tell which of the three stages
                    // stopped the method.
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeWorkflowEngine, e);
                    success = false;
                }
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeWorkflowEngine ended {0}.", success ? "successfully" : "with failure");
            // The return value is true only if all three stages completed.
            return success;
        }
        
        /// <summary>
        ///  AddWorkflowExecuter
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="executer"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool AddWorkflowExecuter(ReportProcessingData reportProcessingData, AbstractExecuter executer, ref int id)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("AddWorkflowExecuter started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;

            // Add executer to workflow engine
            try
            {
                // id is set to 0 before the call, so the value the caller gets back was either
                // written by AddExecuter or is 0.
                id = 0;
                // This needs InitializeWorkflowEngine to have stored an engine. If WorkflowEngine
                // is null, the call throws NullReferenceException, which is caught and reported as
                // FailToCreateWorkflowEngineExecuter.
                reportProcessingData.WorkflowEngine.AddExecuter(executer, ref id);
                
                Logger.CreateMessage(ReportModule.REPCORE).Debug("AddWorkflowExecuter: Executer added to workflow engine [StudyInstanceUID={0}], id={1}.", reportProcessingData.StudyInstanceUID, id);
            }
            catch (System.Exception e)
            {
                // Any exception from AddExecuter, including one caused by a null executer being
                // rejected, maps to this single reason code.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngineExecuter, e);
                success = false;
            }
           

            Logger.CreateMessage(ReportModule.REPCORE).Debug("AddWorkflowExecuter ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  PerformWorkflowTransition
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="transition"></param>
        /// <param name="bPending"></param>
        /// <param name="callback"></param>
        /// <param name="bAlwaysCommit"></param>
        /// <returns></returns>
        public bool PerformWorkflowTransition(ReportProcessingData reportProcessingData, TransitionID transition, ref  bool bPending, WorkflowCallback callback, bool bAlwaysCommit)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformWorkflowTransition started. [StudyInstanceUID={0}], transition={1}, bAlwaysCommit={2}.", reportProcessingData.StudyInstanceUID, transition, bAlwaysCommit);

            bool success = true;

            // Perform transition
            try
            {
                // bPending is cleared first, so after an exception the caller sees false unless
                // the engine had already set it. After a normal return it holds the value the
                // engine wrote.
                bPending = false;
                // The session context Id ties the transition to this study's registered context,
                // and callback and bAlwaysCommit are passed through untouched. A true return only
                // means that no exception was thrown; whether the transition is still pending is
                // reported through bPending.
                reportProcessingData.WorkflowEngine.PerformTransition(transition, ref  bPending, callback, reportProcessingData.SessionContext.Id, bAlwaysCommit);

                Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformWorkflowTransition: Transition performed [StudyInstanceUID={0}], bPending={1}.", reportProcessingData.StudyInstanceUID, bPending);                
            }
            catch (System.Exception e)
            {
                // Every exception from PerformTransition is reported with the same code, whatever
                // the transition.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToPerformTransitionInWorkflowEngineExecuter, e);
                success = false;
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformWorkflowTransition ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  LoadProcedure
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="storage"></param>
        /// <returns></returns>
        public bool LoadProcedure(ReportProcessingData reportProcessingData, ReportStorage storage)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;

            // Clear
            if (success)
            {
                try
                {
                    // Clearing the storage first discards any procedure from an earlier load
                    // before a new one is created. If Clear throws, none of the remaining stages
                    // run.
                    storage.Clear();
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure: Storage cleared [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToClearStorage, e);
                    success = false;
                }
            }

            // Reset report 
            if (success)
            {
                // Report is reset to null so that no report from earlier processing survives into
                // the new procedure. LoadLatestReport or CreateNewReport must then run before any
                // step that reads Report.
                reportProcessingData.Report = null;
            }

            // CreateAndQueryCurrentProcedure
            if (success)
            {
                try
                {
                    Thread commitQueriesOnNewThread = null;
                    // The event and the completion flag are reset before the request is issued,
                    // because the callback may run, and set the event, before the WaitOne below is
                    // reached. An AutoResetEvent that is set early stays signaled until WaitOne
                    // consumes it.
                    m_oWaitHandler = new AutoResetEvent(false);
                    m_bWaitHandlerCompletedSuccessfully = false;
                    if (m_bCommitQueriesOnNewThread)
                    {
                        // On this path the calling thread waits for CurrentProcedureCreated, not
                        // for CreateAndQueryCurrentProcedure to return. The log line inside the
                        // lambda runs on the worker thread only after the storage call returns.
                        commitQueriesOnNewThread = new Thread(() =>
                        {
                            storage.CreateAndQueryCurrentProcedure(reportProcessingData.StudyIODMessage, CurrentProcedureCreated);
                            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure: Waiting for CreateAndQueryCurrentProcedure from storage...(commit on new thread)");
                        });
                        commitQueriesOnNewThread.Start();
                    }
                    else
                    {
                        // On the inline path the storage call returns before waiting begins. If it
                        // invokes CurrentProcedureCreated synchronously, the event is already set
                        // and WaitOne returns at once.
                        storage.CreateAndQueryCurrentProcedure(reportProcessingData.StudyIODMessage, CurrentProcedureCreated);
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure: Waiting for CreateAndQueryCurrentProcedure from storage...");
                    }
                    // Blocks until CurrentProcedureCreated sets the event or the timeout elapses.
                    // The outcome is read from m_bWaitHandlerCompletedSuccessfully, not from
                    // WaitOne's return value. For example, with a 60000 ms timeout and no
                    // callback, this returns after about 60 seconds with the flag still false.
                    m_oWaitHandler.WaitOne(m_iWaitHandlerTimeoutInMS);
                    // A worker thread that is still running after the wait is aborted. This
                    // happens after a timeout, and also when the callback fired but
                    // CreateAndQueryCurrentProcedure had not yet returned on the worker.
                    if (m_bCommitQueriesOnNewThread && commitQueriesOnNewThread != null && commitQueriesOnNewThread.IsAlive)
                    {
                        commitQueriesOnNewThread.Abort();
                    }
                    // A callback that did not arrive within the wait is reported with a newly
                    // created timeout exception under
                    // FailToCreateAndQueryCurrentProcedureFromStorage.
                    if (!m_bWaitHandlerCompletedSuccessfully)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateAndQueryCurrentProcedureFromStorage, new Exception("CreateAndQueryCurrentProcedure timeout passed"));
                        success = false;
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure: CreateAndQueryCurrentProcedure completed [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateAndQueryCurrentProcedureFromStorage, e);
                    success = false;
                }
            }

            // Force report
            if (success)
            {
                try
                {
                    // UpdateForce pushes the IOD message of the procedure that storage just
                    // created into the session context. It reads storage.currentProcedure, so it
                    // runs only after the wait confirmed the callback.
                    reportProcessingData.SessionContext.UpdateForce(storage.currentProcedure.IODMsg);
                }
                catch (System.Exception e)
                {
                    // A failure here comes after the procedure was created, so storage keeps the
                    // new procedure even though the method returns false.
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToUpdateForceCurrentIODMessage, e);
                    success = false;
                }
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadProcedure ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  LoadLatestReport
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="storage"></param>
        /// <returns></returns>
        public bool LoadLatestReport(ReportProcessingData reportProcessingData, ReportStorage storage)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            // bSuccess is also reused for the return value of FetchCurrentReports. The outer if
            // statements and the final return therefore depend on both the storage call and the
            // callback.
            bool bSuccess = true;

            // FetchCurrentReports
            if (bSuccess)
            {
                try
                {
                    // As in LoadProcedure, the event and flag are reset before the request so that
                    // an early callback is not lost.
                    m_oWaitHandler = new AutoResetEvent(false);
                    m_bWaitHandlerCompletedSuccessfully = false;
                    Thread commitQueriesOnNewThread = null;
                    if (m_bCommitQueriesOnNewThread)
                    {
                        commitQueriesOnNewThread = new Thread(() =>
                        {
                            bSuccess = storage.FetchCurrentReports(FetchReportHandler);
                            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport: Waiting for FetchCurrentReports from storage...(commit on new thread)");
                        });
                        commitQueriesOnNewThread.Start();
                    }
                    else
                    {
                        // FetchCurrentReports returns a bool as well as calling
                        // FetchReportHandler, and the step passes only if both indicate success.
                        bSuccess = storage.FetchCurrentReports(FetchReportHandler);
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport: Waiting for FetchCurrentReports from storage...");
                    }
                    // Uses the same timeout as the other waiting steps; FetchReportHandler is the
                    // only callback that sets the event for this step.
                    m_oWaitHandler.WaitOne(m_iWaitHandlerTimeoutInMS);
                    if (m_bCommitQueriesOnNewThread && commitQueriesOnNewThread != null && commitQueriesOnNewThread.IsAlive)
                    {
                        commitQueriesOnNewThread.Abort();
                    }

                    // The checks run in order. A missing callback is a timeout. A callback with a
                    // false storage result is reported without an exception, and bSuccess is
                    // already false in that case. Only both together count as a completed fetch.
                    if (!m_bWaitHandlerCompletedSuccessfully)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToFetchCurrentReportsFromStorage, new Exception("FetchReportHandler timeout passed"));
                        bSuccess = false;
                    }
                    else if (!bSuccess)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToFetchCurrentReportsFromStorage, null);
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport: FetchCurrentReports completed [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToFetchCurrentReportsFromStorage, e);
                    bSuccess = false;
                }
            }

            // GetLatestReport
            if (bSuccess)
            {
                try
                {
                    int reportIndex = 0;
                    Report latestReport = null;
                    // GetLatestReport fills latestReport and reportIndex through ref, and the
                    // index is then discarded. The three booleans and the empty string are the
                    // same fixed arguments on every call from here.
                    storage.currentProcedure.reportList.GetLatestReport(ref latestReport, ref reportIndex, false, false, string.Empty, true);
                    // If GetLatestReport leaves latestReport null, the step fails with
                    // FailToLoadReportFromStorage and Report is not changed. After LoadProcedure
                    // it therefore stays null.
                    if (latestReport == null)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLoadReportFromStorage, null);
                        bSuccess = false;
                    }
                    else
                    {
                        // The latest report becomes the Report that later steps read, such as
                        // template choice, versioning, editing mode and the document manager.
                        reportProcessingData.Report = latestReport;
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport: The latest report was loaded [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLoadReportFromStorage, e);
                    bSuccess = false;
                }
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLatestReport ended {0}.", bSuccess ? "successfully" : "with failure");
            return bSuccess;
        }

        /// <summary>
        ///  CreateNewVersionOfCurrentReport
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="storageConfiguration"></param>
        /// <returns></returns>
        public bool CreateNewVersionOfCurrentReport(ReportProcessingData reportProcessingData, ReportStorageConfiguration storageConfiguration)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateNewVersionOfCurrentReport started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
       
            bool success = true;
            
            // CreateNewVersion
            if (success)
            {
                try
                {
                    // Asks the workflow whether 'create_new_version' is allowed in the current
                    // state for this context. Only an answer of NO skips versioning and keeps the
                    // loaded Report, which later saves then overwrite. Any other mode creates a
                    // new version.
                    if (reportProcessingData.WorkflowEngine.GetCurrentStateActionAllowed("create_new_version", reportProcessingData.SessionContext.Id) == CurrentStateActionAllowedMode.NO)
                    {
                        // This branch is not a failure. success stays true and Report is left as
                        // it was loaded.
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateNewVersionOfCurrentReport: 'create_new_version' is not allowed, will overwrite current report [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                    else
                    {
                        // Report must already be loaded; a null Report throws and is reported as
                        // FailToCreateNewVersionOfCurrentReport. On success the new version
                        // replaces Report on the data object, so all later steps work on it.
                        Report newVersionOfCurrentReport = reportProcessingData.Report.CreateNewVersion(storageConfiguration);
                        if (newVersionOfCurrentReport == null)
                        {
                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateNewVersionOfCurrentReport, null);
                            success = false;
                        }
                        else
                        {
                            reportProcessingData.Report = newVersionOfCurrentReport;
                            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateNewVersionOfCurrentReport: A new version of the current report was created [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateNewVersionOfCurrentReport, e);
                    success = false;
                }
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateNewVersionOfCurrentReport ended {0}.", success ? "successfully" : "with failure");
            return success;
        }
        
        /// <summary>
        ///  CreateNewReport
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="storage"></param>
        /// <param name="reportBody"></param>
        /// <returns></returns>
        public bool CreateNewReport(ReportProcessingData reportProcessingData, ReportStorage storage, string reportBody)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReport started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;

            // Create Report
            if (success)
            {
                try
                {
                    // The new report is created from the current procedure's own IOD message, so
                    // LoadProcedure must have succeeded before this runs. The result replaces any
                    // Report already on the data object.
                    Report report = storage.currentProcedure.CreateReport(storage.currentProcedure.IODMsg);
                    if (report == null)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateNewReport, null);
                        success = false;
                    }
                    else
                    {
                        reportProcessingData.Report = report;
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReport: A new report was created [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateNewReport, e);
                    success = false;
                }
            }

            // Add text to report
            if (success)
            {
                try
                {
                    // The body is wrapped as raw data marked "txt" and becomes the report's
                    // TextData, which RenderReports later passes to the document manager. No check
                    // is made on reportBody here.
                    reportProcessingData.Report.TextData = new RawData(reportBody, "txt");
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInsertReportBody, e);
                    success = false;
                }
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("CreateReport ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  InitializeTemplates
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="templateManager"></param>
        /// <param name="masterTemplateGuid"></param>
        /// <returns></returns>
        public bool InitializeTemplates(ReportProcessingData reportProcessingData, TemplateManagerBase templateManager, string masterTemplateGuid)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeTemplates started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;

            // Create a new session in TemplateManager
            try
            {
                // Starts a template session for the study's IOD message. Every later choice in
                // this method depends on that session, so a failure here skips all of them.
                templateManager.NewSession(reportProcessingData.StudyIODMessage);
                Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeTemplates: A new TemplateManager session was started [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToCreateNewTemplateManagerSession, e);
                success = false;
            }

            // Choose Master Template
            if (success)
            {
                try
                {
                    // The master template is first chosen from the report. When masterTemplateGuid
                    // is non-empty, that choice is then overridden by the template with that GUID.
                    // For example, with a null or empty GUID only the report-based choice applies
                    // and the else branch just logs.
                    templateManager.ChooseMasterTemplate(reportProcessingData.Report);
                    if (!string.IsNullOrEmpty(masterTemplateGuid))
                    {
                        // The result of FindByGUID is cast to IMasterTemplate. An object of
                        // another type throws InvalidCastException, which the catch reports as
                        // FailToSelectMasterTemplate. An unknown GUID gives null and leads to
                        // FailToFindMasterTemplate instead.
                        IMasterTemplate masterTemplate = (IMasterTemplate) templateManager.MasterTemplateContainer.FindByGUID(masterTemplateGuid);
                        if (masterTemplate != null)
                        {
                            templateManager.ChooseMasterTemplate(masterTemplate);
                            // The report's MasterTemplateGUID is cleared only on the in-memory
                            // Report. Nothing in this method saves that change.
                            reportProcessingData.Report.MasterTemplateGUID = string.Empty;
                            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeTemplates: Master template {0} was chosen [StudyInstanceUID={1}].", masterTemplateGuid, reportProcessingData.StudyInstanceUID);
                        }
                        else
                        {
                            // When the GUID is not found, the report-based choice made above stays
                            // in effect on the template manager, even though the method fails.
                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToFindMasterTemplate, null);
                            success = false;
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeTemplates: Master template was chosen acording to report data [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectMasterTemplate, e);
                    success = false;
                }
            }

            // Choose special Master Templates
            if (success)
            {
                // The six special master templates are chosen in a fixed order: Addendum,
                // Preliminary, Wetread, Reviewed, Approved, Final. The first failure stops the
                // rest, and each one has its own reason code so the caller can tell which choice
                // failed.
                success = choose_mastertemplate(templateManager.ChooseAddendumMasterTemplate, "Addendum", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectAddendumMasterTemplate);
            }
            if (success)
            {
                success = choose_mastertemplate(templateManager.ChoosePreliminaryMasterTemplate, "Preliminary", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectPreliminaryMasterTemplate);
            }
            if (success)
            {
                success = choose_mastertemplate(templateManager.ChooseWetreadMasterTemplate, "Wetread", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectWetreadMasterTemplate);
            }
            if (success)
            {
                success = choose_mastertemplate(templateManager.ChooseReviewedMasterTemplate, "Reviewed", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectReviewedMasterTemplate);
            }
            if (success)
            {
                success = choose_mastertemplate(templateManager.ChooseApprovedMasterTemplate, "Approved", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectApprovedMasterTemplate);
            }
            if (success)
            {
                success = choose_mastertemplate(templateManager.ChooseFinalMasterTemplate, "Final", reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSelectFinalMasterTemplate);
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeTemplates ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// Runs one template-choosing action. An exception becomes an OnError call with the given
        /// reason code and a false return. The transition string is used only as the label in the
        /// log line.
        /// </summary>
        private bool choose_mastertemplate(System.Action chooseMasterTemplate, string transition, ReportProcessingData reportProcessingData, ReportProcessingErrorReasonCodeEnum failToSelectMasterTemplate)
        {
            try
            {
                chooseMasterTemplate();
                // The doubled braces leave a literal {0} in the interpolated result, which the
                // logger then fills with the study UID. For example, for "Final" the format
                // becomes "InitializeTemplates: Final master template was chosen
                // [StudyInstanceUID={0}]."
                Logger.CreateMessage(ReportModule.REPCORE).Debug($"InitializeTemplates: {transition} master template was chosen [StudyInstanceUID={{0}}].", reportProcessingData.StudyInstanceUID);
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, failToSelectMasterTemplate, e);
                return false;
            }
            return true;
        }

        /// <summary>
        ///  InitializeReportEditingMode
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="processingType"></param>
        /// <param name="editorMode"></param>
        /// <returns></returns>
        public bool InitializeReportEditingMode(ReportProcessingData reportProcessingData, ReportProcessingType processingType,
            out EditorMode editorMode)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            bool success = true;
            // editorMode starts as View and changes only on an allowed path. Every failure returns
            // View, and so does any processingType the switch does not handle; that case still
            // returns true.
            editorMode = EditorMode.View;
 
            // Initialize report editing mode
            try
            {
                 // Does the transition leed to 'reportating' state that enable can_edit
                 bool bIsTransitionAvailable = reportProcessingData.WorkflowEngine.IsTransitionAvailable(reportProcessingData.TransitionID, reportProcessingData.SessionContext.Id);
                 Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bIsTransitionAvailable = {0}.", bIsTransitionAvailable);

                 // If the requested transition is not available in the current workflow state,
                 // none of the study tags or allowed actions are read, and the method fails with
                 // View.
                 if (!bIsTransitionAvailable)
                 {
                     OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_TransitionIsNotAllowedOnCurrentStatus, null);
                     success = false;
                 }
                 else
                 {
                     // Does the current status have any report?
                     bool bStudyHasReport = (reportProcessingData.StudyIODMessage.GetTag("TAMAR_STUDY_HAS_REPORT") == "Y");
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bStudyHasReport = {0}.", bStudyHasReport);

                     // Does there exist a draft report (it is not considered as a report, but we cannot open another edit window
                     bool bStudyHasDraftReport = (reportProcessingData.StudyIODMessage.GetTag("TAMAR_HAS_DRAFT_REPORT") == "Y");
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bStudyHasDraftReport = {0}.", bStudyHasDraftReport);

                     // Each of the three tags counts only when its value is exactly "Y". Any other
                     // value, including null, counts as false.
                     bool bStudyHasAddendum = (reportProcessingData.StudyIODMessage.GetTag("TAMAR_REPORT_HAS_ADDENDUM") == "Y");
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bStudyHasAddendum = {0}.", bStudyHasAddendum);
                     
                     // A previous report is taken to exist if any of the three tags is set.
                     // ReportTransition therefore accepts a study with only an addendum, while the
                     // draft check below still rejects drafts.
                     bool bPreviosReportExists = bStudyHasReport || bStudyHasDraftReport || bStudyHasAddendum;
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bPreviosReportExists = {0}.", bPreviosReportExists);

                     // can we edit report html
                     bool bIsAllowedReportEditing = reportProcessingData.WorkflowEngine.IsCurrentStateActionAllowed("allowedit", reportProcessingData.SessionContext.Id);
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bIsAllowedReportEditing = {0}.", bIsAllowedReportEditing);

                     // can we add addendum to the report
                     bool bIsAllowedReportAddendum = reportProcessingData.WorkflowEngine.IsCurrentStateActionAllowed("allowaddendum", reportProcessingData.SessionContext.Id);
                     Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: bIsAllowedReportAddendum = {0}.", bIsAllowedReportAddendum);

                     // ReportTransition needs any previous report, no draft, and allowedit.
                     // ReportRegeneration needs the report tag itself, no draft, and either
                     // allowedit or the addendum tag together with allowaddendum. ReportCreation
                     // needs no report tag, no draft, and allowedit, and yields CreateNewReport
                     // instead of EditReport. For example, regeneration with the report and
                     // addendum tags set, allowedit denied and allowaddendum granted yields
                     // EditReport.
                     switch (processingType)
                     {
                         case ReportProcessingType.ReportTransition:
                             {
                                 // There is a report in the current status
                                 if (bPreviosReportExists)
                                 {
                                     // There is no draft report
                                     if (!bStudyHasDraftReport)
                                     {
                                         // Editing is allowed in the current status
                                         if (bIsAllowedReportEditing)
                                         {
                                             editorMode = EditorMode.EditReport;
                                             Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: report transition is allowed, set editor mode to EditReport.");
                                         }
                                         else
                                         {
                                             OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus, null);
                                             success = false;
                                         }
                                     }
                                     else
                                     {
                                         // Draft report exists
                                         OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_DraftReportExists, null);
                                         success = false;
                                     }
                                 }
                                 else
                                 {
                                     // Thereis no report in the current status
                                     OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyDoesNotHaveReports, null);
                                     success = false;
                                 }
                             }
                             break;
                         
                             case ReportProcessingType.ReportRegeneration:
                             {
                                    // Study must have report
                                    if (bStudyHasReport)
                                    {
                                        // There is no draft report
                                        if (bStudyHasDraftReport == false)
                                        {
                                            // standard regeneration
                                            if (bIsAllowedReportEditing)
                                            {
                                                editorMode = EditorMode.EditReport;
                                                Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: report regeneration is allowed, set editor mode to EditReport.");
                                            }
                                            // regeneration of error in messages for non-appearing addendums
                                            else if (bStudyHasAddendum && bIsAllowedReportAddendum)
                                            {
                                                // the competent report is the last addendum
                                                reportProcessingData.Report.TextData = reportProcessingData.Report.EditorData;
                                                // On this path the report's TextData has just been
                                                // replaced by its EditorData, so regeneration works
                                                // from the editor's content. This reads Report,
                                                // which must already be loaded.
                                                editorMode = EditorMode.EditReport;
                                                Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: report regeneration is allowed (containing addendum), set editor mode to EditReport.");
                                            }
                                            else
                                            {
                                                OnError(reportProcessingData,
                                                    ReportProcessingErrorReasonCodeEnum
                                                        .FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus,
                                                    null);
                                                success = false;
                                            }
                                        }
                                        else
                                        {
                                            // Draft report exists
                                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_DraftReportExists, null);
                                            success = false;
                                        }
                                    }
                                    else 
                                    {
                                        // Study does not have report
                                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyDoesNotHaveReports, null);
                                        success = false;
                                    }
                             }
                             break;    


                         // Creation checks only the report tag. A study with the addendum tag set
                         // but no report tag may still create a new report here, as long as there
                         // is no draft and editing is allowed.
                         case ReportProcessingType.ReportCreation:
                             {
                                 // Study must not have report
                                 if (bStudyHasReport == false)
                                 {
                                     // There is no draft report
                                     if (bStudyHasDraftReport == false)
                                     {
                                         // Editing is allowed in the current status
                                         if (bIsAllowedReportEditing)
                                         {
                                             editorMode = EditorMode.CreateNewReport;
                                             Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode: report creation is allowed, set editor mode to CreateNewReport.");
                                         }
                                         else
                                         {
                                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus, null);
                                            success = false;
                                         }                          
                                     }
                                     else
                                     {
                                        // Draft report exists
                                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_DraftReportExists, null);
                                        success = false;
                                     }
                                 }
                                 else
                                 {
                                     // Study have report
                                     OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyHaveReports, null);
                                     success = false;
                                 }
                             }
                             break;
                     }
                 }
            }
            catch (System.Exception e)
            {
                // Any exception, for example from a null WorkflowEngine, StudyIODMessage or
                // Report, is reported with the general FailToInitializeReportEditingMode code.
                // editorMode keeps the value it held when the exception was thrown.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode, e);
                success = false;
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeReportEditingMode ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  LoadLinkedStudies
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="storage"></param>
        /// <param name="initMode"></param>
        /// <returns></returns>
        public bool LoadLinkedStudies(ReportProcessingData reportProcessingData, MultipleAccessionsManagerBase multipleAccessionsManager, ReportStorage storage, EditorMode initMode)
        {
            // Passes true for bDisableLinkingInSession and for disableLunchDialogDuringLoading,
            // and false for isAdministrationSession.
            return LoadLinkedStudies(reportProcessingData, multipleAccessionsManager, storage, initMode, true, true,
                false);
        }

        /// <summary>
        ///  LoadLinkedStudies
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="storage"></param>
        /// <param name="initMode"></param>
        /// <param name="bDisableLinkingInSession"></param>
        /// <param name="disableLunchDialogDuringLoading"></param>
        /// <param name="isAdministrationSession"></param>
        /// <returns></returns>
        public bool LoadLinkedStudies(ReportProcessingData reportProcessingData, MultipleAccessionsManagerBase multipleAccessionsManager, ReportStorage storage, EditorMode initMode,
            bool bDisableLinkingInSession, bool disableLunchDialogDuringLoading, bool isAdministrationSession)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLinkedStudies started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            // When AllowMultipleAccessions is false, the whole wait block is skipped. NewSession
            // is never called, yet the manager is still stored on the data object and the method
            // returns true.
            bool success = true;

            // Load MultipleAccessionsManager
            if (multipleAccessionsManager.AllowMultipleAccessions)
            {
                try
                {
                    Thread commitQueriesOnNewThread = null;
                    m_oWaitHandler = new AutoResetEvent(false);
                    m_bWaitHandlerCompletedSuccessfully = false;
                    // Both result flags are cleared before the request.
                    // LinkedStudiesArrivedHandler sets m_bMultipleAccessionsManagerResult to true
                    // only when its event args are ProceduresArrivedEventArgs.
                    m_bMultipleAccessionsManagerResult = false;
                    if (m_bCommitQueriesOnNewThread)
                    {
                        commitQueriesOnNewThread = new Thread(() =>
                        {
                            // NewSession receives the engine, study message, context and storage
                            // stored by earlier steps, with LinkedStudiesArrivedHandler as its
                            // completion callback. The last argument is always null from here.
                            multipleAccessionsManager.NewSession(
                                reportProcessingData.WorkflowEngine, 
                                reportProcessingData.StudyIODMessage,
                                reportProcessingData.SessionContext, 
                                storage, 
                                LinkedStudiesArrivedHandler, 
                                bDisableLinkingInSession, 
                                disableLunchDialogDuringLoading, 
                                isAdministrationSession, 
                                initMode,
                                null);

                            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLinkedStudies: Waiting for linked studies to arrive from storage...(commit on new thread)");
                        });
                        commitQueriesOnNewThread.Start();
                    }
                    else
                    {
                        // NewSession
                        multipleAccessionsManager.NewSession(
                            reportProcessingData.WorkflowEngine,
                            reportProcessingData.StudyIODMessage,
                            reportProcessingData.SessionContext,
                            storage, LinkedStudiesArrivedHandler,
                            bDisableLinkingInSession,
                            disableLunchDialogDuringLoading,
                            isAdministrationSession,
                            initMode,
                            null);
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLinkedStudies: Waiting for linked studies to arrive from storage...");
                    }
                    // Same wait-then-abort pattern and the same timeout as LoadProcedure; only
                    // LinkedStudiesArrivedHandler releases this wait.
                    m_oWaitHandler.WaitOne(m_iWaitHandlerTimeoutInMS);
                    if (m_bCommitQueriesOnNewThread && commitQueriesOnNewThread != null && commitQueriesOnNewThread.IsAlive)
                    {
                        commitQueriesOnNewThread.Abort();
                    }

                    // A timeout is reported with a newly created exception. The check after the
                    // try block then also fails, because the result flag is still false.
                    if (!m_bWaitHandlerCompletedSuccessfully)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLoadLinkedStudies,
                            new Exception("LinkedStudiesArrivedHandler timeout passed"));
                        success = false;
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLinkedStudies: A new MultipleAccessionsManager session was started [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLoadLinkedStudies, e);
                    success = false;
                }

                // This check runs after the try block, so it also follows a timeout or exception
                // that was already reported. OnError is then called a second time, and the stored
                // reason code keeps the first one. It also covers a handler that ran with args of
                // another type, where the wait succeeded but the result flag is false.
                if (!m_bMultipleAccessionsManagerResult)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToLoadLinkedStudies, null);
                    // This early return skips the assignment below, so on this path the manager is
                    // not stored on reportProcessingData.
                    return false;
                }
            }

            
            // Storing the manager lets InitializeDocumentManager pass it on and lets
            // EndReportProcessing end its session.
            reportProcessingData.MultipleAccessionsManager = multipleAccessionsManager;

            Logger.CreateMessage(ReportModule.REPCORE).Debug("LoadLinkedStudies ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        ///  InitializeDocumentManager
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="initMode"></param>
        /// <param name="iprocessingDocumentFactory"></param>
        /// <param name="templateManager"></param>
        /// <param name="secmbManager"></param>
        /// <param name="reportStorage"></param>
        /// <param name="upManager"></param>
        /// <param name="editorConfiguration"></param>
        /// <returns></returns>
        public bool InitializeDocumentManager(ReportProcessingData reportProcessingData, EditorMode initMode, IProcessingDocumentFactory iprocessingDocumentFactory,
            TemplateManagerBase templateManager, SECMBManager secmbManager, ReportStorage reportStorage, CFG_ITree upManager, IEditorConfiguration editorConfiguration)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeDocumentManager started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
            bool bSuccess = true;

            try
            {

                // The document manager is built from what earlier steps left behind: the engine,
                // the current Report, the linked-studies manager, and the templates chosen in
                // InitializeTemplates as templateManager holds them right now. The last two
                // arguments are always null from here.
                DocumentManagerBase documentManager = new DocumentManagerBase(new DocumentManagerBase.DocumentManagerBaseParameters( 
                    reportProcessingData.WorkflowEngine,
                    initMode, 
                    iprocessingDocumentFactory,
                    reportProcessingData.Report,
                    templateManager.AutoTextContainer, 
                    reportProcessingData.MultipleAccessionsManager, 
                    templateManager.CurrentMasterTemplate, 
                    templateManager.CurrentAddendumMasterTemplate, 
                    templateManager.CurrentPreliminaryMasterTemplate, 
                    templateManager.CurrentWetreadMasterTemplate, 
                    templateManager.CurrentReviewedMasterTemplate,
                    templateManager.CurrentApprovedMasterTemplate,
                    templateManager.CurrentFinalMasterTemplate,
                    templateManager.MasterTemplateContainer,
                    secmbManager, 
                    templateManager, 
                    reportStorage, 
                    upManager, 
                    editorConfiguration, 
                    null, 
                    null));

                if (documentManager == null)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager, null);
                    bSuccess = false;
                }
                else
                {
                    // Once stored, this is the document manager that RenderReports,
                    // PerformDigitalSignature and SaveRenderedReports call, and
                    // EndReportProcessing disposes it.
                    reportProcessingData.DocumentManager = documentManager;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeDocumentManager: Document manager created [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager, e);
                bSuccess = false;
            }
          

            // Set Save Token
            if (bSuccess)
            {
                try
                {
                    // The save token is set from the study's IOD message. Any status other than
                    // SUCCESS fails the step, but the document manager stays on the data object so
                    // EndReportProcessing can still dispose it.
                    if (reportProcessingData.DocumentManager.SetReportSaveToken(reportProcessingData.StudyIODMessage) != Status.SUCCESS)
                    {
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken, null);
                        bSuccess = false;
                    }
                    else
                    {
                        Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeDocumentManager: SetReportSaveToken completed [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

                    }
                }
                catch (System.Exception e)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken, e);
                    bSuccess = false;
                }
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("InitializeDocumentManager ended {0}.", bSuccess ? "successfully" : "with failure");
            return bSuccess;
        }

        /// <summary>
        ///  GetNextStatusForTransition
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="transition"></param>
        /// <param name="sNextStatus"></param>
        /// <returns></returns>
        public bool GetNextStatusForTransition(ReportProcessingData reportProcessingData, TransitionID transition, out string sNextStatus)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("GetNextStatusForTransition started. [StudyInstanceUID={0}], transition={1}.", reportProcessingData.StudyInstanceUID, transition);

            bool success = true;
            // sNextStatus starts as null. An empty string from the workflow is still copied out,
            // even though the step then fails.
            sNextStatus = null;
            
            try
            {
                // The next status is asked for this context's Id, so the answer reflects the
                // current workflow state of this study's registered context.
                sNextStatus = reportProcessingData.WorkflowEngine.GetNextStatusForTransition(transition, reportProcessingData.SessionContext.Id);
                // Null and empty both mean the workflow gives no next status for this transition,
                // and both fail the step with FailToGetNextStatusFromWorkflow.
                if (string.IsNullOrEmpty(sNextStatus))
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow, null);
                    success = false;
                }
                else
                {
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("GetNextStatusForTransition: sNextStatus='{0}' [StudyInstanceUID={1}].", sNextStatus, reportProcessingData.StudyInstanceUID);
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow, e);
                success = false;
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("GetNextStatusForTransition ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// RenderReports
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="sNextStatus"></param>
        /// <param name="bIsRegeneratedReport"></param>
        /// <param name="bIsGracePeriod"></param>
        /// <returns></returns>
        public bool RenderReports(ReportProcessingData reportProcessingData, string sNextStatus, bool bIsRegeneratedReport, bool bIsGracePeriod)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("RenderReports started. [StudyInstanceUID={0}], sNextStatus='{1}', bIsRegeneratedReport='{2}'.", reportProcessingData.StudyInstanceUID, sNextStatus, bIsRegeneratedReport);

            bool success = true;

            // Render and add reports
            try
            {
                WorkflowReasonCode rsnCode;
                // Renders the report's TextData for the context's user toward sNextStatus. The
                // fixed true argument and ServerGracePeriodParam(false, -1) are the same on every
                // call from here, and bIsRegeneratedReport is passed through.
                Status status = reportProcessingData.DocumentManager.RenderReports(reportProcessingData.Report.TextData, reportProcessingData.SessionContext, reportProcessingData.SessionContext.User, sNextStatus, true, bIsRegeneratedReport, new DocumentManagerBase.ServerGracePeriodParam(false, -1), out rsnCode);
                // rsnCode is logged whatever the status. It is mapped to a reason code only when
                // the status is not SUCCESS.
                Logger.CreateMessage(ReportModule.REPCORE).Debug("RenderReports: ReasonCode='{0}' [StudyInstanceUID={1}].", rsnCode, reportProcessingData.StudyInstanceUID);
                if (status != Status.SUCCESS)
                {
                    // None stays only when the workflow reports SUCCESS with a failing
                    // status. Unknown codes map to OtherFailure.
                    ReportProcessingErrorReasonCodeEnum reason = ReportProcessingErrorReasonCodeEnum.None;
                    // Each workflow reason code maps to one FailToRenderReport_ reason. For
                    // example, COMMIT_FAILURE with a failing status raises
                    // FailToRenderReport_CommitFailure without an exception, and stores it if no
                    // earlier code is set.
                    switch (rsnCode)
                    {
                        case WorkflowReasonCode.NOT_INITIALIZED:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotInitialized;
                            break;
                        case WorkflowReasonCode.INVALID_ARGS:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidArgs;
                            break;
                        case WorkflowReasonCode.INVALID_STATE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidState;
                            break;
                        case WorkflowReasonCode.NOT_PENDING:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotPending;
                            break;
                        case WorkflowReasonCode.USER_ABORT:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_UserAborted;
                            break;
                        case WorkflowReasonCode.EXECUTER_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ExecuterFailure;
                            break;
                        case WorkflowReasonCode.COMMIT_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_CommitFailure;
                            break;
                        case WorkflowReasonCode.LOAD_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LoadFailure;
                            break;
                        case WorkflowReasonCode.TRANSITION_CANCELLED:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_TransitionCanceled;
                            break;
                        case WorkflowReasonCode.LOCK_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LockFailure;
                            break;
                        case WorkflowReasonCode.PERMISSION_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_PermissionFailure;
                            break;
                        case WorkflowReasonCode.NOT_ALLOWED:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotAllowed;
                            break;
                        case WorkflowReasonCode.OTHER_FAILURE:
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure;
                            break;
                        case WorkflowReasonCode.SUCCESS:
                            // Should not get here...
                            break;
                        default:
                            // Should not get here...
                            reason = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure;
                            break;

                    }
                    // In the SUCCESS case OnError is called with None. Since OnError only stores a
                    // code while the stored one is None, that call leaves ErrorReasonCode
                    // unchanged, yet the step still returns false.
                    OnError(reportProcessingData, reason, null);
                    success = false;
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToRenderReport, e);
                // An exception thrown by RenderReports itself gets the general FailToRenderReport
                // code, separate from the mapped workflow reasons.
                success = false;
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("RenderReports ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// PerformDigitalSignature
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="bPerformDigitalSignatureOnMainThread"></param>
        /// <param name="form"></param>
        /// <param name="bOpenTransaction"></param>
        /// <returns></returns>
        public bool PerformDigitalSignature(ReportProcessingData reportProcessingData, bool bPerformDigitalSignatureOnMainThread, Form form, bool bOpenTransaction)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformDigitalSignature started. [StudyInstanceUID={0}], bPerformDigitalSignatureOnMainThread={1}.", reportProcessingData.StudyInstanceUID, bPerformDigitalSignatureOnMainThread);

            // If the document manager reports that no digital signature is needed, nothing is done
            // and the method returns true.
            bool success = true;

            // DigitalSign
            if (reportProcessingData.DocumentManager.ShouldSignDigitally)
            {
                // When signing is needed but IsAllowedToSignDigitallyReportsOfOtherUsers is false,
                // no signing is attempted and the step fails with its own reason code.
                if (reportProcessingData.DocumentManager.IsAllowedToSignDigitallyReportsOfOtherUsers)
                {
                    try
                    {
                        Status status;
                        // Signing is marshalled to the form's thread only when three conditions
                        // hold: the caller asks for it, a form is given, and the current thread is
                        // not the form's thread. Otherwise DigitalSign runs directly on the
                        // calling thread.
                        if (bPerformDigitalSignatureOnMainThread && form != null && form.InvokeRequired)
                        {
                            // Required for RIS module which runs MINTRIS in a separated thread
                            // and running this function from that thread cause failure on PKInitLib
                            status = (Status)form.Invoke(new DigitalSignDelegate(DigitalSign), reportProcessingData, bOpenTransaction);
                        }
                        else
                        {
                            status = DigitalSign(reportProcessingData, bOpenTransaction);
                        }

                        // Form.Invoke returns the delegate's result as object, which is cast back
                        // to Status above. Any status but SUCCESS fails the step without an
                        // exception.
                        if (status != Status.SUCCESS)
                        {
                            OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport, null);
                            success = false;
                        }
                        else
                        {
                             Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformDigitalSignature: DigitalSign performed [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Exceptions from Invoke or from DigitalSign are both reported as
                        // FailToDigitallySignReport.
                        OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport, e);
                        success = false;
                    }
                }
                else
                {
                    // report is only partially signed
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignDigitallyReportsOfOtherUsers, null);
                    success = false;
                }
            }

            
            Logger.CreateMessage(ReportModule.REPCORE).Debug("PerformDigitalSignature ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// Delegate type needed to pass DigitalSign to Control.Invoke along with its two arguments.
        /// </summary>
        private delegate Status DigitalSignDelegate(ReportProcessingData reportProcessingData, bool bOpenTransaction);
        
        /// <summary>
        /// Logs around DocumentManager.DigitalSign so that the same call can run either directly or
        /// on the form's thread. bOpenTransaction is forwarded unchanged.
        /// </summary>
        private Status DigitalSign(ReportProcessingData reportProcessingData, bool bOpenTransaction)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("DigitalSign started. [StudyInstanceUID={0}], bOpenTransaction={1}.", reportProcessingData.StudyInstanceUID, bOpenTransaction);
            Status status = reportProcessingData.DocumentManager.DigitalSign(bOpenTransaction);
            Logger.CreateMessage(ReportModule.REPCORE).Debug("DigitalSign ended with status {0}.", status);
            return status;
        }
        

        /// <summary>
        /// SaveRenderedReports
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="sNextStatus"></param>
        /// <returns></returns>
        public bool SaveRenderedReports(ReportProcessingData reportProcessingData, string sNextStatus)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("SaveRenderedReports started. [StudyInstanceUID={0}], sNextStatus='{1}'.", reportProcessingData.StudyInstanceUID, sNextStatus);

            // The save is made on the document manager that InitializeDocumentManager stored, with
            // sNextStatus and this context. null sits between the two transition arguments on
            // every call.
            bool success = true;
            // Save rendered reports
            try
            {
                // TransitionId is always SAVE_TRNS ! back in time when all saves were made by cyclic save, 
                // 'm_DocumentManager.SaveRenderedReports' was working differently
                // Scenario: Fetch>Lock>Open Report>Edit>Save Draft>Save Draft>Close>Open Report 
                if (reportProcessingData.DocumentManager.SaveRenderedReports(sNextStatus, reportProcessingData.SessionContext, TransitionID.SAVE_TRNS, null, TransitionID.SAVE_TRNS) != Status.SUCCESS)
                {
                    OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSaveReport, null);
                    success = false;
                }
            }
            catch (System.Exception e)
            {
                // A non-SUCCESS status and an exception both map to FailToSaveReport, and only the
                // attached exception tells them apart.
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSaveReport, e);
                success = false;
            }


            Logger.CreateMessage(ReportModule.REPCORE).Debug("SaveRenderedReports ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// EndReportProcessing
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <returns></returns>
        public bool EndReportProcessing(ReportProcessingData reportProcessingData)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing started. [StudyInstanceUID={0}].", reportProcessingData.StudyInstanceUID);

            // Resources are released in a fixed order: document manager, linked-studies session,
            // session context (unlock, unregister, uninitialize), then workflow engine. Each part
            // has its own try block, so a failure in one is reported and the rest still run, and
            // success is the AND of all parts.
            bool success = true;

            // Release DocumentManager
            try
            {
                if (reportProcessingData.DocumentManager == null)
                {
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Document manager is null.");
                }
                else
                {
                    // The reference is set to null after Dispose, so a repeated call logs the null
                    // case instead of disposing twice. If Dispose throws, the reference stays set.
                    reportProcessingData.DocumentManager.Dispose();
                    reportProcessingData.DocumentManager = null;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Document manager disposed.");
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToReleaseDocumentManager, e);
                success = false;
            }


            // Release MultipleAccessionsManager
            try
            {
                if (reportProcessingData.MultipleAccessionsManager == null)
                {
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Multiple accessions manager is null.");
                }
                else
                {
                    // EndSession ends the session that LoadLinkedStudies started, and the
                    // reference is then set to null so a repeated call skips it.
                    reportProcessingData.MultipleAccessionsManager.EndSession();
                    reportProcessingData.MultipleAccessionsManager = null;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Multiple accessions manager session ended.");
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToReleaseMultipleAccessionsManager, e);
                success = false;
            }

            try
            {
                // Uninitialize SessionContextWrapper
                if (reportProcessingData.SessionContext == null)
                {
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Session context is null.");
                }
                else
                {
                    // UnlockSessionContext reports its own failures and returns false instead of
                    // throwing, so unregistering and uninitializing still go ahead when unlocking
                    // failed. The &= keeps any false from the earlier parts.
                    success &= UnlockSessionContext(reportProcessingData);

                    // Unregister from session context
                    if (reportProcessingData.WorkflowEngine != null)
                    {
                        // Unregistering needs the engine, which is why it runs here before the
                        // engine is disposed below. With no engine this step is skipped.
                        reportProcessingData.SessionContext.UnRegisterContext(reportProcessingData.WorkflowEngine);
                    }

                    // Uninit SessionContext
                    reportProcessingData.SessionContext.Uninitialize();
                    // Setting the context to null makes a repeated call skip this block. If
                    // UnRegisterContext or Uninitialize throws, the context stays set.
                    reportProcessingData.SessionContext = null;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Session context was uninitialized.");
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToReleaseSessionContextWrapper, e);
                success = false;
            }

            // Setting WorkflowEngine to null
            try
            {
                if (reportProcessingData.WorkflowEngine == null)
                {
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Workflow engine is null.");
                }
                else
                {
                    // The engine is disposed last, after the context has been unregistered from it
                    // above.
                    reportProcessingData.WorkflowEngine.Dispose();
                    reportProcessingData.WorkflowEngine = null;
                    Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing: Workflow engine disposed.");
                }
            }
            catch (System.Exception e)
            {
                OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToReleaseWorkflowEngine, e);
                success = false;
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("EndReportProcessing ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// OnError
        /// </summary>
        /// <param name="reportProcessingData"></param>
        /// <param name="code"></param>
        /// <param name="exception"></param>
        protected void OnError(ReportProcessingData reportProcessingData, ReportProcessingErrorReasonCodeEnum code, Exception exception)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("OnError started, ProcessingErrorReasonCode={0}.", code);

            // Only the first reason code is kept. Once ErrorReasonCode is not None, later failures
            // are logged and raised but do not overwrite it. For example, a lock failure followed
            // by a failed release in EndReportProcessing leaves
            // SessionContextIsLockedByAnotherUser stored.
            if (reportProcessingData != null && reportProcessingData.ErrorReasonCode == ReportProcessingErrorReasonCodeEnum.None)
            {
                reportProcessingData.ErrorReasonCode = code;
            }

            if (exception != null)
            {
                // With an exception, the logger gets it together with the description of the code.
                // Without one, only the description is logged.
                Logger.CreateMessage(ReportModule.REPCORE).Error("Report processing failed, reason: {0}.",exception, ReportProcessingErrorReasonCode.GetDescritpion(code));
            }
            
            else
            {
                Logger.CreateMessage(ReportModule.REPCORE).Error("Report processing failed, reason: {0}.", ReportProcessingErrorReasonCode.GetDescritpion(code));
            }

            // The event is raised synchronously on the thread that hit the failure, with the data
            // object (which may be null), the code and the exception. An exception thrown by a
            // handler is not caught here and passes to the step that called OnError.
            if (ReportProcessingError != null)
            {
                ReportProcessingError?.Invoke(this, new ReportProcessingErrorEventArgs(reportProcessingData, code, exception));
            }

            Logger.CreateMessage(ReportModule.REPCORE).Debug("OnError ended.");
        }

        // For sync. purpose
        private void CurrentProcedureCreated(object o, EventArgs e)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("CurrentProcedureCreated: Current procedure was created, resuming flow.");
            // The flag is set before the event so that the waiting thread reads true once it is
            // released. In the reverse order the waiter could resume and still see false. The
            // sender and args are not used.
            m_bWaitHandlerCompletedSuccessfully = true;
            m_oWaitHandler.Set();
        }

        // For sync. purpose
        private void FetchReportHandler(object o, EventArgs e)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("FetchReportHandler: Report fetched, resuming flow.");
            // Works like CurrentProcedureCreated, but for LoadLatestReport. Its args are not used,
            // so LoadLatestReport takes the storage's own success from the return value of
            // FetchCurrentReports.
            m_bWaitHandlerCompletedSuccessfully = true;
            m_oWaitHandler.Set();
        }

        // For sync. purpose
        private void LinkedStudiesArrivedHandler(object o, EventArgs e)
        {
            Logger.CreateMessage(ReportModule.REPCORE).Debug("LinkedStudiesArrivedHandler: linked studies arrived, resuming flow.");
            
            // The args decide the linked-studies result. Any EventArgs that is not
            // ProceduresArrivedEventArgs, including null, marks the wait as completed but the
            // result as failed, and LoadLinkedStudies then reports FailToLoadLinkedStudies.
            ProceduresArrivedEventArgs args = e as ProceduresArrivedEventArgs;
            m_bWaitHandlerCompletedSuccessfully = true;
            m_bMultipleAccessionsManagerResult = true;

            if (args == null)
            {
                m_bMultipleAccessionsManagerResult = false;
            }
            
            // The event is set last, after both flags hold their final values, so
            // LoadLinkedStudies reads consistent values once released.
            m_oWaitHandler.Set();
        }

    }
}
