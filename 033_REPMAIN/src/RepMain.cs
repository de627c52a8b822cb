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

        /// <summary>The reports browser (REPUI.Browser.Instance where 002 is in the program).</summary>
        public IHistoryBrowser Browser
        {
            get { return m_browser; }
            set { m_browser = value; }
        }

        /// <summary>Where the browser's lock-specific-study mode goes (REPUI.Browser.SetLockSpecificStudyMode).</summary>
        public Action<string> LockSpecificStudyMode;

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

        public void CreateInstance()
        {
            if (m_editorApp == null)
            {
                m_editorApp = (IEditorApplication)ObjectFactory.CreateUP(cfgApplicationPath);
            }
        }

        public void CreateContext()
        {
            m_currentContextId = 0;
            m_browserContextDepth = 0;
        }

        public void Init(bool bIsInRisIntegration)
        {
            m_bIsInRisIntegration = bIsInRisIntegration;
            CreateInstance();
            m_editorApp.Init();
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

        public void ShowReports(int context_id)
        {
            m_currentContextId = context_id;
            if (m_browser != null)
            {
                m_browser.ShowBrowser();
            }
        }

        public void ShowSpecificReport(string AccessionNumber, string StudyInstanceUID, string PatientID, bool bFocusOrder)
        {
            if (m_browser != null)
            {
                m_browser.Browse(AccessionNumber, StudyInstanceUID, PatientID, bFocusOrder);
            }
        }

        public Status DictateReportWithoutStudy()
        {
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

        /// <summary>The session's primary study as the viewer keeps it, or a study message named by its UID.</summary>
        private static IOD_MsgWrapper PrimaryStudy()
        {
            WLLib.WL_SessionContext session = WLLib.WL_ContextManager.Session;
            if (session == null || string.IsNullOrEmpty(session.PrimaryStudyUID))
            {
                return null;
            }
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("StudyInstanceUID", session.PrimaryStudyUID);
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
            return m_browser != null && m_browser.IsBrowserVisible;
        }

        public void HideBrowser()
        {
            if (m_browser != null)
            {
                m_browser.HideBrowser();
            }
        }

        public void ToggleBrowser()
        {
            if (m_browser != null)
            {
                m_browser.ToggleBrowser();
            }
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
            m_editorApp.ToggleEditor();
        }

        public void CopyReport(REPMAIN_Proxy.enDocLocation location, string report_data)
        {
            // The host's location goes over by its number, as the proxy's other enums do.
            m_editorApp.CopyReport((enDocumentField)(int)location, report_data);
        }

        public Enum GetAllowedEditorOperation(int context_id)
        {
            return m_editorApp.GetAllowedEditorOperation(context_id);
        }

        public Enum GetAllowedEditorOperation(int context_id, ref EditorErrorCode error_code)
        {
            return m_editorApp.GetAllowedEditorOperation(context_id, out error_code);
        }

        public Enum GetAllowedWorkflowOperation(int context_id)
        {
            return m_editorApp.GetAllowedWorkflowOperation(context_id);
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
            m_editorApp.SetBarModels(handlerModel, rootModel, workflowModel);
        }

        public EditorMode editorMode
        {
            get { return m_editorApp == null ? EditorMode.NoReport : m_editorApp.editorMode; }
        }

        public bool IsAllowedLoadingImages()
        {
            return m_editorApp == null || m_editorApp.IsAllowedLoadingImages();
        }

        public void UpdateWorkflowButtons(bool bEnable, bool bIsWorklist)
        {
            m_editorApp.UpdateWorkflowButtons(bEnable, bIsWorklist);
        }

        public void UpdateDictationButtons(bool bEnable)
        {
            m_editorApp.UpdateDictationButtons(bEnable);
        }

        public void CheckReportEditorAfterStartup()
        {
            m_editorApp.CheckReportEditorAfterStartup();
        }

        public bool IsSavePending()
        {
            return m_editorApp != null && m_editorApp.IsSavePending();
        }

        public bool HandleRecovery()
        {
            return m_editorApp.HandleRecovery();
        }

        public void AddCrnTextToSR(string sCrnText)
        {
            m_editorApp.AddCrnTextToSR(sCrnText);
        }

        #endregion

        #region models

        public void SetBrowserParentWindow(int ParentHwnd)
        {
            m_browserParentHwnd = ParentHwnd;
        }

        public void SetBrowserUICFGPath(string path)
        {
            if (m_browser != null)
            {
                m_browser.UICFGPath = path;
            }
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

        public void ClearReportCache()
        {
            if (m_browser != null)
            {
                m_browser.CloseBrowser();
            }
        }

        public void SetLockSpecificStudyMode(string sUIDs)
        {
            if (LockSpecificStudyMode != null)
            {
                LockSpecificStudyMode(sUIDs);
            }
        }

        #endregion
    }
}
