using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Infra;
using WLLib;
using UILib;
using REPINFRA;

namespace REPEDIT
{
    /// <summary>
    /// This class decides at study open whether to recover from a recovery file, the spool, the
    /// database or the status, and it writes recovery during editing by timer, stop recording,
    /// confirm or a change of linked studies.
    /// </summary>
    public class RecoveryHelper
    {
        private enRecoveryFrom m_enRecoveryFrom = enRecoveryFrom.NONE;
        private bool m_bIsRecoveryNew = false;
        private WL_IContext m_context = null;
        private WL_ISessionContext m_sessionContext = null;
        private TemplateManager m_templateManager = null;
        private RecoveryDialog m_recoveryDialog = null;
        private RecoveryMetaData m_recoveryMetaData = null;
        private UI_IUI m_UI = null;
        private string m_userId = null;
        private SpoolTransaction m_spoolTransaction = null;
        private EditorMode m_editorMode = EditorMode.NoReport;
        private string m_studyInstanceUID = string.Empty;
        private string m_accessionNumber = string.Empty;
        private bool m_bRecoverOnStopRecording = true;
        private System.TimeSpan m_WriteOnStopRecordingInterval;
        private System.TimeSpan m_LastWriteRecovery;
        private bool m_bWriteOnConfirm = true;
        private string m_recoveryFileName = null;

        /// <summary>
        /// The lock is static, so background writes from every RecoveryHelper instance in the
        /// process are serialized against each other.
        /// </summary>
        public static object WriteRecoveryLockObj = new object();

        /// <summary>
        /// This holds values captured on the calling thread for the background write. restart_timer
        /// is true only for the timer path.
        /// </summary>
        private class WriteRecoveryOnStopRecordingParams
        {
            public EditorMode mode;
            public DocumentManagerBase documentManager;
            public string status;
            public bool restart_timer;
            public IOD_MsgWrapper primaryStudyIOD;
            public List<string> linkedStudiesUIDs;

            public WriteRecoveryOnStopRecordingParams(EditorMode _mode, DocumentManagerBase _documentManager, string _status, bool _restart_timer, IOD_MsgWrapper _primaryStudyIOD, List<string> _linkedStudiesUIDs)
            {
                mode = _mode;
                documentManager = _documentManager;
                status = _status;
                restart_timer = _restart_timer;
                primaryStudyIOD = _primaryStudyIOD;
                linkedStudiesUIDs = _linkedStudiesUIDs;
            }
        };

        private System.Windows.Forms.Timer m_WriteRecoveryTimer = null;
        private bool m_enableWriteRecoveryTimer = false;
        private bool m_bStatusReverted = false;
        private bool m_bDisableWriteRecovery = false;
        private volatile bool m_bTimerWriteQueued = false;
        private bool m_bNewSessionInProgress = false;
        private bool m_bRemoveLinkedRecoveryOnNew = false;
        private bool m_bIsGracePeriodSession = false;

        public RecoveryHelper(WL_IContext context, WL_ISessionContext session_context, UI_IUI UI, string userId, TemplateManager templateManager, bool enableRecoveryTimer, ReportingForm reportingForm)
        {
            m_context = context;
            m_sessionContext = session_context;
            m_recoveryDialog = new RecoveryDialog(reportingForm);
            m_UI = UI;
            m_userId = userId;
            m_templateManager = templateManager;

            // get configuration
            CFGLib.CFG_ITree hive = new UPLib.UP_ManagerClass();
            IEditorConfiguration editorConfiguration = ComponentInfra.Instance.IEditorConfiguration;
            // The two automatic modes exclude each other. When the recovery timer is enabled,
            // writing on stop recording is always off, and ActivateRecovery drives the timer
            // instead.
            if (enableRecoveryTimer == false)
            {
                // recover on stop recording configuration
                m_bRecoverOnStopRecording = editorConfiguration.WorkflowConfiguration.ActivateRecovery;
            }
            else
            {
                // recover on stop recording configuration
                m_bRecoverOnStopRecording = false;
            }
            // recover on stop recording interval
            m_WriteOnStopRecordingInterval = new System.TimeSpan(0, 0, editorConfiguration.WorkflowConfiguration.RecoveryTimerInterval);
           
            // write on confirm configuration
            m_bWriteOnConfirm = Convert.ToBoolean(hive.get_DefaultIntValue("reports\\editor\\recovery\\write_on_confirm", 1));            
            Log.Debug(PackageID.REPEDIT, string.Format(
                "RecoveryHelper m_bRecoverOnStopRecording={0}, m_WriteOnStopRecordingInterval={1}, m_bWriteOnConfirm={2}",
                m_bRecoverOnStopRecording.ToString(),
                m_WriteOnStopRecordingInterval.ToString(),
                m_bWriteOnConfirm.ToString()
                ));

            // create a timer if needed for recovery
            if (enableRecoveryTimer == true)
            {
                m_enableWriteRecoveryTimer = editorConfiguration.WorkflowConfiguration.ActivateRecovery;
                m_WriteRecoveryTimer = new System.Windows.Forms.Timer();
                m_WriteRecoveryTimer.Interval = editorConfiguration.WorkflowConfiguration.RecoveryTimerInterval * 1000;
            }
        }

