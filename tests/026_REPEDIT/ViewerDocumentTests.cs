using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PMUI;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_viewerdocument
{
    /// <summary>
    /// The report of a study across the viewer's Report commands: what the editor stores (through the spooler process that it
    /// starts) comes back, shows in the reports browser, and the reporting window holds one document.
    /// </summary>
    [Collection("CFG store")]
    public class ViewerDocumentTests
    {
        const string Typed = "Impression: no acute findings.";

        /// <summary>The reports browser hidden and let go (the module's close would dispose the browser window that later tests show), then the viewer closed.</summary>
        internal static void CloseBrowserAndViewer()
        {
            global::REPMAIN.REPMAIN_Proxy.__HideBrowser();
            global::REPMAIN.RepMain.Instance.Browser = null;
            CloseViewer();
        }

        /// <summary>The study the viewer's session is on (the node of the last Report command).</summary>
        static XNODELib.XNODE_Node SessionStudy()
        {
            return (XNODELib.XNODE_Node)typeof(global::SCN.SCN_Viewer).GetField("s_sessionNode", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>The sample study's message, as the storage finds its reports.</summary>
        static global::Infra.IOD_MsgWrapper Study()
        {
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUid);
            return study;
        }

        /// <summary>The report documents in the reporting window: the editor component's text boxes.</summary>
        static RichTextBox[] Documents(Control parent)
        {
            return parent.Controls.OfType<RichTextBox>().Concat(parent.Controls.Cast<Control>().SelectMany(Documents)).ToArray();
        }

        // Report, typing and Save on the sample study: the spooler process stores the draft, as the editor's own
        // (dictation) report. The program ended and started again on the same settings, Report on the study edits it:
        // the viewer's study message says the study has a report, and the editor opens the stored text.
        [Fact]
        public void SavedDraftComesBackAfterARestart()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("draft");
                Find<RichTextBox>(app.editorForm).SelectedText = Typed;
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.save" });
                Assert.True(Tests.REPEDIT_savesign.SaveSignTests.Sent(false).IsCurrentDictationReport);

                XNODELib.XNODE_INode study = SessionStudy();
                global::REPMAIN.REPMAIN_Proxy.__Close(); // the program ends
                ReleaseEditor(app);
                typeof(global::SCN.SCN_Viewer).GetField("s_bReportingStarted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                new global::REPSTOR.ReportStorage().Init(global::REPUI.ReportStorageConfigurationImp.Instance);
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
                app = (global::REPEDIT.EditorBase)global::REPMAIN.RepMain.Instance.EditorApplication;
                Pump(() => Documents(app.editorForm).Any(d => d.Text.Contains(Typed)), 10);
                Assert.Contains(Typed, Assert.Single(Documents(app.editorForm)).Text);
            }
            finally { CloseViewer(); }
        }

        // A signed report of the session's study, prepared as the sign prepares it and stored through the storage: the
        // reports browser, on the session's study, shows it under a tab of its status and its study's date.
        [Fact]
        public void SignedReportsTabShowsItsStatusAndDate()
        {
            try
            {
                ReportThroughViewer("tab");
                global::REPSTOR.ReportStorage storage = global::REPSTOR.ReportStorage.Instance;
                var study = new global::Infra.IOD_MsgWrapper();
                study.SetTag("STUDY_INSTANCE_UID", StudyUid);
                study.SetTag("PATIENT_ID", "P0001");
                study.SetTag("STUDY_DATE", "20240312");
                storage.CreateAndQueryCurrentProcedure(study, null);
                global::REPSTOR.Report report = storage.currentProcedure.CreateReport(study); // the report holds its study's tags
                report.ExportedTextData = new global::Infra.RawData("<html><body>" + Typed + "</body></html>", "htm");
                report.PrepareForSign(new global::REPSTOR.SignReportParam("radiologist", "FINAL", "FINAL", false, false, false, false, -1, report,
                    global::Infra.TransitionID.SIGN_TRNS, false, global::Talredex.UserRoleType.AttendingRole, null, false, null, null, null, false, false));
                Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(report, null));

                // The browser, made once by the first test that used it, reads this copy's archive, as in a fresh process.
                typeof(global::REPUI.Browser).GetField("m_storage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(global::REPUI.Browser.Instance, global::REPSTOR.ReportStorage.Instance);
                global::REPMAIN.REPMAIN_Proxy.__ShowReports(0);
                global::REPUI.BrowserControl control = ((global::REPUI.BrowserForm)global::REPUI.Browser.Instance.Form).browserControl;
                var tabs = (DevComponents.DotNetBar.TabControl)typeof(global::REPUI.BrowserControl).GetField("priorsTabControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                Pump(() => tabs.SelectedTab != null && tabs.SelectedTab.Text.StartsWith("Final", StringComparison.Ordinal));
                Assert.Equal("Final," + new DateTime(2024, 3, 12).ToString("d"), tabs.SelectedTab.Text);
            }
            finally
            {
                CloseBrowserAndViewer();
            }
        }

        // Save, more typing and Save again on a new report: the second save replaces the stored draft, so the study holds one report.
        [Fact]
        public void RepeatedSavesKeepOneReport()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("resave");
                Find<RichTextBox>(app.editorForm).SelectedText = Typed;
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.save" });
                Tests.REPEDIT_savesign.SaveSignTests.Sent(false);
                Find<RichTextBox>(app.editorForm).SelectedText = " Unchanged.";
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.save" });
                Pump(() => Latest(global::REPSTOR.ReportStorage.Instance, Study(), false).TextData.ToString().Contains("Unchanged."), 60);
                Assert.Contains("Unchanged.", Latest(global::REPSTOR.ReportStorage.Instance, Study(), false).TextData.ToString());
                Assert.Single(new REP_Remote.REP_RemoteManager().ReportFiles(StudyUid));
            }
            finally { CloseViewer(); }
        }

        // The radiologist signs the study's report; Report on the signed study opens its addendum, under the signed report,
        // where the user types; its sign stores the addendum as another report of the study, an Addendum version (its browser tab).
        [Fact]
        public void ReportOnASignedStudyOpensItsAddendum()
        {
            Timer answer = null;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("addendum");
                Find<RichTextBox>(app.editorForm).SelectedText = Typed;
                answer = AnswerSignPassword();
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.confirm" });
                Tests.REPEDIT_savesign.SaveSignTests.Sent(true);
                Pump(() => global::REPMAIN.REPMAIN_Proxy.EditMode == global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE); // the signed report closed

                new PMUI_Listener().ProduceCommand(new ReportEventArgs(SessionStudy()));
                Assert.Equal(global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_ADDENDUM, global::REPMAIN.REPMAIN_Proxy.EditMode);
                Tests.REPEDIT_savesign.SaveSignTests.Type(Find<SplitContainer>(((global::REPEDIT.ReportingForm)app.editorForm).AddendumControl).Panel2, "Unchanged.");
                answer.Dispose();
                answer = AnswerSignPassword();
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.confirm" });
                Pump(() => new REP_Remote.REP_RemoteManager().ReportFiles(StudyUid).Count == 2, 60);
                Assert.Contains("Unchanged.", Latest(global::REPSTOR.ReportStorage.Instance, Study(), true).TextData.ToString());
                Assert.Equal("Addendum", Latest(global::REPSTOR.ReportStorage.Instance, Study(), true).GetTag("TAMAR_REPORT_VERSION_STATUS"));
            }
            finally
            {
                if (answer != null) answer.Dispose();
                CloseViewer();
            }
        }

        // Report on the sample's signed (Final) study by the admin, who writes no addenda: the reports browser shows the
        // study's reports and the editor holds no report, so Report on another study opens that study's report.
        [Fact]
        public void ReportOnASignedStudyWithoutTheAddendumRightShowsItsReports()
        {
            try
            {
                XNODELib.XNODE_INode signed = StartViewer("browse", 1, user: "admin", password: "admin1");
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(signed));
                Assert.True(global::REPMAIN.REPMAIN_Proxy.__IsBrowserVisible());
                var shown = (global::REPSTOR.ProcedureList)((global::REPUI.BrowserForm)global::REPUI.Browser.Instance.Form).browserControl.priorsGridView.DataSource;
                Assert.Contains(shown.Cast<global::REPSTOR.Procedure>(), p => p.StudyInstanceUID == signed.get_Field("STUDY_INSTANCE_UID", -1));

                global::REPEDIT.EditorBase app = OpenReport(REPMAIN.Reporting.SampleStudy(0));
                Assert.True(app.editorForm.Visible);
                Assert.NotNull(Find<RichTextBox>(app.editorForm));
            }
            finally
            {
                CloseBrowserAndViewer();
            }
        }

        // Closing the reporting window hides it with its document: Report on the study shows that document again, and
        // Report on another study closes it through the workflow (the editor stores it) before the other study's report
        // opens. The window holds one document each time.
        [Fact]
        public void ReportAfterTheWindowsCloseHoldsOneDocument()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("onedoc");
                Find<RichTextBox>(app.editorForm).SelectedText = Typed;
                XNODELib.XNODE_Node study = SessionStudy();
                app.editorForm.Close();
                Assert.False(app.editorForm.Visible);

                new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
                Pump(() => app.editorForm.Visible);
                Assert.True(app.editorForm.Visible);
                Assert.Contains(Typed, Assert.Single(Documents(app.editorForm)).Text);

                XNODELib.XNODE_INode patient = ((XNODELib.XNODE_Node)study.Parent).Parent.get_ChildNode(1);
                patient.Explore(null, null);
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(patient.get_ChildNode(0)));
                Pump(() => Documents(app.editorForm).Length == 1 && Documents(app.editorForm)[0].Text.Length > 0, 10);
                Assert.DoesNotContain(Typed, Assert.Single(Documents(app.editorForm)).Text);
                Tests.REPEDIT_savesign.SaveSignTests.Sent(false); // the first study's report, stored by its close
            }
            finally { CloseViewer(); }
        }
    }
}
