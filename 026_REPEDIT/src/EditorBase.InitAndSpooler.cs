using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;

using Infra;
using DevExpress.XtraBars;
using Talredex;
using WNDM;
using UILib;
using CFGLib;
using Workflow;
using WLLib;
using UPLib;
using REPINFRA;
using REPSTOR;
using REPUI;
using AWINLib;
using Talredex;
using LNGM;
using SECMCOMLib;
using UTL2Lib;
using ICN;

namespace REPEDIT
{
	public abstract partial class EditorBase : AbstractExecuter, IEditorApplication, WL_IUIStatesListener, IBaseHandler, IBaseProducer, IHistoryBrowser, WL_ISessionContextListener
	{
        private const PackageID LogPackageId = (PackageID)4810000;

        #region INIT
        public void Init()
        {
            Log.Debug(LogPackageId, "Init() entered");

            //init report source
            m_storage = ReportStorage.Instance;

            m_up_manager = new UP_ManagerClass();

            m_cfgRepository = new CFG_CFGClass();
            m_env_params = new UP_DXAppEnvParamsClass();
            m_secm_if = new CComSecurityManagerClass();

            m_WorkflowHelper = new WorkflowHelper();
            // The confirm dialogs are given m_form before m_form is assigned below, so on the
            // first Init they receive whatever m_form held at that point.
            m_ConfirmSignDialog = new ConfirmSignDialog(m_form);
            m_ConfirmSaveDialog = new ConfirmSaveDialog(m_form);
            m_ConfirmDismissDialog = new ConfirmDismissDialog(m_form);
            m_UI = new UI_UIClass();
            m_Utl2Context = new UTL2_ContextClass();

            m_Handler = create_handler();

            // create report editor temporary directories
            TempFileManager.Instance.CreateTempDir("report_editor");
            TempFileManager.Instance.CreateTempDir("report_editor_input");
            TempFileManager.Instance.CreateTempDir("speech_temp");
            TempFileManager.Instance.CreateTempDir("report_versions");

            //init the main editor and form of reporting 
            m_IEditor = (REPINFRA.IEditor)ObjectFactory.CreateUP(cfgEditorPath);
            m_ITemplateEditor = (REPINFRA.IEditor)ObjectFactory.CreateUP(cfgEditorPath);


            // The form is built around m_IEditor, so the editor must be created first; UIHelper is
            // then bound to this form.
            m_form = new ReportingForm(m_IEditor);
            UIHelper.Instance.Init(m_form);
            m_templateEditorForm = new TemplateEditorForm(m_ITemplateEditor);
            m_templateEditorForm.Owner = m_form;

            //get the DX directory
            m_RunTimePath = m_env_params.DXInstalledDirectory;
            m_DefaultTemplateName = m_up_manager.get_DefaultValue(@"reports\editor\default_template", "DefaultPACSReportsTemplate.dot");
            m_TitleTemplate = m_up_manager.get_DefaultValue(@"reports\title_template", @"#TAMAR_REPORT_VERSION_STATUS|TAMAR_REPORT_STATUS|TAMAR_STUDY_STATUS|MODALITIES_IN_STUDY#,#IMAGE_DATE:d|STUDY_DATE:d#,#IMAGE_TIME:t|STUDY_TIME:t#");

            // Only the text "True", compared case-insensitively, turns the UI on; any other
            // configured text turns it off.
            m_displayUI = (0 == string.Compare(@"True", m_up_manager.get_DefaultValue(@"reports\layout\" + GetCFGPathExtension() + "\\display_ui", @"True"), true));
            m_uiInitialized = false;
            m_bPerformFirstTimeDocumentInit = Convert.ToBoolean(m_up_manager.get_DefaultIntValue(@"reports\editor\first_time_document_init", 0));

            //init the editor
            m_RunTimePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //Init Dictate configuration

            string currGroup = m_secm_if.GetUserDetails().GroupName();
            string currLogin = m_secm_if.GetUserDetails().LoginName();

            EditorConfigurationBuilder editorConfigBuilder = new EditorConfigurationBuilder();
            ApplicationConfigurationBuilder applicationConfigBuilder = new ApplicationConfigurationBuilder();
            ComponentInfra.Instance.Initialize(editorConfigBuilder.BuildEditorConfiguration(ConfigurationUserRole.USER, currLogin, currGroup), new EditorLanguage(), new EditorUserInterface(m_UI), applicationConfigBuilder.BuildApplicationConfiguration());

            // ComponentInfra is initialized before the editors' Init so the editor configuration
            // it logs just below already exists.
            m_IEditor.Init(Path.Combine(m_RunTimePath, m_DefaultTemplateName), m_form, false, true, DocumentManagerBase.LateReplaceDictionary);
            if (Log.GetMsgLevel(LogPackageId) >= LogLevel.Debug)
            {
                Log.Debug(LogPackageId, ComponentInfra.Instance.IEditorConfiguration.ToString());
            }
            m_ITemplateEditor.Init(Path.Combine(m_RunTimePath, m_DefaultTemplateName), m_form, false, true, DocumentManagerBase.LateReplaceDictionary);

            m_MultipleAccessionsManager = new MultipleAccessionsManager();
            m_MultipleAccessionsManager.Init(m_form);

            // The template manager is created before the document object inserter is initialized,
            // because the inserter reads its AutoText and Template containers.
            m_TemplateManager = new TemplateManager(this);
            m_TemplateManager.Init(m_form, m_templateEditorForm, GetCFGPathExtension(), currLogin);

            m_TemplateManager.MasterTemplateChanged += new TemplateManager.MasterTemplateChangedHandler(MasterTemplateChangedHandler);

            m_form.AutoTextsControl.ScopeChanged += new TemplatesControl.ScopeChangedHandler(AutoTextsControl_ScopeChanged);
            m_form.TemplateControl.ScopeChanged += new TemplatesControl.ScopeChangedHandler(TemplateControl_ScopeChanged);

            m_form.AutoTextsControl.ButtonClicked += new ReportingEventHandler(ProduceCommand);
            m_form.TemplateControl.ButtonClicked += new ReportingEventHandler(ProduceCommand);
            m_templateEditorForm.MasterTemplateControlsContainer.ButtonClicked += new ReportingEventHandler(ProduceCommand);
            m_templateEditorForm.VisibleChanged += new EventHandler(templateEditorForm_VisibleChanged);
            m_form.Ribbon.ElementsContainer.Click += new BarClickHandler(OnRibbonClick);
            m_templateEditorForm.Ribbon.ElementsContainer.Click += new BarClickHandler(OnRibbonClick);

            m_form.FormClosing += new FormClosingEventHandler(m_form_FormClosing);

            // create the shared helper component
            m_context_manager = new WL_ContextManagerClass();
            m_worklist_context = m_context_manager.WorklistContext;
            m_session_context = m_context_manager.SessionContext;

            // create browser
            m_Browser = Browser.Instance;
            m_Browser.InitBrowserFromEditor(m_storage, DocumentManagerBase.InternalEditorFormat);
            m_Browser.EditorPrintingPressed += new Browser.EditorPrintingPressedHandler(m_Browser_EditorPrintingPressed);
            m_batch_sign_helper = new BatchSignHelper(m_worklist_context, m_storage, m_secm_if, new EventHandler(batch_sign_callback));

            string user = m_cfgRepository.get_Properties("CurrUser");
            string groupName = m_cfgRepository.get_Properties("CurrGroup");
            string app = m_cfgRepository.get_Properties("CurrApp");
            string trace = string.Format("Init User name={0}, Group={1}, Application={2}", user, groupName, app);
            Log.Info(LogPackageId, trace);
            init_audio(user, groupName, app);

            m_uiStates = new WL_UIStatesClass();
            m_uiStates.Init();
            m_uiStates.RegisterListener(this);

            // Opens the session and then sets up the inserter; both rely on the editor, template
            // manager and session context created above.
            open_session();
            initialize_document_object_inserter();

            Workflow.Workflow.Instance.AddExecuter(this, ref m_iExecuterId);
            Log.Debug(LogPackageId, "DictateReport after AddExecuter");

            // init layout manager
            m_LayoutManager = new LayoutManager(m_form, GetCFGPathExtension());
            m_LayoutManager.LayoutChangedEvent += new LayoutManager.LayoutChangedEventHandler(m_LayoutManager_LayoutChangedEvent);

            // create the always save option
            int iSave = m_up_manager.get_DefaultIntValue(@"reports\editor\always_save", 1);

            // Only the exact value 1 enables always-save; 0, 2 or any other number disables it.
            if (iSave == 1)
            {
                m_bAlwaysSave = true;
            }
            else
            {
                m_bAlwaysSave = false;
            }

            // create the background color of the report
            string sBackgroundColor = m_up_manager.get_DefaultValue(@"reports\editor\default_background_color", "white");
            // Color.FromName does not throw on an unknown name; it returns a color whose
            // components are all zero.
            m_BackgroundColor = System.Drawing.Color.FromName(sBackgroundColor);

            string sPenColor = m_up_manager.get_DefaultValue(@"reports\editor\default_pen_color", "black");
            m_PenColor = System.Drawing.Color.FromName(sPenColor);

            // The recovery helper needs the session context and template manager, so it must
            // follow both; the recovery timer is started only after it exists.
            m_recoveryHelper = new RecoveryHelper(m_session_context, m_session_context as WL_ISessionContext, m_UI, user, m_TemplateManager, EnableWriteRecoveryTimer, m_form);

            InitRecoveryTimer();

            m_contextValidationHelper = new ContextValidationHelper(m_session_context as WL_ISessionContext, m_UI);

            m_NoOrderHtmlTemplate = m_up_manager.get_DefaultValue(cfgNoOrderHtmlTemplate, "<html><meta http-equiv='content-Type' content='text/html; charset=utf-8' /><body><span style='font-size:12.0pt;font-family:Arial'><b>{0}</b></span></body></html>");

            m_form.dockingForm.Add(LayoutManager.PANEL_ID_ORDER, ReportingForm.OrderGUID, m_form.orderBrowser, DevExpress.XtraBars.Docking.DockingStyle.Right, "Order", recognitionTimerInterval, 300, true);

            init_layout();

            m_statusManager = new ApplicationStatusManager(ApplicationStatusManager.enStatusGroup.All, m_UI);

            m_bVolumeWarnings = Convert.ToBoolean(m_up_manager.get_DefaultIntValue(@"reports\speech\volume_problems_message", 1));
            m_iMaxVolumeWarnings = m_up_manager.get_DefaultIntValue(@"reports\speech\amount_of_volume_problems_for_error", 50);
            string show = m_up_manager.get_DefaultValue(@"reports\show_tools_tab", "false");
            m_bShowToolsTab = (0 == string.Compare(show, "true", true));
            m_bAllowedToggleProtection = Convert.ToBoolean(m_up_manager.get_DefaultIntValue(@"reports\editor\allowed_toggle_protection", 0));

            Log.Notice(LogPackageId, "volume problems message is set to " + m_bVolumeWarnings.ToString());
            Log.Notice(LogPackageId, "amount of volume problems before showing error message is " + m_iMaxVolumeWarnings.ToString());

            init_exclude_data_list();

            m_bFilterModalitySR = Convert.ToBoolean(m_up_manager.get_DefaultIntValue(@"reports\editor\filter_modality_sr", 0));
            Log.Debug(LogPackageId, string.Format("m_bFilterModalitySR = {0}.", m_bFilterModalitySR));

            m_bShowTransactionsCounter = Convert.ToBoolean(m_up_manager.get_DefaultIntValue("reports\\spooler\\show_transactions_counter", 0));
            m_bShowTransactionsAlerts = Convert.ToBoolean(m_up_manager.get_DefaultIntValue("reports\\spooler\\show_transactions_alerts", 0));
            m_bShowTransactionsNotifications = Convert.ToBoolean(m_up_manager.get_DefaultIntValue("reports\\spooler\\enable_spooler_notifications", 1));
            m_iTransactionsAlertsTimeIntervalInSec = m_up_manager.get_DefaultIntValue("reports\\spooler\\transactions_alerts_time_interval_in_sec", 5);

            m_SpoolerWatchDog = null;
            // The watchdog is created only when at least one of the three spooler flags is on, so
            // it stays null otherwise and every handler below is wired only under the flag that
            // created it.
            if (m_bShowTransactionsNotifications || m_bShowTransactionsAlerts || m_bShowTransactionsCounter)
            {
                m_SpoolerWatchDog = new SpoolerWatchDog();
            }

            if (m_bShowTransactionsNotifications)
            {
                m_SpoolerWatchDog.OnTransactionFailure += new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionFailure);
            }

            if (m_bShowTransactionsAlerts)
            {
                m_SpoolerWatchDog.OnTransactionError += new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionError);
                m_SpoolerWatchDog.OnTransactionRetry += new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionRetry);
                m_SpoolerWatchDog.OnTransactionComplete += new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionComplete);
            }

