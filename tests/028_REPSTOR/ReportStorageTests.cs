/*
 * Tests ReportStorage and its Procedure and Report objects. Covered are saving and fetching across
 * separate storage instances, the order of report versions, the refusal of a report whose study
 * has no UID, serialization and loading of a report with its procedure, and HTML extraction from
 * an exported MHT. Each test instance owns a GUID-named temporary folder, which Dispose deletes.
 * Every storage made by NewStorage within one test uses that folder's "archive" subfolder. A
 * second storage therefore sees what the first one saved.
 */
using System;
using System.IO;
using Infra;
using REPSTOR;
using Xunit;

namespace Tests.REPSTOR
{
    public class ReportStorageTests : IDisposable
    {
        /// <summary>
        /// Assigned once per test instance; xUnit makes a new instance for each test, so tests
        /// never share an archive.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "repstor-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The check is needed because some tests never create the folder.
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Sets only the three tags these tests need. An empty uid is used to build a message
        /// without a study.
        /// </summary>
        static IOD_MsgWrapper Study(string uid, string patient, string date)
        {
            IOD_MsgWrapper msg = new IOD_MsgWrapper();
            msg.SetTag("STUDY_INSTANCE_UID", uid);
            msg.SetTag("PATIENT_ID", patient);
            msg.SetTag("STUDY_DATE", date);
            return msg;
        }

        ReportStorage NewStorage()
        {
            ReportStorage storage = new ReportStorage();
            storage.Init(new ReportStorageConfiguration { ArchiveFolder = Path.Combine(m_folder, "archive") });
            return storage;
        }

        /// <summary>
        /// Saves a signed report through one storage and reads it back through another that shares
        /// the same archive.
        /// </summary>
        [Fact]
        public void SavedReportIsFetchedWithTheProcedureList()
        {
            ReportStorage storage = NewStorage();
            bool created = false;
            // The callback must run before the call returns, because created is checked on the
            // very next line.
            storage.CreateAndQueryCurrentProcedure(Study("1.2.3", "P1", "20240101"), (s, e) => created = true);
            Assert.True(created);
            Report report = storage.currentProcedure.CreateReport();
            report.TextData = new RawData("Impression: normal.", "txt");
            // PrepareForSign is expected to return 0 here, and the save afterwards to report
            // SUCCESS.
            Assert.Equal(0, report.PrepareForSign(new SignReportParam("rad1", "SIGNED", "FINAL", false, false, false, false, 0,
                null, TransitionID.SIGN_TRNS, false, global::Talredex.UserRoleType.AttendingRole, "", false, null, null, null, false, false)));
            Assert.Equal((int)enSaveReportResult.SUCCESS, storage.SaveReport(report, null));

            ReportStorage other = NewStorage();
            ProcedureList procedures = null;
            // The list is loaded for a different study of the same patient. It is expected to hold
            // two procedures: the queried one and the archived study "1.2.3".
            other.LoadProcedureList(Study("9.9", "P1", "20240202"), (s, e) => procedures = ((ProceduresArrivedEventArgs)e).listOfProcedures);
            Assert.Equal(2, procedures.Count);
            // The order of the two procedures is not fixed, so the archived one is picked by its
            // UID.
            Procedure archived = procedures[0].StudyInstanceUID == "1.2.3" ? procedures[0] : procedures[1];
            Assert.True(archived.StudyHasReport);

            ReportsFetchedEventArgs fetched = null;
            Assert.True(other.FetchReports(archived.IODMsg, (s, e) => fetched = (ReportsFetchedEventArgs)e));
            Assert.Equal(ProcedureState.FETCH_COMPLETED, fetched.FetchedProcedure.State);
            Report latest = null;
            int index = 0;
            // The latest report comes back through the ref arguments. Its text and signer must
            // match what the first storage saved.
            fetched.FetchedProcedure.reportList.GetLatestReport(ref latest, ref index, false, true, string.Empty, true);
            Assert.Equal("Impression: normal.", latest.TextData.ToString());
            Assert.Equal("rad1", latest.SignedByID);
        }

