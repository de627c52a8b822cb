/*
 * Starts the whole program over a fresh settings copy, once with VIEW_REPORT licensed and once
 * without. One short turn of the message loop lets the toolbar sync run. Then the report button
 * must be visible exactly when licensed, and the filter combo must be filled. The finally block
 * undoes the licence, closes the session, disposes the form and deletes the settings copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.PMUI_bar
{
    // The toolbar follows the bar model that the start registers the window's tools in, synced
    // when the message loop goes idle.
    [Collection("CFG store")]
    public class BarModelStartTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Start_ReportFollowsTheLicence_AndFillsTheFilterCombo(bool bLicensed)
        {
            // NewSettings returns the settings folder inside a unique temporary root; the finally
            // block deletes that root, its parent.
            string sSettings = SettingsCopy.NewSettings("pmui");
            // The licence is set before the start so the start and the later sync already see it.
            global::SECMCOMLib.SECM_UserStore.SetFeatureLicensed("VIEW_REPORT", bLicensed);
            // "rad1" is the only password offered to the login dialog.
            global::PMUI.PMUI_Manager pManager = ProgramStart.Start(sSettings, ProgramStart.Sample, "rad1");
            // Last() picks the main form this start opened, should earlier ones still be open.
            Form form = Application.OpenForms.OfType<global::COMMON.Common_BaseMainForm>().Last();
            try
            {
                // One turn of the message loop: the viewer's idle sync runs.
                ApplicationContext ctx = new ApplicationContext();
                Timer t = new Timer { Interval = 100 };
                // The tick stops the timer before ending the loop, so Application.Run returns
                // after a single 100 ms wait.
                t.Tick += delegate { t.Stop(); ctx.ExitThread(); };
                t.Start();
                Application.Run(ctx);

                // The item panel is found by a depth-first search of the form's controls.
                global::Talredex.WND_UserControl panel = SettingsCopy.Find<global::PMUI.pmui_ItemPanel>(form);
                var report = (global::DevComponents.DotNetBar.BaseItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.report");
                var filter = (global::DevComponents.DotNetBar.ComboBoxItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.filter");
                Assert.Equal(bLicensed, report.Visible);
                Assert.NotEmpty(filter.Items);
            }
            finally
            {
                // The licence is reset so later tests in the shared "CFG store" collection start
                // unlicensed.
                global::SECMCOMLib.SECM_UserStore.SetFeatureLicensed("VIEW_REPORT", false);
                pManager.CloseSession();
                form.Dispose();
                Directory.Delete(Path.GetDirectoryName(sSettings), true);
            }
        }
    }
}
