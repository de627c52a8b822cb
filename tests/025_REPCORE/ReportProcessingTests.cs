using System;
using System.Collections.Generic;
using System.IO;
using Infra;
using Moq;
using REPCORE;
using REPINFRA;
using REPSTOR;
using WLLib;
using Xunit;

namespace Tests.REPCORE
{
    [Collection("CFG store")]
    public class ReportProcessingTests : IDisposable
    {
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "repcore-rp-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        // The editor's processing document renders whatever it is asked for as one HTML text.
        static IProcessingDocumentFactory Editor()
        {
            var document = new Mock<IProcessingDocument>();
            document.SetReturnsDefault(new RawData("<p>Normal chest.</p>", "html"));
            var factory = new Mock<IProcessingDocumentFactory>();
            factory.Setup(f => f.CreateProcessingDocument(It.IsAny<RawData>(), It.IsAny<Dictionary<TagReplacerType, ITagReplacer>>(),
                It.IsAny<Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>>>(), It.IsAny<bool>(), It.IsAny<IEditorConfiguration>()))
                .Returns(document.Object);
            return factory.Object;
        }

        // A new report of the session's study is rendered for signing and saved with the status that
        // the workflow gives the sign transition, the session ends; the archive then holds it.
        [Fact]
        public void NewReportIsRenderedAndSavedWithTheSignedStatus()
        {
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", "1.2.840.9");
            study.SetTag("PATIENT_ID", "P9");
            WL_SessionContext session = new WL_SessionContext();
            session.SetPrimaryStudy("1.2.840.9", study.GetCore());
            session.CurrentStatus = "UNREAD";
            ReportStorage storage = new ReportStorage();
            storage.Init(new ReportStorageConfiguration { ArchiveFolder = m_folder });
            TemplateMatchingTables.Instance.Init();
            IEditorConfiguration configuration = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "user1", "group1");

            ReportProcessingHelperBase helper = new ReportProcessingHelperBase(false, 5000);
            ReportProcessingData data = helper.CreateReportProcessingData(new SessionContextWrapper(session), TransitionID.SIGN_TRNS);
            Assert.True(helper.LockSessionContext(data));
            Assert.True(helper.InitializeWorkflowEngine(data, session.WorkFlowPath, IntPtr.Zero));
            Assert.True(helper.LoadProcedure(data, storage));
            Assert.True(helper.CreateNewReport(data, storage, "Normal chest."));
            MultipleAccessionsManagerBase accessions = new MultipleAccessionsManagerBase();
            accessions.Init(new CFGManager(), "user1", "group1");
            Assert.True(helper.LoadLinkedStudies(data, accessions, storage, EditorMode.CreateNewReport));
            Assert.True(helper.InitializeDocumentManager(data, EditorMode.CreateNewReport, Editor(), new TemplateManagerBase(), new SECMBManager(false), storage, new global::UPLib.UP_Manager(), configuration));
            string next;
            Assert.True(helper.GetNextStatusForTransition(data, TransitionID.SIGN_TRNS, out next));
            Assert.Equal("FINAL", next);
            Assert.True(helper.RenderReports(data, next, false, false));
            Assert.True(helper.SaveRenderedReports(data, next));
            Assert.True(helper.EndReportProcessing(data));

            ReportStorage archive = new ReportStorage();
            archive.Init(new ReportStorageConfiguration { ArchiveFolder = m_folder });
            ProcedureList procedures = null;
            archive.LoadProcedureList(study, (s, e) => procedures = ((ProceduresArrivedEventArgs)e).listOfProcedures);
            ReportsFetchedEventArgs fetched = null;
            Assert.True(archive.FetchReports(procedures[0].IODMsg, (s, e) => fetched = (ReportsFetchedEventArgs)e));
            Report latest = null;
            int index = 0;
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index);
            Assert.Equal("FINAL", latest.GetTag("TAMAR_STUDY_STATUS"));
            Assert.Contains("Normal chest.", latest.ExportedHTMLData.ToString());
        }
    }
}
