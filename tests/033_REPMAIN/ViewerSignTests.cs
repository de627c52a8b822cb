using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMUI;
using SCN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPMAIN
{
    /// <summary>
    /// The report editor reached from the Patient Manager's Report command through the viewer stand-in, over a copy of
    /// the settings: the clicks that the editor passes up to the viewer come back as its save and its workflow's sign.
    /// </summary>
    [Collection("CFG store")]
    public class ViewerSignTests
    {
        static string Spooled(string uid)
        {
            return global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(uid, "");
        }

        /// <summary>The viewer not yet started, nobody signed in; the sample patient's first study (Unread).</summary>
        static XNODELib.XNODE_INode Start()
        {
            string settings = NewSettings("viewer");
            CFGLib.CFG_Store.SettingsFolder = settings;
            // The spooler process is bypassed by the configuration: the spooled transaction stays for the test to read.
            new CFGLib.CFG_CFGClass().set_Value(@"imaginet\system\applications\mediprime\reports\spooler\start_spooler", "0");
            SECMCOMLib.SECM_UserStore.Reload();
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            typeof(SCN_Viewer).GetField("s_bReportingStarted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            SCN_Viewer.OpenReportEditor = SCN_Viewer.OpenThroughRepMain;
            SECMCOMLib.SECM_UserStore.SignOut(); // the program's start signs its user in
            Reporting.AnswerLoginOnce();
            Assert.True(Program.SignIn());
            Reporting.License(true);
            return Reporting.SampleStudy();
        }

        /// <summary>The Report command on the study; the user types into the editor that opens.</summary>
        static global::REPEDIT.EditorBase OpenAndType(XNODELib.XNODE_INode study)
        {
            new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
            global::REPEDIT.EditorBase app = (global::REPEDIT.EditorBase)global::REPMAIN.RepMain.Instance.EditorApplication;
            RichTextBox text = null;
            Pump(() => (text = Find<RichTextBox>(app.editorForm)) != null, 10);
            Assert.NotNull(text);
            text.SelectedText = "Impression: no acute findings.";
            return app;
        }

        /// <summary>The study's one complete spooled transaction (waited for), which the test then removes.</summary>
        static global::REPEDIT.SpoolTransaction SpooledTransaction(string uid)
        {
            List<string> removed, moved;
            bool wait;
            List<global::REPEDIT.SpoolTransaction> list = null;
            Pump(() => (list = (global::REPEDIT.Spooler.Instance.GetTransactionList(global::REPEDIT.Spooler.GetTransactionListOption.VALID, out removed, out moved, out wait)
                ?? new System.ComponentModel.BindingList<global::REPEDIT.SpoolTransaction>()).Where(t => t.Path.Contains(uid)).ToList()).Count == 1 && list[0].IsComplete, 10);
            Assert.Single(list);
            Assert.True(list[0].IsComplete);
            return list[0];
        }

        static void Close(string uid)
        {
            CloseModule();
            UILib.UI_Login.LoginHandler = null;
            Reporting.License(false);
            if (Directory.Exists(Spooled(uid))) Directory.Delete(Spooled(uid), true); // the spooler process, bypassed here, would send and remove it
        }

        // The sign that the editor passes up to the viewer (as its workflow bar's sign) runs the workflow's
        // sign on the session, opened in the study's status: the editor spools the sign transaction.
        [Fact]
        public void WorkflowBarSignSpoolsTheSignTransaction()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null;
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                Assert.Equal("UNREAD", WLLib.WL_ContextManager.Session.CurrentStatus);

                answer = AnswerSignPassword();
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.sign" });
                Assert.Equal("Sign", SpooledTransaction(uid).MetaData.Method);
            }
            finally
            {
                if (answer != null) answer.Dispose();
                Close(uid);
            }
        }

        // A click of the editor ribbon's Save goes up to the viewer, which hands it back to the module's
        // handler: the editor spools the save transaction.
        [Fact]
        public void RibbonSaveThroughTheViewerSpoolsTheSave()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                if (Directory.Exists(Spooled(uid))) Directory.Delete(Spooled(uid), true); // left by an earlier run

                var ribbon = ((global::REPEDIT.ReportingForm)app.editorForm).Ribbon;
                var buttons = (List<global::Talredex.WND_MpLargeButtonItem>)typeof(global::REPEDIT.ReportingRibbon)
                    .GetField("m_commandButtons", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
                buttons.Single(b => (string)b.Tag == "reporting.save").RaiseClick();
                Assert.Equal("Save", SpooledTransaction(uid).MetaData.Method);
            }
            finally
            {
                Close(uid);
            }
        }
    }
}
