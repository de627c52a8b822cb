namespace REPEDIT
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.AccessControl;
    using System.Threading;
    using System.Windows.Forms;

    using Qualerex.Infra.LogMinfra.Replacement;
    using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
    using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
    using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;

    using DevComponents.DotNetBar;
    using Infra;
    using LNGM;
    using REPCORE;
    using REPINFRA;
    using UILib;
    using UTL2Lib;
    using WLLib;
    using Workflow;


    public partial class DocumentManager : REPCORE.DocumentManagerBase
    {
        public virtual void InitContextPaneDocument()
        {
            if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.ContextPaneConfiguration.Mode == ContextPaneMode.OFF)
            {
                Log.Debug(PackageID.REPEDIT, "InitContextPaneDocument mode is off");
                return;
            }

            byte[] template = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.ContextPaneConfiguration.Template;
            if (template == null)
            {
                Log.Error(PackageID.REPEDIT, "InitContextPaneDocument template not found in CFG");
                return;
            }
            // The linked-study tags are filled in before the template's tags are replaced, so the
            // pane shows the current linked studies.
            m_CustomTagHelper.UpdateCustomTagsLinkedStudiesForContextPane(m_CustomTagDictionary, m_multipleAccessionsManager, m_upManager);
            // The handler is added each time this runs. Because the handler itself calls this
            // method, it is added again on every rebuild.
            m_multipleAccessionsManager.LinkedStudiesChanged += RecreateContextPane;

            Infra.RawData raw_data = new Infra.RawData(template, template.Length, "docx");
            // Tags are replaced on a processing copy, and the result is opened only after that
            // copy is disposed.
            using (IProcessingDocument processingDocument = m_processingDocumentFactory.CreateProcessingDocument(raw_data, m_tagReplacers, null, false, REPINFRA.ComponentInfra.Instance.IEditorConfiguration))
            {
                processingDocument.ReplaceTags();
                raw_data = processingDocument.Data;
            }

            OpenContextPaneEditorOptions openOptions = new OpenContextPaneEditorOptions();
            openOptions.ApplyColorCoding = false;

            m_contextPaneDocument = Editor.Open(raw_data, openOptions);
            m_contextPaneDocument.UseAlternativeCursor = false;
            m_contextPaneDocument.ReadOnlyDocument = true;
            m_contextPaneDocument.ShowToolbars = false;
            m_contextPaneDocument.UseContextMenu = false;

            // Build a size for panel document
            Talredex.WND_BaseUserControl contextPaneControl = (Talredex.WND_BaseUserControl)(m_contextPaneDocument.ParentControl);
            contextPaneControl.Dock = System.Windows.Forms.DockStyle.Fill;
            m_form.ContextPaneControl.Controls.Add(contextPaneControl);
        }

        private void RecreateContextPane(object sender, LinkedStudiesChangedEventArgs args)
        {
            // The old pane is closed before a new one is built, so two pane controls are never
            // left in the container.
            CloseContextDocument(false);
            InitContextPaneDocument();
            // A rebuilt pane needs OnShown called itself, since the form's own OnShown has already
            // run.
            m_contextPaneDocument.OnShown();
        }

        public virtual void OnShown()
        {
            m_document.OnShown();
            // The addendum document is shown and set up only in addendum mode, and only after the
            // main document.
            if (m_initMode == EditorMode.AppendReport)
            {
                if (m_addendum_document != null)
                {
                    m_addendum_document.OnShown();
                    InitAddendumDocumentAfterLoad();
                }
            }
            if (m_contextPaneDocument != null)
            {
                m_contextPaneDocument.OnShown();
            }
        }

        private void m_document_keyboardEvent(object o, BaseEventArgs e)
        {
            if (keyboardEvent != null)
            {
                keyboardEvent(o, e);
            }
        }

        private void m_document_HyperlinkEvent(object o, HyperlinkEventArgs e)
        {
            if (HyperlinkEvent != null)
            {
                HyperlinkEvent(o, e);
            }
        }

        private void m_document_PriorlinkEvent(object o, PriorlinkEventArgs e)
        {
            if (PriorlinkEvent != null)
            {
                PriorlinkEvent(o, e);
            }
        }


        private void m_document_SemanticSearchEvent(object o, SemanticSearchEventArgs e)
        {
            if (SemanticSearchEvent != null)
            {
                SemanticSearchEvent(o, e);
            }
        }

        private void StructuredFieldManager_StructuredFieldEntered(object sender, StructuredFieldEnteredEventArgs e)
        {
            if (StructuredFieldEnteredEvent != null)
                StructuredFieldEnteredEvent(sender, e);
        }

        private void m_document_UpdateHyperlinksEvent(object sender, EventArgs e)
        {
            if (UpdateHyperlinksEvent != null)
                UpdateHyperlinksEvent(sender, e);
        }

        public virtual void AddToForm()
        {
            Log.Notice(PackageID.REPEDIT, "AddToForm started.");
            generate_title();
            Talredex.WND_BaseUserControl control = null;
            if (m_initMode == EditorMode.View || m_initMode == EditorMode.EditReport)
            {
                control = (Talredex.WND_BaseUserControl)m_document.ParentControl;
            }
            else if (m_initMode == EditorMode.AppendReport)
            {
                control = PrepareAddendumControl();
            }
            // Each document gets a new panel id. RemoveFromBar relies on this id together with the
            // bar.
            m_PanelId = Guid.NewGuid().ToString();
            m_DocumentBar = m_form.dockingForm.AddDocument(m_PanelId, m_document_title, control);
            Log.Notice(PackageID.REPEDIT, "AddToForm exit.");
        }

        private Talredex.WND_BaseUserControl PrepareAddendumControl()
        {
            m_form.AddendumControl.DockEditableDocument((Talredex.WND_BaseUserControl)m_document.ParentControl);
            m_form.AddendumControl.DockNonEditableDocument((Talredex.WND_BaseUserControl)m_addendum_document.ParentControl);
            m_addendum_document.ReadOnlyDocument = true;
            m_addendum_document.ShowToolbars = false;
            m_addendum_document.ScrollIntoView();
            return m_form.AddendumControl;
        }

        private void generate_title()
        {
            // The title falls back to the unknown-document string in any mode other than view,
            // edit or addendum.
            m_document_title = LanguageSupport.Instance.GetGeneralString("IDS_REP_UNKNOWN_DOCUMENT");
            if (m_initMode == EditorMode.View || m_initMode == EditorMode.EditReport)
            {
                m_document_title = build_report_title(m_report);
                // A modified report gets its title wrapped in the draft format.
                if (m_report.IsModified)
                {
                    m_document_title = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_DRAFT_TITLE"), m_document_title);
                }
            }
            else if (m_initMode == EditorMode.AppendReport)
            {
                m_document_title = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");
            }
        }

        public void RemoveFromBar()
        {
            m_form.dockingForm.RemoveDocumentFromBar(m_DocumentBar, m_PanelId);
        }

        public void AddBar(Bar documentBar)
        {
            generate_title();
            m_DocumentBar = documentBar;
            m_PanelId = Guid.NewGuid().ToString();
            Talredex.WND_BaseUserControl control = (Talredex.WND_BaseUserControl)m_document.ParentControl;
            m_form.dockingForm.AddDocumentToBar(m_DocumentBar, m_PanelId, m_document_title, control, 0, true);
        }

        /// <summary>
        /// Gets the panel id.
        /// </summary>
        /// <value>The panel id.</value>
        public string PanelID
        {
            get
            {
                return m_PanelId;
            }
        }

        /// <summary>
        /// Gets the bar should be updated.
        /// </summary>
        /// <value>The bar.</value>
        public Bar DocumentBar
        {
            get
            {
                return m_DocumentBar;
            }
        }

        public void ToggleSignImmediate()
        {
            m_bSignImmediate = !m_bSignImmediate;
        }

        public bool SignImmediate
        {
            get
            {
                return m_bSignImmediate;
            }
        }

        protected string build_report_title(Infra.IOD_MsgWrapper msg)
        {
            string title = string.Empty;

            // A failed tag replacement and an empty result both fall back to the unknown text.
            if (TextReplaceUtil.ReplaceTags(m_TitleTemplate, msg, out title) == Status.FAILURE
                || title == string.Empty)
            {
                title = TextFormatUtilWrapper.GetUnknown();
            }

            return title;
        }

        public virtual void InitializePriorVersions()
        {
            Log.Notice(PackageID.REPEDIT, "initialize_prior_versions entered");
            // Fewer than two reports means there is only the current document and no prior version
            // to show.
            if (REPSTOR.ReportStorage.Instance.currentProcedure == null
                || REPSTOR.ReportStorage.Instance.currentProcedure.reportList == null
                || REPSTOR.ReportStorage.Instance.currentProcedure.reportList.Count < 2)
            {
                Log.Debug(PackageID.REPEDIT, "initialize_prior_versions no prior versions");
                return;
            }

            List<REPSTOR.Report> lstPriorVersions = REPSTOR.ReportStorage.Instance.currentProcedure.reportList.GetSorted(false);

            Log.Debug(PackageID.REPEDIT, "initialize_prior_versions lstPriorVersions.Count = " + lstPriorVersions.Count);

            // Usually one entry in the sorted list is the document being edited and is skipped.
            // When the current report is already final and this is not a new version, two entries
            // are skipped instead, and at least three reports are needed before anything shows as
            // a prior version.
            int skipVersions = 1;
            if (m_report.IsNewVersion == false && m_workflowEngine.GetStateType(m_report.ReportStatus) == m_workflowEngine.StateTypeFinal)
            {
                if (REPSTOR.ReportStorage.Instance.currentProcedure.reportList.Count < 3)
                {
                    Log.Debug(PackageID.REPEDIT, "initialize_prior_versions no prior versions (addendum draft use case)");
                    return;
                }
                skipVersions = 2;
            }

            Infra.TempFileDirectory tempDirectory = Infra.TempFileManager.Instance.GetTempDir("report_versions");

            Log.Debug(PackageID.REPEDIT, "initialize_prior_versions temp directory = " + tempDirectory.Path);

            // Tab positions are counted apart from the list index, so a report that is skipped or
            // fails to load leaves no gap in the tab order.
            int priorVersionTabId = 1; // Since 0 is reserved to the original document.

            for (int i = 0; i < lstPriorVersions.Count; i++)
            {
                REPSTOR.Report currentReport = lstPriorVersions[i];
                if (currentReport.IsNewReport
                    || currentReport.IsCurrentDictationReport)
                {
                    // Only new or current-dictation reports use up the skip budget. Any other
                    // report is shown even if it comes first, and once the budget reaches zero
                    // later new or dictation reports are shown too.
                    if (skipVersions > 0)
                    {
                        Log.Debug(PackageID.REPEDIT, "initialize_prior_versions skipping report # " + i);
                        skipVersions--;
                        continue;
                    }
                }

                Log.Debug(PackageID.REPEDIT, "initialize_prior_versions report # " + i);

                using (Infra.RawData raw = REPSTOR.ReportDataExtractor.ExtractReportFullContentHTML(currentReport))
                {
                    // A version whose content cannot be extracted is skipped, and no tab is added
                    // for it.
                    if (raw == null)
                    {
                        Log.Error(PackageID.REPEDIT, "initialize_prior_versions exported text data is null.");
                        continue;
                    }

                    string file_fullname = "";
                    try
                    {
                        file_fullname = tempDirectory.CreateTempFile("report_versions", raw.FileType, raw);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT, "initialize_prior_versions failed to create temp file", e);
                        continue;
                    }

                    REPUI.BrowserControlInstance wb = new REPUI.BrowserControlInstance();

                    string url = "file://" + file_fullname;
                    wb.webBrowser.Url = new Uri(url);

                    string title = build_report_title(currentReport);

                    // The tab id is built from the list index, not the tab position, so it stays
                    // unique even when earlier entries were skipped.
                    string id = "REPEDIT.Editor.PriorReport" + Convert.ToString(i);

                    Log.Debug(PackageID.REPEDIT, "initialize_prior_versions url = " + url + " title = " + title + " tab id = " + id);

                    try
                    {
                        // A failure to add one tab is logged and the loop goes on, so one bad
                        // version does not hide the others.
                        m_form.dockingForm.AddDocumentToBar(m_DocumentBar, id, title, wb, priorVersionTabId, false);
                        priorVersionTabId++;
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT, "initialize_prior_versions failed to create temp file", e);
                    }
                }
            }
            Log.Notice(PackageID.REPEDIT, "initialize_prior_versions ended");
        }

        /// <summary>
        /// Gets the dictation user.
        /// </summary>
        /// <value>The dictation user.</value>
        protected virtual string DictationUser
        {
            get
            {
                return String.Empty;
            }
        }

        public virtual bool WaitForEnqueueCompletion
        {
            get { return false; }
        }

        /// <summary>
        /// Only sign, save and close have completion arguments. Every other transition gives null.
        /// </summary>
        public static CompletionEventArgs ConvertHandleReportOperationTypeToCompletionEventArgs(TransitionID handleReportOperationType, Infra.Status status, string errorMessage)
        {
            switch (handleReportOperationType)
            {
                case TransitionID.SIGN_TRNS:
                    return new SignEventArgs(status, errorMessage);

                case TransitionID.SAVE_TRNS:
                    return new SavedEventArgs(status, errorMessage);

                case TransitionID.CLOSE_TRNS:
                    return new CloseEventArgs(status, errorMessage);
            }
            return null;
        }

        public static string ConvertTransitionIDToMethod(TransitionID transitionID)
        {
            switch (transitionID)
            {
                case TransitionID.SIGN_TRNS:
                    return "Sign";

                case TransitionID.CONFIRM_TRNS:
                    return "Confirm";

                case TransitionID.CLOSE_TRNS:
                    return "Close";

                case TransitionID.TRANSCRIBE_TRNS:
                    return "Transcribe";

                case TransitionID.DONETRANSCRIBE_TRNS:
                    return "DoneTranscribe";

                case TransitionID.HOLD_TRNS:
                    return "Hold";

                case TransitionID.CANCEL_TRNS:
                    return "Cancel";

                case TransitionID.SAVE_TRNS:
                    return "Save";

                case TransitionID.PRELIMINARY_SIGN_TRNS:
                    return "PreliminarySign";

                case TransitionID.RETURN:
                    return "Return";

                case TransitionID.CORRECT:
                    return "Correct";

                case TransitionID.DONE_CORRECT:
                    return "DoneCorrect";

                case TransitionID.REVIEWED:
                    return "Reviewed";

                case TransitionID.WET_READ:
                    return "WetRead";

                case TransitionID.ApprovedSign:
                    return "ApprovedSign";
            }
            // A transition with no mapping gives an empty method name, and that empty name is
            // passed on to the spooler as it is.
            return "";
        }

        private bool IsSignTransition(TransitionID transitionID)
        {
            if (transitionID == TransitionID.SIGN_TRNS ||
                transitionID == TransitionID.PRELIMINARY_SIGN_TRNS ||
                transitionID == TransitionID.ApprovedSign ||
                transitionID == TransitionID.WET_READ)
            {
                return true;
            }
            return false;
        }

        private bool IsTranscribeTransition(TransitionID transitionID)
        {
            if (transitionID == TransitionID.TRANSCRIBE_TRNS ||
                transitionID == TransitionID.DONETRANSCRIBE_TRNS ||
                transitionID == TransitionID.CORRECT ||
                transitionID == TransitionID.DONE_CORRECT)
            {
                return true;
            }
            return false;
        }

        private bool IsGracePeriod(TransitionID transitionID, WL_IContext sessionContext, bool bIsGracePeriodOnServer)
        {
            // The server-side checks below apply only when the caller asks about a grace period on
            // the server. The local checks that follow apply in every case.
            if (bIsGracePeriodOnServer && !SecurityInterface.Instance.AllowServerGracePeriod)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod - No permission to sign with server grace period, probably due to server version.");
                return false;
            }

            if (bIsGracePeriodOnServer && !REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnableServerGracePeriod)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod - EnableServerGracePeriod flag is false.");
                return false;
            }

            if (bIsGracePeriodOnServer && m_reportStorage.currentProcedure.LocationServerVersion < m_ServerGracePeriodSupportedVersion)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod - CurrentProcedure LocationServerVersion is not supporting grace period.");
                return false;
            }

            // Signing immediately, sign-as operations, and RIS with PACS Reporting set to disable
            // the grace period all skip it, before the transition type is even looked at.
            if (m_bSignImmediate)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod sign immediate flag was set.");
                return false;
            }

            if (m_bIsOnSignAsOperation)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod in sign as operation.");
                return false;
            }

            if (m_bRISWithPACSReporting.HasValue && m_bRISWithPACSReporting.Value && m_bDisableGracePeriodInRISWithPACSReporting)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod working in RIS with PACS Reporting environment.");
                return false;
            }

            // Only sign-type transitions can wait: sign, preliminary sign, approved sign and wet
            // read.
            if (!IsSignTransition(transitionID))
            {
                Log.Debug(PackageID.REPEDIT, String.Format("IsGracePeriod transition {0} is not sign.", transitionID));
                return false;
            }

            if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod == 0)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod grace period is 0.");
                return false;
            }

            // STAT studies are never delayed.
            if (sessionContext.STAT == 1)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod context is STAT.");
                return false;
            }


            WL_ContextManagerClass wl_context_manager = new WL_ContextManagerClass();
            // A grace period needs create-and-sign mode to be enabled in the external context.
            if (wl_context_manager.ExternalContext.CreateAndSignMode != WL_CreateAndSignMode.WL_CREATE_AND_SIGN_ENABLED)
            {
                Log.Debug(PackageID.REPEDIT, "IsGracePeriod in CreateAndSignMode disabled.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the current report should first be saved in the server's DB before
        /// entering a grace period.
        /// </summary>
        /// <param name="transitionID">The transition ID.</param>
        /// <param name="sessionContext">The session context.</param>
        /// <returns>
        /// If the report should first be saved in the server's DB before
        /// entering a grace period; false otherwise.
        /// </returns>
        public bool ShouldSaveToServerBeforeGracePeriod(TransitionID transitionID, WL_IContext sessionContext)
        {
            // This is true only when the save-first setting is on and a local grace period would
            // apply.
            return REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.SaveToServerBeforeGracePeriod &&
                   IsGracePeriod(transitionID, sessionContext, false);
        }

        private Infra.Status EnqueueTransactions(WaitCallback workerThreadCallback, TransitionID transitionID, EventHandler completionHandler, out WorkflowReasonCode workflowReasonCode)
        {
            Log.Notice(PackageID.REPEDIT, "EnqueueTransactions started.");
            workflowReasonCode = WorkflowReasonCode.SUCCESS;
            WL_IContext sessionContext = new WL_ContextManagerClass().SessionContext;

            TransitionID currentTransitionId = m_workflowEngine.GetCurrentTransitionID();
            // When the session saves on dismiss, a cancel is sent as a close, so the work is still
            // queued and the report is not dropped.
            if (currentTransitionId == TransitionID.CANCEL_TRNS
                && Convert.ToBoolean(((WL_ISessionContext)sessionContext).IsSaveOnDismiss))
            {
                Log.Debug(PackageID.REPEDIT, "EnqueueTransactions IsSaveOnDismiss scenario, replace transition to CLOSE.");
                currentTransitionId = TransitionID.CLOSE_TRNS;
            }

            // The workflow engine's current transition wins over the caller's. The argument is
            // only used when the engine reports none.
            if (currentTransitionId == TransitionID.UNKNOWN_TRNS)
            {
                currentTransitionId = transitionID;
            }

            transitionID = currentTransitionId;

            SpoolTransaction sharedTransaction = null;
            try
            {
                // In AsynchronousFullBlocking signing mode the spooler is forced to run. A failed start is only
                // logged, and the transactions are still queued.
                bool forceSpoolerRun = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.SigningMode == enSigningMode.AsynchronousFullBlocking;

                if (SpoolerProcess.Instance.Start(true, forceSpoolerRun) != Infra.Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, "EnqueueTransactions failed to start the spooler process");
                }

                string studyInstanceUID = ((IOD_MsgWrapper)m_report).GetTag("STUDY_INSTANCE_UID");
                // A study instance UID is required, because every spool transaction is keyed on
                // it. An empty accession number is allowed and only logged.
                if (studyInstanceUID == null || studyInstanceUID == string.Empty)
                {
                    Log.Error(PackageID.REPEDIT, "EnqueueTransactions study has no study instance UID.");
                    workflowReasonCode = WorkflowReasonCode.OTHER_FAILURE;
                    return Infra.Status.FAILURE;
                }
                string accessionNumber = ((IOD_MsgWrapper)m_report).GetTag("ACCESSION_NUMBER");
                if (accessionNumber == null)
                {
                    accessionNumber = String.Empty;
                }
                if (accessionNumber == string.Empty)
                {
                    Log.Warning(PackageID.REPEDIT, String.Format("EnqueueTransactions was called for a study with no accession number, study instance UID = {0}", studyInstanceUID));
                }

                // The version is raised and the linked studies are prepared before anything is
                // queued. These steps are not undone on the failure paths below.
                m_report.IncrementVersion();
                m_multipleAccessionsManager.PrepareForSign(m_report);
                // The grace period is worked out once here and applies to every study in the
                // batch, so linked studies share the same delay.
                bool isGracePeriod = IsGracePeriod(transitionID, sessionContext, false);

                // Index 0 always holds the primary study. Linked studies follow in the same order
                // in both lists, so the UID and accession at any index belong together.
                var studyInstanceUIDs = new List<string>();
                studyInstanceUIDs.Add(studyInstanceUID);

                var accessionNumbers = new List<string>();
                accessionNumbers.Add(accessionNumber);

                if (IsLinkedStudies)
                {
                    List<REPSTOR.Procedure> linkedStudies = m_multipleAccessionsManager.GetLinkedProcedureList(false);
                    Log.Debug(PackageID.REPEDIT, string.Format("EnqueueTransactions: Number of linked studies is {0} (in addition to the primary study).", linkedStudies.Count));

                    foreach (REPSTOR.Procedure procedure in linkedStudies)
                    {
                        studyInstanceUIDs.Add(procedure.StudyInstanceUID);
                        accessionNumbers.Add(procedure.Accession);
                        Log.Debug(PackageID.REPEDIT, procedure.LoggingInfo);
                    }
                }

                // Marking the save as in progress must succeed before any transaction exists. On
                // failure nothing has been queued and nothing needs to be reverted.
                if (!mark_saving_in_progress(isGracePeriod, sessionContext))
                {
                    Log.Error(PackageID.REPEDIT, "EnqueueTransactions MarkSavingInProgress failed.");
                    workflowReasonCode = WorkflowReasonCode.OTHER_FAILURE;
                    return Infra.Status.FAILURE;
                }

                string transaction_method = ConvertTransitionIDToMethod(transitionID);

                // A delay of zero means no grace period. The configured value is used only when
                // every check in IsGracePeriod passed.
                int intGracePeriod = 0;
                if (isGracePeriod)
                {
                    intGracePeriod = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod;
                }

                for (int i = 0; i < studyInstanceUIDs.Count; i++)
                {
                    Log.Info(PackageID.REPEDIT, "EnqueueTransactions, adding transaction for " + studyInstanceUIDs[i]);

                    LinkedStudiesInfo linkedStudiesInfo = new LinkedStudiesInfo();
                    // Every transaction in a linked batch carries the same work item and the total
                    // count, for example 3 for a primary study with two linked studies.
                    if (IsLinkedStudies)
                    {
                        linkedStudiesInfo.WorkItemID = m_multipleAccessionsManager.WorkitemID;
                        linkedStudiesInfo.TransactionsCount = studyInstanceUIDs.Count;
                    }

                    SpoolTransaction spoolTransaction = Spooler.Instance.AddTransaction(studyInstanceUIDs[i],
                        accessionNumbers[i],
                        transaction_method,
                        UserLoginName,
                        DictationUser,
                        UserGroupName,
                        UserFirstName,
                        UserLastName,
                        this,
                        m_audioObjectExtension.ToString(),
                        intGracePeriod,
                        linkedStudiesInfo,
                        out workflowReasonCode);
                    if (spoolTransaction == null)
                    {
                        Log.Error(PackageID.REPEDIT, "EnqueueSign failed to create spool transaction.");
                        // Only the shared transaction is reverted. Without linked studies that is
                        // still null at this point.
                        RevertEnqueueTransactions(sharedTransaction);
                        return Infra.Status.FAILURE;
                    }

                    // With linked studies, the first transaction becomes the shared one and
                    // collects the path of every transaction, its own included. The later
                    // transactions are handed on through it.
                    if (IsLinkedStudies)
                    {
                        if (sharedTransaction == null)
                        {
                            sharedTransaction = spoolTransaction;
                        }
                        sharedTransaction.AddMultipleStudyPath(spoolTransaction.Path);
                        spoolTransaction = sharedTransaction;
                    }

                    // Only one worker item is queued, after the last study is added. For linked
                    // studies it carries the shared transaction, so the whole batch is processed
                    // together.
                    if (i == studyInstanceUIDs.Count - 1)
                    {
                        ThreadPool.QueueUserWorkItem(workerThreadCallback, new EnqueueTransactionParams(spoolTransaction, completionHandler));
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "EnqueueTransactions failed.", e);
                // Any exception is turned into E_FAIL with an unhandled-exception reason, after
                // reverting whatever shared transaction was built so far.
                RevertEnqueueTransactions(sharedTransaction);
                workflowReasonCode = WorkflowReasonCode.OTHER_FAILURE;
                return Infra.Status.FAILURE;
            }

            Log.Notice(PackageID.REPEDIT, "EnqueueTransactions exit.");

            return Infra.Status.SUCCESS;
        }
    }
}
