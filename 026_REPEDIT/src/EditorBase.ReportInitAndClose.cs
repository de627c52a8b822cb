using System;
using System.Diagnostics;
using System.Windows.Forms;
using REPINFRA;
using REPSTOR;
using REPUI;
using Workflow;
using Infra;
using WLLib;
using LNGM;
using DevExpress.XtraTabbedMdi;


namespace REPEDIT
{
	public abstract partial class EditorBase : AbstractExecuter, IEditorApplication, WL_IUIStatesListener, IBaseHandler, IBaseProducer, IHistoryBrowser, WL_ISessionContextListener
	{
        private const PackageID REPEDIT_PID = (PackageID)4810000;

        #region protected methods
        protected virtual DocumentManagerBase create_document_manager()
        {
             return new DocumentManagerBase(m_initMode, m_IEditor, m_editedReport, 
                                            m_form, m_TemplateManager.AutoTextContainer, m_LoadLocalPath, m_recoveryHelper, m_MultipleAccessionsManager,
                                            CurrentMasterTemplate, CurrentAddendumMasterTemplate, CurrentPreliminaryMasterTemplate, m_TemplateManager.MasterTemplateContainer, 
                                            GetCFGPathExtension());
        }

        /// <summary>
        /// The new manager becomes current and is also kept in the list. CloseSession closes the
        /// audio document of every manager in that list, not only the current one.
        /// </summary>
        protected void add_document_manager()
        {
            m_DocumentManager = create_document_manager();
            m_lstDocumentManagers.Add( m_DocumentManager );
            m_LayoutManager.DocumentManager = m_DocumentManager;
        }

	    protected virtual void early_tag_replace()
	    {
            m_DocumentManager.EarlyReplaceTags(m_bReplaceTags);
	    }

	    protected virtual void second_phase_tag_replace()
	    {
            // When tag replacement is off, early replacement still runs with the flag passed in,
            // but this phase is skipped.
            if (m_bReplaceTags)
                m_DocumentManager.ReplaceTags();
            else
                Log.Debug(REPEDIT_PID, "second_phase_tag_replace() m_bReplaceTags is OFF.");
	    }

        protected virtual void late_tag_replace(IOD_MsgWrapper msg)
	    {
            Log.Notice(REPEDIT_PID, "late_tag_replace started.");
            // A failure in late replacement is logged and does not stop the caller.
            try
            {
                m_DocumentManager.LateReplaceTags(msg);
            }			
            catch( Exception e )
            {
                Log.Error(REPEDIT_PID, "late_tag_replace failed.", e);
            }
            Log.Notice(REPEDIT_PID, "late_tag_replace finished.");
            
	    }

        /// <summary>
        /// The layout loads at most once per editor, even when create_report or append_report runs
        /// again.
        /// </summary>
        protected void load_layout()
        {
            if (m_bLayoutLoaded)
                return;

            m_LayoutManager.LoadLayout();
            m_bLayoutLoaded = true;
        }

        protected virtual void start_recovery()
	    {
            // Spool recovery takes precedence. It loads from the spool transaction path, with its
            // encryption flag, and returns without looking at file recovery data.
            if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.SPOOL)
            {
                m_LoadLocalPath = m_recoveryHelper.SpoolTransaction.Path;
                load_from_path(m_LoadLocalPath, m_recoveryHelper.SpoolTransaction.MetaData.TransactionEncrypted);
                return;
            }

