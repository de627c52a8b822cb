using PMUI;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_adminbrowse
{
    /// <summary>The reports browser of a user without the addendum right, on a signed study's Report.</summary>
    [Collection("CFG store")]
    public class AdminBrowseTests
    {
        // The patient's first study holds a report too (listed first). The admin, who writes no addenda, Reports on the
        // sample's signed (Final) study, closes the reports browser and Reports on the study again: the browser shows the
        // study's report (its row focused).
        [Fact]
        public void ReportOnASignedStudyShowsItsReport()
        {
            try
            {
                XNODELib.XNODE_INode signed = StartViewer("adminbrowse", 1, user: "admin", password: "admin1");
                global::REPSTOR.ReportStorage storage = global::REPSTOR.ReportStorage.Instance;
                var first = new global::Infra.IOD_MsgWrapper();
                first.SetTag("STUDY_INSTANCE_UID", StudyUid);
                first.SetTag("PATIENT_ID", "P0001");
                storage.CreateAndQueryCurrentProcedure(first, null);
                Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(storage.currentProcedure.CreateReport(first), null));

                new PMUI_Listener().ProduceCommand(new ReportEventArgs(signed));
                var browser = (global::REPUI.BrowserForm)global::REPUI.Browser.Instance.Form;
                browser.Close(); // the user's close hides the window
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(signed));
                var shown = (global::REPSTOR.ProcedureList)browser.browserControl.priorsGridView.DataSource;
                Assert.Equal(signed.get_Field("STUDY_INSTANCE_UID", -1), shown[browser.browserControl.SelectedRow].StudyInstanceUID);
            }
            finally
            {
                Tests.REPEDIT_viewerdocument.ViewerDocumentTests.CloseBrowserAndViewer();
            }
        }
    }
}
