using System;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_batchsign
{
    /// <summary>
    /// Batch sign of a worklist selection: the selected studies' dictated reports are signed through
    /// BatchSignManager.RunBatchSign (its progress dialog and four stage threads) and read back signed.
    /// </summary>
    [Collection("CFG store")]
    public class BatchSignRunTests
    {
        const string SupportBatchSign = @"imaginet\system\applications\mediprime\reports\batch_sign\support_batch_sign";

        /// <summary>The radiologist signed in on a new copy of the settings, with batch sign supported in configuration (the right is the radiologist's from the sign-in); message boxes answered.</summary>
        internal static void AllowBatchSign(string prefix)
        {
            SignIn(NewSettings(prefix));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            new CFGLib.CFG_CFGClass().set_Value(SupportBatchSign, "1");
        }

        /// <summary>A study of the sample patients as the viewer's worklist holds it, with its dictated report stored in the archive.</summary>
        static global::Infra.IOD_MsgWrapper DictatedReport(global::REPSTOR.ReportStorage storage, string uid, string patientId, string accession)
        {
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", uid);
            study.SetTag("PATIENT_ID", patientId);
            study.SetTag("ACCESSION_NUMBER", accession);
            study.SetTag("STUDY_DATE", "2024-03-12");
            study.SetTag("TAMAR_STUDY_STATUS", "DICTATED");
            study.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
            storage.CreateAndQueryCurrentProcedure(study, null);
            global::REPSTOR.Report dictated = storage.currentProcedure.CreateReport();
            dictated.TextData = new global::Infra.RawData("Impression: no acute findings.", "txt");
            dictated.PrepareForSave(new global::REPSTOR.SaveReportParam("radiologist", "DICTATED", "DICTATED", null, global::Infra.TransitionID.SIGN_TRNS,
                false, null, false, null, null, null, false, false));
            Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(dictated, null));
            return study;
        }

        /// <summary>The sample study with its dictated report; the viewer's worklist selection holds the study.</summary>
        internal static unsafe global::Infra.IOD_MsgWrapper DictatedStudy(out global::REPSTOR.ReportStorage storage, out WLLib.WL_SessionContext worklist)
        {
            storage = new global::REPSTOR.ReportStorage();
            storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
            global::Infra.IOD_MsgWrapper study = DictatedReport(storage, StudyUid, "P0001", "ACC1001");
            worklist = (WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext;
            worklist.SetPrimaryStudy(StudyUid, new IntPtr(study.GetMsg()), "DICTATED");
            return study;
        }

        /// <summary>
        /// Batch-signs the worklist selection with the editor, signing through signature: the user confirms
        /// with the password and closes the progress dialog when the run is over (answerFirst, where given,
        /// answers a form of its own first and says so). The run must end, and not hang the test.
        /// </summary>
        internal static void RunBatchSign(global::REPEDIT.EditorBase app, WLLib.WL_SessionContext worklist, global::REPEDIT.DigitalSignatureManager signature, Func<Form, bool> answerFirst = null)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var editor = (global::REPINFRA.IEditor)typeof(global::REPEDIT.EditorBase).GetField("m_IEditor", flags).GetValue(app);
            var manager = new global::REPEDIT.BatchSignManager((global::REPEDIT.ReportingForm)app.editorForm, worklist, editor, string.Empty, false, signature);
            using (Timer answer = new Timer { Interval = 100 })
            {
                DateTime deadline = DateTime.Now.AddSeconds(90); // the run must not hang the test
                answer.Tick += (s, e) =>
                {
                    if (DateTime.Now > deadline)
                    {
                        answer.Stop();
                        foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                            if (f.Modal) f.Dispose();
                        return;
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        if (answerFirst != null && answerFirst(f))
                            return;
                        if (ConfirmSign(f))
                            return;
                        var progress = f as global::REPEDIT.BatchSignDialog;
                        Button ok = progress == null ? null : (Button)typeof(global::REPEDIT.BatchSignDialog).GetField("m_okButton", flags).GetValue(progress);
                        if (ok != null && progress.Visible && ok.Enabled)
                        {
                            ok.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                bool closed = false;
                manager.OnBatchSignClosed += (s, e) => closed = true;
                manager.RunBatchSign(global::Infra.TransitionID.SIGN_TRNS);
                Assert.True(closed);
            }
        }

        /// <summary>No worklist selection left, the module closed and the viewer's login and licence taken back.</summary>
        internal static void EndBatchSign()
        {
            ((WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext).SetPrimaryStudy("", IntPtr.Zero); // no selection left
            CloseViewer();
        }

        // Through the viewer's Report command (its sign-in gives the radiologist the batch-sign right, its session
        // start the workflow), with batch sign supported in configuration: the worklist selection holds the sample
        // study and the second patient's study, each with a dictated report; the user batch-signs them, confirms
        // with the password and closes the progress dialog when the run is over: both reports read back signed.
        [Fact]
        public unsafe void BatchSignSignsTheReportOfEveryStudySelected()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("batchsign", configure: cfg => cfg.set_Value(SupportBatchSign, "1"));
                global::REPSTOR.ReportStorage storage;
                WLLib.WL_SessionContext worklist;
                global::Infra.IOD_MsgWrapper first = DictatedStudy(out storage, out worklist);
                global::Infra.IOD_MsgWrapper second = DictatedReport(storage, "1.2.826.0.1.3680043.8.498.2001", "P0002", "ACC2001");
                worklist.AddStudy("1.2.826.0.1.3680043.8.498.2001", new IntPtr(second.GetMsg()), "DICTATED");

                RunBatchSign(app, worklist, new global::REPEDIT.DigitalSignatureManager(new global::REPCORE.SECMBManager(false), (global::REPEDIT.ReportingForm)app.editorForm));

                foreach (global::Infra.IOD_MsgWrapper study in new[] { first, second })
                {
                    global::REPSTOR.Report signed = Latest(storage, study, true);
                    Assert.NotNull(signed);
                    Assert.Equal("radiologist", signed.SignedByID);
                    Assert.Contains("Impression: no acute findings.", signed.TextData.ToString());
                }
            }
            finally
            {
                EndBatchSign();
            }
        }
    }
}