            if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.FILE)
        	    LoadRecoveryData(m_recoveryHelper.RecoveryMetaData.Data);
	    }
        
        protected virtual void create_report(bool bInitUI, bool bReplaceTemplate)
        {
            Log.Notice(REPEDIT_PID, "create_report entered.");
			
            // Recovery runs before the document manager is created, because start_recovery sets
            // m_LoadLocalPath and create_document_manager reads it.
            start_recovery();
                           
            add_document_manager();
            early_tag_replace();
                      
            open_report(bReplaceTemplate);

			// Without bInitUI the document is opened and initialised but not added to the form,
			// and the template UI and layout are not built.
			if( bInitUI  )
			{
                m_DocumentManager.AddToForm();
                build_templates_ui();
                load_layout();
			}

            initialize_report();

            Log.Notice(REPEDIT_PID, "create_report exit.");
        }

        protected virtual void build_templates_ui()
        {
            Log.Notice(REPEDIT_PID, "build_templates_ui started");

            Log.Debug(REPEDIT_PID, "build_templates_ui after UpdateFilterValues");
            m_form.TemplateControl.RefreshFilter();
            m_form.AutoTextsControl.RefreshFilter();
            Log.Debug(REPEDIT_PID, "build_templates_ui after RefreshFilter");
            m_TemplateManager.SetInitialDocumentButtons(m_DocumentManager.Document);
            Log.Notice(REPEDIT_PID, "build_templates_ui ended");
        }

        protected virtual void initialize_report()
        {
            do_initialize_report();
        }

        protected virtual void register_document_events()
        {
            m_documentObjectInserter.OnInsertDocument += new InsertDocumentEventHandler(OnInsertDocumentHandler);
        }

        private void OnInsertDocumentHandler(object sender, InsertDocumentArgs args)
        {
            // The event may be raised off the UI thread. It is re-posted asynchronously to the
            // form's thread, so the caller does not block.
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new InsertDocumentEventHandler(OnInsertDocumentHandler), 
                                   new object[] { sender, args });
                return;
            }
            ProduceCommand(sender, args);
        }

        
        protected virtual void do_initialize_report()
        {
            Log.Notice(REPEDIT_PID, "do_initialize_report started");

            m_DocumentManager.keyboardEvent += new ReportingEventHandler(UI_Device_OnCommand);
            m_DocumentManager.HyperlinkEvent += new HyperlinkEventHandler(Document_HyperlinkEvent);

            // freeze UI
            bool bFreezed = false;
            // Screen updates are suspended only when the form is already visible. The finally
            // block restores them only in that case, even if tag replacement throws.
            if (m_form.Visible)
            {
                bFreezed = true;
                m_DocumentManager.Document.ScreenUpdating = false;
            }

            try
            {
                // While the document waits to be shown, audio initialisation and post-init are
                // skipped here. They are left to run after the document is shown.
                if (!m_DocumentManager.Document.WaitForShown)
                {
                    init_audio_document(new DocumentManagerBase.InitAudioDocumentHandler(InitAudioDocumentEventHandler));
                }

                // after procedure is loaded
                second_phase_tag_replace();
                // must adjust view after tag replacement
                m_DocumentManager.Document.AdjustView();

                // In the async audio flow, post_init_audio_document runs from
                // InitAudioDocumentEventHandler once initialisation completes. Running it here as
                // well would protect the document and mark it unchanged before audio is ready.
                if (!m_DocumentManager.Document.WaitForShown && !m_DocumentManager.AsyncAudioInitialization)
                {
                    post_init_audio_document();
                }
            }
            finally
            {
                if (bFreezed)
                {
                    m_DocumentManager.Document.ScreenUpdating = true;
                }
            }

            Log.Notice(REPEDIT_PID, "do_initialize_report ended");
        }

        protected virtual void init_audio_document(DocumentManagerBase.InitAudioDocumentHandler handler)
        {
        }

        protected virtual void post_init_audio_document()
        {            
            if (m_DocumentManager != null && m_DocumentManager.Document != null)
            {
                m_DocumentManager.Protect();
            }
            // Marking the data unchanged after protection gives VerifySave a baseline, so the
            // setup done so far does not count as a user change.
            set_unchanged_data();
        }

        protected void InitAudioDocumentEventHandler(object o, DocumentManagerBase.InitAudioDocumentEventArgs args)
        {
            try
            {
                Log.Debug(REPEDIT_PID, "InitAudioDocumentEventHandler start");
                // The recorder is resumed and the document protected before any error is shown. A
                // failed initialisation still leaves the editor in a usable state.
                resume_recorder();
                post_init_audio_document();
                if (args.Status == Infra.Status.FAILURE)
                {
                    Exception exError = args.Result;
                    Exception exFinalException = null;
                    string strMsg = null;

                    // Only DocException and SpeechException carry a message that is shown as is,
                    // and their inner exception, when present, is the one logged. Any other
                    // exception shows a generic localised message.
                    if ((exError.GetType() == typeof(DocException)) ||
                        (exError.GetType() == typeof(SpeechException)))
                    {
                        strMsg = exError.Message;
                        if (exError.InnerException != null)
                        {
                            exFinalException = exError.InnerException;
                        }
                        else
                        {
                            exFinalException = exError;
                        }
                    }
                    else
                    {
                        strMsg = LanguageSupport.Instance.GetGeneralString("IDS_REP_INIT_SPEECH_DOC_FAILED");
                        exFinalException = exError;
                    }
                    Log.Error(REPEDIT_PID, "InitAudioDocumentEventHandler failed.", exFinalException);
                    int nret = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, strMsg, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref nret);
                }
                // A template replacement that was deferred until audio initialisation completed is
                // carried out here.
                if (m_ReplaceTemplateStage == ReplaceStage.AUDIO_DOCUMENT_INITIALIZED) 
                {
                    Log.Notice(REPEDIT_PID, "InitAudioDocumentEventHandler start replace template.");
                    replace_template(this, new AsyncStageArgs());
                }
            }
            catch
            {
            }
            Log.Debug(REPEDIT_PID, "InitAudioDocumentEventHandler end");
        }

	    protected virtual void initialize_editor_ui()
        {
	    }

	    protected virtual void append_report()
        {
            Log.Debug(REPEDIT_PID, "append_report entered");
	        // Adendum mode does not allow save
			this.m_WorkflowBarModel.SetEnabled("scn.close", false);
			this.m_WorkflowBarModel.SetEnabled("scn.transcribe", false);
            this.m_WorkflowBarModel.SetEnabled("scn.done.transcribe", false);
            Log.Debug(REPEDIT_PID, "append_report after setting bar model");
			
            // Appending - load the latest version available
            Report rptLatestVersion = null;
            Procedure myProc = m_storage.currentProcedure;
            int nVersion = 0;
            // The latest report is fetched before m_editedReport may be replaced with a new
            // version. The addendum document is initialised from this report, not from the edited
            // one.
            myProc.reportList.GetLatestReport(ref rptLatestVersion, ref nVersion, true);

            // In case of recovery, don't overwrite the current report version being recovered
            if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.SPOOL ||
                m_recoveryHelper.RecoveryFrom == enRecoveryFrom.FILE)
            {
                m_editedReport = m_editedReport.CreateNewVersion(m_ExcludeDataList, ReportStorageConfigurationImp.Instance );
                start_recovery();
            }
            else if (m_editedReport.IsSealed)
            {
                m_editedReport = m_editedReport.CreateNewVersion(m_ExcludeDataList, ReportStorageConfigurationImp.Instance);
            }
			
            add_document_manager();
            early_tag_replace();
            open_report(false);
			
		    // Init document with last signed version of report
			init_addendum_document(rptLatestVersion);	
            
            // Add document to UI			
            m_DocumentManager.AddToForm();
            build_templates_ui();
            load_layout();
            
            // Initialize report DOM events
            initialize_report();
            Log.Debug(REPEDIT_PID, "append_report exit");
        }

		protected virtual void init_addendum_document(Report original_report)
		{
            m_DocumentManager.InitAddendumDocument(original_report.EditorData);
		}

        /// <summary>The study's reports in the reports browser, as the module shows them; the editor holds no report.</summary>
        protected virtual void browse_report()
        {
            m_Browser.Browse(m_currentStudy, false);
            m_initMode = EditorMode.NoReport;
        }

	    private void initialize_order_tab()
	    {
            Log.Notice(REPEDIT_PID, "initialize_order_tab entered");

            bool bOrderDataAvailable = false;
            if (m_storage.currentProcedure.order != null)
            {
                // The order text is disposed after use. Null, empty, zero length or
                // whitespace-only text all count as "no order data".
                using (RawData rdOrder = m_storage.currentProcedure.order.TextData)
                {
                    // Check if order exists
                    if ( rdOrder == null || rdOrder == RawData.Empty || rdOrder.length <= 0 || rdOrder.ToString().Trim() == string.Empty)
                    {
                        Log.Warning(REPEDIT_PID, "initialize_order_tab - order exists without order data");
                    }
                    else
                    {
                        // Load data in the web browser
                        string strURL = "file://" + Utils.CreateBrowserFile(rdOrder, m_BackgroundColor, m_PenColor,
                                                                Utils.GetLayoutConfiguration(m_form.orderBrowser, m_form), false, false);
                        Log.Debug(REPEDIT_PID, "initialize_order_tab url = " + strURL);

                        m_form.orderBrowser.webBrowser.Url = new Uri(strURL);
                        bOrderDataAvailable = true;
                    }
                }
            }
            else
            {
                Log.Warning(REPEDIT_PID, "initialize_order_tab - no order data available");
            }

            // No Data - show the 'No order' track page
            if (!bOrderDataAvailable)
            {
                m_form.orderBrowser.webBrowser.DocumentText = Utils.AddBackgroundColor(
                        string.Format(m_NoOrderHtmlTemplate, LanguageSupport.Instance.GetMsgString("IDS_REP_NO_ORDER_DATA")), m_BackgroundColor, m_PenColor );
            }
            Log.Notice(REPEDIT_PID, "initialize_order_tab ended");
        }

	    protected string build_report_title( IOD_MsgWrapper msg )
	    {
            string strTitleOut = String.Empty;
            // Any status other than SUCCEEDED yields an empty title instead of partly replaced
            // text.
            Status txretval = TextReplaceUtil.ReplaceTags(m_TitleTemplate, msg, out strTitleOut);

            if (txretval != Status.SUCCESS)
            {
                return String.Empty;
            }

            return strTitleOut;
	    }

        protected void exception_handler(string debugToken, WorkflowReasonCode reasonCode, string defaultErrorCode, Exception ex)
	    {
			// Log specific error
			if ( (ex.GetType() == typeof(DocException)) ||
				(ex.GetType() == typeof(SpeechException)))
			{
                if (ex.InnerException != null)
                {
                    // For these types only the inner exception is logged. With no inner exception
                    // nothing is logged, and ex.Message is passed on as the reason.
                    Log.Error(REPEDIT_PID, string.Format("{0} error (sending document loaded failure)", debugToken), ex.InnerException);
                }
                raiseDocumentLoaded(Status.FAILURE, new WorkflowReason(reasonCode, ex.Message));
			}
			else
			{
                Log.Error(REPEDIT_PID, string.Format("{0} error (sending document loaded failure)", debugToken), ex);
                raiseDocumentLoaded(Status.FAILURE, new WorkflowReason(reasonCode, 
                                                                    LanguageSupport.Instance.GetGeneralString(defaultErrorCode)));
			}
	    }

        /**
        * Raise a signal that the report is now ready or failed
        * to be ready.
        */
        protected void raiseDocumentLoaded(Status status, WorkflowReason reason)
        {
            // A failure never reaches the listener from here directly. It goes through
            // close_editor_on_error, which raises DocumentLoaded itself once the close has
            // completed.
            if (status == Status.FAILURE)
            {
                try
                {
                    close_editor_on_error(status, reason);
                }
                catch (Exception e)
                {
                    Log.Error(REPEDIT_PID, "raiseDocumentLoaded failed to close editor on error.", e);
                }
            }
            else if (DocumentLoaded != null)
            {
                Log.Debug(REPEDIT_PID, "raiseDocumentLoaded sending SUCCESS.");
                // In the async audio flow the recorder is resumed by InitAudioDocumentEventHandler
                // instead. Resuming here too would do it twice.
                if (!m_DocumentManager.AsyncAudioInitialization)
                {
                    Log.Debug(REPEDIT_PID, "raiseDocumentLoaded resuming recorder (not in async flow).");
                    resume_recorder();
                }
                // The pending-load flag is cleared only on success with a listener attached. On
                // failure it is cleared in continue_close_editor_on_error_imp.
                m_bLoadPending = false;
                Infra.SessionLog.Context("Dictation", "Dictate Report", 0x3000, "Initialized");
                DocumentLoaded(this, new DocumentLoadedArgs(status, reason));
            }
        }

        private void print_gc_collection_count()
        {
            // The collection counts are logged only when debug level is on.
            if (Log.GetMsgLevel(REPEDIT_PID) == LogLevel.Debug) 
            {
                Log.Notice(REPEDIT_PID, "GC.CollectionCount(0) = " + GC.CollectionCount(0));
                Log.Notice(REPEDIT_PID, "GC.CollectionCount(1) = " + GC.CollectionCount(1));
                Log.Notice(REPEDIT_PID, "GC.CollectionCount(2) = " + GC.CollectionCount(2));
            }
        }

        private void close_editor_on_error(Status status, WorkflowReason reason)
        {
            Log.Debug(REPEDIT_PID, "close_editor_on_error started.");
            if (m_form.Visible)
            {
                try
                {
                    m_form.Hide();
                }
                catch (Exception e)
                {
                    Log.Error(REPEDIT_PID, "perform_async_close failed to hide editor form.", e);
                }
            }
            // The error arguments are kept in a field because the close may finish asynchronously.
            // In that case continue_close_editor_on_error reports them later through
            // ProduceCommand, and continue_close_editor_on_error_imp consumes them and clears the
            // field.
            m_errorEventArgs = new ResumeErrorEventArgs(status, reason);
            bool bCloseInProgress;
            // When the document manager reports a close still in progress, the rest of the
            // teardown is left to the later continuation. Running it here as well would close the
            // editor and raise the failure twice.
            close_document_manager(out bCloseInProgress);
            if (bCloseInProgress)
                return;
            continue_close_editor_on_error_imp();
        }

        private void continue_close_editor_on_error()
        {
            ProduceCommand(this, m_errorEventArgs);
        }

        /// <summary>
        /// The teardown order matters: the document leaves the UI before storage is reloaded and
        /// the editor is closed. Listeners are told of the failure only after the recorder is
        /// resumed and recovery is dismissed.
        /// </summary>
        private void continue_close_editor_on_error_imp()
        {
            if (m_DocumentManager != null)
            {
                m_DocumentManager.RemoveFromUI();
            }
            if (m_currentStudy != null)
            {
                // Storage is cleared and the study's procedure list reloaded, so changes from the
                // failed load stay out of the next session.
                m_storage.Clear();
                m_storage.LoadProcedureList(m_currentStudy, null);
            }
            close_editor(true);
            remove_document_manager(true);
            m_bLoadPending = false;
            resume_recorder();
            if (m_recoveryHelper != null)
            {
                m_recoveryHelper.Dismiss();
            }
            // The failure is raised with the status and reason saved in close_editor_on_error. The
            // field is nulled afterwards, so this method must run only once per failure.
            if (DocumentLoaded != null)
            {
                DocumentLoaded(this, new DocumentLoadedArgs(m_errorEventArgs.Status, m_errorEventArgs.Reason));
            }
            m_errorEventArgs = null;
        }
        
        private void close_editor()
        {
            close_editor(false);
        }
        
        private void close_editor(bool bInFailure)
        {
            // Closing when no session is open returns at once. This also makes a second close
            // after the reset at the end of this method do nothing.
            if (m_initMode == EditorMode.NoReport)
            {
                Log.Warning(REPEDIT_PID, "Close called when not in session, return.");
                return;
            }
            Log.Debug(REPEDIT_PID, "Close() entered");

            //Clear the web-browser control
            try
            {
                m_Browser.Close(m_form.browserControl);
            }
            catch (Exception e)
            {
                Log.Error(REPEDIT_PID, "CloseEditor failed to close browser.", e);
            }

            // Clear the order
            try
            {
                m_form.orderBrowser.webBrowser.Url = null;
            }
            catch (Exception e)
            {
                Log.Error(REPEDIT_PID, "CloseEditor failed to clear the order tab.", e);
            }

            close_app_bar();

            if( m_DocumentManager != null  ) 
            {
                try
                {
                    m_DocumentManager.keyboardEvent -= new ReportingEventHandler(this.UI_Device_OnCommand);
                }
                catch (Exception e)
                {
                    Log.Error(REPEDIT_PID, "CloseEditor failed to unregister doc's keyboard event.", e);
                }
                m_DocumentManager.HyperlinkEvent -= new HyperlinkEventHandler(Document_HyperlinkEvent);
            }

            try
            {
                m_TemplateManager.CloseSession();
            }
            catch (Exception e)
            {
                Log.Error(REPEDIT_PID, "CloseEditor failed to close TemplateManager session.", e);
            }
            try
            {
                m_MultipleAccessionsManager.EndSession();
            }
            catch (Exception e)
            {
                Log.Error(REPEDIT_PID, "CloseEditor failed to close MultipleAccessionsManager session.", e);
            }

            close_audio();

            // The session state is reset last, so the steps above still see the edit mode, report
            // and study.
            m_initMode = EditorMode.NoReport;
            m_editedReport = null;
            m_currentStudy = null;
            m_uiInitialized = false;
            Log.Debug(REPEDIT_PID, "CloseEditor() exit");
        }

        protected virtual void close_app_bar()
        { 
        }

        public void CloseSession()
        {
            Log.Debug(REPEDIT_PID, "CloseSession() entered");
            if (m_TextEntryManager != null)
            {
                m_TextEntryManager.Dispose();
                m_TextEntryManager = null;
            }

            // Handlers are removed under the same flags they were presumably added under. Each
            // unsubscription is guarded by its own flag.
            if (m_SpoolerWatchDog != null)
            {
                if (m_bShowTransactionsNotifications)
                    m_SpoolerWatchDog.OnTransactionFailure -= m_SpoolerWatchDog_OnTransactionFailure;
                if (m_bShowTransactionsAlerts)
                {
                    m_SpoolerWatchDog.OnTransactionError -= m_SpoolerWatchDog_OnTransactionError;
                    m_SpoolerWatchDog.OnTransactionRetry -= m_SpoolerWatchDog_OnTransactionRetry;
                    m_SpoolerWatchDog.OnTransactionComplete -= m_SpoolerWatchDog_OnTransactionComplete;
                }
                if (m_bShowTransactionsCounter)
                    m_SpoolerWatchDog.OnTransactionsCountChanged -= m_SpoolerWatchDog_OnTransactionsCountChanged;
                
                m_SpoolerWatchDog.Dispose();
                m_SpoolerWatchDog = null;
            }

		    // The layout is flushed before close_editor clears the session state.
		    if (m_LayoutManager != null)
            {
                try
                {
                    m_LayoutManager.SaveLayout(DockingFormUtils.enSaveLayoutType.FLUSH);
                }
                catch (Exception e)
                {
                    Log.Error(REPEDIT_PID, "perform_async_sign failed to save layout.", e);
                }
            }

            close_editor();

			// Every manager created in this session gets its audio document closed and removed,
			// not only the current one.
			if( m_lstDocumentManagers != null )
			{
				foreach( DocumentManagerBase documentManagerInList in m_lstDocumentManagers )
				{
					if( documentManagerInList != null )
					{
						documentManagerInList.CloseAudioDocument();
						documentManagerInList.RemoveAudioDocument();
					}
				}
			}
            
            if (m_DocumentManager != null)
            {
                close_audio_document();
                m_DocumentManager.RemoveAudioDocument();
            }
            
            try
            {
                // Failing to remove the executer is only logged at debug level, so the rest of the
                // cleanup still runs.
                Workflow.Workflow.Instance.RemoveExecuter(m_iExecuterId);
            }
            catch (WorkflowException e)
            {
                Log.Debug(REPEDIT_PID, string.Format("Failed to remove executer id({0})",m_iExecuterId), e);
            }
            close_session();

            if (m_uiStates != null)
            {
                m_uiStates.UnRegisterListener(this);
            }
            if (m_keep_alive_document != null)
            {
                m_keep_alive_document.Close();
            }
            if (m_IEditor != null)
            {
                m_IEditor.Cleanup();
            }
            if (m_ITemplateEditor != null)
            {
                m_ITemplateEditor.Cleanup();
            }
            if (m_TemplateManager != null)
            {
                m_TemplateManager.Dispose();
                m_TemplateManager = null;
            }

            if (m_MultipleAccessionsManager != null)
            {
                m_MultipleAccessionsManager.Dispose();
                m_MultipleAccessionsManager = null;
            }

            if (m_LayoutManager != null)
            {
                m_LayoutManager.LayoutChangedEvent -= new LayoutManager.LayoutChangedEventHandler(m_LayoutManager_LayoutChangedEvent);
                m_LayoutManager.CloseSession();
                m_LayoutManager = null;
            }

            if (m_Browser != null)
            {
                m_Browser.EditorPrintingPressed -= m_Browser_EditorPrintingPressed;
            }

            if (m_form != null)
            {
                m_form.Uninitialize();
            }
            if (m_reportPrintPreviewDialog != null)
            {
                m_reportPrintPreviewDialog.Dispose();
            }
            if (m_session_context != null)
            {
                try
                {
                    m_session_context.UnRegisterListener((WL_ISessionContextListener)this);
                }
                catch (Exception e)
                {
                    Log.Error(REPEDIT_PID, "Cannot unregister WL listener", e);
                }
            }
            Log.Debug(REPEDIT_PID, "CloseSession() exit");
        }

		private void perform_close_session()
		{
            
		}

        /**
         * Should be called when closing the session
         */
        protected virtual void close_audio()
        {
            m_documentObjectInserter.OnInsertDocument -= new InsertDocumentEventHandler(OnInsertDocumentHandler);
        }

        /**
         * Should be called when closing the session.
         */
        protected virtual void close_session()
        {
        }

        //This method is called just before the UI of the editor is presented, 
        //it allows each workflow ISV to choose which commands to enable/disable in the edit toolbar
        protected virtual void InitLayout()
        {
            // backward compatibility
            BarModel.SetEnabled("reporting.toggle.protection", m_bAllowedToggleProtection);
            BarModel.SetEnabled("reporting.play", false);
            BarModel.SetEnabled("reporting.forward", false);
            BarModel.SetEnabled("reporting.rewind", false);
            BarModel.SetEnabled("reporting.stop", false);
            BarModel.SetEnabled("reporting.record", false);
        }
            
        protected virtual void init_layout() { }

        protected virtual void open_session() { }
        protected virtual void init_mic() { }
        protected virtual void init_recorder() { }

        

        // ######### IEditor ##########
        public void CopyKeyImages(RasterLayout layout)
        {
            Log.Debug(REPEDIT_PID, "CopyKeyImages started.");

            if (m_documentObjectInserter == null)
            {
                Log.Warning(REPEDIT_PID, "Document object inserter is null, cannot insert key images");
                return;
            }

            // The status-bar messages use 5000, and the alerts use 5. Both values are passed
            // through as they stand.
            Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_IMAGES_TO_EDITOR"), 5000);
            try
            {
                // Without advanced objects the document manager copies the images and an alert is
                // shown. With advanced objects the layout goes through the object inserter and
                // only the status bar reports completion.
                if (m_bEnableAdvancedObjectsInEditor == false)
                {
                    m_DocumentManager.CopyKeyImages(layout);
                    Talredex.Wnd_UiServices.Instance.ShowMessageAlert(Talredex.WND_ALERT_MSG_TYPE.WND_AM_INFO, 
                                                                         "IDS_COPY_KEY_IMAGES_ALERT",
                                                                         LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_IMAGES_COMPLETE"), 
                                                                         LanguageSupport.Instance.GetMsgString("IDS_COPY_KEY_IMAGES_ALERT"),
                                                                         5);

                }
                else
                {
                    m_documentObjectInserter.InsertRasterLayout(enDocumentField.KeyImages, layout);
                    Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_IMAGES_COMPLETE"), 5000);
                }
            }
            catch(Exception e)
            {
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_IMAGES_FAILED"), 5000);
                Log.Error(REPEDIT_PID, "Failed to copy key images", e);
            }
            finally
            {
                m_bKeyImagesCopied = true;
                BarModel.SetEnabled("reporting.remove.key.images", true);
            }
            Log.Debug(REPEDIT_PID, "CopyKeyImages ended.");
        }

        public void CopyReport(enDocumentField location, string report_data)
        {
            Log.Debug(REPEDIT_PID, "CopyReport started.");

            if (m_documentObjectInserter == null)
            {
                Log.Warning(REPEDIT_PID, "Document object inserter is null, cannot insert HTML data");
                return;
            }

            Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_REPORT_TO_EDITOR"), 5000);
            try
            {
                if (m_bEnableAdvancedObjectsInEditor == false)
                {
                    m_DocumentManager.CopyAnalysis(report_data);
                    Talredex.Wnd_UiServices.Instance.ShowMessageAlert(Talredex.WND_ALERT_MSG_TYPE.WND_AM_INFO, 
                                                                         "IDS_COPY_ANALYSIS_ALERT",
                                                                         LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_REPORT_TO_EDITOR_COMPLETE"), 
                                                                         LanguageSupport.Instance.GetMsgString("IDS_COPY_ANALYSIS_ALERT"),
                                                                         5);
                }
                else
                {
                    m_documentObjectInserter.InsertHtmlData(location, report_data);
                    Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_REPORT_TO_EDITOR_COMPLETE"), 5000);
                }
            }
            catch(Exception e)
            {
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_COPY_REPORT_TO_EDITOR_FAILED"), 5000);
                Log.Error(REPEDIT_PID, "Failed to copy HTML data", e);
            }
            finally
            {
                m_bAnalysisReportCopied = true;
                BarModel.SetEnabled("reporting.remove.vessel.report", true);
            }
            Log.Debug(REPEDIT_PID, "CopyReport ended.");
        }

        public void MasterTemplateChangedHandler()
        {
            if (m_DocumentManager != null)
            {
                m_DocumentManager.MasterTemplate = m_TemplateManager.CurrentMasterTemplate;
            }
        }

        // ######### IEditorApplication ##########
        public Form editorForm { get { return m_form; } }
        public Form templateEditorForm { get { return m_templateEditorForm; } }
        public EditorMode editorMode { get { return m_initMode; } }
        public bool uiInitialized { get { return m_uiInitialized; } }
        protected virtual bool IsAppendingReport
        {
            get
            {
                // A recovered session counts as appending when the session being recovered was in
                // addendum mode, whatever the current init mode is.
                return m_initMode == EditorMode.AppendReport ||
                       (m_recoveryHelper.RecoveryFrom != enRecoveryFrom.NONE && m_recoveryHelper.InitMode == EditorMode.AppendReport);
            }
        }
        
        protected virtual void init_completed()
        {
            // Support for Speech after audio (not only audio after Speech)
            // StartSpooler() must be called AFTER all initializations (DocumentManager, audio after Speech feature, etc).

            if (SpoolerProcess.Instance.Start() != Status.SUCCESS)
            { 
               Log.Error(REPEDIT_PID, "init_completed SpoolerProcess.Instance.Start() failed.");
            }

            m_bInitialized = EditorInitState.INITIALIZED;

            m_uiStates.InitializationFinished();
        }


        /// <summary>
        /// CurrentMasterTemplate property.
        /// </summary>
        protected virtual IMasterTemplate CurrentMasterTemplate
        {
            get { return m_TemplateManager.CurrentMasterTemplate; }
        }

        /// <summary>
        /// CurrentAddendumMasterTemplate property.
        /// </summary>
		protected virtual IAddendumMasterTemplate CurrentAddendumMasterTemplate
        {
            get { return m_TemplateManager.CurrentAddendumMasterTemplate; }
        }

        /// <summary>
        /// CurrentPreliminaryMasterTemplate property.
        /// </summary>
        protected virtual IPreliminaryMasterTemplate CurrentPreliminaryMasterTemplate
        {
            get { return m_TemplateManager.CurrentPreliminaryMasterTemplate; }
        }

        protected virtual void init_exclude_data_list()
        {
            // These tags are cleared when a new version is created, so the content data of the old
            // version is not carried into it.
            m_ExcludeDataList = new IOD_MsgWrapper();
            m_ExcludeDataList.SetTag("TAMAR_REPORT_TEXT_DATA", "");
            m_ExcludeDataList.SetTag("TAMAR_REPORT_XML_DATA", "");
            m_ExcludeDataList.SetTag("TAMAR_REPORT_WAV_DATA", "");
            m_ExcludeDataList.SetTag("TAMAR_REPORT_SYNC_DATA", "");
			m_ExcludeDataList.SetTag( "TAMAR_REPORT_SPEECH_META_DATA", "" );
			m_ExcludeDataList.SetTag( "TAMAR_REPORT_BODY_TEXT_DATA", "" );
			m_ExcludeDataList.SetTag( "TAMAR_REPORT_ADDENDUM_TEXT_DATA", "" );
        }

        /// <summary>
        /// Determines if save is allowed at this time.
        /// </summary>
        /// <returns>If true, then save is allowed at this time.</returns>
        protected virtual bool IsSaveAllowed()
        {
            // Saving needs both the workflow SAVE transition and a session that is not a
            // grace-period recovery session.
            return Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SAVE_TRNS)
                && !m_recoveryHelper.IsGracePeriodSession;
        }

        /// <summary>
        /// Verifies with the user that they want to dismiss changes
        /// and possibly not save.
        /// </summary>
        /// <returns>True if we should continue dismissing, false if the 
        /// user does not want to dismiss.</returns>
        private bool VerifySave()
        {
            // With the UI up, a missing document refuses the dismiss, and an unchanged document
            // allows it without asking. Before UI initialisation the document is not checked.
            if (m_uiInitialized)
            {
                IDocument document = m_DocumentManager.Document;
                if (document == null)
                {
                    return false;
                }

                if (document.IsUnchangedData())
                {
                    // report unchanged - no need to verify
                    return true;
                }
            }

            DialogResult result;
            // Once "always save" is set, no confirmation dialog is shown.
            if (m_bAlwaysSave)
            {
                return true;
            }
            result = m_ConfirmSaveDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Check in case of custom "always save" checkbox
                if (m_ConfirmSaveDialog.AlwaysSave)
                {
                    // Keep the settings in registry
                    m_up_manager.set_IntValue("reports\\editor\\always_save", 1);
                    m_bAlwaysSave = true;
                }

                // We are ready to dismiss
                return true;
            }
            return false;
        }

        private bool VerifyLinkedStudies()
        {
            bool bResult = true;

            if (this.m_MultipleAccessionsManager.LinkedInCurrentSession)
            {
                string strMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_SAVE_LINK_REPORT_ON_DISMISS");
                // nret starts at 0, so if the message box throws, the studies stay linked. Only a
                // returned 2 unlinks them. The dismiss always continues here.
                int nret = 0;

                try
                {
                    UIHelper.Instance.MessageBox(String.Empty, 0, strMessage, 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref nret);
                }
                catch
                {
                }

                if (nret == 2)
                {
                    this.m_MultipleAccessionsManager.UnlinkStudies();
                }
            }
            else if (this.m_MultipleAccessionsManager.LinkedStudiesModifiedSinceLastSave)
            {
                string strMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_REPORT_MODIFIED_ON_DISMISS");
                // nret starts at 1, so if the message box throws, the linked-study changes are
                // reverted and the dismiss goes ahead. Any other answer cancels the dismiss.
                int nret = 1;

                try
                {
                    UIHelper.Instance.MessageBox(String.Empty, 0, strMessage, 3, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref nret);
                }
                catch
                {
                }

                if (nret == 1)
                {
                    this.m_MultipleAccessionsManager.RevertLinkedStudiesChanges();
                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }
        

        #endregion protected methods

    }
}
