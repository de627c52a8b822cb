using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_workflowbuttons
{
    /// <summary>
    /// The editor's workflow buttons (WorkflowButtonManager), which nothing in the program creates, made as
    /// its constructor takes it after the viewer's Report command: on a workflow bar, the reporting window's
    /// ribbon and the viewer's session, whose status the workflow reads.
    /// </summary>
    [Collection("CFG store")]
    public class WorkflowButtonTests
    {
        const global::REPEDIT.WorkflowButtonManager.enButtonConstraint SignReady =
            global::REPEDIT.WorkflowButtonManager.enButtonConstraint.HasText | global::REPEDIT.WorkflowButtonManager.enButtonConstraint.SynchronizedWithRIS;

        /// <summary>
        /// The editor open on a study of the sample patient through the viewer's Report command (the session, in the study's
        /// status, is the workflow's default context); the manager made on a workflow bar holding the leading (confirm)
        /// button and the sign and correct buttons.
        /// </summary>
        static global::REPEDIT.WorkflowButtonManager Open(int study, global::WNDM.WNDM_DefaultBarModel bar)
        {
            foreach (string tool in new[] { "scn.confirm", "scn.confirm.end", "scn.sign", "scn.sign.end", "scn.correct" })
                bar.RegisterPushButton(tool);
            global::REPEDIT.EditorBase app = ReportThroughViewer("workflowbuttons", study: study);
            return new global::REPEDIT.WorkflowButtonManager(bar, ((global::REPEDIT.ReportingForm)app.editorForm).Ribbon, WLLib.WL_ContextManager.Session);
        }

        // An unread report with text, in sync with the RIS, in a worklist: the leading button becomes Sign
        // (the first sign button whose transition the status allows), the confirm button takes its tooltip from
        // the workflow and is enabled with its back-to-archive twin; the workflow buttons follow the workflow
        // (Sign enabled, Correct, a transition the workflow lacks, hidden).
        [Fact]
        public void UnreadReportLeadsWithSign()
        {
            var bar = new global::WNDM.WNDM_DefaultBarModel("workflow");
            try
            {
                global::REPEDIT.WorkflowButtonManager manager = Open(0, bar);
                manager.ResetLeadingButton();
                Assert.False(bar.GetEnabled("scn.confirm"));
                manager.SetLeadingButton(manager.SignButtons, true, SignReady, true, true);
                Assert.Equal("scn.sign", manager.LeadingButton);
                Assert.Equal(global::Infra.TransitionID.SIGN_TRNS, manager.LeadingTransition);
                Assert.Equal("Sign", bar["scn.confirm"].Tooltip);
                Assert.Equal("Sign the report as final.", bar["scn.confirm"].TooltipBodyText);
                Assert.True(bar.GetEnabled("scn.confirm"));
                Assert.True(bar.GetEnabled("scn.confirm.end"));

                manager.EnableWorkflowButtons(SignReady, false);
                Assert.True(bar.GetEnabled("scn.sign") && bar.GetVisible("scn.sign"));
                Assert.False(bar.GetEnabled("scn.sign.end"));
                Assert.False(bar.GetVisible("scn.correct"));
            }
            finally
            {
                CloseViewer();
            }
        }

        // A final report allows no sign transition and no other workflow button: the leading button falls back
        // to the confirm button itself, disabled, with no transition.
        [Fact]
        public void FinalReportDisablesTheLeadingButton()
        {
            var bar = new global::WNDM.WNDM_DefaultBarModel("workflow");
            try
            {
                global::REPEDIT.WorkflowButtonManager manager = Open(1, bar);
                manager.SetLeadingButton(manager.SignButtons, true, SignReady, true, true);
                Assert.Equal("scn.confirm", manager.LeadingButton);
                Assert.Equal(global::Infra.TransitionID.UNKNOWN_TRNS, manager.LeadingTransition);
                Assert.False(bar.GetEnabled("scn.confirm"));
                Assert.False(bar.GetEnabled("scn.confirm.end"));
            }
            finally
            {
                CloseViewer();
            }
        }
    }
}
