using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_preview
{
    /// <summary>The editor's print preview command on the sample study's report, opened through REPMAIN's entries.</summary>
    [Collection("CFG store")]
    public class PrintPreviewTests
    {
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

        // The print preview command renders the typed report for the leading transition into the
        // preview form, shown over the editor; the user closes it.
        [Fact]
        public unsafe void PrintPreviewShowsTheTypedReport()
        {
            string settings = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            string message = null;
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { message = text; return 1; };

            RepMain.Instance.EditorApplication = null;
            global::Workflow.Workflow.Instance.RemoveAllExecuters(); // editors other tests left open leave the shared workflow
            REPMAIN_Proxy.__CreateInstance();
            REPMAIN_Proxy.__Init(false);
            RepMain.Instance.SetBarModels(new global::WNDM.WNDM_DefaultBarModel("reporting"), new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));
            global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
            RepMain.Instance.EditorApplication.DocumentLoaded += (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
            WLLib.WL_ContextManager.Session.SetPrimaryStudy("1.2.826.0.1.3680043.8.498.1001", IntPtr.Zero);
            WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
            var close = new Timer { Interval = 100 };
            string shown = null;
            try
            {
                bool isAsync = false;
                Assert.Equal((int)global::Infra.Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
                Pump(() => loaded != null, 5);
                Assert.NotNull(loaded);
                Find<RichTextBox>(RepMain.Instance.EditorApplication.editorForm).SelectedText = "Impression: no acute findings.";

                // The preview is modal: it is read and closed once it shows.
                close.Tick += (s, e) =>
                {
                    var preview = Application.OpenForms.OfType<global::REPEDIT.ReportPrintPreviewForm>().FirstOrDefault(f => f.Visible);
                    if (preview == null) return;
                    shown = preview.PreviewText;
                    preview.Close();
                };
                close.Start();
                fixed (char* cmd = "reporting.print.preview")
                    Assert.True(REPMAIN_Proxy.__HandleCommand(cmd));
                Assert.Null(message); // no print preview error box
                Assert.NotNull(shown);
                Assert.Contains("Impression: no acute findings.", shown);
            }
            finally
            {
                close.Dispose();
                REPMAIN_Proxy.__Close();
                if (RepMain.Instance.EditorApplication != null)
                    RepMain.Instance.EditorApplication.editorForm.Dispose();
                RepMain.Instance.EditorApplication = null;
                global::UILib.UI_UI.MessageBoxHandler = null;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