        // Fetched versions are kept oldest first, as ReportListSortDirection says: the editor's prior
        // versions (GetSorted(false)) come newest first.
        [Fact]
        public void FetchedVersionsAreKeptOldestFirst()
        {
            ReportStorage storage = NewStorage();
            storage.CreateAndQueryCurrentProcedure(Study("2.4", "P5", "20240404"), null);
            // Saves versions 1 to 3 in turn, each under its own report UID.
            for (int version = 1; version <= 3; version++)
            {
                Report report = storage.currentProcedure.CreateReport();
                report.ReportUID = "2.4." + version;
                report.SetTag("TAMAR_REPORT_VERSION", version.ToString());
                report.SetTag("TAMAR_STUDY_STATUS", "FINAL");
                Assert.Equal((int)enSaveReportResult.SUCCESS, storage.SaveReport(report, null));
            }
            ReportsFetchedEventArgs fetched = null;
            storage.FetchReports(Study("2.4", "P5", "20240404"), (s, e) => fetched = (ReportsFetchedEventArgs)e);
            // GetSorted(false) returns newest first, so versions saved as 1, 2, 3 read back as
            // "3", "2", "1".
            Assert.Equal(new[] { "3", "2", "1" }, fetched.FetchedProcedure.reportList.GetSorted(false).ConvertAll(r => r.GetTag("TAMAR_REPORT_VERSION")));
        }

        // A report created in the editor has neither date nor status yet; it goes after the earlier
        // ones, so the newest-first view shows it first.
        [Fact]
        public void NewReportIsKeptAfterTheEarlierOnes()
        {
            Procedure procedure = new Procedure(Study("5.6", "P6", "20240505"), new ReportStorageConfiguration());
            Report first = procedure.CreateReport();
            Report second = procedure.CreateReport();
            // Neither report has a date or status. The second one created still comes first in the
            // newest-first view.
            Assert.Equal(new[] { second, first }, procedure.reportList.GetSorted(false));
        }

        [Fact]
        public void ReportWithoutStudyIsNotSaved()
        {
            ReportStorage storage = NewStorage();
            // The study UID is empty, which is the case SaveReport answers with NO_STUDY.
            storage.CreateAndQueryCurrentProcedure(Study("", "P2", ""), null);
            Report report = storage.currentProcedure.CreateReport();
            Assert.Equal((int)enSaveReportResult.NO_STUDY, storage.SaveReport(report, null));
        }

        [Fact]
        public void SerializedReportLoadsWithItsProcedure()
        {
            ReportStorageConfiguration cfg = new ReportStorageConfiguration();
            Procedure procedure = new Procedure(Study("4.5.6", "P3", "20240303"), cfg);
            Report report = procedure.CreateReport();
            report.ReportCrnText = "CRN-7";
            Directory.CreateDirectory(m_folder);
            // The report is written to the folder. The final argument matches the one passed to
            // Deserialize below.
            Assert.True(report.Serialize(m_folder, true));

            // Loading rebuilds the parent procedure from the stored study tags. It places the
            // loaded instance itself at index 0 of that procedure's report list.
            Report loaded = Report.Deserialize(m_folder, cfg, true);
            Assert.Equal("CRN-7", loaded.ReportCrnText);
            Assert.Equal("4.5.6", loaded.parentProcedure.StudyInstanceUID);
            Assert.Same(loaded, loaded.parentProcedure.reportList[0]);
        }

        [Fact]
        public void FullHtmlIsTakenFromExportedMht()
        {
            Report report = new Procedure(Study("7", "P4", ""), new ReportStorageConfiguration()).CreateReport();
            // The MHT carries one text/html part in quoted-printable encoding. "=C3=A9" is two
            // UTF-8 bytes, which with the declared utf-8 charset decode to "é".
            report.ExportedTextData = new RawData("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"b1\"\r\n\r\n--b1\r\n"
                + "Content-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\n<p>caf=C3=A9</p>\r\n--b1--\r\n", "mht");
            Assert.Equal("<p>café</p>", ReportDataExtractor.ExtractReportFullContentHTML(report).ToString());
        }
    }
}
