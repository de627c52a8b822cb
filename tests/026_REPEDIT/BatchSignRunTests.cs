using System;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_batchsign
{
    /// <summary>
    /// Batch sign of a worklist selection: the sample study's dictated report is signed through
    /// BatchSignManager.RunBatchSign (its progress dialog and four stage threads) and reads back signed.
    /// </summary>
    [Collection("CFG store")]
    public class BatchSignRunTests
    {
        /// <summary>The radiologist signed in on a new copy of the settings, with batch sign supported in configuration and granted to the user; message boxes answered.</summary>
        internal static void AllowBatchSign(string prefix)
        {
            SignIn(NewSettings(prefix));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            new CFGLib.CFG_CFGClass().set_Value(@"imaginet\system\applications\mediprime\reports\batch_sign\support_batch_sign", "1");
            global::Infra.SecurityInterface.Instance.AllowBatchSign = true;
        }

        /// <summary>The sample study as the viewer's worklist holds it, and its dictated report in the archive; the worklist selection holds the study.</summary>
        internal static unsafe global::Infra.IOD_MsgWrapper DictatedStudy(out global::REPSTOR.ReportStorage storage, out WLLib.WL_SessionContext worklist)
        {
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUid);
            study.SetTag("PATIENT_ID", "P0001");
            study.SetTag("PATIENTS_NAME", "Doe^Jane");
            study.SetTag("ACCESSION_NUMBER", "ACC1001");
            study.SetTag("STUDY_DATE", "2024-03-12");
            study.SetTag("TAMAR_STUDY_STATUS", "DICTATED");
            study.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
            storage = new global::REPSTOR.ReportStorage();
            storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
            storage.CreateAndQueryCurrentProcedure(study, null);
            global::REPSTOR.Report dictated = storage.currentProcedure.CreateReport();
            dictated.TextData = new global::Infra.RawData("Impression: no acute findings.", "txt");
            dictated.PrepareForSave(new global::REPSTOR.SaveReportParam("radiologist", "DICTATED", "DICTATED", null, global::Infra.TransitionID.SIGN_TRNS,
                false, null, false, null, null, null, false, false));
            Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(dictated, null));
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

        /// <summary>No worklist selection left, batch sign no longer granted, the module closed.</summary>
        internal static void EndBatchSign()
        {
            ((WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext).SetPrimaryStudy("", IntPtr.Zero); // no selection left
            global::Infra.SecurityInterface.Instance.AllowBatchSign = false;
            CloseModule();
        }

        // The worklist selection holds the sample study with a dictated report; the user batch-signs it
        // (with batch sign supported in configuration and granted to the user), confirms with the
        // password and closes the progress dialog when the run is over.
        [Fact]
        public void BatchSignStoresTheDictatedReportSigned()
        {
            AllowBatchSign("batchsign");
            try
            {
                global::REPEDIT.EditorBase app = StartModule();
                global::REPSTOR.ReportStorage storage;
                WLLib.WL_SessionContext worklist;
                global::Infra.IOD_MsgWrapper study = DictatedStudy(out storage, out worklist);

                RunBatchSign(app, worklist, new global::REPEDIT.DigitalSignatureManager(new global::REPCORE.SECMBManager(false), (global::REPEDIT.ReportingForm)app.editorForm));

                global::REPSTOR.Report signed = Latest(storage, study, true);
                Assert.NotNull(signed);
                Assert.Equal("radiologist", signed.SignedByID);
                Assert.Contains("Impression: no acute findings.", signed.TextData.ToString());
            }
            finally
            {
                EndBatchSign();
            }
        }
    }
}
