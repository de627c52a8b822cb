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
        // The viewer's start of the reporting module, its session on the sample study (a study not yet
        // reported is UNREAD) and the Report command; the user then types into the report.
        static global::REPEDIT.EditorBase OpenReport()
        {
            SignIn(NewSettings("savesign"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            global::REPEDIT.EditorBase app = StartModule();
            string spooled = global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(StudyUid, "");
            if (Directory.Exists(spooled)) Directory.Delete(spooled, true); // left by an earlier run
            WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
            DictateSampleStudy();
            Find<RichTextBox>(app.editorForm).SelectedText = "Impression: no acute findings.";
            return app;
        }

        // The spooler process (REPSPOOL.EXE, not in the repository) runs each complete spooled transaction
        // with an editor and templates of its own; here the editor application lends it its own.
        internal static void RunSpooled(global::REPEDIT.EditorBase app, string method)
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

        internal static global::REPSTOR.Report ReadBack(bool signedOnly)
        {
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUid);
            return Latest(global::REPSTOR.ReportStorage.Instance, study, signedOnly);
        }

        // The editor's save command spools the report; the spooled save runs the workflow's save
        // transition, which stores the report with the text typed and its status unchanged.
        [Fact]
        public unsafe void SaveCommandStoresTheTypedReport()
        {
            OpenReport();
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
            finally { CloseModule(); }
        }

        // The viewer's workflow signs the session's report: the editor spools the sign, the spooled sign
        // runs the workflow's sign transition, and the report is stored signed, in the final status.
        [Fact]
        public void SignTransitionStoresTheReportSigned()
        {
            global::REPEDIT.EditorBase app = OpenReport();
            int contextId = -1;
            try
            {
                global::Workflow.Workflow.Instance.RegisterContext(new global::REPEDIT.RepContextInstance(WLLib.WL_ContextManager.Session), ref contextId, true);
                var answer = AnswerSignPassword();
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
                CloseModule();
            }
        }
    }
}
