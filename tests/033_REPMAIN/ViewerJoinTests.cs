using System.Linq;
using PMUI;
using SCN;
using Xunit;

namespace Tests.REPMAIN
{
    [Collection("CFG store")]
    public class ViewerJoinTests
    {
        // The Patient Manager's Report command reaches REPMAIN through the viewer stand-in: the
        // session opens on the study and, with no editor to dictate, the browser shows the
        // patient's procedures with that study.
        [Fact]
        public void ReportCommandOpensTheStudysReportsThroughRepMain()
        {
            Reporting.Start();
            XNODELib.XNODE_INode study = Reporting.SampleStudy();
            SCN_Viewer.OpenReportEditor = SCN_Viewer.OpenThroughRepMain;
            SECMCOMLib.SECM_UserStore.Reload(); // the settings' users, nobody signed in: the program's start signs its user in
            Reporting.AnswerLoginOnce();
            Assert.True(Program.SignIn());
            Reporting.License(true);
            new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
            try
            {
                Assert.Equal(study.get_Field("STUDY_INSTANCE_UID", -1), WLLib.WL_ContextManager.Session.PrimaryStudyUID);
                Assert.True(global::REPMAIN.REPMAIN_Proxy.__IsBrowserVisible());
                global::REPSTOR.ProcedureList list = (global::REPSTOR.ProcedureList)((global::REPUI.BrowserForm)global::REPUI.Browser.Instance.Form).browserControl.priorsGridView.DataSource;
                Assert.Contains(list.Cast<global::REPSTOR.Procedure>(), p => p.StudyInstanceUID == study.get_Field("STUDY_INSTANCE_UID", -1));
            }
            finally
            {
                UILib.UI_Login.LoginHandler = null;
                Reporting.License(false);
                global::REPMAIN.REPMAIN_Proxy.__HideBrowser();
            }
        }

        // Without the module's licence the viewer stand-in goes no further: the Report command (the study list's report
        // icon raises it whatever the toolbar shows) neither opens the session on the study nor shows its reports.
        [Fact]
        public void ReportCommandWithoutTheLicenceLeavesTheModuleAlone()
        {
            Reporting.Start();
            XNODELib.XNODE_INode study = Reporting.SampleStudy();
            SCN_Viewer.OpenReportEditor = SCN_Viewer.OpenThroughRepMain;
            WLLib.WL_ContextManager.Session.SetPrimaryStudy("0", System.IntPtr.Zero);
            new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
            Assert.Equal("0", WLLib.WL_ContextManager.Session.PrimaryStudyUID);
            Assert.False(global::REPMAIN.REPMAIN_Proxy.__IsBrowserVisible());
        }
    }
}
