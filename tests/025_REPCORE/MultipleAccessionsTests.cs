/*
 * Checks that the multiple-accessions manager links another unread study of the same patient by
 * its accession number, creates a linked report for it, and refuses the current study's own
 * accession. The constructor copies the shipped configuration into a fresh temp folder, turns on
 * three linking settings in its system.xml and points CFG_Store at that copy. Dispose points
 * CFG_Store away again and deletes the folder. The archive used for procedure files sits inside
 * the same folder, so it is removed as well.
 */
using System;
using System.IO;
using CFGLib;
using Infra;
using REPCORE;
using REPINFRA;
using REPSTOR;
using WLLib;
using Xunit;

namespace Tests.REPCORE
{
    /// <summary>
    /// CFG_Store.SettingsFolder is static state, and xUnit does not run tests of one collection in
    /// parallel, so no other test in this collection can switch the folder during this test.
    /// </summary>
    [Collection("CFG store")]
    public class MultipleAccessionsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own uniquely named
        /// folder.
        /// </summary>
        readonly string m_settings = Path.Combine(Path.GetTempPath(), "repcore-ma-" + Guid.NewGuid().ToString("N"));
        readonly string m_archive;

        public MultipleAccessionsTests()
        {
            // The shipped settings with linking of accessions allowed, also while the RIS drives the PACS.
            string source = CFG_Store.ConfigFolder;
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg"));
            foreach (string file in Directory.GetFiles(source, "*.xml"))
                File.Copy(file, Path.Combine(m_settings, "cfg", Path.GetFileName(file)));
            string system = Path.Combine(m_settings, "cfg", "system.xml");
            // The three settings are inserted just before the closing cfg tag, so they land inside
            // the root element.
            File.WriteAllText(system, File.ReadAllText(system).Replace("</cfg>",
                "<value path=\"applications\\mediprime\\reports\\editor\\multiple_accessions\\allow\">1</value>"
                + "<value path=\"applications\\mediprime\\dictation\\multiple_studies\\allow_external_linking\">1</value>"
                + "<value path=\"applications\\mediprime\\ris\\ris_drives_pacs\\enable_pacs_linking\">1</value></cfg>"));
            // This is set only after the edited copy is written, so the store reads the changed
            // system.xml.
            CFG_Store.SettingsFolder = m_settings;
            m_archive = Path.Combine(m_settings, "archive");
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Directory.Delete(m_settings, true);
        }

        /// <summary>
        /// All studies share patient P7 and the UNREAD status, so they differ only in UID and
        /// accession number.
        /// </summary>
        static IOD_MsgWrapper Study(string uid, string accession)
        {
            IOD_MsgWrapper msg = new IOD_MsgWrapper();
            msg.SetTag("STUDY_INSTANCE_UID", uid);
            msg.SetTag("PATIENT_ID", "P7");
            msg.SetTag("ACCESSION_NUMBER", accession);
            msg.SetTag("TAMAR_STUDY_STATUS", "UNREAD");
            return msg;
        }

        // In a session on an unread study, another unread study of the patient is linked by its
        // accession number and a linked report is created for it; the current study's own
        // accession is refused with its reason. A request that names an unknown accession links
        // none of the known ones it lists before it.
        [Fact]
        public void OtherStudyOfThePatientIsLinkedByAccession()
        {
            IOD_MsgWrapper current = Study("1.2.7.1", "ACC1");
            // Only ACC2 and ACC3 are written as archive procedure files; ACC1 exists only as the
            // in-memory current study.
            IOD_MsgWrapper.Serialize(Study("1.2.7.2", "ACC2"), new global::REP_Remote.REP_RemoteManager(m_archive).ProcedureFile("1.2.7.2"), false);
            IOD_MsgWrapper.Serialize(Study("1.2.7.3", "ACC3"), new global::REP_Remote.REP_RemoteManager(m_archive).ProcedureFile("1.2.7.3"), false);
            WL_SessionContext session = new WL_SessionContext();
            session.SetPrimaryStudy("1.2.7.1", current.GetCore());
            session.CurrentStatus = "UNREAD";
            ReportStorage storage = new ReportStorage();
            storage.Init(new ReportStorageConfiguration { ArchiveFolder = m_archive });
            storage.CreateAndQueryCurrentProcedure(current, null);

            MultipleAccessionsManagerBase accessions = new MultipleAccessionsManagerBase();
            accessions.Init(new CFGManager(), "user1", "group1");
            bool arrived = false;
            // The flag shows the callback ran before NewSession returned.
            accessions.NewSession(global::Workflow.Workflow.Instance, current, new SessionContextWrapper(session), storage, (s, e) => arrived = true, false, EditorMode.CreateNewReport, null);
            Assert.True(arrived);

            string text;
            // Accession numbers are separated by a backslash. ACC9 is unknown, so the whole call
            // fails, and the single linked procedure checked two lines below shows that ACC3 was
            // not linked either.
            Assert.False(accessions.ExternalLinkStudies("ACC3\\ACC9", "W1", out text));
            Assert.True(accessions.ExternalLinkStudies("ACC2", "W1", out text), text);
            Assert.Equal("1.2.7.2", Assert.Single(accessions.GetLinkedProcedureList(false)).StudyInstanceUID);
            Report linked = accessions.CreateLinkedReport("1.2.7.2", "W1", new Procedure(current, storage.Configuration).CreateReport(), current.GetCore(), false);
            Assert.Equal("1.2.7.2", linked.parentProcedure.StudyInstanceUID);
            Assert.Equal("Y", linked.GetTag("TAMAR_IS_LINKED_STUDY"));
            // Linking ACC1 is attempted after ACC2 is already linked, and it still fails with the
            // reason text below.
            Assert.False(accessions.ExternalLinkStudies("ACC1", "W1", out text));
            Assert.Equal("The procedure with accession number ACC1 cannot be linked: It is the current study.", text);
        }
    }
}
