using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_session
{
    /// <summary>
    /// The editor application's session jobs driven through REPMAIN's entries, as the viewer
    /// drives them: close, report without a study, allowed operations, copy report, recovery.
    /// </summary>
    [Collection("CFG store")]
    public class EditorSessionTests
    {
        const string StudyUID = "1.2.826.0.1.3680043.8.498.1001";

        /// <summary>A copy of the shipped settings with the given system values added.</summary>
        internal static string Settings(params string[] pathValues)
        {
            string settings = NewSettings("editorsession");
            AddValues(Path.Combine(settings, "cfg", "system.xml"), pathValues);
            return settings;
        }

        static void AddValues(string file, params string[] pathValues)
        {
            string values = "";
            for (int i = 0; i < pathValues.Length; i += 2)
                values += "  <value path=\"" + pathValues[i] + "\">" + pathValues[i + 1] + "</value>\n";
            File.WriteAllText(file, File.ReadAllText(file).Replace("</cfg>", values + "</cfg>"));
        }

        /// <summary>Starts the configured editor through REPMAIN's entries over a copy of the settings.</summary>
        static global::REPEDIT.EditorBase Start(string settings = null)
        {
            if (settings == null)
                settings = Settings();
            SignIn(settings);
            if (global::Talredex.Wnd_UiServices.Instance.StatusBarMsgModel == null)
                global::Talredex.Wnd_UiServices.Instance.StatusBarMsgModel = new global::WNDM.WNDM_DefaultBarModel("pmui"); // as the viewer's start sets it
            // Message boxes are answered OK (their texts kept) so that none blocks the test.
            s_messages.Clear();
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { s_messages.Add(title + ": " + text); return global::UILib.UI_UI.IDOK; };
            return StartModule();
        }

        static global::Infra.IOD_MsgWrapper s_study;

        /// <summary>Makes the sample study the session's primary study, as a study message, the way the viewer opens a session.</summary>
        static unsafe void OpenSession(string accession = "ACC-1001")
        {
            s_study = new global::Infra.IOD_MsgWrapper();
            s_study.SetTag("STUDY_INSTANCE_UID", StudyUID);
            s_study.SetTag("PATIENT_ID", "P1001");
            s_study.SetTag("ACCESSION_NUMBER", accession);
            s_study.SetTag("TAMAR_STUDY_STATUS", "UNREAD");
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(StudyUID, new IntPtr(s_study.GetMsg()));
        }

        /// <summary>The editor's text box (the rich text editor stand-in) that shows the open report.</summary>
        static RichTextBox ReportBox(Form form)
        {
            return Descendants(form).OfType<RichTextBox>().FirstOrDefault(b => Equals(b.Tag, global::ReportTextEditor.TextEditor.TextBoxTag));
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        static readonly System.Collections.Generic.List<string> s_messages = new System.Collections.Generic.List<string>();
        static readonly System.Collections.Generic.List<Timer> s_timers = new System.Collections.Generic.List<Timer>();

        /// <summary>The session's end: the module closed, the editor window let go, answers not given stopped, the session's study and state cleared.</summary>
        internal static void Stop(global::REPEDIT.EditorBase app)
        {
            if (app != null && app.editorMode != global::REPINFRA.EditorMode.NoReport)
                REPMAIN_Proxy.__Close(); // the viewer's close: the session ends, the audio devices are let go
            ReleaseEditor(app);
            global::UILib.UI_UI.MessageBoxHandler = null;
            foreach (Timer t in s_timers) t.Dispose(); // answers not given stop here
            s_timers.Clear();
            WLLib.WL_ContextManager.Session.SetPrimaryStudy("", IntPtr.Zero);
            WLLib.WL_ContextManager.Session.CurrentStatus = "";
            global::Workflow.Workflow.Instance.UnRegisterContext(1);
            CFGLib.CFG_Store.SettingsFolder = null;
        }

        // Closing the module with a report open closes the editor's session: the report leaves
        // the editor and the editor has no report any more.
        [Fact]
        public void CloseSessionClosesTheOpenReport()
        {
            global::REPEDIT.EditorBase app = Start();
            try
            {
                OpenSession();
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                Assert.NotEqual(REPMAIN_Proxy.enEditorMode.EM_NONE, REPMAIN_Proxy.EditMode);

                REPMAIN_Proxy.__Close();

                Assert.Equal(REPMAIN_Proxy.enEditorMode.EM_NONE, REPMAIN_Proxy.EditMode);
                Assert.False(REPMAIN_Proxy.__IsSavePending());
            }
            finally { Stop(app); }
        }

        // The viewer's "report without a study": the dialog insists on the patient's ID, first
        // and family names and the accession before it lets the user create the report.
        [Fact]
        public void ReportWithoutStudyAsksForTheMandatoryFields()
        {
            global::REPEDIT.EditorBase app = Start();
            try
            {
                bool accepted = false;
                int messagesOnFirstTry = -1;
                s_timers.Add(Answer<global::REPEDIT.ReportWithoutStudyDialog>(d =>
                {
                    d.Controls.Find("PatientIDTextBox", true)[0].Text = "P-NS-1";
                    d.Controls.Find("PatientFirstNameTextBox", true)[0].Text = "Jane";
                    d.Controls.Find("PatientFamilyNameTextBox", true)[0].Text = "Roe";
                    Button create = (Button)d.Controls.Find("CreateNewReportButton", true)[0];
                    create.PerformClick(); // no accession: refused with a message, the dialog stays
                    messagesOnFirstTry = s_messages.Count(m => m.StartsWith(d.Text + ":"));
                    d.Controls.Find("AccessionTextBox", true)[0].Text = "ACC-NS-1";
                    create.PerformClick();
                    accepted = d.DialogResult == DialogResult.OK && !d.Visible;
                    return true;
                }));

                REPMAIN_Proxy.__DictateReportWithoutStudy();

                Assert.Equal(1, messagesOnFirstTry);
                Assert.True(accepted);
            }
            finally { Stop(app); }
        }

        // The host asks what may be done with a context. Outside a RIS session reporting is
        // allowed only where configured (force_enable_dictation_button): then the session's
        // unread study, with the report open, may get a new report and be signed; a context the
        // editor does not know gets nothing, nor does any context without the setting.
        [Fact]
        public void AllowedOperationsFollowTheSessionAndTheSettings()
        {
            global::REPEDIT.EditorBase app = Start(Settings(
                @"applications\mediprime\workflow\force_enable_dictation_button", "1",
                @"applications\mediprime\reports\editor\allow_report_creation_without_images", "1"));
            try
            {
                OpenSession();
                WLLib.WL_ContextManager.Session.ID = "1";
                WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
                // The viewer's worklist registers its session context with the workflow.
                new global::REPCORE.SessionContextWrapper(WLLib.WL_ContextManager.Session).RegisterContext(global::Workflow.Workflow.Instance, true);
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);

                Assert.Equal(REPMAIN_Proxy.enEditorMode.EM_REPORTING, REPMAIN_Proxy.__GetAllowedEditorOperation(1));
                Assert.Equal(global::Infra.TransitionID.SIGN_TRNS, REPMAIN_Proxy.__GetAllowedWorkflowOperation(1));
                Assert.Equal(REPMAIN_Proxy.enEditorMode.EM_NONE, REPMAIN_Proxy.__GetAllowedEditorOperation(99));
                Assert.Equal(global::Infra.TransitionID.UNKNOWN_TRNS, REPMAIN_Proxy.__GetAllowedWorkflowOperation(99));
            }
            finally { Stop(app); }

            app = Start();
            try
            {
                OpenSession();
                WLLib.WL_ContextManager.Session.ID = "1";
                WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
                global::REPINFRA.EditorErrorCode error;
                Assert.Equal(global::REPINFRA.EditorMode.NoReport, app.GetAllowedEditorOperation(1, out error));
                Assert.Equal(global::REPINFRA.EditorErrorCode.InvalidState, error);
            }
            finally { Stop(app); }
        }

        // The host copies an analysis report into the open report: the editor takes it and offers
        // to remove it again.
        [Fact]
        public unsafe void CopyReportIntoTheOpenReport()
        {
            global::REPEDIT.EditorBase app = Start();
            try
            {
                OpenSession();
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                global::WNDM.WNDM_DefaultBarModel bar = app.BarModel;
                Assert.False(bar.GetEnabled("reporting.remove.vessel.report"));

                byte[] html = System.Text.Encoding.ASCII.GetBytes("<p>Vessel analysis: no stenosis</p>\0");
                fixed (byte* p = html)
                    REPMAIN_Proxy.__CopyReport(REPMAIN_Proxy.enDocLocation.DL_CURRENT_DOCUMENT, (sbyte*)p);

                Assert.True(bar.GetEnabled("reporting.remove.vessel.report"));
            }
            finally { Stop(app); }
        }

        // Before the host opens the session's study it asks the editor to handle recovery: with
        // nothing left to recover the session may start and the study's report opens new; with
        // no study in the session there is nothing to handle and the host is told so.
        [Fact]
        public void HandleRecoveryLetsAFreshSessionStart()
        {
            global::REPEDIT.EditorBase app = Start();
            try
            {
                Assert.False(REPMAIN_Proxy.__HandleRecovery());

                OpenSession();
                Assert.True(REPMAIN_Proxy.__HandleRecovery());
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                Assert.Equal(REPMAIN_Proxy.enEditorMode.EM_REPORTING, REPMAIN_Proxy.EditMode);
            }
            finally { Stop(app); }
        }

        // The context check (validate_accession_number on): a study without an accession number
        // is reported to the user, who may cancel reporting it or go on.
        [Fact]
        public void ContextCheckWarnsOfAMissingAccession()
        {
            global::REPEDIT.EditorBase app = Start(Settings(@"applications\mediprime\reports\editor\context_validation\validate_accession_number", "1"));
            try
            {
                OpenSession(accession: "");
                int answer = global::UILib.UI_UI.IDCANCEL;
                global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { s_messages.Add(text); return answer; };

                Assert.False(REPMAIN_Proxy.__HandleRecovery());
                Assert.Single(s_messages);

                answer = global::UILib.UI_UI.IDOK;
                Assert.True(REPMAIN_Proxy.__HandleRecovery());
                Assert.Equal(2, s_messages.Count);

                OpenSession(accession: "ACC-1001");
                Assert.True(REPMAIN_Proxy.__HandleRecovery());
                Assert.Equal(2, s_messages.Count);
            }
            finally { Stop(app); }
        }
    
        // Text entry: a text field's content is edited in the separate text entry box and, on OK,
        // sent back to the field that asked (reporting.text.entry and its response), also when the
        // command comes again while the user dictates.
        [Fact]
        public void TextEntryEditsTheFieldInItsOwnBox()
        {
            // Text entry needs the speech engine: the dictation editor has it, the typing one not.
            string settings = Settings();
            string system = Path.Combine(settings, "cfg", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("REPEDIT.EditorTyping", "REPEDIT.EditorDictation"));
            global::REPEDIT.EditorBase app = Start(settings);
            try
            {
                OpenSession();
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                global::REPINFRA.TextEntryResponseEventArgs response = null;
                app.ProduceCommandEvent += (s, e) => { if (e is global::REPINFRA.TextEntryResponseEventArgs) response = (global::REPINFRA.TextEntryResponseEventArgs)e; };
                // the text entry command again while the user dictates into the box: dictation
                // stops, and once the engine is idle the box closes with its text
                int ticks = 0;
                Timer toggle = Answer<global::REPEDIT.TextEntryForm>(f =>
                {
                    if (++ticks > 1) // still open: the user gives up
                    {
                        ((Button)f.Controls.Find("buttonCancel", true)[0]).PerformClick();
                        return true;
                    }
                    global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Recording;
                    ((global::REPINFRA.IBaseHandler)app).HandleCommand(app, new global::REPINFRA.BaseEventArgs("reporting.text.entry"));
                    global::REPEDIT.RepContext.Instance.dictationState = global::REPINFRA.DictationState.Idle;
                    return true;
                });
                s_timers.Add(toggle);
                ((global::REPINFRA.IBaseHandler)app).HandleCommand(app, new global::REPINFRA.TextEntryEventArgs("impression", "Impression", new System.Drawing.Point(10, 10), "Impression:"));
                Assert.Equal("Impression:", response?.TextEntryResponse);
                toggle.Dispose();

                s_timers.Add(Answer<global::REPEDIT.TextEntryForm>(f =>
                {
                    RichTextBox box = Descendants(f).OfType<RichTextBox>().First();
                    box.Text = "Impression: normal study";
                    ((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
                    return true;
                }));

                global::REPINFRA.TextEntryEventArgs request = new global::REPINFRA.TextEntryEventArgs("impression", "Impression", new System.Drawing.Point(10, 10), "Impression:");
                ((global::REPINFRA.IBaseHandler)app).HandleCommand(app, request);

                Assert.True(request.handled);
                Assert.NotNull(response);
                Assert.Equal("impression", response.BookmarkID);
                Assert.Equal("Impression: normal study", response.TextEntryResponse);
            }
            finally { Stop(app); }
        }

        // The typing editor writes recovery on its timer (here every second) while the report is
        // open: the timer goes on ticking after its first write.
        [Fact]
        public void RecoveryTimerGoesOnTickingAfterItsFirstWrite()
        {
            string settings = Settings();
            AddValues(Path.Combine(settings, "cfg", "users", "radiologist.xml"), @"applications\mediprime\reports\editor\recovery\recovery_timer_interval", "1");
            global::REPEDIT.EditorBase app = Start(settings);
            try
            {
                OpenSession();
                Assert.True(REPMAIN_Proxy.__HandleRecovery()); // as the viewer does before it opens the study
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                var helper = (global::REPEDIT.RecoveryHelper)typeof(global::REPEDIT.EditorBase)
                    .GetField("m_recoveryHelper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
                int ticks = 0;
                helper.WriteRecoveryTimer.Tick += (s, e) => ticks++;
                Pump(() => ticks >= 3, 8);
                Assert.True(ticks >= 3, "the recovery timer ticked " + ticks + " times");
            }
            finally { Stop(app); }
        }

        // Work left unsaved when the viewer closed is offered again when the study's report is
        // opened next, and the user recovers it (dictation editor: recovery is written when
        // recording stops; the typing editor writes none, see the report).
        [Fact]
        public void HandleRecoveryOffersUnsavedWorkOnReopen()
        {
            string settings = Settings();
            // The user's recovery interval: a second between writes.
            AddValues(Path.Combine(settings, "cfg", "users", "radiologist.xml"), @"applications\mediprime\reports\editor\recovery\recovery_timer_interval", "1");
            string system = Path.Combine(settings, "cfg", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("REPEDIT.EditorTyping", "REPEDIT.EditorDictation"));

            try
            {
                global::REPEDIT.EditorBase app = Start(settings);
                try
                {
                    OpenSession();
                    Assert.True(REPMAIN_Proxy.__HandleRecovery());
                    Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                    ReportBox(app.editorForm).AppendText(" Unsaved finding 42.");
                    Pump(() => false, 1.5); // past the interval between recovery writes
                    global::REPINFRA.IBaseHandler handler = (global::REPINFRA.IBaseHandler)app;
                    handler.HandleCommand(app, new global::REPINFRA.BaseEventArgs("reporting.record"));
                    Pump(() => false, 0.5);
                    handler.HandleCommand(app, new global::REPINFRA.BaseEventArgs("reporting.stop"));
                    Pump(() => false, 1.5); // the recovery is written on a pool thread
                    REPMAIN_Proxy.__Close(); // the viewer closes with the report unsaved
                }
                finally { Stop(app); }

                app = Start(settings);
                try
                {
                    OpenSession();
                    bool offered = false;
                    s_timers.Add(Answer<global::REPEDIT.RecoveryDialog>(d => { offered = true; ((Button)d.Controls.Find("btnRecover", true)[0]).PerformClick(); return true; }));
                    Assert.True(REPMAIN_Proxy.__HandleRecovery());
                    Assert.True(offered);
                    Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);
                }
                finally { Stop(app); }
            }
            finally
            {
                global::REPEDIT.Spooler.Instance.RemoveRecovery(StudyUID, null); // no recovery left for later tests
            }
        }
    }
}
