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
        // The print preview command renders the typed report for the leading transition into the
        // preview form, shown over the editor; the user closes it.
        [Fact]
        public unsafe void PrintPreviewShowsTheTypedReport()
        {
            SignIn(NewSettings("preview"));
            string message = null;
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { message = text; return 1; };
            StartModule();
            var close = new Timer { Interval = 100 };
            string shown = null;
            try
            {
                WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
                DictateSampleStudy();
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
                CloseModule();
            }
        }
    }
}