        public List<string> GetLinkedStudiesUIDs()
        {
            try
            {
                List<string> _linkedStudiesUIDs = new List<string>();

                // fetch linked studies list
                WL_IContextManager contextManager = new WL_ContextManagerClass();
                WL_IContext context = contextManager.SessionContext;              
                IntPtr pLinkedStudies = ((WL_ISessionContext)context).LinkedStudies;
                // A null return means the context has no linked study list. That is distinct from
                // an empty list, and it is also what comes back on any failure.
                if (pLinkedStudies == IntPtr.Zero)
                {
                    return null;
                }
                // create a wrapper list that represents a copy of all the linked studies
                IOD_MsgWrapperList _linkedStudiesIODs = new IOD_MsgWrapperList(pLinkedStudies, CopyFlag.COPY, OwnerFlag.OWNER);
                foreach (IOD_MsgWrapper iod in _linkedStudiesIODs)
                {
                    _linkedStudiesUIDs.Add(iod.GetTag("STUDY_INSTANCE_UID"));
                }
                return _linkedStudiesUIDs;
            }
            catch (Exception e)
            {
                Log.Warning(PackageID.REPEDIT, "GetLinkedStudiesUIDs did not succeeded, Exception is: ", e);
                return null;
            }
        }

        public IOD_MsgWrapper GetPrimaryStudy()
        {
            WL_IContextManager sessionManager = new WL_ContextManagerClass();
            WL_ISessionContext session_context = (WL_ISessionContext)sessionManager.SessionContext;
            return new IOD_MsgWrapper(session_context.PrimaryStudy);
        }

        public void WriteRecoveryOnLinkedStudiesChanged(EditorMode mode, DocumentManagerBase documentManager, List<string> sStudyInstanceUIDsForRemoval)
        {
            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnLinkedStudiesChanged entered");

            // remove removed linked study recovery
            Spooler.Instance.RemoveLinkedStudiesRecovery( sStudyInstanceUIDsForRemoval );

            WriteRecovery(mode, documentManager, m_context.CurrentStatus, GetPrimaryStudy(), GetLinkedStudiesUIDs());

            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnLinkedStudiesChanged exit");
        }

        public void HandleRecoveryOnConfirm(EditorMode mode, DocumentManagerBase documentManager)
        {
            WriteRecoveryOnConfirm(mode, documentManager);

            // The recovery is written first, while the linked transaction is still locked, and
            // only then is the lock released.
            Spooler.Instance.UnlockLinkedTransaction(documentManager.WorkItemID);
        }

        /// <summary>
        /// The same for the document manager on REPCORE's base.
        /// </summary>
        public void HandleRecoveryOnConfirm(EditorMode mode, DocumentManager documentManager)
        {
            if (ShouldWriteOnConfirm)
            {
                Log.Debug(PackageID.REPEDIT, "HandleRecoveryOnConfirm writing recovery");
                if (RepContext.Instance.dictationState == DictationState.Idle)
                {
                    try
                    {
                        string headerAutotext, footerAutotext;
                        GetTemplateAutoTexts(out headerAutotext, out footerAutotext);
                        Spooler.Instance.WriteRecovery(m_studyInstanceUID, m_accessionNumber, m_context.CurrentStatus, headerAutotext, footerAutotext,
                            m_userId, mode, documentManager, GetPrimaryStudy(), GetLinkedStudiesUIDs());
                    }
                    catch (System.Exception e)
                    {
                        Log.Error(PackageID.REPEDIT, "WriteRecovery failed.", e);
                    }
                }
            }

            Spooler.Instance.UnlockLinkedTransaction(documentManager.WorkItemID);
        }

        public void WriteRecoveryOnConfirm(EditorMode mode, DocumentManagerBase documentManager)
        {
            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnConfirm entered");

            if (ShouldWriteOnConfirm)
            {
                Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnConfirm writing recovery");
                WriteRecovery(mode, documentManager, m_context.CurrentStatus, GetPrimaryStudy(), GetLinkedStudiesUIDs(), true);
            }
            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnConfirm exit");
        }

