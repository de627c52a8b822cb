using System;
using System.Windows.Forms;

using Infra;
using REPINFRA;

namespace REPMAIN
{
    /// <summary>
    /// Features that the host asks the reporting module about.
    /// </summary>
    public enum featureType
    {
        Browser,
        Diagnoser
    }

    /// <summary>
    /// The reporting module behind REPMAIN_Proxy: it creates the report editor application
    /// (REPINFRA.IEditorApplication, configured at reports\objects\application) and drives it and
    /// the reports browser (REPINFRA.IHistoryBrowser) for the host.
    /// </summary>
    public class RepMain
    {
        public static readonly RepMain Instance = new RepMain();

        private const string cfgApplicationPath = "reports\\objects\\application";

        private IEditorApplication m_editorApp;
        private IHistoryBrowser m_browser;
        private NativeListenerProxy m_listener;
        private NativeUIListenerProxy m_uiListener;
        private bool m_bIsInRisIntegration;
        private bool m_bQueryingGlobalPrior;
        private int m_browserParentHwnd;
        private int m_editorParentHwnd;
        private int m_browserContextDepth;
        private int m_currentContextId;

        private RepMain()
        {
        }

        /// <summary>The editor application; CreateInstance creates it from configuration unless set before.</summary>
        public IEditorApplication EditorApplication
        {
            get { return m_editorApp; }
            set { m_editorApp = value; }
        }

        /// <summary>The reports browser: REPUI.Browser.Instance unless set before.</summary>
        public IHistoryBrowser Browser
        {
            get
            {
                if (m_browser == null)
                {
                    m_browser = REPUI.Browser.Instance;
                }
                return m_browser;
            }
            set { m_browser = value; }
        }

        public NativeListenerProxy Listener
        {
            get { return m_listener; }
        }

        public bool IsInRisIntegration
        {
            get { return m_bIsInRisIntegration; }
        }

        public bool IsQueryingGlobalPrior
        {
            get { return m_bQueryingGlobalPrior; }
        }

        #region system

        /// <summary>
        /// Creates the configured editor application once; where none can be created the module
        /// runs with the browser alone (logged).
        /// </summary>
        public void CreateInstance()
        {
            if (m_editorApp == null)
            {
                try
                {
                    m_editorApp = (IEditorApplication)ObjectFactory.CreateUP(cfgApplicationPath);
                }
                catch (ObjectFactoryException ex)
                {
                    Log.Error(PackageID.REPMAIN, "CreateInstance: no editor application", ex);
                }
            }
        }

        public void CreateContext()
        {
            m_currentContextId = 0;
            m_browserContextDepth = 0;
        }

        /// <summary>
        /// Initialises the report storage that the editor and the browser share, then the editor
        /// application, which initialises the browser; without an editor (none created, or its
        /// start failed) the browser is initialised on the storage here.
        /// </summary>
        public void Init(bool bIsInRisIntegration)
        {
            m_bIsInRisIntegration = bIsInRisIntegration;
            if (REPSTOR.ReportStorage.Instance == null)
            {
                new REPSTOR.ReportStorage().Init(REPUI.ReportStorageConfigurationImp.Instance);
            }
            CreateInstance();
            if (m_editorApp != null)
            {
                try
                {
                    m_editorApp.Init();
                    return;
                }
                catch (Exception ex)
                {
                    // An editor that fails to start is dropped, as one that can't be created.
                    Log.Error(PackageID.REPMAIN, "Init: the editor application failed to start", ex);
                    m_editorApp = null;
                }
            }
            Browser.InitBrowser(REPSTOR.ReportStorage.Instance);
        }

        public void Close()
        {
            if (m_editorApp != null)
            {
                m_editorApp.CloseSession();
            }
            if (m_browser != null)
            {
                m_browser.CloseBrowser();
            }
        }

        /// <summary>Shows the browser on the reports of the session's primary study (the browser alone without one).</summary>
        public void ShowReports(int context_id)
        {
            m_currentContextId = context_id;
            IOD_MsgWrapper primary_study = PrimaryStudy();
            if (primary_study != null)
            {
                Browser.Browse(primary_study, false);
            }
            else
            {
                Browser.ShowBrowser();
            }
        }

        public void ShowSpecificReport(string AccessionNumber, string StudyInstanceUID, string PatientID, bool bFocusOrder)
        {
            Browser.Browse(AccessionNumber, StudyInstanceUID, PatientID, bFocusOrder);
        }