            if (m_bShowTransactionsCounter)
            {
                m_SpoolerWatchDog.OnTransactionsCountChanged += new SpoolerWatchDog.OnTransactionsCountChangedDelegate(m_SpoolerWatchDog_OnTransactionsCountChanged);
            }

            if (m_bShowTransactionsNotifications || m_bShowTransactionsAlerts || m_bShowTransactionsCounter)
            {
                m_SpoolerWatchDog.Start();
            }

            CFG_CFG cfg = new CFG_CFGClass();

            m_bEnableAutoSetSupportsConcurrency = false;

            string value = cfg.get_Value(string.Format(@"imaginet\users\{0}\applications\default\worklist11\enable_autoset_supports_concurrency", user));

            // The setting is looked up user first, then group, then system, taking the first
            // non-empty value.
            if (string.IsNullOrEmpty(value))
            {
                value = cfg.get_Value(string.Format(@"imaginet\groups\{0}\applications\default\worklist11\enable_autoset_supports_concurrency", groupName));
            }

            if (string.IsNullOrEmpty(value))
            {
                value = cfg.get_Value(@"imaginet\system\applications\default\worklist11\enable_autoset_supports_concurrency");
            }

            if (!string.IsNullOrEmpty(value))
            {
                // A value that is not "True" or "False" (case-insensitive) makes Convert.ToBoolean
                // throw; it falls back to false instead of failing Init.
                try
                {
                    m_bEnableAutoSetSupportsConcurrency = Convert.ToBoolean(value);
                }
                catch
                {
                    m_bEnableAutoSetSupportsConcurrency = false;
                }
            }

