using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMUI;
using SCN;
using Xunit;

namespace Tests.REPMAIN
{
    /// <summary>
    /// The report editor reached from the Patient Manager's Report command through the viewer stand-in, over a copy of
    /// the settings: the clicks that the editor passes up to the viewer come back as its save and its workflow's sign.
    /// </summary>
    [Collection("CFG store")]
    public class ViewerSignTests
    {
        static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(from)) CopyTree(d, Path.Combine(to, Path.GetFileName(d)));
        }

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

        static string Spooled(string uid)
        {
            return global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(uid, "");
        }

        /// <summary>The viewer not yet started, nobody signed in; the sample patient's first study (Unread).</summary>
        static XNODELib.XNODE_INode Start()
        {
            string settings = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Reporting.Root(), "settings"), settings);
            CFGLib.CFG_Store.SettingsFolder = settings;
            SECMCOMLib.SECM_UserStore.Reload();
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            typeof(SCN_Viewer).GetField("s_bReportingStarted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            SCN_Viewer.OpenReportEditor = SCN_Viewer.OpenThroughRepMain;
            SECMCOMLib.SECM_UserStore.SignOut(); // the viewer signs its user in first
            UILib.UI_Login.LoginHandler = l => { l.User = "radiologist"; l.Password = "rad1"; return true; };

            XNODELib.XNODE_Node patients = XNODELib.XNODE_ModelTree.Load(Path.Combine(Reporting.Root(), "sample", "patients.xml"));
            patients.Explore(null, null);
            XNODELib.XNODE_INode patient = patients.get_ChildNode(0);
            patient.Explore(null, null);
            return patient.get_ChildNode(0);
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
            global::REPMAIN.REPMAIN_Proxy.__Close();
            if (global::REPMAIN.RepMain.Instance.EditorApplication != null)
                global::REPMAIN.RepMain.Instance.EditorApplication.editorForm.Dispose();
            global::REPMAIN.RepMain.Instance.EditorApplication = null;
            global::UILib.UI_UI.MessageBoxHandler = null;
            UILib.UI_Login.LoginHandler = null;
            if (Directory.Exists(Spooled(uid))) Directory.Delete(Spooled(uid), true); // the spooler process would send and remove it
        }

        // The sign that the editor passes up to the viewer (as its workflow bar's sign) runs the workflow's
        // sign on the session, opened in the study's status: the editor spools the sign transaction.
        [Fact]
        public void WorkflowBarSignSpoolsTheSignTransaction()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            var answer = new Timer { Interval = 100 };
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                Assert.Equal("UNREAD", WLLib.WL_ContextManager.Session.CurrentStatus);

                // The configuration asks for the user's password on sign: the user types it and confirms.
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
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.sign" });
                Assert.Equal("Sign", SpooledTransaction(uid).MetaData.Method);
            }
            finally
            {
                answer.Dispose();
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
