using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Browser = global::REPUI.Browser;
using BrowserControl = global::REPUI.BrowserControl;
using ProcedureList = global::REPSTOR.ProcedureList;

namespace Tests.REPUI_
{
    /// <summary>The browser's jobs on a control hosted in a form, over priors saved to the shared archive.</summary>
    [Collection("CFG store")]
    public class BrowserJobTests
    {
        static T Member<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static string FocusedUid(BrowserControl control)
        {
            return ((ProcedureList)control.priorsGridView.DataSource)[control.SelectedRow].StudyInstanceUID;
        }

        static void Run(Action<Browser, BrowserControl> job)
        {
            Browser browser = BrowserTests.Init();
            BrowserControl control = new BrowserControl();
            using (Form host = new Form())
            {
                host.Controls.Add(control);
                host.Show();
                try { job(browser, control); }
                finally { browser.Close(control); }
            }
        }

        // The grid's columns are the configured ones (reports\node types\study), dates shown short.
        [Fact]
        public void GridHasTheConfiguredColumns()
        {
            Run((browser, control) =>
            {
                Assert.NotNull(control.priorsGridView.Columns.ColumnByName("STUDY_DESCRIPTION"));
                Assert.Equal("d", control.priorsGridView.Columns.ColumnByName("STUDY_DATE").DisplayFormat.FormatString);
            });
        }

