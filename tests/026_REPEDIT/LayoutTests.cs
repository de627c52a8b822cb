using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_layout
{
    /// <summary>The editor's pane layout saved to the user's configuration and read back, through the layout commands.</summary>
    [Collection("CFG store")]
    public class LayoutTests
    {
        // "Save layout" writes the docking layout under the user's reports\layout\<app>\<type>; a
        // pane changed afterwards is put back by loading the layout again (as the editor loads it).
        [Fact]
        public unsafe void SavedLayoutIsStoredForTheUserAndPutsAPaneBack()
        {
            SignIn(NewSettings("layout"));
            StartModule();
            try
            {
                DictateSampleStudy();

                var order = ((global::REPEDIT.ReportingForm)RepMain.Instance.EditorApplication.editorForm).dockingForm.GetPanel(global::REPEDIT.ReportingForm.OrderGUID);
                Assert.NotEqual(DevExpress.XtraBars.Docking.DockVisibility.Hidden, order.Visibility);
                fixed (char* cmd = "reporting.save.layout")
                    Assert.True(REPMAIN_Proxy.__HandleCommand(cmd));
                var up = new UPLib.UP_ManagerClass();
                Assert.False(string.IsNullOrEmpty(up.get_Value("reports\\layout\\typing\\Full\\layout\\contents")));

                order.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                Assert.Equal(DevExpress.XtraBars.Docking.DockVisibility.Hidden, order.Visibility);
                // the editor's own load of the layout (EditorBase.load_layout runs it once per editor)
                var layout = (global::REPEDIT.LayoutManager)typeof(global::REPEDIT.EditorBase).GetField("m_LayoutManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(RepMain.Instance.EditorApplication);
                layout.LoadLayout();
                Assert.NotEqual(DevExpress.XtraBars.Docking.DockVisibility.Hidden, order.Visibility);
            }
            finally
            {
                CloseModule();
            }
        }
    }
}
