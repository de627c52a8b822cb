/*
 * Routes the reporting editor's ribbon and workflow commands to the actions they trigger. Those
 * actions include template and macro insertion, print preview, settings, key-image removal, local
 * save and load, and the browser dock panel. HandleCommand dispatches each cmdId to a private
 * action and marks it handled; it then passes unhandled or broadcast commands on to m_Handler,
 * which also owns the shared BarModel and Producer. StateChanged, OperationStarted and
 * OperationFinished recompute which ribbon buttons are enabled from the application state and from
 * the m_bKeyImagesCopied and m_bAnalysisReportCopied flags, which the removal actions clear.
 * InitHandler must run before commands flow, because it wires the sub-managers to the same bar
 * model and makes this editor their producer.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using LNGM;

namespace REPEDIT
{
    public abstract partial class EditorBase
    {
        /// <summary>
        /// Inserts a named template through m_documentObjectInserter. The two flags pass through
        /// unchanged: HandleCommand sends true/true for the normal insert and false/false for the
        /// "for editing" variant. An insertion failure is logged and swallowed, so the exit log
        /// line is still written; the no-args path returns before that line.
        /// </summary>
        private void HandleInsertTemplate(object sender, EventArgs e, bool bReplaceTags, bool bApplyColorCoding)
        {
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertTemplate started.");
            TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
            if (args == null)
            {
                // The ribbon's insert names no template: the one chosen in the templates pane goes in.
                m_form.TemplateControl.InsertChosen();
                return;
            }
            try
            {
                m_documentObjectInserter.InsertTemplate(args.templateName, bReplaceTags, bApplyColorCoding);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Failed to insert template", ex);
            }
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertTemplate exit.");
        }

        /// <summary>
        /// Inserts a named macro (auto text) and then returns focus to the editor. While inserting
        /// it switches off document screen updating so the insertion is not redrawn step by step.
        /// An insertion failure is only logged.
        /// </summary>
        private void HandleInsertAutoText(object sender, EventArgs e, bool bReplaceTags, bool bApplyColorCoding)
        {
            TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
            if (args == null)
            {
                // The ribbon's insert names no macro: the one chosen in the macros pane goes in.
                m_form.AutoTextsControl.InsertChosen();
                return;
            }
            // Records whether screen updating was switched off here, so the finally block turns it
            // back on only in that case; with the form hidden, ScreenUpdating is never touched.
            bool screenUpdatingDisabled = false;
            if (m_form.Visible)
            {
                screenUpdatingDisabled = true;
                m_DocumentManager.Document.ScreenUpdating = false;
            }
            try
            {
                try
                {
                    m_documentObjectInserter.InsertAutoText(args.templateName, bReplaceTags, bApplyColorCoding);
                    // Runs only after a successful insert, because an exception skips straight to
                    // the catch.
                    restore_editor_focus();
                }
                catch (Exception ex)
                {
                    Infra.Log.Error(Infra.PackageID.REPEDIT, "Failed to insert auto text", ex);
                }
            }
            finally
            {
                if (screenUpdatingDisabled)
                {
                    m_DocumentManager.Document.ScreenUpdating = true;
                }
            }
        }

        /// <summary>
        /// Looks up the named template in the container carried by the event args and replaces the
        /// report with it. bReplaceTags comes from the caller, while the third argument to
        /// replace_template is always true. If the name is not found, it only logs.
        /// </summary>
        private void HandleInsertCommunityTemplate(EventArgs e, bool bReplaceTags)
        {
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityTemplate started.");
            TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
            if (args != null)
            {
                REPINFRA.ITemplateBase template = args.templateContainer.Find(args.templateName);
                if (template != null)
                {
                    replace_template(template as REPINFRA.IDocumentTemplate, bReplaceTags, true);
                    // After a community template replaces the report, "save current template" is
                    // disabled and the community UI is refreshed.
                    BarModel.SetEnabled("reporting.save.current.template", false);
                    m_TemplateManager.RefreshCommunityUI();
                }
                else
                {
                    Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityTemplate Cannot find template with name \"" + args.templateName + "\"");
                }
            }
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityTemplate exit.");
        }

        /// <summary>
        /// Inserts a named community macro at the active document's selection through the
        /// document's default inserter. If the document or selection is missing it logs an error
        /// and inserts nothing.
        /// </summary>
        private void HandleInsertCommunityAutoText(EventArgs e, bool bReplaceTags, bool bApplyColorCoding)
        {
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityAutoText started.");
            TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
            if (args != null)
            {
                // A direct cast rather than "as": a null Find result stays null and reaches the
                // else branch below.
                REPINFRA.IAutoTextTemplate autoText = (REPINFRA.IAutoTextTemplate)args.templateContainer.Find(args.templateName);
                if (autoText != null)
                {
                    bool screenUpdatingDisabled = false;
                    if (m_form.Visible)
                    {
                        screenUpdatingDisabled = true;
                        m_DocumentManager.Document.ScreenUpdating = false;
                    }
                    try
                    {
                        try
                        {
                            REPINFRA.IDocument document = m_IEditor.ActiveDocument;
                            if (document == null)
                            {
                                Infra.Log.Error(Infra.PackageID.REPEDIT, "HandleInsertCommunityAutoText document is null.");
                                // Returning here still runs the outer finally, so screen updating
                                // is restored even when nothing was inserted.
                                return;
                            }
                            REPINFRA.IRange selection = document.Selection;
                            if (selection == null)
                            {
                                Infra.Log.Error(Infra.PackageID.REPEDIT, "HandleInsertCommunityAutoText selection is null.");
                                return;
                            }
                            // The inserter carries the tag-replacement and color-coding choices;
                            // HandleCommand passes false for tags and true for color coding.
                            REPINFRA.IAutoTextInserter inserter = document.GetDefaultInserter(bReplaceTags, bApplyColorCoding);
                            autoText.InsertAutoText(inserter);
                            restore_editor_focus();
                        }
                        catch (Exception ex)
                        {
                            Infra.Log.Error(Infra.PackageID.REPEDIT, "Failed to insert community auto text", ex);
                        }
                    }
                    finally
                    {
                        if (screenUpdatingDisabled)
                        {
                            m_DocumentManager.Document.ScreenUpdating = true;
                        }
                    }
                }
                else
                {
                    Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityAutoText Cannot find autotext with name \"" + args.templateName + "\"");
                }
            }
            Infra.Log.Info(Infra.PackageID.REPEDIT, "HandleInsertCommunityAutoText exit.");
        }

        /// <summary>
        /// Virtual so a derived editor can change how focus goes back to the editor after an
        /// insertion; the base just delegates to m_IEditor.
        /// </summary>
        protected virtual void restore_editor_focus()
        {
            m_IEditor.RestoreFocus();
        }

        /// <summary>
        /// Recomputes the enabled state of the reporting buttons from the application state. "Study
        /// selected" and "study loaded" both count as having a study for save, template and clear.
        /// Example: with state WL_APP_STUDY_LOADED, m_initMode AppendReport and a default template
        /// present, "reporting.default.template" and "reporting.add.template" are disabled because
        /// of addendum mode, while "reporting.clear.report" stays enabled.
        /// </summary>
        public void StateChanged(WLLib.WL_ApplicationState state)
        {
            bool studySelected = state == WLLib.WL_ApplicationState.WL_APP_STUDY_SELECTED;
            bool studyLoaded = state == WLLib.WL_ApplicationState.WL_APP_STUDY_LOADED;
            bool addendumMode = m_initMode == REPINFRA.EditorMode.AppendReport;
            // Any nonzero allowed template scope permits adding templates; zero disables
            // "reporting.add.template" whatever the state.
            bool templateScopeAllowed = Infra.SecurityInterface.Instance.AllowedTemplateScope != 0;
            BarModel.SetEnabled("reporting.load.study", studySelected);
            BarModel.SetEnabled("reporting.copy.key.images", studyLoaded);
            // The remove buttons need both a loaded study and a copy made earlier; RemoveKeyImages
            // and RemoveAnalysisReport clear these flags.
            BarModel.SetEnabled("reporting.remove.key.images", studyLoaded && m_bKeyImagesCopied);
            BarModel.SetEnabled("reporting.copy.vessel.report", studyLoaded);
            BarModel.SetEnabled("reporting.remove.vessel.report", studyLoaded && m_bAnalysisReportCopied);
            BarModel.SetEnabled("reporting.save", (studyLoaded || studySelected) && IsSaveAllowed());
            BarModel.SetEnabled("reporting.insert.normal.template", studyLoaded || studySelected);
            BarModel.SetEnabled("reporting.default.template", (studyLoaded || studySelected) && m_TemplateManager.TemplateContainer.DefaultTemplate != null && !addendumMode);
            BarModel.SetEnabled("reporting.add.template", templateScopeAllowed && (studyLoaded || studySelected) && !addendumMode);
            BarModel.SetEnabled("reporting.clear.report", studyLoaded || studySelected);
        }

        /// <summary>
        /// Disables the study and report buttons, plus the workflow bar's load-and-dictate, for as
        /// long as a workflow operation runs; OperationFinished restores them.
        /// </summary>
        public void OperationStarted(WLLib.WL_OperationType op)
        {
            BarModel.SetEnabled("reporting.load.study", false);
            m_WorkflowBarModel.SetEnabled("scn.load.and.dictate", false);
            BarModel.SetEnabled("reporting.copy.key.images", false);
            BarModel.SetEnabled("reporting.remove.key.images", false);
            BarModel.SetEnabled("reporting.copy.vessel.report", false);
            BarModel.SetEnabled("reporting.remove.vessel.report", false);
            BarModel.SetEnabled("reporting.save", false);
            BarModel.SetEnabled("reporting.insert.normal.template", false);
            BarModel.SetEnabled("reporting.default.template", false);
            BarModel.SetEnabled("reporting.clear.report", false);
        }

        public void OperationFinished(WLLib.WL_OperationType op, int bSuccess, int reason_code, string reason_str)
        {
            // Rebuilds the button states from the current application state rather than restoring
            // what they were before OperationStarted.
            StateChanged(m_uiStates.state);
            m_WorkflowBarModel.SetEnabled("scn.load.and.dictate", true);
            // Warns only when a report is open (mode is not NoReport), the finished operation
            // added images, and the session now spans several patients (IsMultiPatient == 1).
            if (m_initMode != REPINFRA.EditorMode.NoReport && op == WLLib.WL_OperationType.WL_OP_ADD_IMAGES && m_session_context.IsMultiPatient == 1)
            {
                Infra.Log.Warning(Infra.PackageID.REPEDIT, "Add Images results in multiple patients during dictation session.");
                try
                {
                    int result = 0;
                    UIHelper.Instance.MessageBox(LanguageSupport.Instance.GetGeneralString("IDS_REP_MULTIPLE_STUDIES_WARNING_TITLE"), 0, LanguageSupport.Instance.GetMsgString("IDS_REP_MULTIPLE_STUDIES_WARNING"), 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref result);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Completes initialization once the workflow bar model exists. If m_WorkflowBarModel is
        /// still null, it subscribes to m_Handler's InitButtonsEvent and returns, and that event
        /// calls back here later.
        /// </summary>
        public void InitializationFinished()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "InitializationFinished() started.");
            if (m_WorkflowBarModel == null)
            {
                m_Handler.InitButtonsEvent += new EventHandler(m_Handler_InitButtonsEvent);
                return;
            }
            m_WorkflowBarModel.SetEnabled("scn.load.and.dictate", true);
            if (m_uiStates != null)
            {
                WLLib.WL_ApplicationState state = m_uiStates.state;
                // Dictation buttons are updated only in the idle and study-loaded states; other
                // states leave them as they are.
                if (state == WLLib.WL_ApplicationState.WL_APP_IDLE || state == WLLib.WL_ApplicationState.WL_APP_STUDY_LOADED)
                {
                    UpdateDictationButtons(true);
                }
            }
        }

        /// <summary>
        /// Moves to the form's UI thread with BeginInvoke when raised from another thread, and then
        /// runs initialization there.
        /// </summary>
        private void m_Handler_InitButtonsEvent(object sender, EventArgs e)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new EventHandler(m_Handler_InitButtonsEvent), new object[] { sender, e });
                return;
            }
            // Unsubscribes before calling InitializationFinished. If the bar model is still null,
            // that call subscribes again, so there is never more than one subscription. A new
            // delegate with the same target and method removes the existing one.
            m_Handler.InitButtonsEvent -= new EventHandler(m_Handler_InitButtonsEvent);
            InitializationFinished();
        }

        /// <summary>
        /// Dispatches a command by cmdId. Most cases set e.handled; "scn.activate", the two
        /// resume-stage commands and the CRN notification do not. Those, like any unknown cmdId,
        /// also reach m_Handler at the end. Example: "reporting.save" runs OnSave, sets handled,
        /// and reaches m_Handler only if e.IsBroadcast is true.
        /// </summary>
        public virtual void HandleCommand(object o, REPINFRA.BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                case "reporting.insert.normal.template":
                    OnInsertNormalTemplate();
                    e.handled = true;
                    break;
                case "reporting.clear.report":
                    OnClearReport(e);
                    e.handled = true;
                    break;
                case "reporting.save":
                    OnSave();
                    e.handled = true;
                    break;
                case "reporting.what.can.i.say":
                    OnWCIS();
                    e.handled = true;
                    break;
                case "reporting.default.template":
                    OnInsertDefaultTemplate();
                    e.handled = true;
                    break;
                case "reporting.insert.template":
                    HandleInsertTemplate(o, e, true, true);
                    e.handled = true;
                    break;
                case "reporting.insert.macro":
                    HandleInsertAutoText(o, e, true, true);
                    e.handled = true;
                    break;
                case "reporting.insert.template.for.editing":
                    HandleInsertTemplate(o, e, false, false);
                    e.handled = true;
                    break;
                case "reporting.insert.macro.for.editing":
                    HandleInsertAutoText(o, e, false, false);
                    e.handled = true;
                    break;
                case "reporting.tools.save.local":
                    SaveLocal();
                    e.handled = true;
                    break;
                case "reporting.load.local":
                    LoadLocal();
                    e.handled = true;
                    break;
                case "reporting.tools.resume.async.stage":
                    resume_async_stage(e as ResumeAsyncStageArgs);
                    e.handled = true;
                    break;
                case "reporting.toggle.protection":
                    // Toggling protection is skipped when no document is open, but the command is
                    // still marked handled.
                    if (m_DocumentManager.Document != null)
                    {
                        m_DocumentManager.Document.ToggleProtection();
                    }
                    e.handled = true;
                    break;
                case "workflow.sign.complete":
                    handle_sign_complete(o, e as DocumentManagerBase.SignEventArgs);
                    e.handled = true;
                    break;
                case "workflow.close.complete":
                    handle_close_complete(o, e as DocumentManagerBase.CloseEventArgs);
                    e.handled = true;
                    break;
                case "workflow.save.complete":
                    handle_save_complete(o, e as DocumentManagerBase.SavedEventArgs);
                    e.handled = true;
                    break;
                case "scn.activate":
                    handle_scene_activate();
                    break;
                case "reporting.tools.resume.error.stage":
                    continue_close_editor_on_error_imp();
                    break;
                case "reporting.tools.resume.template.stage":
                    replace_template(o, e as AsyncStageArgs);
                    break;
                case "reporting.add.template":
                    save_template();
                    e.handled = true;
                    break;
                case "reporting.save.current.template":
                    save_current_template();
                    e.handled = true;
                    break;
                case "reporting.edit.report":
                    EditReport();
                    e.handled = true;
                    break;
                case "reporting.new.report":
                    NewReport();
                    e.handled = true;
                    break;
                case "speech.insert.document":
                    {
                        REPINFRA.InsertDocumentArgs insertArgs = e as REPINFRA.InsertDocumentArgs;
                        replace_template(insertArgs.DocumentTemplate, insertArgs.IsReplaceTags, insertArgs.IsApplyColorCoding);
                        e.handled = true;
                        break;
                    }
                case "reporting.insert.community.template":
                    HandleInsertCommunityTemplate(e, false);
                    e.handled = true;
                    break;
                case "reporting.insert.community.autotext":
                    HandleInsertCommunityAutoText(e, false, true);
                    e.handled = true;
                    break;
                case "reporting.template.editor.form.run":
                    RunEditorForm();
                    e.handled = true;
                    break;
                case "reporting.print.preview":
                    RunInternalPrintPreview();
                    e.handled = true;
                    break;
                case "reporting.application.settings":
                    RunApplicationSettings();
                    e.handled = true;
                    break;
                case "reporting.failed.reports.monitor":
                    ShowFailedReportsMonitor();
                    e.handled = true;
                    break;
                case "reporting.remove.key.images":
                    RemoveKeyImages();
                    e.handled = true;
                    break;
                case "reporting.remove.vessel.report":
                    RemoveAnalysisReport();
                    e.handled = true;
                    break;
                case "reporting.create.report.without.study":
                    CreateReportWithoutStudy();
                    e.handled = true;
                    break;
                case "reporting.sign.immediate":
                    ToggleSignImmediate();
                    e.handled = true;
                    break;
                case "reporting.add.reporting.crn.notification":
                    AddReportingCrnEvent();
                    break;
            }
            // Broadcast commands go to m_Handler even when this editor handled them, so the
            // sub-managers see them too.
            if (!e.handled || e.IsBroadcast)
            {
                m_Handler.HandleCommand(o, e);
            }
        }

        /// <summary>
        /// Flips the document manager's sign-immediate setting and then sets the ribbon check from
        /// the manager's resulting value, so the check follows the manager rather than a local
        /// flag.
        /// </summary>
        private void ToggleSignImmediate()
        {
            if (m_DocumentManager != null)
            {
                m_DocumentManager.ToggleSignImmediate();
                BarModel.SetChecked("reporting.sign.immediate", m_DocumentManager.SignImmediate);
                return;
            }
            Infra.Log.Error(Infra.PackageID.REPEDIT, "ToggleSignImmediate document manager is null.");
        }

        /// <summary>
        /// Shows the failed spool transactions in a modal dialog. The spooler watchdog is stopped
        /// while the dialog is up and restarted in the finally block, even if loading or showing
        /// fails.
        /// </summary>
        private void ShowFailedReportsMonitor()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "ShowFailedReportsMonitor started.");
            try
            {
                try
                {
                    m_SpoolerWatchDog.Stop();
                    BindingList<SpoolTransactionForAlert> failedTransactions = Spooler.Instance.GetAllTransactionsFailureList();
                    // The using block disposes the notification form once ShowDialog returns.
                    using (SpoolerNotificationForm notificationForm = new SpoolerNotificationForm(m_IEditor))
                    {
                        notificationForm.DataSource = failedTransactions;
                        notificationForm.ApplyFilter();
                        notificationForm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    Infra.Log.Error(Infra.PackageID.REPEDIT, "ShowFailedReportsMonitor failed.", ex);
                }
            }
            finally
            {
                m_SpoolerWatchDog.Start();
                Infra.Log.Debug(Infra.PackageID.REPEDIT, "ShowFailedReportsMonitor ended.");
            }
        }

        /// <summary>
        /// Opens the application settings dialog for the current user and group. On OK, it
        /// reinitializes the component infrastructure with configurations built for the USER role
        /// and then reapplies editor-specific settings. On cancel, nothing is rebuilt.
        /// </summary>
        private void RunApplicationSettings()
        {
            string groupName = ((SECMCOMLib.IUserDetails)m_secm_if.GetUserDetails()).GroupName();
            string loginName = ((SECMCOMLib.IUserDetails)m_secm_if.GetUserDetails()).LoginName();
            EditorConfigurationBuilder editorConfigurationBuilder = new EditorConfigurationBuilder();
            ApplicationConfigurationBuilder applicationConfigurationBuilder = new ApplicationConfigurationBuilder();
            REPCFG.ApplicationSettingsForm settingsForm = new REPCFG.ApplicationSettingsForm(editorConfigurationBuilder, loginName, groupName);
            // The component infrastructure is told about the form before it is shown and again
            // once it has been disposed.
            REPINFRA.ComponentInfra.Instance.ApplicationSettingsOpening(settingsForm);
            settingsForm.ShowInTaskbar = false;
            if (settingsForm.ShowDialog() == DialogResult.OK)
            {
                REPINFRA.ComponentInfra.Instance.Initialize(editorConfigurationBuilder.BuildEditorConfiguration(REPINFRA.ConfigurationUserRole.USER, loginName, groupName), new EditorLanguage(), new EditorUserInterface(m_UI), applicationConfigurationBuilder.BuildApplicationConfiguration());
                update_editor_configuration();
            }
            settingsForm.Dispose();
            REPINFRA.ComponentInfra.Instance.ApplicationSettingsClosed(settingsForm);
        }

        /// <summary>
        /// Shows the "sign immediate" button only when the configured workflow grace period is
        /// positive. Example: a grace period of 0 hides it, and 30 shows it.
        /// </summary>
        protected virtual void update_editor_configuration()
        {
            if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod > 0)
            {
                BarModel.SetVisible("reporting.sign.immediate", true);
                return;
            }
            BarModel.SetVisible("reporting.sign.immediate", false);
        }

        /// <summary>
        /// Prints or previews report data coming from the browser. With quick printing it prints
        /// straight away and skips the preview dialog.
        /// </summary>
        private void m_Browser_EditorPrintingPressed(bool bQuickPrinting, System.Windows.Forms.Form browserParentForm, Infra.RawData data)
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "Entered EditorPrintingPressed");
            InitPrintPreviewDialog();
            m_reportPrintPreviewDialog.PrepareExportedReport(data, browserParentForm);
            if (bQuickPrinting)
            {
                m_reportPrintPreviewDialog.Print(null);
                return;
            }
            m_reportPrintPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Builds a processing document for print preview and shows it with a master template. If
        /// the report carries its own master template, that one is used and the preview's change
        /// path is not taken. Otherwise the editor's current master template is used. Errors are
        /// logged and reported in a message box, and the processing document is disposed in the
        /// finally block.
        /// </summary>
        private void RunInternalPrintPreview()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RunInternalPrintPreview started.");
            REPINFRA.IProcessingDocument processingDocument = null;
            try
            {
                try
                {
                    processingDocument = PreparePrintPreviewDocument();
                    // The default data is the current master template, or empty data when there is
                    // none; the call below replaces it through ref when the report has its own.
                    Infra.RawData masterTemplateData = CurrentMasterTemplate == null ? Infra.RawData.Empty : CurrentMasterTemplate.data;
                    string masterTemplateName = string.Empty;
                    bool reportHasMasterTemplate = m_DocumentManager.GetMasterTemplateFromReport(m_DocumentManager.Report, ref masterTemplateData, ref masterTemplateName);
                    InitPrintPreviewDialog();
                    // True only if a multiple-accessions manager exists and reports a linked
                    // study; otherwise false.
                    bool isLinkedStudy = m_MultipleAccessionsManager != null && m_MultipleAccessionsManager.IsLinkedStudy();
                    if (reportHasMasterTemplate)
                    {
                        m_reportPrintPreviewDialog.PrepareInternalReportNoMTChange(processingDocument, m_TemplateManager.MasterTemplateContainer, masterTemplateData, m_form, m_IEditor.ActiveDocument.HasColorCoding, m_DocumentManager.DataKeyImages, m_DocumentManager.DataAnalysisReport, isLinkedStudy);
                    }
                    else
                    {
                        m_reportPrintPreviewDialog.PrepareInternalReport(processingDocument, m_TemplateManager.MasterTemplateContainer, CurrentMasterTemplate, m_form, m_IEditor.ActiveDocument.HasColorCoding, m_DocumentManager.DataKeyImages, m_DocumentManager.DataAnalysisReport, isLinkedStudy);
                    }
                    m_reportPrintPreviewDialog.ShowDialog();
                }
                catch (Exception ex)
                {
                    Infra.Log.Error(Infra.PackageID.REPEDIT, "RunPrintPreview failed:", ex);
                    try
                    {
                        int result = 0;
                        UIHelper.Instance.MessageBox(LanguageSupport.Instance.GetGeneralString("IDS_REP_PRINT_PREVIEW_DIALOG_TITLE"), 0, LanguageSupport.Instance.GetMsgString("IDS_REP_PRINT_PREVIEW_ERROR"), 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref result);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                // Disposed through an explicit IDisposable cast; the cast throws if the document
                // does not implement IDisposable.
                if (processingDocument != null)
                {
                    ((IDisposable)processingDocument).Dispose();
                }
            }
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RunInternalPrintPreview ended.");
        }

        /// <summary>
        /// "What can I say": shows the commands the user can give, the reporting ribbon's commands.
        /// </summary>
        protected virtual void OnWCIS()
        {
            int result = 0;
            // Joins the ribbon's command texts one per line into an informational message box with
            // an empty title.
            UIHelper.Instance.MessageBox(string.Empty, 0, string.Join(Environment.NewLine, m_form.Ribbon.CommandTexts), 0, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref result);
        }

        /// <summary>
        /// Creates the print preview form on first use and reuses it afterwards. Creating it only
        /// once also keeps the master-template event subscribed a single time.
        /// </summary>
        private void InitPrintPreviewDialog()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "Entered InitPrintPreviewDialog");
            if (m_reportPrintPreviewDialog == null)
            {
                m_reportPrintPreviewDialog = new ReportPrintPreviewForm(m_form, cfgEditorPath);
                m_reportPrintPreviewDialog.OnChangedMasterTemplateEvent += new ReportPrintPreviewForm.OnChangedMasterTemplate(reportPrintPreviewDialog_OnChangedMasterTemplateEvent);
            }
        }

        /// <summary>
        /// Passes the master template chosen in the preview to the template manager. If the preview
        /// is open, it then reloads the preview from CurrentMasterTemplate, keeping the document's
        /// color-coding setting.
        /// </summary>
        private void reportPrintPreviewDialog_OnChangedMasterTemplateEvent(REPINFRA.IMasterTemplate selectedMT)
        {
            m_TemplateManager.ChooseMasterTemplate(selectedMT);
            if (m_reportPrintPreviewDialog != null && m_reportPrintPreviewDialog.Visible)
            {
                m_reportPrintPreviewDialog.UpdateMasterTemplate(CurrentMasterTemplate.data, true, m_IEditor.ActiveDocument.HasColorCoding);
            }
        }

        protected REPINFRA.IProcessingDocument PreparePrintPreviewDocument()
        {
            return m_DocumentManager.CreateProcessingDocumentForPrintPreview();
        }

        /// <summary>
        /// Shows the template editor form modally. Its visibility changes are forwarded to the
        /// template manager by the handler below.
        /// </summary>
        private void RunEditorForm()
        {
            m_templateEditorForm.ShowDialog();
        }

        private void templateEditorForm_VisibleChanged(object sender, EventArgs e)
        {
            if (m_templateEditorForm != null && m_TemplateManager != null)
            {
                m_TemplateManager.OnTemplateEditorVisibleChanged(m_templateEditorForm.Visible);
            }
        }

        /// <summary>
        /// Removes key images from the active document and reports progress in the status bar. The
        /// copied flag and the remove button are cleared even when no document is active. On
        /// failure only the failure message is shown, and the flag and button stay as they were.
        /// </summary>
        protected void RemoveKeyImages()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RemoveKeyImages started.");
            Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_IMAGES_FROM_EDITOR"), 5000);
            try
            {
                REPINFRA.IDocument document = m_IEditor.ActiveDocument;
                if (document != null)
                {
                    document.RemoveKeyImages();
                }
                m_bKeyImagesCopied = false;
                BarModel.SetEnabled("reporting.remove.key.images", false);
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_IMAGES_FROM_EDITOR_COMPLETE"), 5000);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveKeyImages failed:", ex);
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_IMAGES_FROM_EDITOR_FAILED"), 5000);
            }
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RemoveKeyImages ended.");
        }

        /// <summary>
        /// Does the same for the vessel analysis report: it removes it from the active document,
        /// clears m_bAnalysisReportCopied and disables its remove button, and on failure shows the
        /// failure message with the state unchanged.
        /// </summary>
        protected void RemoveAnalysisReport()
        {
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RemoveAnalysisReport started.");
            Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_REPORT_FROM_EDITOR"), 5000);
            try
            {
                REPINFRA.IDocument document = m_IEditor.ActiveDocument;
                if (document != null)
                {
                    document.RemoveAnalysisReport();
                }
                m_bAnalysisReportCopied = false;
                BarModel.SetEnabled("reporting.remove.vessel.report", false);
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_REPORT_FROM_EDITOR_COMPLETE"), 5000);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveAnalysisReport failed:", ex);
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_REPORT_FROM_EDITOR_FAILED"), 5000);
            }
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "RemoveAnalysisReport ended.");
        }

        /// <summary>
        /// Stored on m_Handler, so this editor, the handler and the sub-managers given BarModel in
        /// InitHandler all update the same bar model.
        /// </summary>
        public WNDM.WNDM_DefaultBarModel BarModel
        {
            get { return m_Handler.BarModel; }
            set { m_Handler.BarModel = value; }
        }

        public REPINFRA.IBaseProducer Producer
        {
            get { return m_Handler.Producer; }
            set { m_Handler.Producer = value; }
        }

        public void AddHandler(REPINFRA.IBaseHandler handler)
        {
            m_Handler.AddHandler(handler);
        }

        /// <summary>
        /// Wires the handler chain. m_Handler is initialized and this editor becomes its producer.
        /// Then each sub-manager is added to the handler, given the same bar model, given this
        /// editor as producer, and initialized, in a fixed order. Each manager gets its bar model
        /// and producer before its own InitHandler runs.
        /// </summary>
        public void InitHandler()
        {
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "InitHandler() started.");
            m_Handler.InitHandler();
            Producer = this;
            AddHandler(m_TemplateManager);
            m_TemplateManager.BarModel = BarModel;
            m_TemplateManager.Producer = this;
            m_TemplateManager.InitHandler();
            AddHandler(m_LayoutManager);
            m_LayoutManager.BarModel = BarModel;
            m_LayoutManager.Producer = this;
            m_LayoutManager.InitHandler();
            AddHandler(m_statusManager);
            m_statusManager.BarModel = BarModel;
            m_statusManager.Producer = this;
            m_statusManager.InitHandler();
            AddHandler(m_MultipleAccessionsManager);
            m_MultipleAccessionsManager.BarModel = BarModel;
            m_MultipleAccessionsManager.Producer = this;
            m_MultipleAccessionsManager.InitHandler();
            AddHandler(m_TextEntryManager);
            m_TextEntryManager.BarModel = BarModel;
            m_TextEntryManager.Producer = this;
            m_TextEntryManager.InitHandler();
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "InitHandler() ended.");
        }

        /// <summary>
        /// Treats the selected study as the edited one when either its study instance UID or its
        /// accession number matches; the warning is logged only when both differ.
        /// </summary>
        public void Browse(Infra.IOD_MsgWrapper selected_study, bool exclude_selected)
        {
            string editedStudyUid = m_editedReport.GetTag("STUDY_INSTANCE_UID");
            string editedAccession = m_editedReport.GetTag("ACCESSION_NUMBER");
            string selectedStudyUid = selected_study.GetTag("STUDY_INSTANCE_UID");
            string selectedAccession = selected_study.GetTag("ACCESSION_NUMBER");
            if (editedStudyUid != selectedStudyUid && editedAccession != selectedAccession)
            {
                Infra.Log.Warning(Infra.PackageID.REPEDIT, "Browse not allowed to show other patients reports.");
            }
            ToggleBrowser();
        }

        /// <summary>
        /// Browses a study in the browser dock panel. If the browser control is not loaded yet, the
        /// panel is shown first; otherwise it is shown after browsing, so ShowBrowser runs exactly
        /// once either way. Layout is suspended while m_Browser browses.
        /// </summary>
        public void Browse(string AccessionNumber, string StudyInstanceUID, string PatientID, bool bFocusOrder)
        {
            DockPanel panel = m_form.dockingForm.GetPanel(REPUI.BrowserControl.GUID);
            if (panel == null)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Browse failed to locate browser panel.");
                return;
            }
            bool shownBeforeBrowse = false;
            if (!m_form.browserControl.IsLoaded)
            {
                ShowBrowser();
                shownBeforeBrowse = true;
            }
            m_form.SuspendLayout();
            m_Browser.Browse(AccessionNumber, StudyInstanceUID, bFocusOrder, m_form.browserControl);
            m_form.ResumeLayout();
            if (!shownBeforeBrowse)
            {
                ShowBrowser();
            }
        }

        public void CloseBrowser()
        {
            m_Browser.Close(m_form.browserControl);
        }

        /// <summary>
        /// Reports false, with an error log, when the browser panel cannot be found; otherwise true
        /// only for DockVisibility.Visible.
        /// </summary>
        public bool IsBrowserVisible
        {
            get
            {
                DockPanel panel = m_form.dockingForm.GetPanel(REPUI.BrowserControl.GUID);
                if (panel == null)
                {
                    Infra.Log.Error(Infra.PackageID.REPEDIT, "IsVisible failed to locate browser panel.");
                    return false;
                }
                return panel.Visibility == DockVisibility.Visible;
            }
        }

        /// <summary>
        /// Shows the browser panel, gives it focus, and also shows the editor form if it is hidden,
        /// because the panel lives inside that form.
        /// </summary>
        public void ShowBrowser()
        {
            DockPanel panel = m_form.dockingForm.GetPanel(REPUI.BrowserControl.GUID);
            if (panel == null)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Show failed to locate browser panel.");
                return;
            }
            panel.Show();
            panel.Focus();
            if (!m_form.Visible)
            {
                m_form.Show();
            }
        }

        public void HideBrowser()
        {
            DockPanel panel = m_form.dockingForm.GetPanel(REPUI.BrowserControl.GUID);
            if (panel == null)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Hide failed to locate browser panel.");
                return;
            }
            // Hides the panel at once rather than with an animated auto-hide.
            panel.HideImmediately();
        }

        public void ToggleBrowser()
        {
            DockPanel panel = m_form.dockingForm.GetPanel(REPUI.BrowserControl.GUID);
            if (panel == null)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Hide failed to locate browser panel.");
                return;
            }
            // A panel that is visible or holds focus counts as open and is hidden; any other panel
            // is shown.
            if (panel.Visible || panel.ContainsFocus)
            {
                HideBrowser();
                return;
            }
            ShowBrowser();
        }

        /// <summary>
        /// Backing delegates for the four events below; the accessors add and remove subscribers on
        /// them.
        /// </summary>
        private EventHandler af;
        private EventHandler ag;
        private REPINFRA.ContextMenuEventHandler ah;
        private REPINFRA.HyperlinkEventHandler ai;

        public event EventHandler BrowserShown
        {
            // Synchronized locks the instance for each add and remove, so concurrent subscriptions
            // to these events are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { af += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { af -= value; }
        }

        public event EventHandler BrowserHidden
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ag += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ag -= value; }
        }

        public event REPINFRA.ContextMenuEventHandler ContextMenuEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ah += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ah -= value; }
        }

        public event REPINFRA.HyperlinkEventHandler HyperlinkEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ai += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ai -= value; }
        }

        public System.Windows.Forms.Form Form
        {
            get { return m_form; }
        }

        public void InitBrowser(object o)
        {
        }

        public string UICFGPath
        {
            set { }
        }

        /// <summary>
        /// Raises ProduceClickEvent when it has subscribers; with none, the click is dropped.
        /// </summary>
        public void ProduceClick(WNDM.WNDM_UiEventArgs args)
        {
            if (ProduceClickEvent != null)
            {
                ProduceClickEvent(this, args);
            }
        }

        /// <summary>
        /// Raises ProduceCommandEvent for its subscribers. With no subscribers, the command goes
        /// straight into this editor's own HandleCommand instead of being lost.
        /// </summary>
        public void ProduceCommand(object sender, REPINFRA.BaseEventArgs e)
        {
            if (ProduceCommandEvent != null)
            {
                ProduceCommandEvent(sender, e);
                return;
            }
            Infra.Log.Debug(Infra.PackageID.REPEDIT, "ProduceCommand no registered client, loop back into EditorBase.");
            HandleCommand(sender, e);
        }

        /// <summary>
        /// Saves the document to a user-chosen file. FilterIndex is one-based, so 2 preselects "All
        /// files (*.*)". Nothing is saved if the dialog is cancelled.
        /// </summary>
        private void SaveLocal()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveDialog.FilterIndex = 2;
            saveDialog.RestoreDirectory = true;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                m_DocumentManager.SaveLocal(saveDialog.FileName);
            }
        }

        /// <summary>
        /// Asks for a folder and starts a local load from it. It stores the path and resets the
        /// load stage to INITIAL before calling load_local, so each load begins at its first stage;
        /// nothing happens if the dialog is cancelled.
        /// </summary>
        private void LoadLocal()
        {
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "LoadLocal Started.");
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = LanguageSupport.Instance.GetGeneralString("IDS_REP_LOAD_LOCAL_FOLDER");
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                m_LoadLocalPath = folderDialog.SelectedPath;
                m_LoadLocalStage = ReplaceStage.INITIAL;
                load_local(this, new AsyncStageArgs());
            }
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "LoadLocal ended.");
        }
    }
}
