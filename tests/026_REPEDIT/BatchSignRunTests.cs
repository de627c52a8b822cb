using System;
using System.IO;
using System.Windows.Forms;
using global::REPMAIN;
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
        const string StudyUid = "1.2.826.0.1.3680043.8.498.1001";

        static global::REPSTOR.Report Latest(global::REPSTOR.ReportStorage storage, global::Infra.IOD_MsgWrapper study, bool signedOnly)
        {
            global::REPSTOR.ReportsFetchedEventArgs fetched = null;
            Assert.True(storage.FetchReports(study, (s, e) => fetched = (global::REPSTOR.ReportsFetchedEventArgs)e));
            for (int i = 0; i < 100 && fetched == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            global::REPSTOR.Report latest = null;
            int index = 0;
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index, false, signedOnly, string.Empty, true);
            return latest;
        }

        // The worklist selection holds the sample study with a dictated report; the user batch-signs it
        // (with batch sign supported in configuration and granted to the user), confirms with the
        // password and closes the progress dialog when the run is over.
        [Fact]
        public void BatchSignStoresTheDictatedReportSigned()
        {
            string settings = Path.Combine(Path.GetTempPath(), "batchsign-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            new CFGLib.CFG_CFGClass().set_Value(@"imaginet\system\applications\mediprime\reports\batch_sign\support_batch_sign", "1");
            global::Infra.SecurityInterface.Instance.AllowBatchSign = true;
            Timer answer = new Timer { Interval = 100 };
            try
            {
                RepMain.Instance.EditorApplication = null;
                global::Workflow.Workflow.Instance.RemoveAllExecuters();
                REPMAIN_Proxy.__CreateInstance();
                REPMAIN_Proxy.__Init(false);
                RepMain.Instance.SetBarModels(new global::WNDM.WNDM_DefaultBarModel("reporting"), new global::WNDM.WNDM_DefaultBarModel("root"), new global::WNDM.WNDM_DefaultBarModel("workflow"));
                global::REPEDIT.EditorBase app = (global::REPEDIT.EditorBase)RepMain.Instance.EditorApplication;

                // The study as the viewer's worklist holds it, and its dictated report in the archive.
                var study = new global::Infra.IOD_MsgWrapper();
                study.SetTag("STUDY_INSTANCE_UID", StudyUid);
                study.SetTag("PATIENT_ID", "P0001");
                study.SetTag("PATIENTS_NAME", "Doe^Jane");
                study.SetTag("ACCESSION_NUMBER", "ACC1001");
                study.SetTag("STUDY_DATE", "2024-03-12");
                study.SetTag("TAMAR_STUDY_STATUS", "DICTATED");
                study.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
                var storage = new global::REPSTOR.ReportStorage();
                storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
                storage.CreateAndQueryCurrentProcedure(study, null);
                global::REPSTOR.Report dictated = storage.currentProcedure.CreateReport();
                dictated.TextData = new global::Infra.RawData("Impression: no acute findings.", "txt");
                dictated.PrepareForSave(new global::REPSTOR.SaveReportParam("radiologist", "DICTATED", "DICTATED", null, global::Infra.TransitionID.SIGN_TRNS,
                    false, null, false, null, null, null, false, false));
                Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, storage.SaveReport(dictated, null));
                WLLib.WL_SessionContext worklist = (WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext;
                unsafe { worklist.SetPrimaryStudy(StudyUid, new IntPtr(study.GetMsg()), "DICTATED"); }

                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var editor = (global::REPINFRA.IEditor)typeof(global::REPEDIT.EditorBase).GetField("m_IEditor", flags).GetValue(app);
                var signature = new global::REPEDIT.DigitalSignatureManager(new global::REPCORE.SECMBManager(false), (global::REPEDIT.ReportingForm)app.editorForm);
                var manager = new global::REPEDIT.BatchSignManager((global::REPEDIT.ReportingForm)app.editorForm, worklist, editor, string.Empty, false, signature);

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
                        var confirm = f as global::REPEDIT.ConfirmSignDialog;
                        if (confirm != null && confirm.Visible)
                        {
                            confirm.Password = "rad1";
                            ((Button)confirm.Controls["btnOK"]).PerformClick();
                            return;
                        }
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

                global::REPSTOR.Report signed = Latest(storage, study, true);
                Assert.NotNull(signed);
                Assert.Equal("radiologist", signed.SignedByID);
                Assert.Contains("Impression: no acute findings.", signed.TextData.ToString());
            }
            finally
            {
                answer.Dispose();
                ((WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext).SetPrimaryStudy("", IntPtr.Zero); // no selection left
                global::Infra.SecurityInterface.Instance.AllowBatchSign = false;
                REPMAIN_Proxy.__Close();
                if (RepMain.Instance.EditorApplication != null)
                    RepMain.Instance.EditorApplication.editorForm.Dispose();
                RepMain.Instance.EditorApplication = null;
                global::UILib.UI_UI.MessageBoxHandler = null;
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
