using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_regeneration
{
    /// <summary>The non-reporting mediator (REPINFRA.INonReportingMediator), created as the viewer creates it, over a copy of the settings.</summary>
    [Collection("CFG store")]
    public class RegenerationTests
    {
        const string PrimaryUID = "1.2.826.0.1.3680043.8.498.1001";

        // Signed in over the sample settings, with the sample patient's primary study in the session;
        // the mediator is internal: the viewer reaches it through the interface only.
        static global::REPINFRA.INonReportingMediator StartSession(Action<CFGLib.CFG_CFGClass> configure = null)
        {
            string settings = NewSettings("nonreporting");
            CFGLib.CFG_Store.SettingsFolder = settings;
            if (configure != null) configure(new CFGLib.CFG_CFGClass());
            SignIn(settings);

            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", PrimaryUID);
            study.SetTag("PATIENT_ID", "P0001");
            study.SetTag("ACCESSION_NUMBER", "ACC1001");
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(PrimaryUID, study.GetCore());

            Type type = typeof(global::REPEDIT.EditorBase).Assembly.GetType("REPEDIT.NonReportingMediator", true);
            global::REPINFRA.INonReportingMediator mediator = (global::REPINFRA.INonReportingMediator)Activator.CreateInstance(type, true);
            global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
            storage.Init(new global::REPSTOR.ReportStorageConfiguration());
            Assert.True(mediator.NewSession(storage));
            return mediator;
        }

        // Regeneration enabled over the configured report storage, which the test reads back from.
        static global::REPSTOR.ReportStorage EnableRegeneration(global::REPINFRA.INonReportingMediator mediator)
        {
            global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
            storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
            mediator.EnableReportRegeneration(storage);
            return storage;
        }

        // The worklist's selection: the sample patient's study in the given status (the message stays the selection's).
        static unsafe global::Infra.IOD_MsgWrapper SelectInWorklist(WLLib.WL_SessionContext worklist, string uid, string status)
        {
            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", uid);
            study.SetTag("PATIENT_ID", "P0001");
            study.SetTag("TAMAR_STUDY_STATUS", status);
            worklist.SetPrimaryStudy(uid, new IntPtr(study.GetMsg()), status);
            return study;
        }

        // The mediator closed, the component infrastructure and the store back as they were.
        static void EndSession(global::REPINFRA.INonReportingMediator mediator)
        {
            mediator.Close();
            global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
            CFGLib.CFG_Store.SettingsFolder = null;
        }

        // A host links the sample patient's second study (ACC1002, signed) to the session's study (ACC1001) from outside
        // a reporting session, then unlinks it: under the shipped settings (multiple accessions allowed, a study with a
        // report and in any status linkable, linking enabled) the accessions manager links it, then lets it go.
        [Fact]
        public void LinkAndUnlinkStudiesWithoutReportingSession()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            try
            {
                var accessions = (global::REPCORE.MultipleAccessionsManagerBase)mediator.GetType()
                    .GetField("m_MultipleAccessionsManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mediator);
                string result;
                Assert.True(mediator.LinkStudies("ACC1002", "P0001", "", "W1", out result), result);
                Assert.Equal("ACC1002", Assert.Single(accessions.GetLinkedProcedureList(false)).Accession);
                Assert.True(mediator.UnlinkStudies("ACC1002", "P0001", "", "W1", out result), result);
                Assert.Empty(accessions.GetLinkedProcedureList(false));
                mediator.EndSession();
            }
            finally
            {
                EndSession(mediator);
            }
        }

        // The session's primary study is never unlinked: the request stops before the accessions manager.
        [Fact]
        public void UnlinkingThePrimaryStudyIsRefused()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            try
            {
                string result;
                Assert.False(mediator.UnlinkStudies("ACC1002\\ACC1001", "P0001", "", "W1", out result));
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_UNLINK_PRIMARY_STUDY"), result);
            }
            finally
            {
                EndSession(mediator);
            }
        }

        const string PriorUID = "1.2.826.0.1.3680043.8.498.1002";

        /// <summary>
        /// The worklist selection is the sample patient's prior study, whose report is signed (FINAL); the host regenerates
        /// its report: the preview dialog opens, the user clicks Generate, waits for the progress dialog to tell the outcome
        /// and closes the preview. Returns the outcome; prior is the study, storage the configured report storage.
        /// </summary>
        static unsafe string Regenerate(global::REPINFRA.INonReportingMediator mediator, out global::REPSTOR.ReportStorage storage, out global::Infra.IOD_MsgWrapper prior)
        {
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => 1;
            WLLib.WL_SessionContext worklist = (WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext;
            using (Timer user = new Timer { Interval = 100 })
            {
                storage = EnableRegeneration(mediator);
                prior = SelectInWorklist(worklist, PriorUID, "FINAL");
                prior.SetTag("ACCESSION_NUMBER", "ACC1002");

                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                string outcome = null;
                global::REPEDIT.ReportRegenerationForm dialog = null;
                DateTime deadline = DateTime.Now.AddSeconds(90); // the run must not hang the test
                user.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
                    {
                        if (DateTime.Now > deadline) { if (f.Modal) f.Dispose(); continue; }
                        var preview = f as global::REPEDIT.ReportRegenerationForm;
                        var generate = preview == null ? null : (ToolStripButton)typeof(global::REPEDIT.ReportRegenerationForm).GetField("toolStripButtonGenerateReport", flags).GetValue(preview);
                        if (dialog == null && generate != null && preview.Visible && generate.Enabled)
                        {
                            dialog = preview;
                            generate.PerformClick();
                            return;
                        }
                        // the progress dialog ends with the outcome in its message; under Mono the modal preview keeps
                        // it disabled, so the user closes the preview rather than through the progress dialog's button
                        var progress = f as global::REPEDIT.SyncProgressBar;
                        string message = progress == null ? null : ((Label)typeof(global::REPEDIT.SyncProgressBar).GetField("label1", flags).GetValue(progress)).Text;
                        if (dialog != null && outcome == null && progress != null && progress.Visible
                            && message != global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_PROGRESS_MESSAGE"))
                        {
                            outcome = message;
                            dialog.Close();
                            return;
                        }
                    }
                };
                user.Start();
                try
                {
                    mediator.RegenerateReport();
                    Pump(() => outcome != null && !dialog.Visible, 95); // the user's 90 seconds and the close
                }
                finally
                {
                    worklist.SetPrimaryStudy("", IntPtr.Zero); // no selection left
                    global::UILib.UI_UI.MessageBoxHandler = null;
                }
                return outcome;
            }
        }

        // The regenerated report reads back as a new version, signed again, carrying the regeneration tag.
        [Fact]
        public void RegenerateReportStoresANewSignedVersionOfTheSignedReport()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            try
            {
                global::REPSTOR.ReportStorage storage;
                global::Infra.IOD_MsgWrapper prior;
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_SUCCESS_MESSAGE"), Regenerate(mediator, out storage, out prior));

                global::REPSTOR.Report latest = Latest(storage, prior, true);
                Assert.Equal("2", latest.GetTag("TAMAR_REPORT_VERSION"));
                Assert.Equal("Y", latest.GetTag("TAMAR_REPORT_IS_REGENERATED"));
                Assert.Equal("radiologist", latest.SignedByID);
            }
            finally
            {
                EndSession(mediator);
            }
        }

        // Digital signature with a smart card: with a card in the reader and the regeneration configured to sign digitally,
        // the user gives the card's PIN; the new version carries the card's signature over the configured tags (the study
        // and the report text), which its public key verifies, and the card's id.
        [Fact]
        public void RegenerationWithACardSignsTheNewVersionDigitally()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession(cfg => cfg.set_Value(@"workflow\configurations\default\transitions\REPORT_REGENERATION\digital_sign", "1"));
            CardSignerIntermediateDll.CardSigner.Attach("CARD-0001", "1234");
            try
            {
                global::REPSTOR.ReportStorage storage;
                global::Infra.IOD_MsgWrapper prior;
                bool asked = false;
                using (Answer<global::REPEDIT.DigitalSignatureDialog>(d =>
                {
                    asked = true;
                    d.Controls["m_PINtextBox"].Text = "1234";
                    ((Button)d.Controls["m_buttonOK"]).PerformClick();
                    return true;
                }))
                    Assert.Equal(global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_SUCCESS_MESSAGE"), Regenerate(mediator, out storage, out prior));
                Assert.True(asked);

                global::REPSTOR.Report latest = Latest(storage, prior, true);
                Assert.Equal("y", latest.GetTag("TAMAR_REPORT_HAS_DIGITAL_SIGNATURE"));
                Assert.Equal("CARD-0001", latest.DigitalSignCardID);
                byte[] signed = latest.DigitallySignedReportContainer.GetBytes();
                var tags = (System.Collections.Generic.Dictionary<string, System.IO.MemoryStream>)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new System.IO.MemoryStream(signed));
                Assert.Equal(PriorUID, System.Text.Encoding.UTF8.GetString(tags["STUDY_INSTANCE_UID"].ToArray()));
                Assert.Equal(latest.TextData.GetBytes(), tags["TAMAR_REPORT_TEXT_DATA"].ToArray());
                using (var card = new System.Security.Cryptography.RSACryptoServiceProvider())
                {
                    card.FromXmlString(CardSignerIntermediateDll.CardSigner.PublicKeyXml);
                    Assert.True(card.VerifyData(signed, latest.DigitallySignedReportData.GetBytes(), System.Security.Cryptography.HashAlgorithmName.SHA256, System.Security.Cryptography.RSASignaturePadding.Pkcs1));
                }
            }
            finally
            {
                CardSignerIntermediateDll.CardSigner.Attach(null, null);
                EndSession(mediator);
            }
        }

        // Regeneration configured to sign digitally, a card in the reader, and the user cancels the card's PIN: the
        // signing fails, and the progress dialog tells the user so, with the reason.
        [Fact]
        public void RegenerationWhoseSigningFailsTellsTheFailure()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession(cfg => cfg.set_Value(@"workflow\configurations\default\transitions\REPORT_REGENERATION\digital_sign", "1"));
            CardSignerIntermediateDll.CardSigner.Attach("CARD-0001", "1234");
            try
            {
                global::REPSTOR.ReportStorage storage;
                global::Infra.IOD_MsgWrapper prior;
                string outcome;
                using (Answer<global::REPEDIT.DigitalSignatureDialog>(d => { ((Button)d.Controls["m_buttonCancel"]).PerformClick(); return true; }))
                    outcome = Regenerate(mediator, out storage, out prior);
                Assert.NotNull(outcome);
                Assert.StartsWith(global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_FAILURE_MESSAGE"), outcome);
            }
            finally
            {
                CardSignerIntermediateDll.CardSigner.Attach(null, null);
                EndSession(mediator);
            }
        }

        // With editor printing enabled, Print on the reports browser's tab of a signed dictation
        // report hands the report's data to the mediator, which shows it in the print preview.
        [Fact]
        public void PrintFromTheReportsBrowserShowsTheReportInThePreview()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            global::REPUI.Browser browser = global::REPUI.Browser.Instance;
            var control = new global::REPUI.BrowserControl(); // the browser control in the viewer's window
            Form host = new Form();
            string shown = null;
            Timer user = Answer<global::REPEDIT.ReportPrintPreviewForm>(f => { shown = f.PreviewText; f.Close(); return true; });
            try
            {
                global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
                storage.Init(global::REPUI.ReportStorageConfigurationImp.Instance);
                mediator.EnableEditorPrinting(storage);

                // the dictated report, signed, in the archive the browser reads (the storage it was first given)
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var archive = (global::REPSTOR.ReportStorage)typeof(global::REPUI.Browser).GetField("m_storage", flags).GetValue(browser);
                global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
                study.SetTag("STUDY_INSTANCE_UID", "1.2.826.0.1.3680043.8.498.1001." + DateTime.Now.Ticks);
                study.SetTag("PATIENT_ID", "P0001");
                archive.CreateAndQueryCurrentProcedure(study, null);
                global::REPSTOR.Report report = archive.currentProcedure.CreateReport();
                report.SetTag("TAMAR_REPORT_SIGNED_BY", "radiologist");
                report.SetTag("TAMAR_REPORT_TYPE", "DICTATION");
                report.XmlData = new global::Infra.RawData("<report>Impression: no acute findings.</report>", "xml");
                report.ExportedTextData = new global::Infra.RawData("<html><body>Impression: no acute findings.</body></html>", "htm");
                Assert.Equal((int)global::REPSTOR.enSaveReportResult.SUCCESS, archive.SaveReport(report, null));

                host.Controls.Add(control);
                host.Show();
                browser.Browse(study, false, control);
                ((ToolStripMenuItem)typeof(global::REPUI.BrowserControl).GetField("printToolStripMenuItem1", flags).GetValue(control)).PerformClick();
                Pump(() => shown != null);
                Assert.Equal("<report>Impression: no acute findings.</report>", shown);
            }
            finally
            {
                user.Dispose();
                browser.Close(control);
                host.Dispose();
                EndSession(mediator);
            }
        }

        // Regeneration is a workflow transition out of the signed statuses only: a report still
        // dictated is refused with the user told why, and no preview opens.
        [Fact]
        public unsafe void RegeneratingAReportNotSignedIsRefused()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            string told = null;
            global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => { told = text; return 1; };
            WLLib.WL_SessionContext worklist = (WLLib.WL_SessionContext)new WLLib.WL_ContextManager().WorklistContext;
            try
            {
                EnableRegeneration(mediator);
                SelectInWorklist(worklist, PrimaryUID, "DICTATED");

                mediator.RegenerateReport();
                Application.DoEvents();
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_STATUS_NOT_ALLOWED_MESSAGE"), told);
                Assert.Empty(Application.OpenForms.OfType<global::REPEDIT.ReportRegenerationForm>());
            }
            finally
            {
                worklist.SetPrimaryStudy("", IntPtr.Zero); // no selection left
                global::UILib.UI_UI.MessageBoxHandler = null;
                EndSession(mediator);
            }
        }
    }
}
