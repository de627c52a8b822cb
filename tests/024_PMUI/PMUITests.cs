/*
 * Tests PMUI pieces directly, without the program start. They cover study field formatting,
 * per-parent selection bookkeeping and the report view. The formatting and report tests share
 * Model(), a parsed patient tree of one patient with two studies. The report view works off a
 * selection manager and the node tree, and it shows report responses only for the study selected
 * last.
 */
using System.Collections;
using COMMON;
using PM;
using PMUI;
using XNODELib;
using Xunit;

namespace Tests.PMUI
{
    public class PMUITests
    {
        /// <summary>
        /// Only the first study has time, description, display date and report flags; the second
        /// lacks them all, so HasReport is false for it.
        /// </summary>
        const string Data = "<patients><patient PATIENTS_NAME='Doe^Jane'>" +
            "<study primary='1' STUDY_DATE='20240312' STUDY_TIME='093015' STUDY_DESCRIPTION='CT CHEST' STUDY_DATE_AND_TIME_NO_SEC='12/03/2024 09:30' EVVINEX_STUDY_HAS_REPORT='Y' TAMAR_STUDY_HAS_REPORT='N'/>" +
            "<study STUDY_DATE='20230105' STUDY_DESCRIPTION='XR CHEST'/></patient></patients>";

        /// <summary>
        /// The root is explored, then the patient, so root[0] is the patient and root[0][0] and
        /// root[0][1] are its studies.
        /// </summary>
        static PM_BaseNodeBindingWrapper Model()
        {
            PM_BaseNodeBindingWrapper root = new PM_BaseNodeBindingWrapper(XNODE_ModelTree.Parse(Data));
            root.Explore();
            root[0].Explore();
            return root;
        }

        // Field formatting: the study helper joins date and time, hides the name of an anonymous
        // session, and reads the report flag under the spelling the grid's icon column uses.
        [Fact]
        public void StudyHelper_FormatsFields_AndReadsTheReportFlag()
        {
            PM_BaseNodeBindingWrapper root = Model();
            PMUI_StudyNodeHelper helper = new PMUI_StudyNodeHelper();
            // An empty AnonymousString leaves the stored patient name shown as it is.
            helper.AnonymousString = "";
            // STUDY_DATE_AND_TIME is not stored; "20240312" and "093015" are joined with one
            // space.
            Assert.Equal("20240312 093015", helper.GetFormattedValue("STUDY_DATE_AND_TIME", root[0][0]));
            Assert.Equal("Doe^Jane", helper.GetFormattedValue("PATIENTS_NAME", root[0]));
            helper.AnonymousString = "Anonymous";
            Assert.Equal("Anonymous", helper.GetFormattedValue("PATIENTS_NAME", root[0]));
            Assert.True(helper.HasReport(root[0][0]));
            Assert.False(helper.HasReport(root[0][1]));
        }

        // Selection bookkeeping: selections are kept per parent, and a clearing add replaces them.
        [Fact]
        public void SelectionManager_KeepsSelectionsPerParent()
        {
            PMUI_SelectionManager sel = new PMUI_SelectionManager();
            sel.Init();
            sel.CreateSelectionLevel(SELECTION_TYPE.STUDY_SEL);
            // true clears parent 0's selections before adding; the next call passes false and
            // appends, giving {1, 2}.
            sel.AddSelection(0, new SelObject { nModelID = 1, sNameUnique = "0_1" }, SELECTION_TYPE.STUDY_SEL, true);
            sel.AddSelection(0, new SelObject { nModelID = 2, sNameUnique = "0_2" }, SELECTION_TYPE.STUDY_SEL, false);
            // Parent 1 keeps its own list, untouched by parent 0's changes.
            sel.AddSelection(1, new SelObject { nModelID = 0, sNameUnique = "1_0" }, SELECTION_TYPE.STUDY_SEL, true);
            Assert.Equal(new ArrayList { 1, 2 }, sel.GetSelectedModelIds(0, SELECTION_TYPE.STUDY_SEL));
            // A clearing add leaves parent 0 with only model 0, while parent 1's selection of 0
            // survives.
            sel.AddSelection(0, new SelObject { nModelID = 0, sNameUnique = "0_0" }, SELECTION_TYPE.STUDY_SEL, true);
            Assert.Equal(new ArrayList { 0 }, sel.GetSelectedModelIds(0, SELECTION_TYPE.STUDY_SEL));
            Assert.True(sel.IsSelected(1, 0, SELECTION_TYPE.STUDY_SEL));
        }

        // The report view: a selected study's heading, then the report the model delivers for it;
        // a report for the study selected before is no longer shown.
        [Fact]
        public void ReportView_ShowsTheSelectedStudysReport()
        {
            PM_BaseNodeBindingWrapper root = Model();
            PMUI_SelectionManager sel = new PMUI_SelectionManager();
            sel.Init();
            // The using block disposes the view once the assertions end.
            using (PMUI_ReportView view = new PMUI_ReportView())
            {
                view.SelectionManager = sel;
                view.Node = root;
                view.SelectChanged(this, new ArrayList { 1 }, SELECTION_TYPE.STUDY_SEL);
                // Study 1 is selected first, then study 0, so study 0 is current and its heading
                // is shown.
                view.SelectChanged(this, new ArrayList { 0 }, SELECTION_TYPE.STUDY_SEL);
                // The heading is STUDY_DESCRIPTION, two spaces, then STUDY_DATE_AND_TIME_NO_SEC.
                Assert.Equal("CT CHEST  12/03/2024 09:30", view.StudyTitle);
                // A reply for the study selected earlier leaves the text empty.
                root[0][1].OnReportResponse("old", "TEXT", 1);
                Assert.Equal("", view.ReportText);
                root[0][0].OnReportResponse("No acute findings.", "TEXT", 2);
                Assert.Equal("No acute findings.", view.ReportText);
            }
        }
    }
}
