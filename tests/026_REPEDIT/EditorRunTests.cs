using System;
using System.IO;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_run
{
    /// <summary>The configured editor application started and driven through REPMAIN's entries, as the viewer does.</summary>
    [Collection("CFG store")]
    public class EditorRunTests
    {
        // The viewer's start of the reporting module creates the configured typing editor, which
        // initialises; dictating the sample study's report loads it into the editor window.
        [Fact]
        public unsafe void DictateReportOpensTheStudysReportInTheEditor()
        {
            string settings = Path.Combine(Path.GetTempPath(), "editorrun-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));

            RepMain.Instance.EditorApplication = null;
            REPMAIN_Proxy.__CreateInstance();
            REPMAIN_Proxy.__Init(false);
            Assert.IsAssignableFrom<global::REPEDIT.EditorBase>(RepMain.Instance.EditorApplication);
            RepMain.Instance.SetBarModels(new global::WNDM.WNDM_DefaultBarModel("reporting"), new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));

            global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
            RepMain.Instance.EditorApplication.DocumentLoaded += (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
            WLLib.WL_ContextManager.Session.SetPrimaryStudy("1.2.826.0.1.3680043.8.498.1001", IntPtr.Zero);
            bool isAsync = false;
            Assert.Equal((int)global::Infra.Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
            for (int i = 0; i < 100 && loaded == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            Assert.NotNull(loaded);
            Assert.Equal(global::Infra.Status.SUCCESS, loaded.status);
            Assert.True(RepMain.Instance.EditorApplication.editorForm.Visible);
            REPMAIN_Proxy.__Close(); // the module's close takes the editor out of the workflow
            RepMain.Instance.EditorApplication.editorForm.Dispose(); // leaves ComponentInfra's events for later tests
            RepMain.Instance.EditorApplication = null;
            CFGLib.CFG_Store.SettingsFolder = null;
        }
    }
}
