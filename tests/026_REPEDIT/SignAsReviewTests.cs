using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_signasreview
{
    /// <summary>
    /// The editor's jobs that nothing in the program creates, run as the viewer calls them: sign as another
    /// user (SignAsManager + SignAsDialog), report review (ReportReviewManager), report without loading
    /// images (ReportWithoutLoadingManager) and the login loop (LoginHelper).
    /// </summary>
    [Collection("CFG store")]
    public class SignAsReviewTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // Through the viewer's Report command on the sample study, the user types the report and signs it as another
        // user: in the sign-as dialog the admin logs in on the secondary session and picks Sign among the transitions its
        // configuration offers; the manager switches to the secondary session and produces the sign click, which the
        // module passes up to the viewer's sign; the admin confirms with the password. The completion puts the primary
        // session and the configuration back, the radiologist still signed in; the report reads back signed by the admin.
        [Fact]
        public void SignAsSignsTheReportAsTheOtherUser()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("signas");
                string spooled = global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(StudyUid, "");
                if (System.IO.Directory.Exists(spooled)) System.IO.Directory.Delete(spooled, true); // left by an earlier run
                Find<RichTextBox>(app.editorForm).SelectedText = "Impression: no acute findings.";
                var secmb = new global::REPCORE.SECMBManager(false);
                var manager = new global::REPEDIT.SignAsManager((global::REPEDIT.ReportingForm)app.editorForm, WLLib.WL_ContextManager.Session, secmb);
                manager.OnSignAsOperationStarted += e => app.ProduceClick(e);
                bool ok;
                string error;
                bool show;
                using (Answer<global::REPEDIT.ConfirmSignDialog>(d => { d.Password = "admin1"; ((Button)d.Controls["btnOK"]).PerformClick(); return true; }))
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
                manager.SignAsOperationComplete(true, true, true);
                Assert.Null(secmb.SecondarySECMB);
                Assert.Equal("radiologist", SECMCOMLib.SECM_UserStore.Current.Login);
                Assert.Equal(@"configurations\default", global::Workflow.Workflow.Instance.CurrentConfigurationName);

                Assert.Equal("admin", Tests.REPEDIT_savesign.SaveSignTests.Sent(true).SignedByID); // sent by the spooler process
            }
            finally
            {
                CloseViewer();
            }
        }

        /// <summary>
        /// Through the viewer's Report command on the sample patient's signed (Final) study, with report review on in the
        /// settings copy (system-wide, one score, the "allowreview" action in FINAL; the right is the radiologist's from
        /// the sign-in): the review manager made on the module's handler bar, as the module's handlers are.
        /// </summary>
        static global::REPEDIT.ReportReviewManager OpenReview(out global::REPEDIT.EditorBase app)
        {
            app = ReportThroughViewer("review", study: 1, configure: cfg =>
            {
                const string review = @"imaginet\system\applications\mediprime\reports\reports_review\";
                cfg.set_Value(review + "enable_reports_review_system_wide", "1");
                cfg.set_Value(review + @"scores\score1\tag", "reporting.review.starred");
                cfg.set_Value(review + @"scores\score1\value", "5");
                cfg.set_Value(review + @"scores\score1\enabled", "1");
                cfg.set_Value(review + @"scores\score1\display_text", "Starred");
                cfg.set_Value(@"workflow\configurations\default\states\FINAL\actions\allowreview", "1");
            });
            var manager = new global::REPEDIT.ReportReviewManager { BarModel = app.BarModel };
            manager.init("radiologist");
            manager.InitHandler();
            return manager;
        }

        // The review bar comes up disabled with the configured score shown under its text; the session on the signed
        // report turns it on; the user gives the score, which the report takes on its next sign; the end of the
        // session turns the bar off.
        [Fact]
        public void ReviewScoresTheSignedReport()
        {
            try
            {
                global::REPEDIT.EditorBase app;
                global::REPEDIT.ReportReviewManager manager = OpenReview(out app);
                Assert.Equal("FINAL", WLLib.WL_ContextManager.Session.CurrentStatus);
                Assert.False(app.BarModel.GetEnabled("reporting.bar.workflow.review"));
                Assert.Equal("Starred", app.BarModel["reporting.review.starred"].Text);

                manager.NewSession(global::REPSTOR.ReportStorage.Instance.currentProcedure);
                Assert.True(app.BarModel.GetEnabled("reporting.bar.workflow.review"));
                manager.HandleCommand(manager, new global::REPINFRA.BaseEventArgs("reporting.review.starred"));
                global::REPSTOR.Report report = global::REPSTOR.ReportStorage.Instance.currentProcedure.CreateReport();
                manager.PrepareForSign(report);
                Assert.Contains("\"Grade\":\"5\"", report.ReportReviewData.ToString());

                manager.EndSession();
                Assert.False(app.BarModel.GetEnabled("reporting.bar.workflow.review"));
            }
            finally
            {
                CloseViewer();
            }
        }

        // A state without the "allowreview" action keeps the review bar disabled.
        [Fact]
        public void ReviewKeepsTheBarDisabledWhereTheStateDoesNotAllowIt()
        {
            try
            {
                global::REPEDIT.EditorBase app;
                global::REPEDIT.ReportReviewManager manager = OpenReview(out app);
                WLLib.WL_ContextManager.Session.CurrentStatus = "PRELIMINARY";
                Assert.False(manager.EnableReview());
                Assert.False(app.BarModel.GetEnabled("reporting.bar.workflow.review"));
            }
            finally
            {
                CloseViewer();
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

        // The user is about to report a study without loading its images, is allowed to (the radiologist's right,
        // from the sign-in) and is asked (the shipped setting prompts): choosing Load Study comes back as LoadStudy.
        [Fact]
        public void ReportWithoutLoadingAsksTheUser()
        {
            SignIn(NewSettings("withoutloading"));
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
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // A user without the right (the clerk, signed in) is refused, and never sees the dialog.
        [Fact]
        public void ReportWithoutLoadingRefusesAUserWithoutTheRight()
        {
            SignIn(NewSettings("withoutloading"));
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("clerk", "clerk1"));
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
