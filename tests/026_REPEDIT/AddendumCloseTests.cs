using System.Windows.Forms;
using PMUI;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_addendumclose
{
    /// <summary>A linked group signed through the viewer, and the addendum of its signed study closed by the next Report.</summary>
    [Collection("CFG store")]
    public class AddendumCloseTests
    {
        // The sample study reported with another study of its patient, linked in the Multiple Accessions dialog, and signed:
        // the Patient Manager shows both studies Final. Report on the signed study opens its addendum; Report on another
        // patient's study, nothing typed, closes it, and the study keeps its one signed report.
        [Fact]
        public void SignedGroupShowsFinalAndAnUntouchedAddendumStoresNothing()
        {
            XNODELib.XNODE_INode study = StartViewer("addclose");
            var other = ((XNODELib.XNODE_Node)study.Parent).AddChild(XNODELib.XNODE_NodeType.XNODE_NT_STUDY);
            other.set_Field("STUDY_INSTANCE_UID", "1.2.826.0.1.3680043.8.498.1004");
            other.set_Field("EVVINEX_STUDY_STATUS", "Unread");
            ArchiveStudy(other.get_Field("STUDY_INSTANCE_UID", -1), "ACC1004"); // the archive holds it as the patient's
            Timer link = Answer<global::REPEDIT.MultipleAccessionsDialog>(d =>
            {
                TickAll(d);
                ((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            Timer answer = AnswerSignPassword();
            try
            {
                global::REPEDIT.EditorBase app = OpenReport(study);
                ClickMultipleAccessions(app);
                Find<RichTextBox>(app.editorForm).SelectedText = "Impression: no acute findings.";
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.confirm" });
                Pump(() => other.get_Field("EVVINEX_STUDY_STATUS", -1) == "Final", 60);
                Assert.Equal("Final", study.get_Field("EVVINEX_STUDY_STATUS", -1));
                Assert.Equal("Final", other.get_Field("EVVINEX_STUDY_STATUS", -1));
                WaitForSpooler();
                Assert.Single(new REP_Remote.REP_RemoteManager().ReportFiles(StudyUid));

                new PMUI_Listener().ProduceCommand(new ReportEventArgs(study));
                Assert.Equal(global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_ADDENDUM, global::REPMAIN.REPMAIN_Proxy.EditMode);
                XNODELib.XNODE_INode patient = ((XNODELib.XNODE_Node)study.Parent).Parent.get_ChildNode(1);
                patient.Explore(null, null);
                new PMUI_Listener().ProduceCommand(new ReportEventArgs(patient.get_ChildNode(0)));
                WaitForSpooler();
                Assert.Single(new REP_Remote.REP_RemoteManager().ReportFiles(StudyUid));
            }
            finally
            {
                link.Dispose();
                answer.Dispose();
                WLLib.WL_ContextManager.Session.UnLinkStudies(WLLib.WL_ContextManager.Session.WorkitemOf(StudyUid));
                CloseViewer();
            }
        }
    }
}
