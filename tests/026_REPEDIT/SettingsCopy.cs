using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start-up and close that the editor tests share, over a new copy of the settings (tests/033_REPMAIN builds this
    /// file in too; the settings copy and the form helpers are in tests/024_PMUI/SettingsCopy.cs).
    /// </summary>
    static partial class SettingsCopy
    {
        /// <summary>The sample patient's first study.</summary>
        internal const string StudyUid = "1.2.826.0.1.3680043.8.498.1001";

        /// <summary>The configuration store opened on the settings for the radiologist, who signs in; the viewer's shared popups made; the session's workflow engine initialised, as the viewer's session start does.</summary>
        internal static void SignIn(string settings)
        {
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            // The viewer's installation root, which holds the settings (another test's root may be set): the spooler process gets it.
            new CFGLib.CFG_CFGClass().set_Properties("ImaginetRoot", Path.GetDirectoryName(settings));
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::Workflow.Workflow.Instance.Init(WLLib.WL_ContextManager.Session.WorkFlowPath, WLLib.WL_ContextManager.Session.CFGSubTree);
        }

        /// <summary>The viewer's start of the reporting module: REPMAIN creates and initialises the configured editor application, which gets the bar models (new ones where none are given).</summary>
        internal static global::REPEDIT.EditorBase StartModule(global::WNDM.WNDM_DefaultBarModel reporting = null, global::WNDM.WNDM_IBarModel root = null, global::WNDM.WNDM_IBarModel workflow = null)
        {
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            global::REPMAIN.REPMAIN_Proxy.__CreateInstance();
            global::REPMAIN.REPMAIN_Proxy.__Init(false);
            global::REPMAIN.RepMain.Instance.SetBarModels(reporting ?? new global::WNDM.WNDM_DefaultBarModel("reporting"), root ?? new global::WNDM.WNDM_DefaultBarModel("root"), workflow ?? new global::WNDM.WNDM_DefaultBarModel("workflow"));
            return global::REPMAIN.RepMain.Instance.EditorApplication as global::REPEDIT.EditorBase;
        }

        /// <summary>The viewer's Report command on the sample study, made the session's primary study; the editor loads its report.</summary>
        internal static global::REPEDIT.EditorBase.DocumentLoadedArgs DictateSampleStudy()
        {
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(StudyUid, IntPtr.Zero);
            return Dictate();
        }

        /// <summary>The viewer's Report command on the session's primary study; waits (5 s at most) for the editor to load the report.</summary>
        internal static unsafe global::REPEDIT.EditorBase.DocumentLoadedArgs Dictate()
        {
            global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
            EventHandler handler = (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
            global::REPMAIN.RepMain.Instance.EditorApplication.DocumentLoaded += handler;
            bool isAsync = false;
            Assert.Equal((int)global::Infra.Status.SUCCESS, global::REPMAIN.REPMAIN_Proxy.__DictateReport(&isAsync));
            Pump(() => loaded != null, 5);
            global::REPMAIN.RepMain.Instance.EditorApplication.DocumentLoaded -= handler;
            Assert.NotNull(loaded);
            return loaded;
        }

        /// <summary>
        /// The viewer started over a new copy of the settings (configure, where given, changes it first) with nobody signed in:
        /// it signs the user (the radiologist unless given) in through its login (answered once), with the reporting licence set by the
        /// security stand-in's test call; the reporting module not yet started. Returns a study of the first sample patient (by its index).
        /// CloseViewer ends it.
        /// </summary>
        internal static XNODELib.XNODE_INode StartViewer(string prefix, int study = 0, Action<CFGLib.CFG_CFGClass> configure = null, string user = "radiologist", string password = "rad1")
        {
            WaitForSpooler(); // a spooler that an earlier test's module started would send this test's transactions
            string settings = NewSettings(prefix);
            CFGLib.CFG_Store.SettingsFolder = settings;
            new CFGLib.CFG_CFGClass().set_Properties("ImaginetRoot", Path.GetDirectoryName(settings)); // the spooler process gets this root
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            SECMCOMLib.SECM_UserStore.SignOut();
            if (configure != null) configure(new CFGLib.CFG_CFGClass());
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            new global::REPSTOR.ReportStorage().Init(global::REPUI.ReportStorageConfigurationImp.Instance); // the report storage on this copy's archive, as in a fresh process
            typeof(global::SCN.SCN_Viewer).GetField("s_bReportingStarted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            global::SCN.SCN_Viewer.OpenReportEditor = global::SCN.SCN_Viewer.OpenThroughRepMain;
            REPMAIN.Reporting.License(true);
            REPMAIN.Reporting.AnswerLoginOnce(user, password);
            Assert.True(global::PMUI.Program.SignIn()); // the program's start signs its user in
            return REPMAIN.Reporting.SampleStudy(study);
        }

        /// <summary>The Patient Manager's Report command on the study through the viewer stand-in (StartViewer): the viewer starts the reporting module and has the editor open the study's report.</summary>
        internal static global::REPEDIT.EditorBase OpenReport(XNODELib.XNODE_INode study)
        {
            new global::PMUI_Listener().ProduceCommand(new global::PMUI.ReportEventArgs(study));
            var app = (global::REPEDIT.EditorBase)global::REPMAIN.RepMain.Instance.EditorApplication;
            Assert.NotNull(app);
            Pump(() => Find<RichTextBox>(app.editorForm) != null, 10);
            return app;
        }

        /// <summary>The Report command (OpenReport) on a study of the first sample patient (by its index), the viewer started over a new copy of the settings (StartViewer). CloseViewer ends it.</summary>
        internal static global::REPEDIT.EditorBase ReportThroughViewer(string prefix, int study = 0, Action<CFGLib.CFG_CFGClass> configure = null, string user = "radiologist", string password = "rad1")
        {
            return OpenReport(StartViewer(prefix, study, configure, user, password));
        }

        /// <summary>The editor's template manager (its templates, the chosen one).</summary>
        internal static global::REPEDIT.TemplateManager Templates(global::REPEDIT.EditorBase app)
        {
            return (global::REPEDIT.TemplateManager)typeof(global::REPEDIT.EditorBase)
                .GetField("m_TemplateManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
        }

        /// <summary>The module closed, the viewer's login answer and the reporting licence taken back.</summary>
        internal static void CloseViewer()
        {
            CloseModule();
            global::UILib.UI_Login.LoginHandler = null;
            REPMAIN.Reporting.License(false);
        }

        /// <summary>Another study of the sample's first patient (P0001) whose procedure the archive holds, as the Multiple Accessions dialog lists it.</summary>
        internal static void ArchiveStudy(string uid, string accession)
        {
            var msg = new global::Infra.IOD_MsgWrapper();
            msg.SetTag("STUDY_INSTANCE_UID", uid);
            msg.SetTag("PATIENT_ID", "P0001");
            msg.SetTag("ACCESSION_NUMBER", accession);
            global::Infra.IOD_MsgWrapper.Serialize(msg, new global::REP_Remote.REP_RemoteManager().ProcedureFile(uid), false);
        }

        /// <summary>The user's click on the Multiple Accessions dialog's Select All check box.</summary>
        internal static void TickAll(global::REPEDIT.MultipleAccessionsDialog dialog)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog.Controls.Find("checkBoxSelectAll", true)[0], new object[] { EventArgs.Empty });
        }

        /// <summary>The reporting window's ribbon brought up to its model, as when idle, and its Multiple Accessions clicked.</summary>
        internal static void ClickMultipleAccessions(global::REPEDIT.EditorBase app)
        {
            var ribbon = ((global::REPEDIT.ReportingForm)app.editorForm).Ribbon;
            ribbon.SyncUI();
            ribbon.ElementsContainer.GetUiElementExistOnThisElementContainer("reporting.multiple.accessions").RaiseClick();
        }

        /// <summary>The module's close (it takes the editor out of the workflow), the editor window let go, the spool sent (WaitForSpooler), the store back on the shipped settings.</summary>
        internal static void CloseModule()
        {
            global::REPMAIN.REPMAIN_Proxy.__Close();
            ReleaseEditor(global::REPMAIN.RepMain.Instance.EditorApplication as global::REPEDIT.EditorBase);
            global::UILib.UI_UI.MessageBoxHandler = null;
            WaitForSpooler();
            CFGLib.CFG_Store.SettingsFolder = null;
        }

        /// <summary>
        /// Waits (60 s at most) until the spool holds no transaction and no spooler process that a module started runs,
        /// one still starting too (it writes its pid file only later): a spooler sends whatever the spool holds into the
        /// archive of the settings it was started on. Under Mono the process is "mono .../REPSPOOL.EXE", found by its command line.
        /// </summary>
        internal static void WaitForSpooler()
        {
            string spooler = Path.Combine(Path.GetDirectoryName(typeof(global::REPEDIT.SpoolerProcess).Assembly.Location), "REPSPOOL.EXE");
            Func<bool> done = () => (string.IsNullOrEmpty(global::REPEDIT.Spooler.Instance.RootPath) || Directory.GetDirectories(global::REPEDIT.Spooler.Instance.RootPath).Length == 0)
                && !Directory.GetDirectories("/proc").Any(p => { try { return File.ReadAllText(Path.Combine(p, "cmdline")).Contains(spooler); } catch (IOException) { return false; } });
            Pump(done, 60);
            Assert.True(done(), "the spool is not sent or its spooler process has not ended");
        }

        /// <summary>
        /// The closed editor let go, as the viewer's exit lets it go: its recovery timer stopped (the module's
        /// close leaves it running, and it would go on writing recovery for its last study into later tests'
        /// sessions), its window disposed (which leaves ComponentInfra's events for later tests), no editor left.
        /// </summary>
        internal static void ReleaseEditor(global::REPEDIT.EditorBase app)
        {
            var helper = app == null ? null : (global::REPEDIT.RecoveryHelper)typeof(global::REPEDIT.EditorBase)
                .GetField("m_recoveryHelper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
            if (helper != null && helper.WriteRecoveryTimer != null)
                helper.WriteRecoveryTimer.Enabled = false;
            if (app != null && app.editorForm != null)
                app.editorForm.Dispose();
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
        }

        /// <summary>Answers the sign's confirmation (the configuration asks for the user's password on sign) once it shows: the user types it and confirms. The caller disposes the timer.</summary>
        internal static Timer AnswerSignPassword()
        {
            return Answer<global::REPEDIT.ConfirmSignDialog>(confirm =>
            {
                confirm.Password = "rad1";
                ((Button)confirm.Controls["btnOK"]).PerformClick();
                return true;
            });
        }

        /// <summary>The study's latest report (signedOnly: its latest signed one), as the storage reads it back.</summary>
        internal static global::REPSTOR.Report Latest(global::REPSTOR.ReportStorage storage, global::Infra.IOD_MsgWrapper study, bool signedOnly)
        {
            global::REPSTOR.ReportsFetchedEventArgs fetched = null;
            Assert.True(storage.FetchReports(study, (s, e) => fetched = (global::REPSTOR.ReportsFetchedEventArgs)e));
            Pump(() => fetched != null);
            global::REPSTOR.Report latest = null;
            int index = 0;
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index, false, signedOnly, string.Empty, true);
            return latest;
        }
    }
}
