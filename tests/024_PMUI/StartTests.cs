using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CFGLib;
using COMMON;
using PMUI;
using Xunit;

namespace Tests.PMUI
{
    [Collection("CFG store")]
    public class StartTests
    {
        const string Blocked = "the start waits on 034 (SharedPopupsContainer, WND_BaseGridView) and the DotNetBar/DevExpress stand-ins (see issue 13 report)";

        static string Root([CallerFilePath] string sFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sFile), "..", ".."));
        }

        // The program's start opens the Patient Manager over the sample; a view command from the
        // host (HandleCommand) switches the series view between text and thumbnails.
        [Fact(Skip = Blocked)]
        public void Start_OpensTheWindow_AndTheHostsViewCommandsComeBack()
        {
            CFG_Store.SettingsFolder = Path.Combine(Root(), "settings");
            PMUI_Manager manager = Program.Start(Path.Combine(Root(), "sample", "patients.xml"));
            Common_BaseMainForm form = Application.OpenForms.OfType<Common_BaseMainForm>().First();
            try
            {
                Assert.True(form.Visible);
                manager.HandleCommand("pmui.text.view");
                Assert.Equal(VIEW_TYPE.Text, form.CurrentViewType);
                manager.HandleCommand("pmui.thumbnails.view");
                Assert.Equal(VIEW_TYPE.Thumbnails, form.CurrentViewType);
            }
            finally
            {
                manager.CloseSession();
                form.Dispose();
            }
        }
    }
}
