using System;
using System.Collections.Generic;
using global::REPMAIN;
using Tests.REPEDIT_session;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_status
{
    /// <summary>
    /// The editor window's status bar (ApplicationStatusManager) and the context check
    /// (ContextValidationHelper), both wired by the editor's Init, reached through REPMAIN's
    /// entries as the viewer reaches them.
    /// </summary>
    [Collection("CFG store")]
    public class StatusTests
    {
        // A study of its own for each session, so that no other test's spooled or recovered
        // report of the sample study meets it.
        static readonly Random s_random = new Random();

        static readonly List<string> s_messages = new List<string>();
        static global::Infra.IOD_MsgWrapper s_study;

        /// <summary>
        /// Starts the configured editor through REPMAIN's entries and hands it the viewer's bar
        /// models, the window's root model showing the handler's and the workflow's tools.
        /// </summary>
        static global::REPEDIT.EditorBase Start(string settings)
        {
            SignIn(settings);
            s_messages.Clear();
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { s_messages.Add(text); return global::UILib.UI_UI.IDOK; };

            global::WNDM.WNDM_DefaultBarModel handler = new global::WNDM.WNDM_DefaultBarModel("reporting");
            global::WNDM.WNDM_DefaultBarModel workflow = new global::WNDM.WNDM_DefaultBarModel("reporting.workflow");
            global::WNDM.WNDM_AggregateBarModel root = new global::WNDM.WNDM_AggregateBarModel("reporting.root");
            root.AddBarModel(handler);
            root.AddBarModel(workflow);
            return StartModule(handler, root, workflow);
        }

        /// <summary>Makes a study message the session's primary study, unread, as the viewer opens a session.</summary>
        static unsafe void OpenSession(string accession, string siteId = null)
        {
            string uid = "1.2.826.0.1.3680043.8.498.9" + s_random.Next(100000, 999999);
            s_study = new global::Infra.IOD_MsgWrapper();
            s_study.SetTag("STUDY_INSTANCE_UID", uid);
            s_study.SetTag("PATIENT_ID", "P1001");
            s_study.SetTag("ACCESSION_NUMBER", accession);
            s_study.SetTag("TAMAR_STUDY_STATUS", "UNREAD");
            if (siteId != null)
                s_study.SetTag("TAMAR_SITE_ID", siteId);
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(uid, new IntPtr(s_study.GetMsg()), global::Workflow.Workflow.Instance.GetStateName("Unread"));
        }

        // During a session the editor window's status bar shows the microphone's elements (the
        // record indicator unlit while nothing records), and the host's status text
        // (Wnd_UiServices' status-message bar) tells of the host's operations: a failed one with
        // its reason when the host gives one (reason code 5), other failures leave the text.
        [Fact]
        public void StatusBarShowsTheMicrophoneAndTheHostsOperations()
        {
            global::WNDM.WNDM_DefaultBarModel hostBar = new global::WNDM.WNDM_DefaultBarModel("viewer");
            hostBar.RegisterLabelElement(global::Talredex.Wnd_UiServices.STATUSBAR_MSG);
            global::WNDM.WNDM_DefaultBarModel before = global::Talredex.Wnd_UiServices.Instance.StatusBarMsgModel;
            global::Talredex.Wnd_UiServices.Instance.StatusBarMsgModel = hostBar;
            global::REPEDIT.EditorBase app = Start(EditorSessionTests.Settings());
            try
            {
                OpenSession("ACC-1001");
                Assert.Equal(global::Infra.Status.SUCCESS, Dictate().status);

                global::Talredex.WND_ElementsContainer bar = ((global::REPEDIT.ReportingForm)app.editorForm).statusBar.ElementsContainer;
                bar.SyncUI(); // as the viewer brings its bars up to their models when idle
                DevComponents.DotNetBar.BaseItem record = bar.GetUiElementExistOnThisElementContainer("status.record.indicator");
                DevComponents.DotNetBar.BaseItem volume = bar.GetUiElementExistOnThisElementContainer("status.progress.bar");
                Assert.True(record.Visible);
                Assert.False(record.Enabled);
                Assert.True(volume.Visible);

                global::WNDM.WNDM_LabelModel text = (global::WNDM.WNDM_LabelModel)hostBar[global::Talredex.Wnd_UiServices.STATUSBAR_MSG];
                WLLib.WL_UIStates host = new WLLib.WL_UIStates();
                host.StartOperation(WLLib.WL_OperationType.WL_OP_VIEW_REPORT);
                host.FinishOperation(WLLib.WL_OperationType.WL_OP_VIEW_REPORT, false, 5, "The report is locked by another user");
                Assert.Equal("The report is locked by another user", text.Text);
                host.FinishOperation(WLLib.WL_OperationType.WL_OP_VIEW_REPORT, false, 1, "Not shown");
                Assert.Equal("The report is locked by another user", text.Text);
            }
            finally
            {
                EditorSessionTests.Stop(app);
                global::Talredex.Wnd_UiServices.Instance.StatusBarMsgModel = before;
            }
        }

        // The context check's site rule (validate_site_id on): before the session's study is
        // reported, a study of the configured invalid site (0 unless set) is reported to the user
        // who may cancel; a study of another site passes without a word. (The missing accession
        // is EditorSessionTests.ContextCheckWarnsOfAMissingAccession.)
        [Fact]
        public void ContextCheckWarnsOfAnInvalidSite()
        {
            global::REPEDIT.EditorBase app = Start(EditorSessionTests.Settings(@"applications\mediprime\reports\editor\context_validation\validate_site_id", "1"));
            try
            {
                global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { s_messages.Add(text); return global::UILib.UI_UI.IDCANCEL; };
                OpenSession("ACC-1001", siteId: "0");
                Assert.False(REPMAIN_Proxy.__HandleRecovery());
                Assert.Single(s_messages);

                OpenSession("ACC-1001", siteId: "7");
                Assert.True(REPMAIN_Proxy.__HandleRecovery());
                Assert.Single(s_messages);
            }
            finally { EditorSessionTests.Stop(app); }
        }
    }
}
