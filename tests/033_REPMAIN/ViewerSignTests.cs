using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMUI;
using SCN;
using Xunit;

namespace Tests.REPMAIN
{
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

        // The Patient Manager's Report command on the sample study (Unread) opens its report in the editor
        // through the viewer stand-in; the user types, and the sign that the editor passes up to the viewer
        // (as its workflow bar's sign) runs the workflow's sign: the editor spools the sign transaction.
        [Fact]
        public void WorkflowBarSignSpoolsTheSignTransaction()
        {
            string settings = Path.Combine(Path.GetTempPath(), "viewersign-" + Guid.NewGuid().ToString("N"));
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
            XNODELib.XNODE_INode study = patient.get_ChildNode(0);
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            var answer = new Timer { Interval = 100 };
            try
            {
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
                Assert.Equal("UNREAD", WLLib.WL_ContextManager.Session.CurrentStatus);
                global::REPEDIT.EditorBase app = (global::REPEDIT.EditorBase)global::REPMAIN.RepMain.Instance.EditorApplication;
                RichTextBox text = null;
                Pump(() => (text = Find<RichTextBox>(app.editorForm)) != null, 10);
                Assert.NotNull(text);
                text.SelectedText = "Impression: no acute findings.";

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

                System.Collections.Generic.List<string> removed, moved;
                bool wait;
                System.Collections.Generic.List<global::REPEDIT.SpoolTransaction> list = null;
                Pump(() => (list = (global::REPEDIT.Spooler.Instance.GetTransactionList(global::REPEDIT.Spooler.GetTransactionListOption.VALID, out removed, out moved, out wait)
                    ?? new System.ComponentModel.BindingList<global::REPEDIT.SpoolTransaction>()).Where(t => t.Path.Contains(uid)).ToList()).Count == 1 && list[0].IsComplete, 10);
                Assert.Single(list);
                Assert.True(list[0].IsComplete);
                Assert.Equal("Sign", list[0].MetaData.Method);
            }
            finally
            {
                answer.Dispose();
                global::REPMAIN.REPMAIN_Proxy.__Close();
                if (global::REPMAIN.RepMain.Instance.EditorApplication != null)
                    global::REPMAIN.RepMain.Instance.EditorApplication.editorForm.Dispose();
                global::REPMAIN.RepMain.Instance.EditorApplication = null;
                global::UILib.UI_UI.MessageBoxHandler = null;
                UILib.UI_Login.LoginHandler = null;
            }
        }
    }
}
