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

        /// <summary>The report file the control's selected tab shows.</summary>
        static string Shown(BrowserControl control)
        {
            return System.IO.File.ReadAllText((string)Member<DevComponents.DotNetBar.TabControl>(control, "priorsTabControl").SelectedTab.Tag);
        }

        static void Focus(BrowserControl control, string uid)
        {
            global::REPSTOR.Procedure prior = null;
            control.priorsGridView.FocusedRowHandle = control.priorsGridView.GetRowHandle(((ProcedureList)control.priorsGridView.DataSource).Find(null, uid, ref prior));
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

        // A prior with a Final, an Addendum and an unsigned draft: its tabs show the two signed
        // versions and the newest of them is selected first.
        [Fact]
        public void ThePriorsNewestVersionIsSelected()
        {
            Run((browser, control) =>
            {
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.1", "P-versions", version: 1, status: "Final");
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.1", "P-versions", version: 2, status: "Addendum");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.1", "P-versions", version: 3, status: "Draft", signed: false);
                browser.Browse(study, false, control);
                Assert.Equal(2, Member<DevComponents.DotNetBar.TabControl>(control, "priorsTabControl").Tabs.Count);
                Assert.Contains("Addendum v2", Shown(control));
            });
        }

        // Clicking another prior after one with two versions clears the version tabs (the
        // selected one among them) and shows the other prior's report.
        [Fact]
        public void AnotherPriorFollowsOneWithVersions()
        {
            Run((browser, control) =>
            {
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.2", "P-move");
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.3", "P-move", version: 1, status: "Final");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "3.3", "P-move", version: 2, status: "Addendum");
                browser.Browse(study, false, control);
                Focus(control, "3.2");
                Assert.Contains("Prior 3.2", Shown(control));
            });
        }

        // While the editor's priors pane shows a patient, the host shows one specific report
        // (REPMAIN's ShowSpecificReport) in the browser window, shown for the first time: its grid,
        // laid out before the window's fonts came, shows no row when the report's row is focused.
        // The pane then still answers a click.
        [Fact]
        public void ThePriorsPaneAnswersAfterTheHostShowsOneReport()
        {
            FieldInfo windowField = typeof(Browser).GetField("m_Form", BindingFlags.NonPublic | BindingFlags.Instance);
            Run((browser, control) =>
            {
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "2.1", "P-host");
                BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "2.2", "P-host");
                global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "2.3", "P-host");
                browser.Browse(study, false, control);
                object shared = windowField.GetValue(browser);
                global::REPUI.BrowserForm window = new global::REPUI.BrowserForm();
                windowField.SetValue(browser, window);
                try
                {
                    browser.Browse("", "2.2", "P-host", false);
                    Assert.Equal("2.2", FocusedUid(window.browserControl));
                    Focus(control, "2.1");
                    Assert.Contains("Prior 2.1", Shown(control));
                }
                finally
                {
                    windowField.SetValue(browser, shared);
                    browser.Close(window.browserControl);
                    window.Dispose();
                }
            });
        }

        // Beside the editor the browser fills a dock pane (026's DockingFormUtils) and takes the
        // window's appearance (ReportingForm), browsed before the window shows: once shown, the
        // priors grid has the height of its rows.
        [Fact]
        public void BesideTheEditorThePriorsGridHasItsHeight()
        {
            Browser browser = BrowserTests.Init();
            BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "1.1", "P-pane");
            global::Infra.IOD_MsgWrapper study = BrowserTests.SignedPrior(global::REPSTOR.ReportStorage.Instance, "1.2", "P-pane");
            using (Form form = new Form { Size = new System.Drawing.Size(800, 600) })
            {
                DevExpress.XtraBars.Docking.DockPanel pane = new DevExpress.XtraBars.Docking.DockManager { Form = form }.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Bottom);
                pane.Height = 350;
                BrowserControl control = new BrowserControl { Dock = DockStyle.Fill };
                control.SetAppearanceProperties(new global::Talredex.WND_AppearanceProperties(form));
                pane.ControlContainer.Controls.Add(control);
                browser.Browse(study, false, control);
                try
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(control.priorsGridView.RowHeight > 0);
                    Assert.InRange(Member<Control>(control, "priorsGridControl").Height, control.priorsGridView.ColumnPanelRowHeight + 2 * control.priorsGridView.RowHeight, 350);
                }
                finally { browser.Close(control); }
            }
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
