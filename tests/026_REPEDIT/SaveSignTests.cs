using System;
using System.IO;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_savesign
{
    /// <summary>
    /// Save and sign of the sample study's report, opened through REPMAIN's entries: the editor spools the
    /// transaction, the spooled transaction runs its workflow transition and the report reads back from storage.
    /// </summary>
    [Collection("CFG store")]
    public class SaveSignTests
    {
        const string StudyUid = "1.2.826.0.1.3680043.8.498.1001";

        static void Pump(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        // The viewer's start of the reporting module, its session on the sample study (a study not yet
        // reported is UNREAD) and the Report command; the user then types into the report.
        static unsafe global::REPEDIT.EditorBase OpenReport(string settings)
        {
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;

            RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            REPMAIN_Proxy.__CreateInstance();
            REPMAIN_Proxy.__Init(false);
            string spooled = global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(StudyUid, "");
            if (Directory.Exists(spooled)) Directory.Delete(spooled, true); // left by an earlier run
            RepMain.Instance.SetBarModels(new global::WNDM.WNDM_DefaultBarModel("reporting"), new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));
            global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
            RepMain.Instance.EditorApplication.DocumentLoaded += (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(StudyUid, IntPtr.Zero);
            WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
            bool isAsync = false;
            Assert.Equal((int)global::Infra.Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
            Pump(() => loaded != null, 5);
            Assert.NotNull(loaded);
            global::REPEDIT.EditorBase app = (global::REPEDIT.EditorBase)RepMain.Instance.EditorApplication;
            Find<RichTextBox>(app.editorForm).SelectedText = "Impression: no acute findings.";
            return app;
        }

        static void Close()
        {
            REPMAIN_Proxy.__Close(); // the module's close takes the editor out of the workflow
            if (RepMain.Instance.EditorApplication != null)
                RepMain.Instance.EditorApplication.editorForm.Dispose();
            RepMain.Instance.EditorApplication = null;
            global::UILib.UI_UI.MessageBoxHandler = null;
            CFGLib.CFG_Store.SettingsFolder = null;
        }

        // The spooler process (REPSPOOL.EXE, not in the repository) runs each complete spooled transaction
        // with an editor and templates of its own; here the editor application lends it its own.
        static void RunSpooled(global::REPEDIT.EditorBase app, string method)
        {
            System.Collections.Generic.List<string> removed, moved;
            bool wait;
            System.Collections.Generic.List<global::REPEDIT.SpoolTransaction> list = null;
            Pump(() => (list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(
                global::REPEDIT.Spooler.Instance.GetTransactionList(global::REPEDIT.Spooler.GetTransactionListOption.VALID, out removed, out moved, out wait)
                ?? new System.ComponentModel.BindingList<global::REPEDIT.SpoolTransaction>(), t => t.Path.Contains(StudyUid)))).Count == 1 && list[0].IsComplete, 10);
            Assert.Single(list);
            Assert.Equal(method, list[0].MetaData.Method);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var editor = (global::REPINFRA.IEditor)typeof(global::REPEDIT.EditorBase).GetField("m_IEditor", flags).GetValue(app);
            var templates = (global::REPEDIT.TemplateManager)typeof(global::REPEDIT.EditorBase).GetField("m_TemplateManager", flags).GetValue(app);
            global::REPEDIT.DocumentManagerBase.CompletionEventArgs done = null;
            Assert.Equal(global::Infra.Status.SUCCESS, list[0].Run(editor, templates, (s, e) => done = e, "radiologist"));
            Pump(() => done != null, 20);
            Assert.NotNull(done);
            Assert.True(done.Status == global::Infra.Status.SUCCESS, done.ErrorMessage + " " + done.Exception);
            // Run leaves the transaction locked; the spooler removes what it has sent.
            global::REPEDIT.Spooler.Instance.UnlockTransaction(list[0]);
            Assert.Equal(global::Infra.Status.SUCCESS, global::REPEDIT.Spooler.Instance.RemoveTransaction(list[0], global::REPEDIT.Spooler.RemoveTransactionOptions.NORMAL));
        }

        static global::REPSTOR.Report ReadBack(bool signedOnly)
        {
            global::REPSTOR.ReportsFetchedEventArgs fetched = null;
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUid);
            Assert.True(global::REPSTOR.ReportStorage.Instance.FetchReports(study, (s, e) => fetched = (global::REPSTOR.ReportsFetchedEventArgs)e));
            Pump(() => fetched != null, 5);
            global::REPSTOR.Report latest = null;
            int index = 0;
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index, false, signedOnly, string.Empty, true);
            return latest;
        }

        // The editor's save command spools the report; the spooled save runs the workflow's save
        // transition, which stores the report with the text typed and its status unchanged.
        [Fact]
        public unsafe void SaveCommandStoresTheTypedReport()
        {
            OpenReport(Path.Combine(Path.GetTempPath(), "savesign-" + Guid.NewGuid().ToString("N")));
            try
            {
                fixed (char* cmd = "reporting.save")
                    Assert.True(REPMAIN_Proxy.__HandleCommand(cmd));
                RunSpooled((global::REPEDIT.EditorBase)RepMain.Instance.EditorApplication, "Save");
                global::REPSTOR.Report saved = ReadBack(false);
                Assert.NotNull(saved);
                Assert.Contains("Impression: no acute findings.", saved.TextData.ToString());
                Assert.Equal("UNREAD", saved.GetTag("EVVINEX_STUDY_STATUS"));
            }
            finally { Close(); }
        }

        // The viewer's workflow signs the session's report: the editor spools the sign, the spooled sign
        // runs the workflow's sign transition, and the report is stored signed, in the final status.
        [Fact]
        public void SignTransitionStoresTheReportSigned()
        {
            global::REPEDIT.EditorBase app = OpenReport(Path.Combine(Path.GetTempPath(), "savesign-" + Guid.NewGuid().ToString("N")));
            int contextId = -1;
            try
            {
                global::Workflow.Workflow.Instance.RegisterContext(new global::REPEDIT.RepContextInstance(WLLib.WL_ContextManager.Session), ref contextId, true);
                // The configuration asks for the user's password on sign: the user types it and confirms.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        var confirm = f as global::REPEDIT.ConfirmSignDialog;
                        if (confirm == null || !confirm.Visible) continue;
                        confirm.Password = "rad1";
                        ((Button)confirm.Controls["btnOK"]).PerformClick();
                        return;
                    }
                };
                answer.Start();
                bool pending = false;
                global::Workflow.Workflow.Instance.PerformSign(ref pending, null, contextId);
                answer.Dispose();
                RunSpooled(app, "Sign");
                global::REPSTOR.Report signed = ReadBack(true);
                Assert.NotNull(signed);
                Assert.Equal("FINAL", signed.GetTag("EVVINEX_STUDY_STATUS"));
                Assert.Equal("radiologist", signed.SignedByID);
                Assert.Contains("Impression: no acute findings.", signed.TextData.ToString());
            }
            finally
            {
                global::Workflow.Workflow.Instance.UnRegisterContext(contextId);
                Close();
            }
        }
    }
}
