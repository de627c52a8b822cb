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
        static string Root([CallerFilePath] string sFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sFile), "..", ".."));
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

        // The program's start opens the Patient Manager over the sample; a view command from the
        // host (HandleCommand) switches the series view between text and thumbnails.
        [Fact]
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

                // A toolbar click that the window does not handle itself leaves through the
                // command event, for the host.
                string sToolID = null;
                manager.Click += e => sToolID = e.ToolID;
                pmui_ItemPanel panel = Find<pmui_ItemPanel>(form);
                panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.expand.all").RaiseClick();
                Assert.Equal("pmui.expand.all", sToolID);
            }
            finally
            {
                manager.CloseSession();
                form.Dispose();
            }
        }
    }
}