        // Browse(acc, uid, ...) finds the procedure by its UID (Procedures.Find) and focuses its row.
        [Fact]
        public void BrowsesOneSpecificReport()
        {
            Run((browser, control) =>
            {
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "9.1", "P-specific");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "9.2", "P-specific");
                browser.Browse(study, false, control);
                browser.Browse("", "9.1", false, control);
                Assert.Equal("9.1", FocusedUid(control));
                browser.Browse("", "9.2", false, control);
                Assert.Equal("9.2", FocusedUid(control));
            });
        }

        // Locked to given studies, the procedure list keeps only those.
        [Fact]
        public void LockedToGivenStudiesListsOnlyThose()
        {
            Run((browser, control) =>
            {
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "8.1", "P-lock");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "8.2", "P-lock");
                browser.SetLockSpecificStudyMode("8.2\\1.1");
                try
                {
                    browser.Browse(study, false, control);
                    ProcedureList list = (ProcedureList)control.priorsGridView.DataSource;
                    Assert.Equal(1, list.Count);
                    Assert.Equal("8.2", list[0].StudyInstanceUID);
                }
                finally
                {
                    // The browser never unlocks (its host locks for the session's life).
                    typeof(Browser).GetField("m_bLockSpecificStudy", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(browser, false);
                }
            });
        }

        // With the editor present, (quick) print of the editor's dictation report goes to the
        // editor with the report's editable data.
        [Fact]
        public void QuickPrintOfADictationReportGoesToTheEditor()
        {
            Run((browser, control) =>
            {
                browser.InitBrowserFromEditor(global::REPSTOR.ReportStorage.Instance, "");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "6.1", "P-print", "DICTATION");
                bool? quick = null;
                string printed = null;
                Browser.EditorPrintingPressedHandler handler = (q, form, data) => { quick = q; printed = System.Text.Encoding.UTF8.GetString(data.GetBytes()); };
                browser.EditorPrintingPressed += handler;
                try
                {
                    browser.Browse(study, false, control);
                    Member<ToolStripMenuItem>(control, "quickPrintToolStripMenuItem").PerformClick();
                }
                finally { browser.EditorPrintingPressed -= handler; }
                Assert.True(quick);
                Assert.Contains("<report>6.1</report>", printed);
            });
        }

        // A web look-up from the menu reaches the host with the report of the selected tab
        // (no selected text: Mono's WebBrowser has no document).
        [Fact]
        public void LookupMenuItemReachesTheHost()
        {
            Run((browser, control) =>
            {
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "5.1", "P-lookup");
                global::REPINFRA.ContextMenuEventArgs seen = null;
                global::REPINFRA.ContextMenuEventHandler handler = (o, e) => seen = e;
                browser.ContextMenuEvent += handler;
                try
                {
                    browser.Browse(study, false, control);
                    ContextMenuStrip menu = Member<ContextMenuStrip>(control, "contextMenuStrip1");
                    menu.Show(control, 1, 1);
                    menu.Items["Google"].PerformClick();
                    menu.Close();
                }
                finally { browser.ContextMenuEvent -= handler; }
                Assert.Equal("Google", seen.Command);
                Assert.Equal("", seen.Text);
                Assert.Equal("5.1", seen.Msg.GetTag("STUDY_INSTANCE_UID"));
            });
        }

        // Mono's WebBrowser has no document to open the menu from: a right click on the report
        // (the control's context-menu message) opens the browser's own menu.
        [Fact]
        public void RightClickOnTheReportOpensTheMenu()
        {
            Run((browser, control) =>
            {
                WebBrowser web = Member<WebBrowser>(control, "priorsWebBrowser");
                ContextMenuStrip menu = Member<ContextMenuStrip>(control, "contextMenuStrip1");
                const int WM_CONTEXTMENU = 0x7B;
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(web, new object[] { Message.Create(web.Handle, WM_CONTEXTMENU, web.Handle, IntPtr.Zero) });
                try
                {
                    Assert.True(menu.Visible);
                    Assert.NotNull(menu.Items["Google"]);
                }
                finally { menu.Close(); }
            });
        }

        // The program's archive is seeded from the sample archive: browsing the sample patient's
        // study as REPMAIN's ShowReports does lists its prior, whose signed report shows as a tab.
        [Fact]
        public void ShowsTheSamplePatientsPriorReport()
        {
            Browser browser = BrowserTests.Init();
            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", "1.2.826.0.1.3680043.8.498.1001");
            study.SetTag("PATIENT_ID", "P0001");
            browser.Browse(study, false);
            try
            {
                BrowserControl control = ((global::REPUI.BrowserForm)browser.Form).browserControl;
                global::REPSTOR.Procedure prior = null;
                int index = ((ProcedureList)control.priorsGridView.DataSource).Find(null, "1.2.826.0.1.3680043.8.498.1002", ref prior);
                control.priorsGridView.FocusedRowHandle = control.priorsGridView.GetRowHandle(index);
                DevComponents.DotNetBar.TabItem tab = Member<DevComponents.DotNetBar.TabControl>(control, "priorsTabControl").SelectedTab;
                Assert.StartsWith("Final,", tab.Text);
                Assert.Contains("The lungs are clear.", System.IO.File.ReadAllText((string)tab.Tag));
            }
            finally { browser.HideBrowser(); }
        }

        // When the viewer reports a study loaded and autodisplay is set, the browser shows the
        // session study's priors by itself.
        [Fact]
        public void AutoShowsWhenAStudyIsLoaded()
        {
            Browser browser = BrowserTests.Init();
            global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "4.1", "P-auto");
            FieldInfo autoView = typeof(Browser).GetField("m_lDefaultAutoView", BindingFlags.NonPublic | BindingFlags.Instance);
            bool shown = false;
            EventHandler handler = (o, e) => shown = true;
            browser.BrowserShown += handler;
            autoView.SetValue(browser, true);
            try
            {
                unsafe { global::WLLib.WL_ContextManager.Session.SetPrimaryStudy("4.1", new IntPtr(study.GetMsg())); }
                new global::WLLib.WL_UIStates().SetState(global::WLLib.WL_ApplicationState.WL_APP_STUDY_LOADED);
                Assert.True(shown);
                Assert.True(browser.IsBrowserVisible);
                Assert.Equal("4.1", FocusedUid(((global::REPUI.BrowserForm)browser.Form).browserControl));
            }
            finally
            {
                autoView.SetValue(browser, false);
                browser.BrowserShown -= handler;
                browser.HideBrowser();
            }
        }
    }
}
