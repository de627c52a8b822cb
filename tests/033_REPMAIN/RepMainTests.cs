/*
 * Drives the REPMAIN_Proxy entry points with and without an editor application, and checks the
 * feature licence. The first test puts an EditorApp on RepMain.Instance and a primary study in the
 * session, then reads back the study that the proxy passed to DictateReport. The second starts the
 * module with no editor and uses the browser entries. The third sets a licence flag on the user
 * store and clears it afterwards. The collection keeps these tests from running in parallel with
 * others in it that change the shared settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using REPINFRA;
using REPMAIN;
using Xunit;

namespace Tests.REPMAIN
{
    [Collection("CFG store")]
    public class RepMainTests
    {
        // The viewer's dictate entry hands the session's primary study to the editor application.
        [Fact]
        public unsafe void DictateReportHandsTheSessionStudyToTheEditor()
        {
            // EditorApp records the study it receives, so the test can read STUDY_INSTANCE_UID
            // from it.
            EditorApp app = new EditorApp();
            RepMain.Instance.EditorApplication = app;
            WLLib.WL_ContextManager.Session.SetPrimaryStudy("1.2.3", IntPtr.Zero);
            bool isAsync = false;
            // The proxy writes isAsync through the pointer. EditorApp sets bIsAsync to true, so
            // true here shows the flag came back from the editor.
            Assert.Equal((int)Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
            Assert.True(isAsync);
            Assert.Equal("1.2.3", app.Study.GetTag("STUDY_INSTANCE_UID"));
        }

        // Without an editor application (none can be created) the module runs with the browser:
        // init initialises it on the report storage, dictation fails, and the host's entries
        // show, toggle and hide the browser.
        [Fact]
        public unsafe void WithoutAnEditorTheEntriesDriveTheBrowser()
        {
            // Start sets EditorApplication to null before init, so this test runs with no editor.
            Reporting.Start();
            bool isAsync = false;
            // With no editor, dictation returns FAILURE and the allowed operation is EM_NONE.
            Assert.Equal((int)Status.FAILURE, REPMAIN_Proxy.__DictateReport(&isAsync));
            Assert.Equal(REPMAIN_Proxy.enEditorMode.EM_NONE, REPMAIN_Proxy.__GetAllowedEditorOperation(0));
            REPMAIN_Proxy.__ShowReports(0);
            Assert.True(REPMAIN_Proxy.__IsBrowserVisible());
            REPMAIN_Proxy.__HideBrowser();
            Assert.False(REPMAIN_Proxy.__IsBrowserVisible());
        }

        // Feature checks answer "not licensed" until the licence has the feature.
        [Fact]
        public void FeatureAuthorizedOnlyWhenLicensed()
        {
            // Nothing is licensed yet, so the check is expected to fail first.
            Assert.False(REPMAIN_Proxy.__IsFeatureAuthorized());
            SECMCOMLib.SECM_UserStore.SetFeatureLicensed("DIAGNOSER", true);
            // The licence flag is process-wide, so it is cleared in finally even when the
            // assertion fails.
            try { Assert.True(REPMAIN_Proxy.__IsFeatureAuthorized()); }
            finally { SECMCOMLib.SECM_UserStore.SetFeatureLicensed("DIAGNOSER", false); }
        }

        /// <summary>
        /// Only DictateReport keeps data; every other member returns a fixed value or does nothing.
        /// </summary>
        internal class EditorApp : IEditorApplication
        {
            public IOD_MsgWrapper Study;
            public void Init() { }
            /// <summary>
            /// Keeps the study it is given and reports the dictation as asynchronous, which the
            /// first test checks.
            /// </summary>
            public void DictateReport(IOD_MsgWrapper primary_study, out bool bIsAsync) { Study = primary_study; bIsAsync = true; }
            public void CopyKeyImages(RasterLayout layout) { }
            public void CopyReport(enDocumentField location, string report_data) { }
            public void CreateReportWithoutStudy() { }
            public void CloseSession() { }
            /// <summary>
            /// Both overloads answer NoReport with no error.
            /// </summary>
            public EditorMode GetAllowedEditorOperation(int context_id) { return EditorMode.NoReport; }
            public EditorMode GetAllowedEditorOperation(int context_id, out EditorErrorCode error_code) { error_code = EditorErrorCode.OK; return EditorMode.NoReport; }
            public TransitionID GetAllowedWorkflowOperation(int context_id) { return TransitionID.SIGN_TRNS; }
            public bool IsAllowedLoadingImages() { return true; }
            public void SetBarModels(global::WNDM.WNDM_IBarModel h, global::WNDM.WNDM_IBarModel r, global::WNDM.WNDM_IBarModel w) { }
            public void ToggleEditor() { }
            public Form editorForm { get { return null; } }
            public Form templateEditorForm { get { return null; } }
            public EditorMode editorMode { get { return EditorMode.NoReport; } }
            public Rectangle GetEditorBounds() { return Rectangle.Empty; }
            public event EventHandler DocumentLoaded;
            public void UpdateWorkflowButtons(bool bEnable, bool bIsWorklist) { }
            public void UpdateDictationButtons(bool bEnable) { }
            public bool IsSavePending() { return false; }
            public void CheckReportEditorAfterStartup() { }
            public bool HandleRecovery() { return false; }
            public bool uiInitialized { get { return true; } }
            public event global::WNDM.BarClickHandler ProduceClickEvent;
            public event ReportingEventHandler ProduceCommandEvent;
            public void AddCrnTextToSR(string sCrnText) { }
        }
    }
}