        public void WriteRecoveryOnTimer(EditorMode mode, DocumentManagerBase documentManager)
        {
            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnTimer entered");

            if (m_bDisableWriteRecovery)
            {
                Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnTimer recovery disabled.");
                return;
            }

            try
            {
                // A tick while the last tick's write is still queued or running writes nothing, so
                // writes cannot pile up while a slow write runs on a pool thread. T_WriteRecovery
                // clears the flag when it finishes; the timer itself is only switched on and off
                // on this (its UI) thread.
                if (m_bTimerWriteQueued)
                {
                    return;
                }
                m_bTimerWriteQueued = true;
                // The status, primary study and linked study UIDs are read here on the calling
                // thread and handed to the worker. The worker writes the values as they were at
                // this tick.
                ThreadPool.QueueUserWorkItem(T_WriteRecovery, new WriteRecoveryOnStopRecordingParams(mode, documentManager, m_context.CurrentStatus, true, GetPrimaryStudy(), GetLinkedStudiesUIDs()));
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "WriteRecoveryOnTimer failed.", e);
            }

            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnTimer exit");
        }
        private Boolean ShouldWriteRecoveryOnStopRecording
        {
            get
            {
                if (!m_bRecoverOnStopRecording) 
                {
                    return false;
                }

                if (m_bDisableWriteRecovery)
                {
                    return false;
                }

                // Both times are local-clock ticks. For example, with a 30 s interval and a last
                // write at 10:00:00, a stop at 10:00:20 gives a 20 s difference and no write. A
                // stop at 10:00:31 gives 31 s and writes. The comparison is strictly greater, so
                // exactly 30 s does not write.
                System.TimeSpan time_now = new System.TimeSpan(System.DateTime.Now.Ticks);
                System.TimeSpan diffTime = time_now - m_LastWriteRecovery;

                if (diffTime > m_WriteOnStopRecordingInterval)
                {
                    return true;
                }

                return false;
            }
        }
        private Boolean ShouldWriteOnConfirm
        {
            get
            {
                // A disabled helper writes nothing on confirm, even when configured to.
                return (m_bWriteOnConfirm && !m_bDisableWriteRecovery);
            }
        }

        public void WriteRecoveryOnStopRecording(EditorMode mode, DocumentManagerBase documentManager)
        {
            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnStopRecording entered");

            // check the interval, to avoid writing too many times while dictating
            if (ShouldWriteRecoveryOnStopRecording)
            {
                ThreadPool.QueueUserWorkItem(T_WriteRecovery, new WriteRecoveryOnStopRecordingParams(mode, documentManager, m_context.CurrentStatus, false, GetPrimaryStudy(), GetLinkedStudiesUIDs()));   
            }

            Log.Debug(PackageID.REPEDIT, "WriteRecoveryOnStopRecording exit");
        }

