/*
 * Runs the report-core components the way the program does and checks what they leave behind. Each
 * test builds its own state: a temporary archive folder, and for most tests a copy of the shipped
 * configuration that CFG_Store.SettingsFolder is pointed at. The tests then drive one component
 * (the processing helper step by step, the batch manager, the template manager or the review
 * manager) and assert on its result. Each finally block puts the shared state back, the settings
 * folder and ComponentInfra and, where used, the user store and the workflow, so the next test
 * starts from the shipped configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infra;
using REPCORE;
using REPINFRA;
using REPSTOR;
using WLLib;
using Xunit;

namespace Tests.REPCORE
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, which these tests need because they
    /// change the process-wide settings folder and singletons.
    /// </summary>
    [Collection("CFG store")]
    public class ReportProcessingTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; the "N"
        /// format gives 32 hex digits without hyphens.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "repcore-rp-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The check matters because a test may never create the folder, and Directory.Delete
            // throws on a missing one.
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        // A copy of the shipped configuration in the test's folder.
        string CopySettings()
        {
            string settings = Path.Combine(m_folder, "settings"), source = CFGLib.CFG_Store.ConfigFolder;
            foreach (string file in Directory.GetFiles(source, "*.xml", SearchOption.AllDirectories))
            {
                // The source prefix is cut off and the leading separator trimmed, because
                // Path.Combine drops earlier parts when a later one starts with a separator; for
                // example, source C:\cfg and file C:\cfg\a\b.xml give a\b.xml, copied to
                // settings\cfg\a\b.xml.
                string copy = Path.Combine(settings, "cfg", file.Substring(source.Length).TrimStart('/', '\\'));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                // File.Copy does not overwrite, so a second CopySettings call in the same test
                // throws on the first file that already exists.
                File.Copy(file, copy);
            }
            // The root is returned, not its cfg folder; other files such as users.xml go next to
            // cfg.
            return settings;
        }

        // A new report of the session's study is rendered for signing by the editor that settings name
        // and saved with the status that the workflow gives the sign transition, the session ends;
        // the archive then holds it as HTML and plain text.
        [Fact]
        public void NewReportIsRenderedAndSavedWithTheSignedStatus()
        {
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", "1.2.840.9");
            study.SetTag("PATIENT_ID", "P9");
            WL_SessionContext session = new WL_SessionContext();
            // The session's primary study has the same UID as the study message, and UNREAD is the
            // state from which the sign transition is taken.
            session.SetPrimaryStudy("1.2.840.9", study.GetCore());
            session.CurrentStatus = "UNREAD";
            ReportStorage storage = new ReportStorage();
            storage.Init(new ReportStorageConfiguration { ArchiveFolder = m_folder });
            TemplateMatchingTables.Instance.Init();
            IEditorConfiguration configuration = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "user1", "group1");

            // The steps below run in this order on one ReportProcessingData, and each must return
            // true, so a failure points at the first step that broke.
            ReportProcessingHelperBase helper = new ReportProcessingHelperBase(false, 5000);
            ReportProcessingData data = helper.CreateReportProcessingData(new SessionContextWrapper(session), TransitionID.SIGN_TRNS);
            Assert.True(helper.LockSessionContext(data));
            Assert.True(helper.InitializeWorkflowEngine(data, session.WorkFlowPath, IntPtr.Zero));
            Assert.True(helper.LoadProcedure(data, storage));
            Assert.True(helper.CreateNewReport(data, storage, "Normal chest."));
            MultipleAccessionsManagerBase accessions = new MultipleAccessionsManagerBase();
            accessions.Init(new CFGManager(), "user1", "group1");
            Assert.True(helper.LoadLinkedStudies(data, accessions, storage, EditorMode.CreateNewReport));
            IProcessingDocumentFactory editor = (IProcessingDocumentFactory)ObjectFactory.CreateUP(@"reports\objects\editor", "mediprime", "user1", "group1");
            Assert.True(helper.InitializeDocumentManager(data, EditorMode.CreateNewReport, editor, new TemplateManagerBase(), new SECMBManager(false), storage, new global::UPLib.UP_Manager(), configuration));
            string next;
            Assert.True(helper.GetNextStatusForTransition(data, TransitionID.SIGN_TRNS, out next));
            // Under the shipped workflow, signing from UNREAD leads to FINAL, and this value is
            // passed on to rendering and saving.
            Assert.Equal("FINAL", next);
            Assert.True(helper.RenderReports(data, next, false, false));
            Assert.True(helper.SaveRenderedReports(data, next));
            Assert.True(helper.EndReportProcessing(data));

            // A second storage over the same folder reads back what was saved, so the checks go
            // through the archive rather than the first instance.
            ReportStorage archive = new ReportStorage();
            archive.Init(new ReportStorageConfiguration { ArchiveFolder = m_folder });
            ProcedureList procedures = null;
            // The results come through callbacks and are read straight after the calls, so the
            // test expects each callback to have run before its call returns.
            archive.LoadProcedureList(study, (s, e) => procedures = ((ProceduresArrivedEventArgs)e).listOfProcedures);
            ReportsFetchedEventArgs fetched = null;
            Assert.True(archive.FetchReports(procedures[0].IODMsg, (s, e) => fetched = (ReportsFetchedEventArgs)e));
            Report latest = null;
            int index = 0;
            // GetLatestReport fills both values by reference.
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index);
            Assert.Equal("FINAL", latest.GetTag("TAMAR_STUDY_STATUS"));
            Assert.Contains("Normal chest.", latest.ExportedHTMLData.ToString());
            // The plain-text body must equal the dictated text exactly, while the HTML only has to
            // contain it.
            Assert.Equal("Normal chest.", latest.BodyTextData.ToString());
        }

        // The batch job (ReportProcessingManagerBase.ProcessReport) creates and signs a report of a CT
        // study: the template manager builds the master-template containers that settings name, and
        // the matching engine chooses the CT master template saved for the user over the default one.
        [Fact]
        public void BatchJobChoosesMasterTemplateForTheStudy()
        {
            string settings = CopySettings();
            // users.xml sits one level above the configuration folder, so it is copied to the
            // settings root next to cfg.
            File.Copy(Path.Combine(CFGLib.CFG_Store.ConfigFolder, "..", "users.xml"), Path.Combine(settings, "users.xml"));
            string systemFile = Path.Combine(settings, "cfg", "system.xml"); // without the shipped default: the test's comes after its CT template
            File.WriteAllLines(systemFile, File.ReadAllLines(systemFile).Where(l => !l.Contains(@"\master_templates\General")).ToArray());
            // From here on the configuration store reads the copy; the finally block sets it back
            // to null.
            CFGLib.CFG_Store.SettingsFolder = settings;
            try
            {
                SECMBManager user = new SECMBManager(false);
                // The user is logged in before any template is saved, since the containers below
                // work under the same user and group.
                Assert.True(user.ActiveSECMB.Initialize("127.0.0.1", 0, new global::SECM_Bridge.SECMB_CallBackBridge("mediprime", "127.0.0.1", "radiologist", "rad1", false, ""), false));
                Assert.True(user.ActiveSECMB.Login("mp"));
                global::REPTMPL.MasterTemplateContainer saved = new global::REPTMPL.MasterTemplateContainer();
                saved.Init("mediprime", "radiologist", "radiologists");
                saved.TemplateConditionSerializer = new TemplateConditionCFGSerializer();
                ITemplateBase ct = saved.Create(enSerializeFormat.String);
                ct.name = "CT";
                // The CT template applies only when MODALITIES_IN_STUDY equals CT, and the study
                // built below has that value.
                ct.Conditions = new TemplateConditionList { new TemplateCondition("equal", new List<string> { "CT" }, "MODALITIES_IN_STUDY", true) };
                saved.Save(ct);
                ITemplateBase general = saved.Create(enSerializeFormat.String);
                general.name = "General";
                // General has no conditions and default scope, so it is the fallback when no
                // condition matches.
                general.scope = TemplateScope.Default;
                saved.Save(general);

                IOD_MsgWrapper study = new IOD_MsgWrapper();
                study.SetTag("STUDY_INSTANCE_UID", "1.2.840.10");
                study.SetTag("MODALITIES_IN_STUDY", "CT");
                WL_SessionContext session = new WL_SessionContext();
                session.SetPrimaryStudy("1.2.840.10", study.GetCore());
                session.CurrentStatus = "UNREAD";
                IEditorConfiguration configuration = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "radiologist", "radiologists");
                ComponentInfra.Instance.Initialize(configuration, null, null, null);
                TemplateManagerBase templates = new TemplateManagerBase();
                templates.Init("mediprime", "radiologist", "radiologists", true);
                MultipleAccessionsManagerBase accessions = new MultipleAccessionsManagerBase();
                accessions.Init(new CFGManager(), "radiologist", "radiologists");

                ReportProcessingManagerBase batch = new ReportProcessingManagerBase(ReportProcessingType.ReportCreation, new SessionContextWrapper(session), null,
                    user, new ReportStorageConfiguration { ArchiveFolder = m_folder }, configuration, (IProcessingDocumentFactory)ObjectFactory.CreateUP(@"reports\objects\editor", "mediprime", "radiologist", "radiologists"), templates, accessions,
                    TransitionID.SIGN_TRNS, "Normal chest.", string.Empty, session.WorkFlowPath, false, 5000);
                // None means the whole batch, from creation to signing, finished without an error
                // reason.
                Assert.Equal(ReportProcessingErrorReasonCodeEnum.None, batch.ProcessReport());
                Assert.Equal("CT", templates.CurrentMasterTemplate.name);
                // The default is still General, so the CT choice came from the matching rather
                // than from a missing default.
                Assert.Equal("General", templates.MasterTemplateContainer.DefaultMasterTemplate.name);
            }
            finally
            {
                global::SECMCOMLib.SECM_UserStore.SignOut();
                // Nulls clear the shared infrastructure so later tests do not see this test's
                // configuration.
                ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // A master-template container that the factory could not make at startup is made again when a
        // report's master template is chosen.
        [Fact]
        public void MasterTemplatesMissingAtStartAreLoadedWhenAReportIsChosen()
        {
            string settings = CopySettings();
            CFGLib.CFG_Store.SettingsFolder = settings;
            try
            {
                string path = @"imaginet\system\applications\mediprime\reports\objects\mastertemplatecontainer\class";
                // The configured class is saved so it can be written back before the choice is
                // made.
                string container = new CFGLib.CFG_CFGClass().get_Value(path);
                // With System.Object as the class, Init ends with no container, as the next assert
                // checks.
                new CFGLib.CFG_CFGClass().set_Value(path, "System.Object");
                IEditorConfiguration configuration = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "radiologist", "radiologists");
                ComponentInfra.Instance.Initialize(configuration, null, null, null);
                TemplateManagerBase templates = new TemplateManagerBase();
                templates.Init("mediprime", "radiologist", "radiologists", true);
                Assert.Null(templates.MasterTemplateContainer);
                new CFGLib.CFG_CFGClass().set_Value(path, container);
                // Choosing for an empty Report is enough to make the container again from the
                // restored class.
                templates.ChooseMasterTemplate(new Report());
                Assert.NotNull(templates.MasterTemplateContainer);
            }
            finally
            {
                ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // A template made of the report's own text is not taken for the chosen one once the choice is cleared.
        [Fact]
        public void VirtualTemplateIsNotCurrentWhenNoneIsChosen()
        {
            CFGLib.CFG_Store.SettingsFolder = CopySettings();
            try
            {
                TemplateManagerBase templates = new TemplateManagerBase();
                templates.Init("mediprime", "radiologist", "radiologists", false);
                ITemplate template;
                // The template is built from the raw text with the "txt" format and comes back
                // through the out parameter.
                Assert.True(templates.AddVirtualTemplate(new RawData("Normal chest.", "txt"), "Report", out template));
                templates.CurrentTemplate = (IDocumentTemplate)template;
                Assert.True(templates.IsCurrentTemplateVirtual);
                // Clearing the current template must also clear the virtual flag, even though the
                // virtual template was added.
                templates.CurrentTemplate = null;
                Assert.False(templates.IsCurrentTemplateVirtual);
            }
            finally
            {
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // A rank given to the report of one session is not signed into the report of the next.
        [Fact]
        public void ReviewRankStaysWithItsSession()
        {
            CFGLib.CFG_Store.SettingsFolder = CopySettings();
            WL_SessionContext session = new WL_SessionContext { CurrentStatus = "UNREAD" };
            try
            {
                // Review is enabled for UNREAD only in the copied configuration, and the workflow
                // is loaded again so that it reads this change.
                new CFGLib.CFG_CFGClass().set_Value(@"workflow\configurations\default\states\UNREAD\actions\allowreview", "1");
                global::Workflow.Workflow.Instance.Init(session.WorkFlowPath, session.CFGSubTree);
                new SessionContextWrapper(session).RegisterContext(global::Workflow.Workflow.Instance, true);
                IEditorConfiguration configuration = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "radiologist", "radiologists");
                configuration.ReviewReportConfiguration.AllowReview = true;
                ComponentInfra.Instance.Initialize(configuration, null, null, null);
                // With CallBase set, Moq runs the class's own code for every member, so the mock
                // only supplies an instance of the base class.
                ReportReviewManagerBase review = new Moq.Mock<ReportReviewManagerBase> { CallBase = true }.Object;
                Procedure ranked = new Procedure(new IOD_MsgWrapper(), new ReportStorageConfiguration()), next = new Procedure(new IOD_MsgWrapper(), new ReportStorageConfiguration());
                ranked.CreateReport();
                review.NewSession(ranked);
                // The starred rank is given while the first procedure's session is current.
                review.HandleCommand(null, new BaseEventArgs("reporting.review.starred"));
                review.NewSession(next);
                Report report = next.CreateReport();
                // After NewSession for the second procedure, preparing its report for signing must
                // carry no review data from the first.
                review.PrepareForSign(report);
                Assert.Null(report.ReportReviewData);
            }
            finally
            {
                new SessionContextWrapper(session).UnRegisterContext(global::Workflow.Workflow.Instance);
                ComponentInfra.Instance.Initialize(null, null, null, null);
                // The settings folder is reset before the workflow is loaded again, so that Init
                // reads the shipped configuration rather than the deleted copy.
                CFGLib.CFG_Store.SettingsFolder = null;
                global::Workflow.Workflow.Instance.Init(session.WorkFlowPath, session.CFGSubTree); // the shipped workflow again
            }
        }
    }
}
