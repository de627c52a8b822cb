/*
 * Lets callers without reporting of their own use the reporting core. The constructor sets up user
 * security, configuration and the component infrastructure with no user interface. NewSession and
 * EndSession open and close an accessions session from the workstation session context, and
 * LinkStudies and UnlinkStudies work on that session. EnableEditorPrinting routes the browser's
 * print button to a preview dialog built lazily. EnableReportRegeneration builds the editor,
 * reporting form, templates, recovery and signature helpers, which RegenerateReport hands to a
 * single regeneration manager. Close releases what these calls created and disposes the parent
 * form.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using CFGLib;
using Infra;
using LNGM;
using REPCORE;
using REPINFRA;
using REPSTOR;
using REPUI;
using UILib;
using Workflow;
using WLLib;

using Qualerex.Infra.LogMinfra.Replacement;
using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;


namespace REPEDIT
{
    class NonReportingMediator : REPINFRA.INonReportingMediator
    {
        #region Ctor and Dtor
        /// <summary>
        /// The security manager is built first because the login and group names it supplies feed
        /// both the component infrastructure configuration and the accessions manager.
        /// </summary>
        public NonReportingMediator()
        {
            Log.Info(PackageID.REPEDIT, "Entered NonReportingMediator constructor");

            m_SECMBManager = new SECMBManager(false);
            m_CFGManager = new CFGManager();

            string sGroupName = m_SECMBManager.ActiveSECMB.UserDetails.GroupName;
            string sLoginName = m_SECMBManager.ActiveSECMB.UserDetails.LoginName;

            // Create UP CFG reference.
            m_up_manager = new UPLib.UP_ManagerClass();

            EditorConfigurationBuilder editorConfigurationBuilder = new EditorConfigurationBuilder();
            ApplicationConfigurationBuilder applicationConfigurationBuilder = new ApplicationConfigurationBuilder();

            // Passing null for the user interface leaves the component infrastructure without one.
            // The editor configuration is built for the plain user role of the active login and
            // group.
            ComponentInfra.Instance.Initialize(editorConfigurationBuilder.BuildEditorConfiguration(ConfigurationUserRole.USER, sLoginName, sGroupName),
                                                new EditorLanguage(),
                                                null, // No UserInterface required.
                                                applicationConfigurationBuilder.BuildApplicationConfiguration());

            // A plain Form serves as the parent window until EnableReportRegeneration replaces it
            // with a ReportingForm. Reading Handle makes WinForms create the window handle now, on
            // the constructing thread.
            m_ParentForm = new System.Windows.Forms.Form();
            m_oBouncerHandle = m_ParentForm.Handle;

            //Init multi access manager
            m_MultipleAccessionsManager = new MultipleAccessionsManagerBase();
            // Init has to run before NewSession, LinkStudies or UnlinkStudies reach the accessions
            // manager. It receives the configuration manager and the active login and group.
            m_MultipleAccessionsManager.Init(m_CFGManager,
                                                sLoginName,
                                                sGroupName);

            Log.Info(PackageID.REPEDIT, "Left NonReportingMediator constructor");

        }
        #endregion

        #region INonReportingMediator Members
        /// <summary>
        /// New order call was recieved, setup for reporting.
        /// </summary>
        /// <param name="storage"></param>
        /// <returns></returns>
        public bool NewSession(object storage)
        {
            // Any exception from reading the session context or from the accessions manager is
            // logged and turned into a false return, so callers see only success or failure.
            Log.Notice(PackageID.REPEDIT, "Started");
            try
            {
                // A storage object of any other type yields a null m_Storage, which is passed on
                // to the accessions manager as it is.
                m_Storage = storage as ReportStorage;
                // reset session context variables
                WL_IContextManager contextManager = new WL_ContextManagerClass();
                // A new context manager is created for each call so the wrapper reads the current
                // session context. The wrapper is kept because UnlinkStudies later reads the
                // primary study from it.
                m_SessionContextWrapper = new SessionContextWrapper(contextManager.SessionContext as WL_ISessionContext, m_ParentForm);

                if (m_SessionContextWrapper == null)
                {
                    throw new Exception("Failed to get session context.");
                }

                // Get primary study
                IOD_MsgWrapper messageWrapper = null;

                // Study 0 is taken as the primary study, so an empty context fails the whole call
                // with false.
                if (m_SessionContextWrapper.StudyCount == 0)
                {
                    throw new Exception("No studies in session context.");
                }
                messageWrapper = new IOD_MsgWrapper(m_SessionContextWrapper.GetStudy(0));

                // The session opens in NoReport mode, with external studies forced in and without
                // a terminate handler, concatenated send or external context.
                m_MultipleAccessionsManager.NewSession(Workflow.Workflow.Instance,
                                                       messageWrapper,
                                                       m_SessionContextWrapper,
                                                       m_Storage,
                                                       null /*terminateHandler*/,
                                                       false /*sendConcatenate*/,
                                                       true/* forceExternalStudies*/,
                                                       false /*isOffLine*/,
                                                       EditorMode.NoReport,
                                                       null/*externalContext*/,
                                                       false/*updateSessionContextForExternalStudies*/);

            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Failure", e);

                return false;
            }

            Log.Notice(PackageID.REPEDIT, "Ended");

            return true;
        }

        /// <summary>
        /// End an existing ReportingSession
        /// </summary>
        public void EndSession()
        {

            // Only the accessions session is closed here. The manager stays alive for a later
            // NewSession and is disposed only by Close.
            Log.Notice(PackageID.REPEDIT, "Started");

            #region Clean up

            if (m_MultipleAccessionsManager != null)
            {
                m_MultipleAccessionsManager.EndSession();
            }

            #endregion
            Log.Notice(PackageID.REPEDIT, "Ended");
        }

        /// <summary>
        /// Enable Editor Printing functionality.
        /// </summary>
        public void EnableEditorPrinting(object initData)
        {
            Log.Info(PackageID.REPEDIT, "Entered NonReportingMediator EnableEditorPrinting");

            //Init browser.
            m_Browser = Browser.Instance;
            // The shared browser instance is initialized with the caller's data in the editor's
            // internal format. The handler added next stays attached to it until Close removes it.
            m_Browser.InitBrowserFromEditor(initData,
                                            DocumentManagerBase.InternalEditorFormat);
            m_Browser.EditorPrintingPressed += new Browser.EditorPrintingPressedHandler(m_Browser_EditorPrintingPressed);

            Log.Info(PackageID.REPEDIT, "Left NonReportingMediator EnableEditorPrinting");
        }

        /// <summary>
        /// Closes up the object, eliminating all allocated resources.
        /// </summary>
        public void Close()
        {
            // Removing a newly created delegate detaches the handler added in
            // EnableEditorPrinting, because delegates compare equal by target and method.
            if (m_Browser != null)
            {
                m_Browser.EditorPrintingPressed -= new Browser.EditorPrintingPressedHandler(m_Browser_EditorPrintingPressed);
            }

            if (m_reportPrintPreviewDialog != null)
            {
                m_reportPrintPreviewDialog.Dispose();
            }

            // Both managers are set to null after disposal. Later calls to LinkStudies or
            // UnlinkStudies then fail through their null checks and return the localized failure
            // text instead of reaching a disposed manager.
            if (m_ReportRegenerationManager != null)
            {
                m_ReportRegenerationManager.Dispose();
                m_ReportRegenerationManager = null;
            }

            if (m_MultipleAccessionsManager != null)
            {
                m_MultipleAccessionsManager.Dispose();
                m_MultipleAccessionsManager = null;
            }

            // The reporting form of EnableReportRegeneration listens to the component infrastructure until disposed.
            m_ParentForm.Dispose();
        }

        /// <summary>
        /// Enable the report regeneration functionality.
        /// </summary>
        /// <param name="storage"></param>
        /// <returns></returns>
        public void EnableReportRegeneration(object storage)
        {
            Log.Debug(PackageID.REPEDIT, "EnableReportRegeneration started.");

            // The application name comes from the CurrApp property of the configuration tree.
            // Together with the login and group, it selects the user profile used for both the
            // editor and the template manager.
            string loginName = m_SECMBManager.ActiveSECMB.UserDetails.LoginName;
            string groupName = m_SECMBManager.ActiveSECMB.UserDetails.GroupName;
            CFG_ITree currentApp = new CFG_CFGClass();
            string sApplication = currentApp.get_Properties("CurrApp");

            m_Storage = storage as ReportStorage;

            //Create editor.
            m_Editor = ObjectFactory.CreateUP(EditorBase.CfgEditorPath, sApplication, loginName, groupName) as IEditor;

            //Create reporting form.
            this.m_ParentForm = new ReportingForm(m_Editor);
            // From here on m_ParentForm is a ReportingForm, which RegenerateReport casts it to.
            // Close disposes this form rather than the one made in the constructor.
            ReportingForm parentReportingForm = (ReportingForm)m_ParentForm;
            UIHelper.Instance.Init(parentReportingForm);

            //Init template manager for reporting form
            m_TemplateManager = new TemplateManagerBase();
            // The template manager is set up for the same application, login and group as the
            // editor, so the regeneration manager gets matching templates and editor.
            m_TemplateManager.Init(sApplication, loginName, groupName, true);

            // Init editor.
            string sField = string.Empty;
            bool bEnableCommandToolStrip = true;
            bool bEnableHighlightingToolStrip = false;

            // The editor starts with an empty field name, in the foreground, without reacting to
            // application setting changes, and uses the document manager's late replace
            // dictionary.
            m_Editor.Init(sField,
                          parentReportingForm,
                          false/*background task*/,
                          false/*handle application setting changes*/,
                          DocumentManagerBase.LateReplaceDictionary);

            WL_IContextManager contextManager = new WL_ContextManagerClass();
            UI_IUI ui = new UI_UIClass();
            // Recovery works against the workstation session context and the reporting form, in
            // non-close mode.
            m_RecoveryHelper = new RecoveryHelper(contextManager.SessionContext,
                                                  contextManager.SessionContext as WL_ISessionContext,
                                                  ui,
                                                  loginName,
                                                  null/*the older TemplateManager: this session has REPCORE's*/,
                                                  false/*editor close mode*/,
                                                  parentReportingForm);


            // The accessions manager (REPCORE's) shows no dialogs of its own: it raises them as
            // events, so it takes no parent form.

            m_DigitalSignatureManager = new DigitalSignatureManager(m_SECMBManager, parentReportingForm);

            Log.Debug(PackageID.REPEDIT, "EnableReportRegeneration ended.");
        }

        public void RegenerateReport()
        {
            // EnableReportRegeneration must have run first. Otherwise m_ParentForm is still the
            // constructor's plain Form, and the cast to ReportingForm below throws.
            Log.Debug(PackageID.REPEDIT, "RegenerateReport started.");

            //Init report regeneration.
            if (m_ReportRegenerationManager == null)
            {
                Log.Debug(PackageID.REPEDIT, "RegenerateReport: Creating ReportRegenerationManager.");                

                // Built only on the first call from the objects EnableReportRegeneration prepared,
                // then reused. Later calls therefore work with the storage, editor and helpers
                // captured the first time, until Close disposes the manager.
                m_ReportRegenerationManager = new ReportRegenerationManager((ReportingForm)m_ParentForm,
                                                                            m_SECMBManager,
                                                                            ReportStorageConfigurationImp.Instance,
                                                                            this.m_Storage,
                                                                            this.m_Editor,
                                                                            this.m_TemplateManager,
                                                                            this.m_RecoveryHelper,
                                                                            this.m_MultipleAccessionsManager,
                                                                            this.m_DigitalSignatureManager);

            }

            if (m_ReportRegenerationManager != null)
            {
                // Regeneration proceeds even when the study is locked.
                bool bIgnoreStudyLocked = true;
                m_ReportRegenerationManager.RegenerateReport(bIgnoreStudyLocked);
            }

            Log.Debug(PackageID.REPEDIT, "RegenerateReport ended.");
        }

        public bool LinkStudies(string sAccessionList, string sPID, string sIssuer, string sWorkitemId, out string sResultText)
        {
            // The patient ID and issuer go only to the log. Linking itself is driven by the
            // accession list and the work item.
            Log.Debug(PackageID.REPEDIT, string.Format("LinkStudies sAccessionList({0}) sWorkitemId({1}) sPID({2}) sIssuer({3})", sAccessionList, sWorkitemId, sPID, sIssuer));


            if (m_MultipleAccessionsManager != null)
            {
                return m_MultipleAccessionsManager.ExternalLinkStudies(sAccessionList, sWorkitemId, out sResultText);
            }

            Log.Debug(PackageID.REPEDIT, String.Format("m_MultipleAccessionsManager is NULL"));

            // Reached only when the accessions manager is null, as after Close. The caller gets
            // the localized link failure text and false.
            sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_LINK_STUDIES_FAILURE);
            return false;
        }

        public bool UnlinkStudies(string sAccessionList, string sPID, string sIssuer, string sWorkitemId, out string sResultText)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("UnlinkStudies sAccessionList({0}) sWorkitemId({1}) sPID({2}) sIssuer({3})", sAccessionList, sWorkitemId, sPID, sIssuer));


            // The primary study, which is study 0 of the session context, is never unlinked. Its
            // accession is looked up first and compared with the request.
            if (m_MultipleAccessionsManager != null)
            {
                string sPrimaryStudyAccession = string.Empty;
                try
                {
                    // If NewSession has not run, the wrapper is null. The resulting exception
                    // lands in the catch below, which returns the unlink failure text.
                    sPrimaryStudyAccession = new IOD_MsgWrapper(m_SessionContextWrapper.GetStudy(0)).GetTag(IOD_MsgWrapper.GetAccessionNumberTag().Name);
                }
                catch
                {
                    Log.Debug(PackageID.REPEDIT, "Failed to extract the accession of the primary study.");

                    sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINK_STUDIES_FAILURE);
                    return false;

                }

                // Contains checks the raw list text. With primary accession A12, a list such as
                // A12,B7 is refused, and only lists whose text does not include A12 are forwarded.
                if (!sAccessionList.Contains(sPrimaryStudyAccession))
                {
                    return m_MultipleAccessionsManager.ExternalUnlinkStudies(sAccessionList, sWorkitemId, out sResultText);
                }

                Log.Debug(PackageID.REPEDIT, string.Format("Try to unlink the primary study [acc: {0}] - Ignoring the unlink", sPrimaryStudyAccession));

                // This refusal uses its own message key, which differs from the general unlink
                // failure text returned elsewhere.
                sResultText = LanguageSupport.Instance.GetMsgString("IDS_REP_UNLINK_PRIMARY_STUDY");
                return false;
            }

            Log.Debug(PackageID.REPEDIT, String.Format("m_MultipleAccessionsManager is NULL"));

            sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINK_STUDIES_FAILURE);
            return false;
        }
        #endregion

        /// <summary>
        /// Get data for preview from the browser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Browser_EditorPrintingPressed(bool bQuickPrinting, Form browserParentForm, RawData data)
        {
            // Raised by the browser's print button. Quick printing sends the exported report
            // straight to the printer without showing anything, while a normal print shows the
            // preview modally.
            Log.Info(PackageID.REPEDIT, "Entered NonReportingMediator EditorPrintingPressed");

            InitPrintPreviewDialog();

            // The exported data must be prepared before Print or ShowDialog so that both act on
            // the report just handed over by the browser.
            m_reportPrintPreviewDialog.PrepareExportedReport(data, browserParentForm);

            if (bQuickPrinting)
            {
                m_reportPrintPreviewDialog.Print(null);
            }
            else
            {
                m_reportPrintPreviewDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Init the reporting preview dialog.
        /// </summary>
        private void InitPrintPreviewDialog()
        {
            Log.Info(PackageID.REPEDIT, "Entered NonReportingMediator InitPrintPreviewDialog");

            // Created on the first print and reused for every later one. Close disposes it.
            if (m_reportPrintPreviewDialog == null)
            {
                string loginName = m_SECMBManager.ActiveSECMB.UserDetails.LoginName;
                string groupName = m_SECMBManager.ActiveSECMB.UserDetails.GroupName;
                m_reportPrintPreviewDialog = new ReportPrintPreviewForm(null, EditorBase.CfgEditorPath, loginName, groupName);
            }
        }

        /// <summary>
        /// Create a UP object
        /// </summary>
        /// <param name="sUPPath"></param>
        /// <returns></returns>
        private object CreateUPObject(string sUPPath)
        {
            // Builds an object from a user profile path for the current application, login and
            // group. A creation failure is logged and returns null instead of throwing.
            string loginName = m_SECMBManager.ActiveSECMB.UserDetails.LoginName;
            string groupName = m_SECMBManager.ActiveSECMB.UserDetails.GroupName;
            CFG_ITree currentApp = new CFG_CFGClass();
            string sApplication = currentApp.get_Properties("CurrApp");

            object result = null;
            try
            {
                result = ObjectFactory.CreateUP(sUPPath, sApplication, loginName, groupName);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, string.Format("CreateUPObject: Failed creating object using path '{0}'.", sUPPath), e);
            }

            return result;
        }

        #region Declarations

        Browser m_Browser;
        ReportPrintPreviewForm m_reportPrintPreviewDialog;
        REPSTOR.ReportStorage m_Storage;
        /// <summary>
        /// Set by NewSession, and read by UnlinkStudies to find the primary study.
        /// </summary>
        SessionContextWrapper m_SessionContextWrapper;
        REPCORE.SECMBManager m_SECMBManager;
        REPCORE.CFGManager m_CFGManager;

        IEditor m_Editor;
        TemplateManagerBase m_TemplateManager;

        RecoveryHelper m_RecoveryHelper;

        /// <summary>
        /// Created in the constructor and shared by sessions, linking and regeneration. Close
        /// disposes it and sets it to null.
        /// </summary>
        MultipleAccessionsManagerBase m_MultipleAccessionsManager;

        DigitalSignatureManager m_DigitalSignatureManager;

        /// <summary>
        /// Created lazily by RegenerateReport; Close disposes it and sets it to null.
        /// </summary>
        ReportRegenerationManager m_ReportRegenerationManager;

        UPLib.UP_IManager m_up_manager;        

        const string cfgProcessingDocumentFactoryPath = "reports\\objects\\processing_document_factory";

        /// <summary>
        /// Holds the window handle read from the constructor's form.
        /// </summary>
        IntPtr m_oBouncerHandle = IntPtr.Zero;

        /// <summary>
        /// Form used for controling the recovery process.
        /// </summary>
        Form m_ParentForm;

        #endregion

    }
}
