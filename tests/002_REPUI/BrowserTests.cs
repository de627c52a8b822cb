using System;
using System.IO;
using CFGLib;
using Xunit;

namespace Tests.REPUI_
{
    /// <summary>The browser singleton, initialised once from a settings folder with two resolutions.</summary>
    [Collection("CFG store")]
    public class BrowserTests
    {
        static readonly string Settings = Path.Combine(Path.GetTempPath(), "repui-" + Guid.NewGuid().ToString("N"));

        static global::REPUI.Browser Init()
        {
            const string a = @"applications\mediprime\reports\layout\browser\appearance\";
            Directory.CreateDirectory(Path.Combine(Settings, "cfg"));
            File.WriteAllText(Path.Combine(Settings, "cfg", "system.xml"), "<cfg>" +
                "<value path=\"" + a + "n\\resolution\">normal</value><value path=\"" + a + "n\\font\\font_size\">9</value>" +
                "<value path=\"" + a + "m\\resolution\">medium</value><value path=\"" + a + "m\\font\\font_size\">11</value>" +
                "<value path=\"" + a + "m\\layout\\tab_alignment\">Bottom</value></cfg>");
            CFG_Store.SettingsFolder = Settings;
            global::Infra.TempFileManager.Instance.Init(Path.Combine(Settings, "temp"));
            try
            {
                global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
                storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
                global::REPUI.Browser.Instance.InitBrowser(storage);
            }
            finally
            {
                CFG_Store.SettingsFolder = null;
            }
            return global::REPUI.Browser.Instance;
        }

        [Fact]
        public void InitReadsTheLayoutOfEachResolution()
        {
            global::REPUI.Browser browser = Init();
            global::REPUI.Browser.LayoutConfiguration medium = browser.GetLayoutConfiguration(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM);
            Assert.Equal(11, medium.FontSize);
            Assert.Equal(DevComponents.DotNetBar.eTabStripAlignment.Bottom, medium.TabAlignment);
            Assert.Equal(200, medium.MaxSize);
            Assert.Equal(9, browser.GetLayoutConfiguration(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW).FontSize);
        }

        [Fact]
        public void ShowHideAndToggle()
        {
            global::REPUI.Browser browser = Init();
            browser.ShowBrowser();
            Assert.True(browser.IsBrowserVisible);
            Assert.False(browser.GetBrowserBounds().IsEmpty);
            browser.HideBrowser();
            Assert.False(browser.IsBrowserVisible);
            Assert.True(browser.GetBrowserBounds().IsEmpty);
            browser.ToggleBrowser();
            Assert.True(browser.IsBrowserVisible);
            browser.HideBrowser();
        }

        static global::Infra.IOD_MsgWrapper SignedPrior(global::REPSTOR.ReportStorage storage, string uid)
        {
            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", uid);
            study.SetTag("PATIENT_ID", "P-priors");
            storage.CreateAndQueryCurrentProcedure(study, null);
            global::REPSTOR.Report report = storage.currentProcedure.CreateReport();
            report.SetTag("TAMAR_REPORT_SIGNED_BY", "rad1");
            report.ExportedTextData = new global::Infra.RawData("<html><body>Prior " + uid + "</body></html>", "htm");
            Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(report, null));
            return study;
        }

        [Fact]
        public void BrowsesThePatientsPriorsAsTabs()
        {
            global::REPUI.Browser browser = Init();
            global::REPSTOR.ReportStorage storage = global::REPSTOR.ReportStorage.Instance;
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            SignedPrior(storage, "7.1");
            global::Infra.IOD_MsgWrapper study = SignedPrior(storage, "7.2");
            global::REPUI.BrowserControl control = new global::REPUI.BrowserControl();
            using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
            {
                host.Controls.Add(control);
                host.Show();
                browser.Browse(study, false, control);
                Assert.Equal(2, ((global::REPSTOR.ProcedureList)control.priorsGridView.DataSource).Count);
                Assert.True(storage.IsPatientInCache(study));
                Assert.Equal(0, control.SelectedTabDataIndex);
            }
        }
    }
}