            Log.Debug(LogPackageId, string.Format("m_bEnableAutoSetSupportsConcurrency = {0}.", m_bEnableAutoSetSupportsConcurrency));

            // Created last of the managers because it needs the recovery helper.
            m_TextEntryManager = new TextEntryManager(m_IEditor, m_form, m_recoveryHelper);

            m_bEnableAdvancedObjectsInEditor = Convert.ToBoolean(m_up_manager.get_DefaultIntValue(@"reports\editor\enable_advanced_objects_in_editor", 1));

            ((WL_ISessionContext)m_session_context).RegisterListener(this);

            Log.Debug(LogPackageId, "Init() exit");
        }
        #region SpoolerNotification
        private void m_SpoolerWatchDog_OnTransactionsCountChanged(int numberOfTransactions)
        {
            if (m_form.InvokeRequired)
            {
                // Watchdog events can arrive off the UI thread; the call is re-posted to the
                // form's thread with the same count and this invocation returns at once.
                m_form.BeginInvoke(new SpoolerWatchDog.OnTransactionsCountChangedDelegate(m_SpoolerWatchDog_OnTransactionsCountChanged), new object[] { numberOfTransactions });
                return;
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionsCountChanged started.");

            try
            {
                Producer.ProduceCommand(this, new TransactionsCounterEventArgs(numberOfTransactions));
            }
            catch (Exception exc)
            {
                Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionsCountChanged failed.", exc);
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionsCountChanged ended.");
        }

        private void m_SpoolerWatchDog_OnTransactionFailure(BindingList<SpoolTransactionForAlert> transaction_list)
        {
            if (m_form.InvokeRequired)
            {
                // Re-posted to the UI thread because the dialog below must be shown on the form's
                // thread.
                m_form.BeginInvoke(new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionFailure), new object[] { transaction_list });
                return;
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionFailure started.");

            try
            {
                using (SpoolerNotificationForm fail_form = new SpoolerNotificationForm(m_IEditor))
                {
                    fail_form.DataSource = transaction_list;
                    fail_form.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionFailure failed.", exc);
            }
            finally
            {
                // The watchdog is restarted here whether the dialog closed normally or threw, so a
                // failure in showing the list never leaves alerting stopped.
                m_SpoolerWatchDog.Start();
                Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionFailure ended.");
            }
        }

        private void m_SpoolerWatchDog_OnTransactionError(BindingList<SpoolTransactionForAlert> transaction_list)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionError), new object[] { transaction_list });
                return;
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionError started.");

            try
            {
                if (this.m_bShowTransactionsAlerts)
                {
                    System.Text.StringBuilder transes_desc = new System.Text.StringBuilder();

                    transes_desc.AppendLine(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_ERROR_SAVE_MSG_START"));

                    string transaction_str;
                    foreach (SpoolTransactionForAlert transaction in transaction_list)
                    {
                        transaction_str = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DETAILS"), transaction.PatientID, transaction.PatientName, transaction.AccessionNumber);

                        if (transaction.MetaData.LinkedStudyInfo.IsLinkedStudies)
                        {
                            // 'Linked';
                            transaction_str += " " + LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_LINKED");
                        }

                        transes_desc.AppendLine(transaction_str);

                        // Marking and rewriting is done per transaction inside its own try, so one
                        // failed rewrite is logged and the rest of the list is still marked and
                        // listed.
                        try
                        {
                            transaction.MetaData.AlertShown = true;
                            transaction.ReWriteMetaData();
                        }
                        catch (Exception exc)
                        {
                            Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionError failed to write alert shown.", exc);
                        }
                    }

                    transes_desc.AppendLine(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_ERROR_MSG_END"));
                    transes_desc.AppendLine("");

                    // Pop Alert
                    Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_ERROR,
                        "IDS_REP_TRANSACTION_ALERT",
                        LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_ERROR_SAVE"),
                        transes_desc.ToString(),
                        m_iTransactionsAlertsTimeIntervalInSec);
                }
            }
            catch (Exception exc)
            {
                Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionError failed.", exc);
            }
            finally
            {
                // Restarted in finally even when alerts are off and nothing was shown, so the
                // watchdog keeps running after every error callback.
                m_SpoolerWatchDog.Start();
                Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionError ended.");
            }
        }

        private void m_SpoolerWatchDog_OnTransactionRetry(BindingList<SpoolTransactionForAlert> transaction_list)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionRetry), new object[] { transaction_list });
                return;
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionRetry started.");

            try
            {
                if (this.m_bShowTransactionsAlerts)
                {
                    System.Text.StringBuilder transes_desc = new System.Text.StringBuilder();

                    transes_desc.AppendLine(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_RETRY_SAVE_MSG_START"));

                    string transaction_str;
                    foreach (SpoolTransactionForAlert transaction in transaction_list)
                    {
                        transaction_str = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DETAILS"), transaction.PatientID, transaction.PatientName, transaction.AccessionNumber);

                        if (transaction.MetaData.LinkedStudyInfo.IsLinkedStudies)
                        {
                            // 'Linked';
                            transaction_str += " " + LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_LINKED");
                        }

                        transes_desc.AppendLine(transaction_str);

                        try
                        {
                            transaction.MetaData.AlertShown = true;
                            transaction.ReWriteMetaData();
                        }
                        catch (Exception exc)
                        {
                            Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionRetry failed to write alert shown.", exc);
                        }
                    }

                    transes_desc.AppendLine(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_RETRY_MSG_END"));
                    transes_desc.AppendLine("");

                    // Pop Alert
                    Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_WARNING,
                        "IDS_REP_TRANSACTION_ALERT",
                        LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_RETRY_SAVE"),
                        transes_desc.ToString(),
                        m_iTransactionsAlertsTimeIntervalInSec);
                }
            }
            catch (Exception exc)
            {
                Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionRetry failed.", exc);
            }
            finally
            {
                // Restarted in finally on every path, including when the alert flag was turned off
                // after wiring.
                m_SpoolerWatchDog.Start();
                Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionRetry ended.");
            }
        }

        private void m_SpoolerWatchDog_OnTransactionComplete(BindingList<SpoolTransactionForAlert> transaction_list)
        {
            if (m_form.InvokeRequired)
            {
                m_form.BeginInvoke(new SpoolerWatchDog.OnTransactionAlertDelegate(m_SpoolerWatchDog_OnTransactionComplete), new object[] { transaction_list });
                return;
            }

            Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionComplete started.");

            try
            {
                if (this.m_bShowTransactionsAlerts)
                {
                    System.Text.StringBuilder transes_desc = new System.Text.StringBuilder();

                    transes_desc.AppendLine(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DONE_SAVE_MSG_START"));

                    // Groups completed transactions by linked work item so each linked group shows
                    // its patient header once followed by its accession numbers; unlinked ones all
                    // go under the "None" key.
                    Dictionary<string, StringBuilder> linked_studies = new Dictionary<string, StringBuilder>();

                    foreach (SpoolTransactionForAlert transaction in transaction_list)
                    {
                        if (transaction.MetaData.LinkedStudyInfo.IsLinkedStudies)
                        {
                            // The header line with patient ID and name is written only for the
                            // first transaction of a work item; later ones add just an accession
                            // line. For three transactions on one work item the group gets one
                            // header and three bullet lines.
                            if (!linked_studies.ContainsKey(transaction.MetaData.LinkedStudyInfo.WorkItemID))
                            {
                                linked_studies.Add(transaction.MetaData.LinkedStudyInfo.WorkItemID, new System.Text.StringBuilder());
                                linked_studies[transaction.MetaData.LinkedStudyInfo.WorkItemID].AppendLine(string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DETAILS_LINKED"), transaction.PatientID, transaction.PatientName));
                            }

                            linked_studies[transaction.MetaData.LinkedStudyInfo.WorkItemID].AppendLine(string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DETAILS_LINKED_INTERNAL"), " •", transaction.AccessionNumber));
                        }
                        else
                        {
                            if (!linked_studies.ContainsKey("None"))
                            {
                                linked_studies.Add("None", new System.Text.StringBuilder());
                            }

                            linked_studies["None"].AppendLine(string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DETAILS"), transaction.PatientID, transaction.PatientName, transaction.AccessionNumber));
                        }

                        try
                        {
                            transaction.MetaData.AlertShown = true;
                            transaction.ReWriteMetaData();
                        }
                        catch (Exception exc)
                        {
                            Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionComplete failed to write alert shown.", exc);
                        }
                    }

                    // Groups are appended in dictionary key order, which is not guaranteed to
                    // match the order transactions arrived in.
                    foreach (string linked_study in linked_studies.Keys)
                    {
                        transes_desc.Append(linked_studies[linked_study].ToString());
                    }

                    transes_desc.AppendLine("");

                    // Pop Alert
                    Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_INFO,
                        "IDS_REP_TRANSACTION_ALERT",
                        LanguageSupport.Instance.GetMsgString("IDS_REP_TRANSACTION_ALERT_DONE_SAVE"),
                        transes_desc.ToString(),
                        m_iTransactionsAlertsTimeIntervalInSec);
                }
            }
            catch (Exception exc)
            {
                Log.Error(LogPackageId, "m_SpoolerWatchDog_OnTransactionComplete failed.", exc);
            }
            finally
            {
                // Restarted in finally so one bad transaction in the list does not stop later
                // completion alerts.
                m_SpoolerWatchDog.Start();
                Log.Debug(LogPackageId, "m_SpoolerWatchDog_OnTransactionComplete ended.");
            }
        }

        #endregion
        private void m_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While recording, a user-initiated close is cancelled and turned into a dismiss
            // command instead; closes for other reasons pass through without cancelling. The
            // template manager is told about the close on every path.
            if (m_uiStates.state == WL_ApplicationState.WL_APP_IN_SESSION_RECORDING)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    WNDM.WNDM_UiEventArgs uiArgs = new WNDM.WNDM_UiEventArgs();
                    uiArgs.ToolID = "scn.dismiss";
                    ProduceClick(uiArgs);
                }
            }
            else
            {
                m_form.ReportingForm_FormClosing(sender, e);
            }

            m_TemplateManager.OnReportingAppClosed();
        }

        private void initialize_document_object_inserter()
        {
            // open factory from CFG
            IDocumentObjectInserterFactory documentObjectInserterFactory = (IDocumentObjectInserterFactory)ObjectFactory.CreateUP(@"reports\objects\inserter\" + GetCFGPathExtension());
            // Both a missing factory and a null inserter are only logged; m_documentObjectInserter
            // then keeps its prior value.
            if (documentObjectInserterFactory != null)
            {
                m_documentObjectInserter = documentObjectInserterFactory.CreateDocumentObjectInserter();

                if (m_documentObjectInserter != null)
                {
                    m_documentObjectInserter.Init(m_IEditor, m_TemplateManager.AutoTextContainer, m_TemplateManager.TemplateContainer);
                }
                else
                {
                    Log.Error(LogPackageId, "failed to create documentObjectInserter.");
                }
            }
            else
            {
                Log.Error(LogPackageId, "failed to create documentObjectInserterFactory.");
            }
        }

        protected virtual void show_init_error_message(string err_string)
        {
            Log.Error(LogPackageId, string.Format("open_session failed. {0}. ", err_string));

            // The message is kept so CheckReportEditorAfterStartup can show it again after
            // startup.
            m_bInitFailedErrorMessage = err_string;
            try
            {
                string error_message = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SPEECH_INIT_FAILED"), err_string);

                int dummy = 0;
                // Any error while showing the box is swallowed, so a message failure never aborts
                // startup.
                UIHelper.Instance.MessageBox(string.Empty, 0, error_message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref dummy);
            }
            catch
            {
            }
        }

        protected virtual void init_audio(string currUser, string currGroup, string currApp)
		{
		}

		void m_LayoutManager_LayoutChangedEvent(object o, LayoutManager.LayoutChangedEventArgs e)
		{
			handle_layout_changed(e);
		}

		protected virtual void handle_layout_changed(LayoutManager.LayoutChangedEventArgs e)
		{
            if (e.LayoutType == AppearanceConfiguration.enLayoutType.Full)
            {
                BarModel.SetVisible("reporting.tab.training", true);
            }
            else
            {
                BarModel.SetVisible("reporting.tab.training", false);
            }
		}

        public virtual void CheckReportEditorAfterStartup()
        {
            // The message is shown only when init failed and a reason was recorded; an empty
            // reason shows nothing.
            if (m_bInitialized == EditorInitState.FAILED && m_bInitFailedErrorMessage != string.Empty)
            {
                try
                {
                    string error_message = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_EDITOR_INIT_FAILED"), m_bInitFailedErrorMessage);

                    int dummy = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, error_message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref dummy);
                }
                catch
                {
                }
            }
        }

        protected virtual void first_time_document_init(out bool bAsync)
		{
			bAsync = false;
            if (!m_bPerformFirstTimeDocumentInit)
            {
                Log.Debug(LogPackageId, "first_time_document_init was called but CFG flag is off.");
                return;
            }

            // Skipped when the "all_mp" list already has one or more entries.
            if (m_Utl2Context.ListSize(@"all_mp") >= 1)
            {
                Log.Debug(LogPackageId, "first_time_document_init was called during multiple sessions.");
                return;
            }

            // The spooler is stopped before the keep-alive document is opened, and this method
            // does not restart it.
            SpoolerProcess.Instance.Stop();

            string sFile = Path.Combine(m_RunTimePath, m_DefaultTemplateName);
            Log.Notice(LogPackageId, "first_time_document_init started.");

            m_keep_alive_document = m_IEditor.OpenKeepAliveDoc();
            // A null keep-alive document is only logged; bAsync stays false on every path.
            if (m_keep_alive_document != null)
			{
				first_time_dictation_init(m_keep_alive_document);
				try
				{
					// Removal failure is logged rather than thrown so first-time init still
					// reports finishing.
					m_IEditor.Remove(m_keep_alive_document);
				}
				catch(Exception e)
				{
					Log.Error(LogPackageId, "first_time_document_init Remove failed.", e);
				}
			}
			else
			{
				Log.Debug(LogPackageId, "OpenKeepAliveDoc returned null.");
			}
			
			bAsync = false;
            Log.Notice(LogPackageId, "first_time_document_init finished.");
		}

		private void PrintPreviewShorcutHandler()
		{
			WNDM.WNDM_UiEventArgs args = new WNDM_UiEventArgs();

			args.ToolID = "reporting.print.preview";
			ProduceClick(args);
		}

        private void AddReportingCrnEvent()
        {
            string sReportText = String.Empty;
            // With no document manager or document, an empty CRN text is still sent.
            if (null != m_DocumentManager && null != m_DocumentManager.Document)
            {
                sReportText = m_DocumentManager.Document.GetSelectedTextForCRN();
            }
            AddReportingCrnEvent(this, new AddReprotingCrnEventArgs(sReportText));
        }

		private void AddReportingCrnEvent(object sender, AddReprotingCrnEventArgs e)
		{
			ProduceCommand(sender, e);
		}

        #region IEditorApplication Members
        public virtual void AddCrnTextToSR(string sCrnText)
        {
            // Text of 10240 or more characters is rejected; a null edited report is also rejected
            // but logged with the same length message. A null sCrnText throws on Length.
            if (sCrnText.Length < 10240 && null != m_editedReport)
            {
                m_editedReport.ReportCrnText = sCrnText;
            }
            else
            {
                Log.Error(LogPackageId, "AddCrnTextToSR Failed to add CRN Text to SR text is exceeding 10240 chars");
            }
        }
        #endregion

        /// <summary>
        /// This function needs to be implemented by the Verification Editor.
        /// We can't fire events in Verification => static in Verification => locking
        /// During drawing in Verification.
        /// </summary>
        protected virtual void OnFirstTimeDocumentClosedEvent()
        {
        }
        #endregion
	}
}