        public Status DictateReportWithoutStudy()
        {
            if (m_editorApp == null)
            {
                return Status.FAILURE;
            }
            try
            {
                m_editorApp.CreateReportWithoutStudy();
                return Status.SUCCESS;
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPMAIN, "DictateReportWithoutStudy failed", ex);
                return Status.FAILURE;
            }
        }

        /// <summary>
        /// Dictates the report of the session's primary study (the study that the viewer put into
        /// the session context).
        /// </summary>
        public Status DictateReport(ref bool bIsAsync)
        {
            if (m_editorApp == null)
            {
                Log.Error(PackageID.REPMAIN, "DictateReport: no editor application");
                return Status.FAILURE;
            }
            try
            {
                IOD_MsgWrapper primary_study = PrimaryStudy();
                if (primary_study == null)
                {
                    Log.Error(PackageID.REPMAIN, "DictateReport: no primary study in the session");
                    return Status.FAILURE;
                }
                m_editorApp.DictateReport(primary_study, out bIsAsync);
                return Status.SUCCESS;
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPMAIN, "DictateReport failed", ex);
                return Status.FAILURE;
            }
        }

        /// <summary>A copy of the session's primary study message as the viewer keeps it, or a study message named by its UID.</summary>
        private static IOD_MsgWrapper PrimaryStudy()
        {
            WLLib.WL_SessionContext session = WLLib.WL_ContextManager.Session;
            if (session == null || string.IsNullOrEmpty(session.PrimaryStudyUID))
            {
                return null;
            }
            if (session.PrimaryStudy != IntPtr.Zero)
            {
                return new IOD_MsgWrapper(session.PrimaryStudy, CopyFlag.COPY);
            }
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", session.PrimaryStudyUID);
            return study;
        }

        public void SetListener(NativeListenerProxy listener)
        {
            m_listener = listener;
        }

        public void RegisterUIListener(NativeUIListenerProxy listener)
        {
            m_uiListener = listener;
        }

        #endregion

        #region browser and editor

        /// <summary>Licensed features: "not licensed" unless the security manager says so.</summary>
        public bool IsFeatureAvailable(featureType feature)
        {
            SECMCOMLib.IComSecurityManager security = new SECMCOMLib.CComSecurityManagerClass();
            return security.IsAllow().FEATURE(feature == featureType.Browser ? "VIEW_REPORT" : "DIAGNOSER");
        }

        public bool IsURLSession()
        {
            return false;
        }

        public bool IsBrowserVisible()
        {
            return Browser.IsBrowserVisible;
        }

        public void HideBrowser()
        {
            Browser.HideBrowser();
        }

        public void ToggleBrowser()
        {
            Browser.ToggleBrowser();
        }

        private Form EditorForm
        {
            get { return m_editorApp == null ? null : m_editorApp.editorForm; }
        }

        public bool IsEditorVisible()
        {
            Form form = EditorForm;
            return form != null && form.Visible;
        }

        public void HideEditor()
        {
            Form form = EditorForm;
            if (form != null)
            {
                form.Hide();
            }
        }

        public void ShowEditor()
        {
            Form form = EditorForm;
            if (form != null)
            {
                form.Show();
            }
        }

        public void FocusEditor()
        {
            Form form = EditorForm;
            if (form != null && form.Visible)
            {
                form.Activate();
            }
        }

        public void RestoreEditor()
        {
            Form form = EditorForm;
            if (form != null)
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Show();
            }
        }

        public void ToggleEditor()
        {
            if (m_editorApp != null)
            {
                m_editorApp.ToggleEditor();
            }
        }

        public void CopyReport(REPMAIN_Proxy.enDocLocation location, string report_data)
        {
            if (m_editorApp != null)
            {
                // The host's location goes over by its number, as the proxy's other enums do.
                m_editorApp.CopyReport((enDocumentField)(int)location, report_data);
            }
        }

        /// <summary>
        /// The editor's mode as the host names it (the proxy passes it on by number): a new or
        /// edited report is reporting, an addendum is addendum, viewing is view.
        /// </summary>
        private static REPMAIN_Proxy.enEditorMode HostMode(EditorMode mode)
        {
            switch (mode)
            {
                case EditorMode.NoReport: return REPMAIN_Proxy.enEditorMode.EM_NONE;
                case EditorMode.AppendReport: return REPMAIN_Proxy.enEditorMode.EM_ADDENDUM;
                case EditorMode.View:
                case EditorMode.Preview: return REPMAIN_Proxy.enEditorMode.EM_VIEW;
                default: return REPMAIN_Proxy.enEditorMode.EM_REPORTING;
            }
        }

        /// <summary>Without an editor application no report can be edited (NoReport).</summary>
        public Enum GetAllowedEditorOperation(int context_id)
        {
            return HostMode(m_editorApp == null ? EditorMode.NoReport : m_editorApp.GetAllowedEditorOperation(context_id));
        }

        public Enum GetAllowedEditorOperation(int context_id, ref EditorErrorCode error_code)
        {
            if (m_editorApp == null)
            {
                error_code = EditorErrorCode.Uninitialized;
                return HostMode(EditorMode.NoReport);
            }
            return HostMode(m_editorApp.GetAllowedEditorOperation(context_id, out error_code));
        }

        public Enum GetAllowedWorkflowOperation(int context_id)
        {
            return m_editorApp == null ? (Enum)TransitionID.UNKNOWN_TRNS : m_editorApp.GetAllowedWorkflowOperation(context_id);
        }

        /// <summary>A command of the host's bar goes to the editor application as a click of its bar.</summary>
        public bool HandleCommand(string cmdId)
        {
            IBaseHandler handler = m_editorApp as IBaseHandler;
            if (handler == null)
            {
                return false;
            }
            BaseEventArgs args = new BaseEventArgs(cmdId);
            handler.HandleCommand(this, args);
            return args.handled;
        }

        public void SetBarModels(WNDM.WNDM_IBarModel handlerModel, WNDM.WNDM_IBarModel rootModel, WNDM.WNDM_IBarModel workflowModel)
        {
            if (m_editorApp != null)
            {
                m_editorApp.SetBarModels(handlerModel, rootModel, workflowModel);
            }
        }

        public REPMAIN_Proxy.enEditorMode editorMode
        {
            get { return HostMode(m_editorApp == null ? EditorMode.NoReport : m_editorApp.editorMode); }
        }

        public bool IsAllowedLoadingImages()
        {
            return m_editorApp == null || m_editorApp.IsAllowedLoadingImages();
        }

        public void UpdateWorkflowButtons(bool bEnable, bool bIsWorklist)
        {
            if (m_editorApp != null)
            {
                m_editorApp.UpdateWorkflowButtons(bEnable, bIsWorklist);
            }
        }

        public void UpdateDictationButtons(bool bEnable)
        {
            if (m_editorApp != null)
            {
                m_editorApp.UpdateDictationButtons(bEnable);
            }
        }

        public void CheckReportEditorAfterStartup()
        {
            if (m_editorApp != null)
            {
                m_editorApp.CheckReportEditorAfterStartup();
            }
        }

        public bool IsSavePending()
        {
            return m_editorApp != null && m_editorApp.IsSavePending();
        }

        public bool HandleRecovery()
        {
            return m_editorApp != null && m_editorApp.HandleRecovery();
        }

        public void AddCrnTextToSR(string sCrnText)
        {
            if (m_editorApp != null)
            {
                m_editorApp.AddCrnTextToSR(sCrnText);
            }
        }

        #endregion

        #region models

        public void SetBrowserParentWindow(int ParentHwnd)
        {
            m_browserParentHwnd = ParentHwnd;
        }

        public void SetBrowserUICFGPath(string path)
        {
            Browser.UICFGPath = path;
        }

        public void SetEditorParentWindow(int ParentHwnd)
        {
            m_editorParentHwnd = ParentHwnd;
        }

        public void PushBrowserContext()
        {
            m_browserContextDepth++;
        }

        public void PopBrowserContext()
        {
            if (m_browserContextDepth > 0)
            {
                m_browserContextDepth--;
            }
        }

        public void SetQueryingGlobalPrior(bool quering_global_prior)
        {
            m_bQueryingGlobalPrior = quering_global_prior;
        }

        /// <summary>Drops the procedures and reports that the report storage holds.</summary>
        public void ClearReportCache()
        {
            if (REPSTOR.ReportStorage.Instance != null)
            {
                REPSTOR.ReportStorage.Instance.Clear();
            }
        }

        #endregion
    }
}