        // called async for writing recovery on stop recording
        private void T_WriteRecovery(Object o)
        {
            WriteRecoveryOnStopRecordingParams data = o as WriteRecoveryOnStopRecordingParams;
            bool bWroteRecovery = false;

            try
            {
                // If there is no document manager, nothing is written, but the next tick may
                // still write.
                if (data.documentManager != null)
                {
                    // try to acquire the lock
                    if (System.Threading.Monitor.TryEnter(WriteRecoveryLockObj))
                    {
                        try
                        {
                            bWroteRecovery = WriteRecovery(data.mode, data.documentManager, data.status, data.primaryStudyIOD, data.linkedStudiesUIDs);
                            if (bWroteRecovery)
                            {
                                // The timestamp only moves on a successful write. A failed write,
                                // or one refused while dictating, leaves the old time, so the next
                                // stop is still allowed to write.
                                ResetLastWriteRecovery();
                            }
                        }
                        catch (System.Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "T_WriteRecoveryOnStopRecording failed.", e);
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(WriteRecoveryLockObj);
                        }
                    }
                    else
                    {
                        Log.Notice(PackageID.REPEDIT, "T_WriteRecoveryOnStopRecording cannot write recovery failed to enter critical section while recording.");
                    }
                }
            }
            finally
            {
                // let the next tick write
                if (data.restart_timer)
                {
                    m_bTimerWriteQueued = false;
                }
            }
        }

        private void ResetLastWriteRecovery()
        {
            System.TimeSpan time_now = new System.TimeSpan(System.DateTime.Now.Ticks);
            m_LastWriteRecovery = time_now;
        }

        private bool WriteRecovery(EditorMode mode, DocumentManagerBase documentManager, string status, IOD_MsgWrapper primaryStudyIOD, List<string> linkedStudiesUIDs)
        {
            return WriteRecovery(mode, documentManager, status, primaryStudyIOD, linkedStudiesUIDs, false);
        }

        /// <summary>
        /// bWriteRecoveryOnConfirm is passed to the spooler unchanged. Only WriteRecoveryOnConfirm
        /// sets it to true.
        /// </summary>
        private bool WriteRecovery(EditorMode mode, DocumentManagerBase documentManager, string status, IOD_MsgWrapper primaryStudyIOD, List<string> linkedStudiesUIDs, bool bWriteRecoveryOnConfirm)
        {
            Log.Debug(PackageID.REPEDIT, "WriteRecovery started");

            //Don't write recovery if dictating
            if (RepContext.Instance.dictationState == DictationState.Idle)
            {
                try
                {
                    string headerAutotext, footerAutotext;
                    GetTemplateAutoTexts(out headerAutotext, out footerAutotext);

                    Spooler.Instance.WriteRecovery(
                        m_studyInstanceUID,
                        m_accessionNumber,
                        status,
                        headerAutotext,
                        footerAutotext,
                        m_userId,
                        mode,
                        documentManager,
                        bWriteRecoveryOnConfirm,
                        primaryStudyIOD,
                        linkedStudiesUIDs);

                    Log.Debug(PackageID.REPEDIT, "write_recovery after WriteRecovery");
                }
                catch (System.Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "WriteRecovery failed.", e);
                    return false;
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, string.Format("WriteRecovery will not be performed, dictatation state is {0}.", RepContext.Instance.dictationState));
                return false;
            }

            Log.Debug(PackageID.REPEDIT, "WriteRecovery ended");
            return true;
        }

        /// <summary>The header and footer auto-texts of the current template (empty without one).</summary>
        private void GetTemplateAutoTexts(out string headerAutotext, out string footerAutotext)
        {
            headerAutotext = string.Empty;
            footerAutotext = string.Empty;
            if (m_templateManager.CurrentTemplate != null)
            {
                headerAutotext = m_templateManager.CurrentTemplate.headerAutoTextName;
                footerAutotext = m_templateManager.CurrentTemplate.footerAutoTextName;
            }
        }

        public enRecoveryFrom RecoveryFrom
        {
            get { return m_enRecoveryFrom; }
        }

        public bool IsRecoverySession
        {
            // Choosing New in a recovery dialog also counts as a recovery session, even though
            // nothing is restored.
            get { return (m_enRecoveryFrom != enRecoveryFrom.NONE || m_bIsRecoveryNew); }
        }
        
        public bool IsGracePeriodSession
        {
            get { return m_bIsGracePeriodSession; }
        }

        public RecoveryMetaData RecoveryMetaData
        {
            get { return m_recoveryMetaData; }
        }

        public SpoolTransaction SpoolTransaction
        {
            get { return m_spoolTransaction; }
        }

        /// <summary>
        /// For FILE, the mode comes from the recovery file. For SPOOL, it comes from the session's
        /// original init mode. Otherwise it is NONE.
        /// </summary>
        public EditorMode InitMode
        {
            get
            {
                switch (m_enRecoveryFrom)
                {
                    case enRecoveryFrom.FILE:
                        return m_recoveryMetaData.EditorType;
                    case enRecoveryFrom.SPOOL:
                        return m_editorMode;
                    default:
                        return EditorMode.NoReport;
                }
            }
        }

        public string RecoveryFileName
        {
            get { return m_recoveryFileName; }
        }

        public System.Windows.Forms.Timer WriteRecoveryTimer
        {
            get { return m_WriteRecoveryTimer; }
        }
        public Boolean DisableWriteRecovery
        {
            set { m_bDisableWriteRecovery = value; }
        }

        public bool NewSession(string recoveryFileName)
        {
            Log.Debug(PackageID.REPEDIT, "NewSession() started.");

            // This guards against re-entry. A second call made while one is still running gets
            // false, which the caller treats as "do not start the workflow".
            if (m_bNewSessionInProgress)
            {
                return false;
            }

            m_bNewSessionInProgress = true;
            try
            {
                // reset revert to original status flag
                m_bStatusReverted = false;

                // dont support multiple recoveries
                m_recoveryFileName = recoveryFileName;

                // Setting the last-write time to now means the first stop recording in a new
                // session waits a full interval before writing.
                ResetLastWriteRecovery();
                
                if (m_enableWriteRecoveryTimer)
                {
                    m_WriteRecoveryTimer.Enabled = true;
                }

                bool bHasSpoolTransaction = false;
                try
                {
                    // reset values
                    this.m_enRecoveryFrom = enRecoveryFrom.NONE;
                    this.m_bIsRecoveryNew = false;
                    this.m_bIsGracePeriodSession = false;

                    REPSTOR.Report report = new REPSTOR.Report(m_sessionContext.PrimaryStudy, REPUI.ReportStorageConfigurationImp.Instance);
                    m_studyInstanceUID = report.GetTag("STUDY_INSTANCE_UID");
                    m_accessionNumber = report.GetTag("ACCESSION_NUMBER");
                    string tamarWorkItemId = report.GetTag("TAMAR_WORKITEM_ID");

                    Log.Debug(PackageID.REPEDIT, string.Format("NewSession() SIUID({0}) ACC#({1})", m_studyInstanceUID, m_accessionNumber));

		            // Get a linked recovery meta data to check if it exists even before we lock the transaction
                    LinkedRecoveryMetaData linkedMetaData;
                    // The linked recovery is looked up before the transaction is locked. Its
                    // result then takes priority over every branch below except the pending one.
                    linkedMetaData = Spooler.Instance.GetLinkedRecoveryMetaData(m_studyInstanceUID, m_userId);
                    bool bHasLinkedRecoveryFile = (linkedMetaData != null) ? true : false;

                    bool bLockFailed;
                    m_spoolTransaction = Spooler.Instance.GetAndLockTransaction(m_studyInstanceUID, tamarWorkItemId, out bLockFailed);
                    // When the lock fails, an error is shown and false is returned without
                    // new_session_cleanup, because there is no lock of ours to release.
                    if (bLockFailed)
                    {
                        String patients_name = report.GetTag("PATIENTS_NAME");
                        String patient_id = report.GetTag("PATIENT_ID");
                        show_error_message("IDS_REP_PROCESSING_TRANSACTION", new object[] { m_accessionNumber, patient_id, patients_name });
                        Log.Debug(PackageID.REPEDIT, "NewSession() exit lock failed");
                        return false;
                    }
                    
                    // get data
                    bool bHasReport = report.HasReport;
                    bool bPending = Workflow.Workflow.Instance.HasPendingIndicator(m_context.CurrentStatus);
                    bool bIsProcessing = Workflow.Workflow.Instance.HasProgressIndicator(m_context.CurrentStatus);
                    bool bHasRecoveryFile = Spooler.Instance.HasRecovery(m_studyInstanceUID, m_userId, RecoveryFileName);
                    bHasSpoolTransaction = (m_spoolTransaction != null);
                    Log.Debug(PackageID.REPEDIT, string.Format(
                        "NewSession() bHasReport({0}) bIsProcessing({1}) bHasRecoveryFile({2}) bHasSpoolTransaction({3}) bPending({4})",
                        bHasReport, bIsProcessing, bHasRecoveryFile, bHasSpoolTransaction, bPending));

                    // load recovery file
                    m_recoveryMetaData = null;
                    // A recovery file is read directly only when the study is not pending. While
                    // pending, it is read only if there is no spool transaction.
                    if (bHasRecoveryFile && !bPending)
                    {
                        m_recoveryMetaData = Spooler.Instance.ReadRecovery(m_studyInstanceUID, m_recoveryFileName);
                        // A file that exists but cannot be read is treated as if it were absent.
                        // This lets the branches below fall back to the spool or status recovery
                        // paths.
                        if (m_recoveryMetaData == null)
                        {
                            Log.Error(PackageID.REPEDIT, string.Format("NewSession() failed to ReadRecovery SIUID({0}) ACC#({1})", m_studyInstanceUID, m_accessionNumber));
                            bHasRecoveryFile = false;
                        }
                    }
                    else if (bHasRecoveryFile && !bHasSpoolTransaction)
                    {
                        // This branch is reached only with a recovery file while pending. Clearing
                        // bPending and setting bIsProcessing sends it past the grace-period
                        // handling into the processing branches, where the file is offered
                        // together with a status revert.
                        if (bPending)
                        {
                            Log.Debug(PackageID.REPEDIT, "ReadRecovery() - during grace period.");
                            m_recoveryMetaData = Spooler.Instance.ReadRecovery(m_studyInstanceUID, m_recoveryFileName);
                            bPending = false;
                            bIsProcessing = true;

                            if (m_recoveryMetaData == null)
                            {
                                Log.Error(PackageID.REPEDIT, string.Format("NewSession() failed to ReadRecovery SIUID({0}) ACC#({1})", m_studyInstanceUID, m_accessionNumber));
                                bHasRecoveryFile = false;
                            }
                        }
                    }

                    // main logic
                    bool bStartWorkflow = true;
                    // The branches are tested in this order: pending first, then linked recovery,
                    // then the report, processing and file or spool combinations. Reordering them
                    // changes which dialog the user sees.
                    if (bPending)
                    {
                        m_bIsGracePeriodSession = bStartWorkflow = this.handle_grace_period();
                    }
                    else if (bHasLinkedRecoveryFile)
                    {
                        bStartWorkflow = this.linked_cancel_or_new(linkedMetaData, bIsProcessing);
                    }
                    else if (!bHasRecoveryFile && !bIsProcessing && !bHasSpoolTransaction)
                    {
                        bStartWorkflow = true;
                    }
                    else if (!bHasReport && !bIsProcessing && bHasRecoveryFile)
                    {
                        bStartWorkflow = recover_from_recovery_file_or_new();
                    }
                    else if (bHasReport && !bIsProcessing)
                    {
                        // A report with no recovery file and nothing in progress falls through
                        // with bStartWorkflow still true.
                        if (bHasRecoveryFile)
                        {
                            switch (m_recoveryMetaData.EditorType)
                            {
                                case EditorMode.CreateNewReport: bStartWorkflow = recover_from_recovery_file_or_new(); break;
                                case EditorMode.EditReport: bStartWorkflow = recover_from_recovery_file_or_edit(); break;
                                case EditorMode.AppendReport: bStartWorkflow = recover_from_recovery_file_or_append(); break;
                                // An unknown editor type cancels the session instead of showing a
                                // dialog.
                                case EditorMode.NoReport: bStartWorkflow = false; break;
                            }
                        }
                    }
                    else if (!bHasReport && bIsProcessing && !bHasRecoveryFile && bHasSpoolTransaction)
                    {
                        m_editorMode = get_original_init_mode();
                        bStartWorkflow = recover_from_spool_or_new();
                    }
                    else if (bHasReport && bIsProcessing && !bHasRecoveryFile && bHasSpoolTransaction)
                    {
                        // The original init mode decides which spool dialog is shown. If it cannot
                        // be read, get_original_init_mode returns NONE and the session is
                        // cancelled.
                        m_editorMode = get_original_init_mode();
                        switch (m_editorMode)
                        {
                            case EditorMode.CreateNewReport: bStartWorkflow = recover_from_spool_or_new(); break;
                            case EditorMode.EditReport: bStartWorkflow = recover_from_spool_or_edit(); break;
                            case EditorMode.AppendReport: bStartWorkflow = recover_from_spool_or_append(); break;
                            case EditorMode.NoReport: bStartWorkflow = false; break;
                        }
                    }
                    else if (!bHasReport && bIsProcessing && !bHasRecoveryFile && !bHasSpoolTransaction)
                    {
                        bStartWorkflow = recover_state();
                    }
                    else if (bHasReport && bIsProcessing && !bHasRecoveryFile && !bHasSpoolTransaction)
                    {
                        bStartWorkflow = recover_from_db();
                    }
                    else if (!bHasReport && bIsProcessing && bHasRecoveryFile)
                    {
                        bStartWorkflow = recover_and_revert_or_new();
                    }
                    else if (bHasReport && bIsProcessing)
                    {
                        if (bHasRecoveryFile)
                        {
                            switch (m_recoveryMetaData.EditorType)
                            {
                                case EditorMode.CreateNewReport: bStartWorkflow = recover_and_revert_or_new(); break;
                                case EditorMode.EditReport: bStartWorkflow = recover_and_revert_or_edit(); break;
                                case EditorMode.AppendReport: bStartWorkflow = recover_and_revert_or_append(); break;
                                case EditorMode.NoReport: bStartWorkflow = false; break;
                            }
                        }
                    }
                    
                    // cleanup
                    if (!bStartWorkflow && m_recoveryMetaData != null)
                    {
                        // dispose if message wrapper contains data
                        m_recoveryMetaData.Data.Dispose();
                        m_recoveryMetaData = null;
                    }
                    // A cancelled or failed start, or one that recovers nothing (a new session, as after an error below), releases the
                    // spool transaction lock taken above, so the spooler sends that transaction.
                    if (!bStartWorkflow || !IsRecoverySession)
                    {
                        new_session_cleanup(bHasSpoolTransaction);
                    }

                    Log.Notice(PackageID.REPEDIT, string.Format("NewSession() bStartWorkflow({0})", bStartWorkflow));
                    return bStartWorkflow;
                }
                catch (System.Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "NewSession() error", e);

                    // in case of an exception start a new session
                    new_session_cleanup(bHasSpoolTransaction);
                    this.m_enRecoveryFrom = enRecoveryFrom.NONE;
                    this.m_bIsRecoveryNew = false;

                    return true;
                }
            }
            finally
            {
                // The re-entry guard is cleared on every exit path, including the early returns
                // inside the try.
                m_bNewSessionInProgress = false;
            }
        }

        private void new_session_cleanup(bool bHasSpoolTransaction)
        {
            try
            {
                if (m_recoveryMetaData != null)
                {
                    // dispose if message wrapper contains data
                    m_recoveryMetaData.Data.Dispose();
                    m_recoveryMetaData = null;
                }
                // The unlock happens only when a transaction was found while locking.
                // bHasSpoolTransaction is false if the exception came before that point.
                if (bHasSpoolTransaction)
                {
                    if (m_spoolTransaction != null)
                        Spooler.Instance.UnlockTransaction(m_spoolTransaction);
                }
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "new_session_cleanup failed!", e);
                // ignore
            }
        }

        public void Dismiss()
        {
            Log.Debug(PackageID.REPEDIT, "Dismiss() started.");

            try
            {
                if (m_recoveryMetaData != null)
                {
                    // dispose if message wrapper contains data
                    m_recoveryMetaData.Data.Dispose();
                    m_recoveryMetaData = null;
                    Log.Debug(PackageID.REPEDIT, "Dismiss() recovery data disposed");
                }
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Dismiss() failed to dispose recovery data!", e);
                // ignore
            }
            
            try
            {
                if (m_spoolTransaction != null)
                {
                    Log.Debug(PackageID.REPEDIT, "Dismiss() before UnlockTransaction");
                    Spooler.Instance.UnlockTransaction(m_spoolTransaction);
                    Log.Debug(PackageID.REPEDIT, "Dismiss() after UnlockTransaction");
                }
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Dismiss() failed to unlock transaction!", e);
                // ignore
            }

            // If the status was reverted for this session, dismissing undoes the revert and keeps
            // the recovery files, so a later open can still offer them. Otherwise the files for
            // this study and its linked studies are removed.
            if (m_bStatusReverted)
            {
                // in case the status was reverted, undo the revert
                // to make sure we save it as original status.
                try
                {
                    m_sessionContext.UndoRevertToOriginalStatus();
                    Log.Debug(PackageID.REPEDIT, "Dismiss() after UndoRevertToOriginalStatus");
                }
                catch (System.Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "Dismiss()  failed.", e);
                    // ignore
                }
            }
            else
            {
                try
                {
                    Spooler.Instance.RemoveRecovery(m_studyInstanceUID, GetLinkedStudiesUIDs());
                    Log.Debug(PackageID.REPEDIT, "Dismiss() after RemoveRecovery");
                }
                catch (System.Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "Dismiss() failed to remove recovery files", e);
                    // ignore
                }
            }
            // The timer exists only when the timer mode was configured, so it is touched only
            // then.
            if (m_enableWriteRecoveryTimer)
            {
                m_WriteRecoveryTimer.Enabled = false;
            }
            Log.Debug(PackageID.REPEDIT, "Dismiss() ended.");
        }

        public void Confirm()
        {
            Log.Debug(PackageID.REPEDIT, "Confirm() started.");

            try
            {
                if (m_recoveryMetaData != null)
                {
                    // dispose if message wrapper contains data
                    m_recoveryMetaData.Data.Dispose();
                    m_recoveryMetaData = null;
                }
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Confirm() failed to dispose recovery data!", e);
                // ignore
            }

            try
            {
                // remove transction (in grace period for example)
                if (m_enRecoveryFrom == enRecoveryFrom.SPOOL && Spooler.Instance.IsTransactionInError(m_spoolTransaction))
                {
                    Log.Debug(PackageID.REPEDIT, "Confirm() before remove transaction");
                    Spooler.Instance.RemoveTransaction(m_spoolTransaction, Spooler.RemoveTransactionOptions.FORCE_IF_IN_ERROR);
                }
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Dismiss() failed to remove transaction", e);
                // ignore
            }

            if (m_enableWriteRecoveryTimer)
            {
                m_WriteRecoveryTimer.Enabled = false;
            }
            Log.Debug(PackageID.REPEDIT, "Confirm() ended.");
        }

        private void show_error_message(string errorId)
        {
            this.show_error_message(errorId, new object[] { });
        }

        private void show_error_message(string errorId, object[] args)
        {
            try
            {
                // The message text is a format string, and args fill its placeholders. Any failure
                // to show it is swallowed so the recovery flow continues.
                string strMessage = LNGM.LanguageSupport.Instance.GetMsgString(errorId);
                int result = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, string.Format(strMessage, args), 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref result);
            }
            catch { }
        }

        private EditorMode get_original_init_mode()
        {
            EditorMode mode = EditorMode.NoReport;
            
            try
            {
                string strMode = m_sessionContext.applicationInitMode;
                // The name is matched case-insensitively. A missing or unknown name shows an error
                // and yields NONE, which the callers treat as cancel.
                mode = (EditorMode) Enum.Parse(typeof(EditorMode), strMode, true /* ignoreCase */);
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "get_original_init_mode failed.", e);
                show_error_message("IDS_REP_FAILED_TO_READ_RECOVERY_FILE");

                return EditorMode.NoReport;
            }

            Log.Debug(PackageID.REPEDIT, string.Format("get_original_init_mode returned {0}", mode.ToString()));
            return mode;
        }

        public bool LinkedRecoveryWaitingForRemoval
        {
            get { return m_bRemoveLinkedRecoveryOnNew; }
        }

        public void RemoveLinkedRecovery()
        {
            // remove recovery files
            Spooler.Instance.RemoveRecovery(m_studyInstanceUID, GetLinkedStudiesUIDs());

            m_bRemoveLinkedRecoveryOnNew = false;   // mark the linked recovery as non existing anymore
        }

        private bool linked_cancel_or_new(LinkedRecoveryMetaData linkedMetaData, bool bIsProcessing)
        {
            Log.Debug(PackageID.REPEDIT, "linked_cancel_or_new started");

            m_recoveryDialog.LinkedCancelOrNew(linkedMetaData);
            if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
            {
                /* we send signal to listening object from the editor basic and linked recoveries removal manager.
                   the existing linked recoveries will be removed upon study change or editing confirmation. */
                Log.Debug(PackageID.REPEDIT, "linked_cancel_or_new ended (new)");
                this.m_bIsRecoveryNew = true;
                // This flag stays set until RemoveLinkedRecovery is called, which signals that the
                // old linked recovery still has to be removed.
                this.m_bRemoveLinkedRecoveryOnNew = true;
                // The status is reverted only when a study was in progress. If the revert fails,
                // the session does not start, even though New was chosen.
                if (bIsProcessing && !revert_to_original_status())
                {
                    Log.Error(PackageID.REPEDIT, "linked_cancel_or_new- new failed cannot revert to original status");
                    return false;
                }

                return true;
            }

            Log.Debug(PackageID.REPEDIT, "linked_cancel_or_new ended (cancel)");
            return false;
        }

        private bool recover_from_recovery_file_or_new()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_new started");

			// The dialog sets RecoveryMode. Any result other than Recover or New counts as cancel.
			m_recoveryDialog.RecoverFromRecoveryFileOrNew();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
				this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_new ended (recover)");
                return true;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
				this.m_bIsRecoveryNew = true;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_new ended (new)");
                return true;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_new ended (cancel)");
            return false;
        }

        private bool recover_from_recovery_file_or_edit()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_edit started");

			m_recoveryDialog.RecoverFromRecoveryFileOrEdit();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
				this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_edit ended (recover)");
                return true;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
				this.m_bIsRecoveryNew = true;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_edit ended (new)");
                return true;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_edit ended (cancel)");
            return false;
        }

        private bool recover_from_recovery_file_or_append()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_append started");

			m_recoveryDialog.RecoverFromRecoveryFileOrAppend();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
				this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_append ended (recover)");
                return true;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
				this.m_bIsRecoveryNew = true;
                Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_append ended (new)");
                return true;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_recovery_file_or_append ended (cancel)");
            return false;
        }

        private bool revert_to_original_status()
        {
            Log.Debug(PackageID.REPEDIT, "revert_to_original_status started");

            try
            {
                m_sessionContext.RevertToOriginalStatus();
                Log.Debug(PackageID.REPEDIT, "revert_to_original_status after RevertToOriginalStatus");
            }
            catch (System.Exception e)
            {
                Log.Error(PackageID.REPEDIT, "revert_to_original_status failed.", e);
                show_error_message("IDS_REP_FAILED_TO_RESET_STUDY");
                return false;
            }

            Log.Debug(PackageID.REPEDIT, "revert_to_original_status ended");
            
            // the status was reverted
            m_bStatusReverted = true;

            return true;
        }

        private bool recover_from_spool_or_new()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new started");

			// This uses the same dialog as the file path. It differs only in reverting the status
			// first and marking the source as SPOOL.
			m_recoveryDialog.RecoverFromRecoveryFileOrNew();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.SPOOL;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new ended (recover - revert failed)");
				return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new ended (new - revert failed)");
                return false;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_new ended (cancel)");
            return false;
        }

        private bool recover_from_spool_or_edit()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit started");

			m_recoveryDialog.RecoverFromRecoveryFileOrEdit();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.SPOOL;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit ended (recover - revert failed)");
                return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit ended (new - revert failed)");
                return false;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_edit ended (cancel)");
            return false;
        }

        private bool recover_from_spool_or_append()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append started");

			m_recoveryDialog.RecoverFromRecoveryFileOrAppend();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.SPOOL;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append ended (recover - revert failed)");
                return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append ended (new - revert failed)");
                return false;
			}

            Log.Debug(PackageID.REPEDIT, "recover_from_spool_or_append ended (cancel)");
            return false;
        }

        private bool recover_state()
        {
            Log.Debug(PackageID.REPEDIT, "recover_state started");

            // Choosing Recover here only reverts the status. The recovery source stays NONE, so
            // IsRecoverySession stays false.
            m_recoveryDialog.NoRecoveryFile();
            if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
            {
                if (revert_to_original_status())
                {
                    Log.Debug(PackageID.REPEDIT, "recover_state ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_state ended (recover failed)");
                return false;
            }

            Log.Debug(PackageID.REPEDIT, "recover_state ended (cancel)");
            return false;
        }

        private bool recover_from_db()
        {
            Log.Debug(PackageID.REPEDIT, "recover_from_db started");

            // As in recover_state, a successful recover only reverts the status and does not set a
            // recovery source.
            m_recoveryDialog.RecoverFromDB();
            if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
            {
                if (revert_to_original_status())
                {
                    Log.Debug(PackageID.REPEDIT, "recover_from_db ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_from_db ended (recover failed)");
                return false;
            }

            Log.Debug(PackageID.REPEDIT, "recover_from_db ended (cancel)");
            return false;
        }

        private bool recover_and_revert_or_new()
        {
            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new started");

			m_recoveryDialog.RecoverFromRecoveryFileOrNew();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new ended (recover - revert failed)");
                return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new ended (new - revert failed)");
                return false;
			}

            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_new ended (cancel)");
            return false;
        }

        private bool recover_and_revert_or_edit()
        {
            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit started");

			m_recoveryDialog.RecoverFromRecoveryFileOrEdit();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit ended (recover)");
				    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit ended (recover failed)");
                return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit ended (new failed)");
                return false;
			}
            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_edit ended (cancel)");
            return false;
        }

        private bool recover_and_revert_or_append()
        {
            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append started");

			m_recoveryDialog.RecoverFromRecoveryFileOrAppend();
			if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
			{
                if (revert_to_original_status())
                {
				    this.m_enRecoveryFrom = enRecoveryFrom.FILE;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append ended (recover)");
				    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append ended (recover failed)");
                return false;
			}
			else if (m_recoveryDialog.RecoveryMode == enRecoveryMode.New)
			{
                if (revert_to_original_status())
                {
				    this.m_bIsRecoveryNew = true;
                    Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append ended (new)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append ended (new failed)");
                return false;
			}

            Log.Debug(PackageID.REPEDIT, "recover_and_revert_or_append ended (cancel)");
            return false;
        }

        private bool handle_grace_period()
        {
            Log.Debug(PackageID.REPEDIT, "handle_grace_period entered.");

            // With no spool transaction during the grace period there is nothing to recover, so an
            // error is shown and the study is not opened.
            if (m_spoolTransaction == null)
            {
                int result = 0;
                UIHelper.Instance.MessageBox(string.Empty, 0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TRANSACTION_PENDING"), 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref result);
                Log.Debug(PackageID.REPEDIT, "handle_grace_period ended (no spool transaction).");
                return false;
            }

            m_recoveryDialog.RecoverGracePeriod();
            if (m_recoveryDialog.RecoveryMode == enRecoveryMode.Recover)
            {
                // The original mode is read before the status is reverted. InitMode returns it for
                // SPOOL recovery.
                m_editorMode = get_original_init_mode();
                if (revert_to_original_status())
                {
                    this.m_enRecoveryFrom = enRecoveryFrom.SPOOL;
                    Log.Debug(PackageID.REPEDIT, "handle_grace_period ended (recover)");
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "handle_grace_period ended (recover failed)");
                return false;
            }

            Log.Debug(PackageID.REPEDIT, "handle_grace_period ended (cancel)");
            return false;
        }
    }
}
