using System;
using System.IO;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_speech
{
    /// <summary>The speech recognition editor, named in configuration, started and driven through REPMAIN's entries.</summary>
    [Collection("CFG store")]
    public class SpeechRecognitionTests
    {
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        // Configuration names the speech recognition editor; it initialises its speech session,
        // opens the sample study's report with a speech document for it, and the engine's state
        // change to recording comes back as a command that switches the dictation-only commands on.
        [Fact]
        public unsafe void SpeechEditorOpensTheReportAndFollowsTheRecognizerState()
        {
            string settings = Path.Combine(Path.GetTempPath(), "speechrun-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            string system = Path.Combine(settings, "cfg", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("REPEDIT.EditorTyping, REPEDIT", "REPEDIT.EditorSpeechRecognition, REPEDIT"));
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            string message = null;
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { message = text; return global::UILib.UI_UI.IDOK; };
            global::REPEDIT.EditorBase app = null;
            try
            {
                RepMain.Instance.EditorApplication = null;
                WLLib.WL_UIStates uiStates = new WLLib.WL_UIStates();
                uiStates.SetState(WLLib.WL_ApplicationState.WL_APP_INITIALIZING);
                REPMAIN_Proxy.__CreateInstance();
                REPMAIN_Proxy.__Init(false);
                app = (global::REPEDIT.EditorBase)RepMain.Instance.EditorApplication;
                Assert.Equal("REPEDIT.EditorSpeechRecognition", app.GetType().FullName);
                global::WNDM.WNDM_DefaultBarModel reporting = new global::WNDM.WNDM_DefaultBarModel("reporting");
                RepMain.Instance.SetBarModels(reporting, new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));
                // the speech session opens through the message loop; the viewer offers Report once the editor is idle
                Pump(() => uiStates.state == WLLib.WL_ApplicationState.WL_APP_IDLE);
                Assert.Equal(WLLib.WL_ApplicationState.WL_APP_IDLE, uiStates.state);

                global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = null;
                app.DocumentLoaded += (s, e) => loaded = (global::REPEDIT.EditorBase.DocumentLoadedArgs)e;
                WLLib.WL_ContextManager.Session.SetPrimaryStudy("1.2.826.0.1.3680043.8.498.1001", IntPtr.Zero);
                bool isAsync = false;
                Assert.Equal((int)global::Infra.Status.SUCCESS, REPMAIN_Proxy.__DictateReport(&isAsync));
                Pump(() => loaded != null);
                Assert.Null(message);
                Assert.NotNull(loaded);
                Assert.Equal(global::Infra.Status.SUCCESS, loaded.status);
                Assert.True(app.editorForm.Visible);
                Assert.NotNull(global::REPINFRA.AudioFactory.Instance.Speech.ActiveDocument);

                Assert.False(reporting.GetEnabled("reporting.named.field"));
                // the engine reports recording through the reporting context it was given
                global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Recording;
                Application.DoEvents();
                Assert.True(reporting.GetEnabled("reporting.named.field"));
                Assert.False(reporting.GetEnabled("reporting.record"));
            }
            finally
            {
                global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Idle;
                if (app != null && app.editorForm != null)
                    app.editorForm.Dispose(); // leaves ComponentInfra's events for later tests
                RepMain.Instance.EditorApplication = null;
                global::UILib.UI_UI.MessageBoxHandler = null;
                WLLib.WL_ContextManager.Session.SetPrimaryStudy("", IntPtr.Zero);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
