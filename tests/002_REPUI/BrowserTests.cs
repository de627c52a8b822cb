/*
 * Tests the report browser singleton against a per-process copy of the shipped settings. Settings
 * copies the cfg files once into the temp folder. Init points the configuration store and the temp
 * file manager at that copy. It builds the browser on a new report storage only the first time,
 * then makes sure its window handle exists. SignedPrior saves reports through the storage so the
 * browse test has priors to list. The class sits in the "CFG store" collection, so xUnit does not
 * run it in parallel with other classes of that collection that change the settings folder.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using CFGLib;
using Xunit;

namespace Tests.REPUI_
{
    [Collection("CFG store")]
    public class BrowserTests
    {
        /// <summary>A copy of the shipped settings/cfg that the reporting tests (002, 033) share, with its own archive.</summary>
        internal static string Settings([CallerFilePath] string sFile = "")
        {
            // The folder name carries the process id, so every caller in one test process shares a
            // single copy. Because of the existence check below, a cfg folder left by an earlier
            // process with the same id is reused as it is.
            string settings = Path.Combine(Path.GetTempPath(), "reporting-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            if (!Directory.Exists(Path.Combine(settings, "cfg")))
            {
                Directory.CreateDirectory(Path.Combine(settings, "cfg"));
                // sFile is the caller's source path filled in by CallerFilePath, so the shipped
                // folder is found two levels above the calling file's directory. Any other caller
                // must sit at the same depth. Only the top-level files are copied, not subfolders.
                foreach (string f in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(sFile), "..", "..", "settings", "cfg")))
                    File.WriteAllText(Path.Combine(settings, "cfg", Path.GetFileName(f)), File.ReadAllText(f).Replace("REPEDIT.EditorTyping", "NoEditor"));
            }
            return settings;
        }

        /// <summary>The browser singleton, initialised once on a report storage over the shared settings.</summary>
        internal static global::REPUI.Browser Init()
        {
            // Both paths are set on every call, not only on the first, so each test sees the same
            // copy and temp root.
            CFG_Store.SettingsFolder = Settings();
            global::Infra.TempFileManager.Instance.Init(Path.Combine(CFG_Store.SettingsFolder, "temp"));
            // A null Form is taken to mean the browser has not been built yet. Later calls reuse
            // the first storage, which tests reach again through ReportStorage.Instance.
            if (global::REPUI.Browser.Instance.Form == null)
            {
                global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
                storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
                global::REPUI.Browser.Instance.InitBrowser(storage);
            }

            // Mono's WebBrowser fails to navigate where its window comes after another
            // WebBrowser's disposal: the browser window is made at once.
            if (!global::REPUI.Browser.Instance.Form.IsHandleCreated)
            {
                // Showing and then hiding is only a way to create the handle, so the browser is
                // left hidden.
                global::REPUI.Browser.Instance.ShowBrowser();
                global::REPUI.Browser.Instance.HideBrowser();
            }
            // This runs on every Init call, each time with a new aggregate bar model.
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            return global::REPUI.Browser.Instance;
        }

        [Fact]
        public void InitReadsTheLayoutOfEachResolution()
        {
            global::REPUI.Browser browser = Init();
            // These values come from the copied layout configuration: medium has font 10, tabs on
            // top and max size 200, while high has font 12.
            global::REPUI.Browser.LayoutConfiguration medium = browser.GetLayoutConfiguration(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM);
            Assert.Equal(10, medium.FontSize);
            Assert.Equal(DevComponents.DotNetBar.eTabStripAlignment.Top, medium.TabAlignment);
            Assert.Equal(200, medium.MaxSize);
            Assert.Equal(12, browser.GetLayoutConfiguration(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH).FontSize);
        }

        [Fact]
        public void ShowHideAndToggle()
        {
            global::REPUI.Browser browser = Init();
            // Hidden means empty bounds and shown means non-empty bounds. Toggling from hidden
            // shows the browser. The test ends hidden, the state Init leaves.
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

        /// <summary>
        /// Saves a report of the study to the storage, signed, of the given type; where a version is given, that version of the
        /// study's report (its number and version status, signed or a draft) in the FINAL status. Its exported text names the
        /// prior ("Prior uid") or the version ("status vN").
        /// </summary>
        internal static global::Infra.IOD_MsgWrapper SignedPrior(global::REPSTOR.ReportStorage storage, string uid, string patient = "P-priors", string type = "", int version = 0, string status = null, bool signed = true)
        {
            // The storage has to create and query a current procedure for the study before
            // CreateReport, because the report is made from storage.currentProcedure.
            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", uid);
            study.SetTag("PATIENT_ID", patient);
            storage.CreateAndQueryCurrentProcedure(study, null);
            global::REPSTOR.Report report = storage.currentProcedure.CreateReport();
            if (version > 0)
            {
                // Example: uid "7.1", version 2, status "SIGNED" gives ReportUID "7.1.2" and
                // exported text "SIGNED v2". Without a version the text is "Prior 7.1", and the
                // UID is whatever CreateReport assigned.
                report.ReportUID = uid + "." + version;
                report.SetTag("TAMAR_REPORT_VERSION", version.ToString());
                report.SetTag("TAMAR_REPORT_VERSION_STATUS", status);
                report.SetTag("TAMAR_STUDY_STATUS", "FINAL");
            }
            // An unsigned report stores an empty signer rather than leaving the tag unset.
            report.SetTag("TAMAR_REPORT_SIGNED_BY", signed ? "rad1" : "");
            report.SetTag("TAMAR_REPORT_TYPE", type);
            report.XmlData = new global::Infra.RawData("<report>" + uid + "</report>", "xml");
            report.ExportedTextData = new global::Infra.RawData("<html><body>" + (version > 0 ? status + " v" + version : "Prior " + uid) + "</body></html>", "htm");
            // A save that does not return SUCCESS fails the calling test here.
            Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(report, null));
            return study;
        }

        [Fact]
        public void BrowsesThePatientsPriorsAsTabs()
        {
            global::REPUI.Browser browser = Init();
            global::REPSTOR.ReportStorage storage = global::REPSTOR.ReportStorage.Instance;
            // Both studies use the default patient "P-priors", so browsing the second one is
            // expected to list two procedures.
            SignedPrior(storage, "7.1");
            global::Infra.IOD_MsgWrapper study = SignedPrior(storage, "7.2");
            global::REPUI.BrowserControl control = new global::REPUI.BrowserControl();
            // The control is put on a shown form before Browse. The form is disposed when the
            // using block ends.
            using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
            {
                host.Controls.Add(control);
                host.Show();
                browser.Browse(study, false, control);
                Assert.Equal(2, ((global::REPSTOR.ProcedureList)control.priorsGridView.DataSource).Count);
                Assert.True(storage.IsPatientInCache(study));
                // After browsing, the first tab is expected to be selected.
                Assert.Equal(0, control.SelectedTabDataIndex);
            }
        }
    }
}
