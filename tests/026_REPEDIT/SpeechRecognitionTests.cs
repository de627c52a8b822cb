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
        // Configuration names the speech recognition editor; it initialises its speech session,
        // opens the sample study's report with a speech document for it, and the engine's state
        // change to recording comes back as a command that switches the dictation-only commands on,
        // until the module closes.
        [Fact]
        public void SpeechEditorOpensTheReportAndFollowsTheRecognizerState()
        {
            string settings = NewSettings("speechrun");
            string system = Path.Combine(settings, "cfg", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("REPEDIT.EditorTyping, REPEDIT", "REPEDIT.EditorSpeechRecognition, REPEDIT"));
            SignIn(settings);
            string message = null;
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { message = text; return global::UILib.UI_UI.IDOK; };
            global::REPEDIT.EditorBase app = null;
            try
            {
                WLLib.WL_UIStates uiStates = new WLLib.WL_UIStates();
                uiStates.SetState(WLLib.WL_ApplicationState.WL_APP_INITIALIZING);
                global::WNDM.WNDM_DefaultBarModel reporting = new global::WNDM.WNDM_DefaultBarModel("reporting");
                app = StartModule(reporting);
                Assert.Equal("REPEDIT.EditorSpeechRecognition", app.GetType().FullName);
                // the speech session opens through the message loop; the viewer offers Report once the editor is idle
                Pump(() => uiStates.state == WLLib.WL_ApplicationState.WL_APP_IDLE);
                Assert.Equal(WLLib.WL_ApplicationState.WL_APP_IDLE, uiStates.state);

                global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = DictateSampleStudy();
                Assert.Null(message);
                Assert.Equal(global::Infra.Status.SUCCESS, loaded.status);
                Assert.True(app.editorForm.Visible);
                Assert.NotNull(global::REPINFRA.AudioFactory.Instance.Speech.ActiveDocument);

                Assert.False(reporting.GetEnabled("reporting.named.field"));
                // the engine reports recording through the reporting context it was given
                global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Recording;
                Application.DoEvents();
                Assert.True(reporting.GetEnabled("reporting.named.field"));
                Assert.False(reporting.GetEnabled("reporting.record"));

                // the module closed, its editor no longer follows the engine's state
                global::REPMAIN.REPMAIN_Proxy.__Close();
                bool namedField = reporting.GetEnabled("reporting.named.field");
                global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Idle;
                Application.DoEvents();
                Assert.Equal(namedField, reporting.GetEnabled("reporting.named.field"));
            }
            finally
            {
                global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Idle;
                ReleaseEditor(app);
                global::UILib.UI_UI.MessageBoxHandler = null;
                WLLib.WL_ContextManager.Session.SetPrimaryStudy("", IntPtr.Zero);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // In streaming mode the speech editor asks how to synchronise the voice profile (here for
        // every session, as configured); the user closes the question without a choice: it is not
        // asked again, initialisation ends there.
        [Fact]
        public void SyncQuestionClosedWithoutAChoiceIsNotAskedAgain()
        {
            string settings = NewSettings("speechsync");
            string system = Path.Combine(settings, "cfg", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("REPEDIT.EditorTyping, REPEDIT", "REPEDIT.EditorSpeechRecognition, REPEDIT")
                .Replace("</cfg>", "  <value path=\"applications\\mediprime\\network\\streaming_mode\">1</value>\n"
                    + "  <value path=\"applications\\mediprime\\reports\\speech\\should_synchronize_second_session\">1</value>\n</cfg>"));
            SignIn(settings);
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => global::UILib.UI_UI.IDOK;
            int asked = 0;
            global::REPEDIT.EditorBase app = null;
            // asked again, the user skips the synchronisation, which ends the questions
            Timer user = Answer<global::REPEDIT.OfflineSyncDialog>(d =>
            {
                if (++asked == 1) d.Close();
                else ((Button)typeof(global::REPEDIT.OfflineSyncDialog).GetField("m_skipButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d)).PerformClick();
                return true;
            });
            try
            {
                app = StartModule();
                Pump(() => asked > 0, 10);
                Pump(() => false, 1);
                Assert.Equal(1, asked);
            }
            finally
            {
                user.Dispose();
                ReleaseEditor(app);
                global::UILib.UI_UI.MessageBoxHandler = null;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        /// <summary>
        /// The accuracy training's upload dialog (the speech engine's synchronisation, which uploads at once) shown
        /// on a window message loop, as on the viewer's UI thread; loading, when given, runs as it loads, its upload
        /// started. Returns its result.
        /// </summary>
        static DialogResult ShowUpload(global::REPEDIT.SyncAccuracyTrainingDataDialog dialog, Action loading = null)
        {
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                global::REPINFRA.AudioFactory.Instance.Init(@"reports\objects\audio\recognition", "radiologist", "radiologists", "mediprime");
                if (loading != null) dialog.Load += (s, e) => loading();
                return dialog.ShowDialog();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        // The upload succeeds: the dialog ends with OK.
        [Fact]
        public void UploadThatSucceedsEndsTheDialogWithOK()
        {
            SignIn(NewSettings("speechupload"));
            using (var dialog = new global::REPEDIT.SyncAccuracyTrainingDataDialog(null, global::REPEDIT.SyncAccuracyTrainingDataDialog.LoadedFrom.SPAT, 30000))
            {
                try
                {
                    Assert.Equal(DialogResult.OK, ShowUpload(dialog));
                }
                finally
                {
                    CFGLib.CFG_Store.SettingsFolder = null;
                }
            }
        }

        // The upload has returned, its completion not yet run, when the user clicks Cancel: the
        // upload's outcome stands, and the dialog ends once, with it.
        [Fact]
        public void UploadCancelledAfterItReturnedEndsOnceWithItsOutcome()
        {
            SignIn(NewSettings("speechupload"));
            using (var dialog = new global::REPEDIT.SyncAccuracyTrainingDataDialog(null, global::REPEDIT.SyncAccuracyTrainingDataDialog.LoadedFrom.SPAT, 30000))
            {
                try
                {
                    var ends = new System.Collections.Generic.List<DialogResult>();
                    dialog.FormClosing += (s, e) => ends.Add(dialog.DialogResult);
                    DialogResult shown = ShowUpload(dialog, () =>
                    {
                        System.Threading.Thread.Sleep(500); // the upload returns at once; its completion waits for this thread
                        Button cancel = (Button)dialog.Controls["cancelButton"];
                        cancel.Enabled = true; // as the timeout enables it
                        cancel.PerformClick();
                    });
                    Pump(() => false, 1);
                    Assert.Equal(DialogResult.OK, shown);
                    Assert.Equal(DialogResult.OK, Assert.Single(ends)); // it closed once, with the upload's outcome
                }
                finally
                {
                    CFGLib.CFG_Store.SettingsFolder = null;
                }
            }
        }
    }
}
