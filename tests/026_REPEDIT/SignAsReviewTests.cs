using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_signasreview
{
    /// <summary>
    /// The editor's jobs that nothing in the program creates, run as their constructors take them:
    /// sign as another user (SignAsManager + SignAsDialog), report review (ReportReviewManager),
    /// report without loading images (ReportWithoutLoadingManager) and the login loop (LoginHelper).
    /// </summary>
    [Collection("CFG store")]
    public class SignAsReviewTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The viewer's session on the sample study in the status given, its context the workflow's default (as the viewer stand-in registers it); the Report command.</summary>
        static void ReportSampleStudy(string status)
        {
            WLLib.WL_ContextManager.Session.CurrentStatus = status;
            new global::REPCORE.SessionContextWrapper(WLLib.WL_ContextManager.Session).RegisterContext(global::Workflow.Workflow.Instance, true);
            DictateSampleStudy();
        }

        // The user signs the open report as another user: in the sign-as dialog the admin logs in on
        // the secondary session and picks Sign among the transitions its configuration offers; the
        // manager switches to the secondary session and clicks scn.sign, and the completion puts the
        // primary session and the configuration back.
        [Fact]
        public void SignAsLogsTheOtherUserInAndClicksSign()
        {
            SignIn(NewSettings("signas"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            try
            {
                global::REPEDIT.EditorBase app = StartModule();
                ReportSampleStudy("UNREAD");
                var secmb = new global::REPCORE.SECMBManager(false);
                var manager = new global::REPEDIT.SignAsManager((global::REPEDIT.ReportingForm)app.editorForm, WLLib.WL_ContextManager.Session, secmb);
                string clicked = null, signedAs = null;
                manager.OnSignAsOperationStarted += e => { clicked = e.ToolID; signedAs = secmb.ActiveSECMB.UserDetails.LoginName; };
                bool ok;
                string error;
                bool show;
                using (Answer<global::REPEDIT.SignAsDialog>(d =>
                {
                    var user = (TextBox)typeof(global::REPEDIT.SignAsDialog).GetField("userNameTextBox", Private).GetValue(d);
                    if (user.Enabled)
                    {
                        user.Text = "admin";
                        ((TextBox)typeof(global::REPEDIT.SignAsDialog).GetField("passwordTextBox", Private).GetValue(d)).Text = "admin1";
                        ((Button)typeof(global::REPEDIT.SignAsDialog).GetField("okButton", Private).GetValue(d)).PerformClick();
                    }
                    else
                        ((IButtonControl)typeof(global::REPEDIT.SignAsDialog).GetField("btnSign", Private).GetValue(d)).PerformClick();
                    return true;
                }))
                    ok = manager.InitiateSignAsOperation(global::REPINFRA.enSigningMode.INVALID_SIGNING_MODE, out error, out show);
                Assert.True(ok, error);
                Assert.Equal("scn.sign", clicked);
                Assert.Equal("admin", signedAs);
                Assert.True(manager.IsOnSignAsOperation);
                Assert.Equal("admin", secmb.SecondarySECMB.UserDetails.LoginName);
                Assert.Equal("radiologist", secmb.PrimarySECMB.UserDetails.LoginName); // the secondary login leaves the viewer's user signed in

                manager.SignAsOperationComplete(true, true, true);
                Assert.False(manager.IsOnSignAsOperation);
                Assert.Same(secmb.PrimarySECMB, secmb.ActiveSECMB);
                Assert.Null(secmb.SecondarySECMB);
                Assert.Equal("radiologist", secmb.PrimarySECMB.UserDetails.LoginName);
                Assert.Equal(@"configurations\default", global::Workflow.Workflow.Instance.CurrentConfigurationName);
            }
            finally
            {
                CloseModule();
            }
        }

        /// <summary>
        /// The radiologist's editor open on the sample study in the status given, with report review on in
        /// the settings copy (system-wide, one score, the "allowreview" action in UNREAD) and granted to the
        /// user; the review manager made on the bar model given.
        /// </summary>
        static global::REPEDIT.ReportReviewManager OpenReview(string status, global::WNDM.WNDM_DefaultBarModel bar)
        {
            SignIn(NewSettings("review"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            var cfg = new CFGLib.CFG_CFGClass();
            const string review = @"imaginet\system\applications\mediprime\reports\reports_review\";
            cfg.set_Value(review + "enable_reports_review_system_wide", "1");
            cfg.set_Value(review + @"scores\score1\tag", "reporting.review.starred");
            cfg.set_Value(review + @"scores\score1\value", "5");
            cfg.set_Value(review + @"scores\score1\enabled", "1");
            cfg.set_Value(review + @"scores\score1\display_text", "Starred");
            cfg.set_Value(@"workflow\configurations\default\states\UNREAD\actions\allowreview", "1");
            global::Workflow.Workflow.Instance.Init("workflow", IntPtr.Zero); // the shared engine reads this copy's workflow
            global::Infra.SecurityInterface.Instance.AllowReviewReports = true;
            StartModule();
            ReportSampleStudy(status);
            var manager = new global::REPEDIT.ReportReviewManager { BarModel = bar };
            manager.init("radiologist");
            manager.InitHandler();
            return manager;
        }

        static void EndReview()
        {
            global::Infra.SecurityInterface.Instance.AllowReviewReports = false;
            CloseModule();
            global::Workflow.Workflow.Instance.Init("workflow", IntPtr.Zero); // back on the shipped workflow
        }

        // In a state whose workflow allows review the review bar comes up disabled with the configured
        // score shown under its text, review turns it on, and the end of the session turns it off.
        [Fact]
        public void ReviewEnablesTheReviewBarWhereTheStateAllowsIt()
        {
            var bar = new global::WNDM.WNDM_DefaultBarModel("reporting");
            try
            {
                global::REPEDIT.ReportReviewManager manager = OpenReview("UNREAD", bar);
                Assert.False(bar.GetEnabled("reporting.bar.workflow.review"));
                Assert.True(bar.GetVisible("reporting.review.starred"));
                Assert.Equal("Starred", bar["reporting.review.starred"].Text);

                Assert.True(manager.EnableReview());
                Assert.True(bar.GetEnabled("reporting.bar.workflow.review"));

                manager.EndSession();
                Assert.False(bar.GetEnabled("reporting.bar.workflow.review"));
            }
            finally
            {
                EndReview();
            }
        }

        // A state without the "allowreview" action keeps the review bar disabled.
        [Fact]
        public void ReviewKeepsTheBarDisabledWhereTheStateDoesNotAllowIt()
        {
            var bar = new global::WNDM.WNDM_DefaultBarModel("reporting");
            try
            {
                Assert.False(OpenReview("DICTATED", bar).EnableReview());
                Assert.False(bar.GetEnabled("reporting.bar.workflow.review"));
            }
            finally
            {
                EndReview();
            }
        }

        /// <summary>ReportWithoutLoadingManager (internal) made on the application's UI states, with the report-without-loading state next; its answer.</summary>
        static global::REPEDIT.ReportWithoutLoadResult AskReportWithoutLoading()
        {
            var states = new WLLib.WL_UIStates();
            WLLib.WL_ApplicationState next = states.nextState;
            states.SetNextState(WLLib.WL_ApplicationState.WL_APP_REPORT_WITHOUT_LOADING);
            try
            {
                Type type = typeof(global::REPEDIT.EditorBase).Assembly.GetType("REPEDIT.ReportWithoutLoadingManager", true);
                object manager = Activator.CreateInstance(type, (WLLib.WL_IUIStates)states);
                return (global::REPEDIT.ReportWithoutLoadResult)type.GetMethod("IsEditingAllowed").Invoke(manager, null);
            }
            finally
            {
                states.SetNextState(next);
            }
        }

        // The user is about to report a study without loading its images, is allowed to and is asked
        // (the shipped setting prompts): choosing Load Study comes back as LoadStudy.
        [Fact]
        public void ReportWithoutLoadingAsksTheUser()
        {
            SignIn(NewSettings("withoutloading"));
            global::Infra.SecurityInterface.Instance.AllowReportCreationWithoutLoadingImages = true;
            try
            {
                bool asked = false;
                using (Answer<global::REPEDIT.ReportWithoutLoadingDialog>(d =>
                {
                    asked = true;
                    ((Button)typeof(global::REPEDIT.ReportWithoutLoadingDialog).GetField("buttonLoadStudy", Private).GetValue(d)).PerformClick();
                    return true;
                }))
                    Assert.Equal(global::REPEDIT.ReportWithoutLoadResult.LoadStudy, AskReportWithoutLoading());
                Assert.True(asked);
            }
            finally
            {
                global::Infra.SecurityInterface.Instance.AllowReportCreationWithoutLoadingImages = false;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // A user without the right is refused, and never sees the dialog.
        [Fact]
        public void ReportWithoutLoadingRefusesAUserWithoutTheRight()
        {
            SignIn(NewSettings("withoutloading"));
            try
            {
                bool asked = false;
                using (Answer<global::REPEDIT.ReportWithoutLoadingDialog>(d => { asked = true; d.Close(); return true; }))
                    Assert.Equal(global::REPEDIT.ReportWithoutLoadResult.NotAllowed, AskReportWithoutLoading());
                Assert.False(asked);
            }
            finally
            {
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // The login loop: a wrong password keeps the login dialog up with the security manager's error,
        // the right one signs the user in, whose name and group the helper then gives.
        [Fact]
        public void LoginHelperRetriesUntilTheUserSignsIn()
        {
            SignIn(NewSettings("login"));
            var tries = new System.Collections.Generic.List<string>();
            global::UILib.UI_Login.LoginHandler = login =>
            {
                tries.Add(login.ErrorMessage);
                login.User = "admin";
                login.Password = tries.Count == 1 ? "wrong" : "admin1";
                return true;
            };
            try
            {
                var helper = new global::REPEDIT.LoginHelper();
                Assert.True(helper.Init());
                Assert.True(helper.Login());
                Assert.Equal(2, tries.Count);
                Assert.Equal("", tries[0]);
                Assert.NotEqual("", tries[1]);
                Assert.Equal("admin", helper.UserName);
                Assert.Equal("administrators", helper.GroupName);
            }
            finally
            {
                global::UILib.UI_Login.LoginHandler = null;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
