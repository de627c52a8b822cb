using System;
using System.IO;
using System.Windows.Forms;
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
            string settings = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));

            RepMain.Instance.EditorApplication = null;
            REPMAIN_Proxy.__CreateInstance();
            REPMAIN_Proxy.__Init(false);
            try
            {
                RepMain.Instance.SetBarModels(new global::WNDM.WNDM_DefaultBarModel("reporting"), new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));
                global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
                RepMain.Instance.EditorApplication.DocumentLoaded += (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
                WLLib.WL_ContextManager.Session.SetPrimaryStudy("1.2.826.0.1.3680043.8.498.1001", IntPtr.Zero);
                bool isAsync = false;
                Assert.Equal((int)global::Infra.Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
                for (int i = 0; i < 100 && loaded == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.NotNull(loaded);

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
                REPMAIN_Proxy.__Close();
                if (RepMain.Instance.EditorApplication != null)
                    RepMain.Instance.EditorApplication.editorForm.Dispose();
                RepMain.Instance.EditorApplication = null;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
