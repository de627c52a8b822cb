using System;
using System.IO;
using Infra;
using Archive = REP_Remote.REP_RemoteManager;

namespace REPSTOR
{
    /// <summary>Result of ReportStorage.SaveReport (returned as an int).</summary>
    public enum enSaveReportResult
    {
        SUCCESS = 0,
        FAILURE = 1,
        NO_STUDY = 2,
    }

    /// <summary>Sent when a procedure's reports were fetched.</summary>
    public class ReportsFetchedEventArgs : EventArgs
    {
        public ReportsFetchedEventArgs(Status fetchResult, Procedure fetchedProcedure)
        {
            FetchResult = fetchResult;
            FetchedProcedure = fetchedProcedure;
        }

        public Status FetchResult { get; private set; }
        public Procedure FetchedProcedure { get; private set; }
        /// <summary>What the browser asked the fetch for (printing, saving); null for other fetches.</summary>
        public UpdateReportsBrowserInfo BrowserInfoForUpdateReports { get; internal set; }
    }

    /// <summary>Sent when the storage's procedure list was replaced.</summary>
    public class ProceduresChangedEventArgs : EventArgs
    {
        public ProceduresChangedEventArgs(ProcedureList procedures)
        {
            procedureList = procedures;
        }

        public ProcedureList procedureList { get; private set; }
    }

    /// <summary>Sent when the procedure list of a patient arrived.</summary>
    public class ProceduresArrivedEventArgs : EventArgs
    {
        public ProceduresArrivedEventArgs(ProcedureList procedures)
        {
            listOfProcedures = procedures;
        }

        public ProcedureList listOfProcedures { get; private set; }
    }

    /// <summary>
    /// Settings of the report storage: the order of report lists, the distribution data format,
    /// how long a fetch is waited for, and the archive folder (null: the archive's own).
    /// </summary>
    public class ReportStorageConfiguration
    {
        public ReportStorageConfiguration()
        {
            ReportListSortDirection = true;
            DistributionDataFormat = "pdf";
            FetchTimeoutMs = 30000;
        }

        /// <summary>true: report lists are kept oldest first (ascending), as GetSorted and the browser's last tab take them.</summary>
        public bool ReportListSortDirection { get; set; }
        public string DistributionDataFormat { get; set; }
        public int FetchTimeoutMs { get; set; }
        /// <summary>true: once the first procedure's reports arrived, the browser fetches those of the others.</summary>
        public bool AutoFetch { get; set; }
        public string ArchiveFolder { get; set; }

        /// <summary>"First Last" of a user known to the security manager, else the account name.</summary>
        public string GetDisplayNameByUserName(string userName)
        {
            SECMCOMLib.SECM_User user = SECMCOMLib.SECM_UserStore.Find(userName);
            if (user == null)
                return userName;
            string name = (user.FirstName + " " + user.LastName).Trim();
            return name.Length == 0 ? userName : name;
        }
    }

    /// <summary>
    /// Queries procedures and fetches and saves reports in the viewer's report archive.
    /// Handlers are called on the calling thread once the archive has answered.
    /// </summary>
    public class ReportStorage : IDisposable
    {
        private static ReportStorage s_instance;

        private ReportStorageConfiguration m_cfg;
        private Archive m_archive;
        private Procedure m_currentProcedure;
        private ProcedureList m_procedures;

        /// <summary>The procedure list was replaced (ProceduresChangedEventArgs), refreshed (a listed procedure's reports were fetched) or cleared.</summary>
        public event EventHandler DataSourceChanged;
        public event EventHandler DataSourceRefreshed;
        public event EventHandler DataSourceCleared;

        /// <summary>The storage last initialized.</summary>
        public static ReportStorage Instance
        {
            get { return s_instance; }
        }

        public bool Init(ReportStorageConfiguration cfg)
        {
            m_cfg = cfg ?? new ReportStorageConfiguration();
            m_archive = m_cfg.ArchiveFolder == null ? new Archive() : new Archive(m_cfg.ArchiveFolder);
            s_instance = this;
            return true;
        }

        public ReportStorageConfiguration Configuration
        {
            get { return m_cfg; }
        }

        public Procedure currentProcedure
        {
            get { return m_currentProcedure; }
        }

        /// <summary>The procedure list last loaded; null before any or after Clear.</summary>
        public ProcedureList Procedures
        {
            get { return m_procedures; }
        }

        public bool AutoFetch
        {
            get { return m_cfg.AutoFetch; }
        }

        /// <summary>Whether the procedure list loaded holds the study's patient.</summary>
        public bool IsPatientInCache(IOD_MsgWrapper study)
        {
            return m_procedures != null && m_procedures.ContainsPatient(study);
        }

        public void Clear()
        {
            m_currentProcedure = null;
            m_procedures = null;
            if (DataSourceCleared != null)
                DataSourceCleared(this, EventArgs.Empty);
        }

        /// <summary>Makes the procedure of the study current and queries whether the archive holds reports of it.</summary>
        public bool CreateAndQueryCurrentProcedure(IOD_MsgWrapper study, EventHandler created)
        {
            m_currentProcedure = query_procedure(study);
            if (created != null)
                created(this, EventArgs.Empty);
            return true;
        }

        public bool FetchCurrentReports(EventHandler fetched)
        {
            if (m_currentProcedure == null)
                return false;
            return fetch(m_currentProcedure, fetched);
        }

        /// <summary>Fetches the reports of a study (the current procedure when it is that study).</summary>
        public bool FetchReports(IOD_MsgWrapper study, EventHandler fetched)
        {
            Procedure procedure = m_currentProcedure != null && m_currentProcedure.StudyInstanceUID.Length > 0
                && m_currentProcedure.StudyInstanceUID == study.GetTag("STUDY_INSTANCE_UID") ? m_currentProcedure : query_procedure(study);
            return fetch(procedure, fetched);
        }

        /// <summary>Fetches the reports of a procedure of the list loaded (false for an index outside it).</summary>
        public bool FetchReports(int procedureIndex, EventHandler fetched)
        {
            return FetchReports(procedureIndex, fetched, false, null);
        }

        /// <summary>
        /// As FetchReports(int, EventHandler); info goes back to the handler. Every fetch reads the
        /// archive again, so a refresh asks nothing more.
        /// </summary>
        public bool FetchReports(int procedureIndex, EventHandler fetched, bool bRefresh, UpdateReportsBrowserInfo info)
        {
            if (m_procedures == null || procedureIndex < 0 || procedureIndex >= m_procedures.Count)
                return false;
            return fetch(m_procedures[procedureIndex], fetched, info);
        }

        /// <summary>The archived procedures of the study's patient, each with the workitem of the worklist's linked group that holds it, and the study itself.</summary>
        public bool LoadProcedureList(IOD_MsgWrapper study, EventHandler arrived)
        {
            ProcedureList list = new ProcedureList();
            string patientId = study.GetTag("PATIENT_ID");
            foreach (string uid in m_archive.StudyUids())
            {
                IOD_MsgWrapper msg = IOD_MsgWrapper.Deserialize(m_archive.ProcedureFile(uid), false);
                if (msg != null && msg.GetTag("PATIENT_ID") == patientId)
                {
                    msg.SetTag("TAMAR_WORKITEM_ID", WLLib.WL_ContextManager.Session.WorkitemOf(msg.GetTag("STUDY_INSTANCE_UID")));
                    list.Add(new Procedure(msg, m_cfg));
                }
            }
            if (!list.Contains(study))
                list.Add(query_procedure(study));
            list.ProceduresLoaded = true;
            m_procedures = list;
            if (DataSourceChanged != null)
                DataSourceChanged(this, new ProceduresChangedEventArgs(list));
            if (arrived != null)
                arrived(this, new ProceduresArrivedEventArgs(list));
            return true;
        }

        public int SaveReport(Report report, IOD_MsgWrapper saveToken)
        {
            return SaveReport(report, saveToken, null, null, null, null);
        }

        /// <summary>
        /// Writes the report, and its procedure marked as having a report, to the archive under its procedure's study (a
        /// linked study's copy of a report carries the primary study's tags); an addendum (a report that its sign gave its
        /// addendum text) is stored as an Addendum version. The study and image tag updates are the worklist's (committed
        /// through its session context).
        /// </summary>
        public int SaveReport(Report report, IOD_MsgWrapper saveToken, IOD_MsgWrapper studyTags, IOD_MsgWrapper studyConditions, IOD_MsgWrapper imageTags, IOD_MsgWrapper imageConditions)
        {
            Procedure procedure = report.parentProcedure;
            string uid = procedure != null ? procedure.StudyInstanceUID : "";
            if (uid.Length == 0)
                uid = report.GetTag("STUDY_INSTANCE_UID");
            if (uid.Length == 0)
                return (int)enSaveReportResult.NO_STUDY;
            report.SetTag("STUDY_INSTANCE_UID", uid);
            if (report.ReportUID.Length == 0)
                report.ReportUID = Guid.NewGuid().ToString("N");
            if (saveToken != null)
                report.SetTag(Report.SAVE_TOKEN_TAG, "Y");
            if (report.AddendumTextData != null)
                report.SetTag("TAMAR_REPORT_VERSION_STATUS", "Addendum");
            try
            {
                IOD_MsgWrapper procedureMsg = procedure != null ? procedure.IODMsg : report;
                string hasReport = procedureMsg.GetTag("TAMAR_STUDY_HAS_REPORT");
                procedureMsg.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
                bool ok = IOD_MsgWrapper.Serialize(procedureMsg, m_archive.ProcedureFile(uid), false)
                    && IOD_MsgWrapper.Serialize(report, m_archive.ReportFile(uid, report.ReportUID), false);
                if (procedure == null)
                    procedureMsg.SetTag("TAMAR_STUDY_HAS_REPORT", hasReport);
                if (!ok)
                    return (int)enSaveReportResult.FAILURE;
            }
            catch (UnauthorizedAccessException)
            {
                return (int)enSaveReportResult.FAILURE;
            }
            if (procedure != null && procedure.reportList != null && !procedure.reportList.Contains(report))
                procedure.reportList.Add(report);
            return (int)enSaveReportResult.SUCCESS;
        }

        public void Close()
        {
            Clear();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>A procedure over a copy of the study's message, marked when the archive holds reports of it.</summary>
        private unsafe Procedure query_procedure(IOD_MsgWrapper study)
        {
            IOD_MsgWrapper msg = new IOD_MsgWrapper(study.GetMsg(), CopyFlag.COPY);
            string uid = msg.GetTag("STUDY_INSTANCE_UID");
            if (uid.Length > 0 && m_archive.ReportFiles(uid).Count > 0)
                msg.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
            Procedure procedure = new Procedure(msg, m_cfg);
            procedure.State = ProcedureState.QUERIED;
            return procedure;
        }

        private bool fetch(Procedure procedure, EventHandler fetched, UpdateReportsBrowserInfo info = null)
        {
            procedure.State = ProcedureState.FETCHING;
            ReportList reports = new ReportList(m_cfg);
            Status result = Status.SUCCESS;
            string uid = procedure.StudyInstanceUID;
            foreach (string file in uid.Length > 0 ? m_archive.ReportFiles(uid) : new System.Collections.Generic.List<string>())
            {
                using (IOD_MsgWrapper msg = IOD_MsgWrapper.Deserialize(file, false))
                {
                    if (msg == null)
                    {
                        result = Status.FAILURE;
                        continue;
                    }
                    reports.Add(new Report(procedure, msg, m_cfg));
                }
            }
            procedure.reportList = reports;
            procedure.ReportsLoaded = true;
            procedure.ReportsFullyLoaded = result == Status.SUCCESS;
            procedure.State = result == Status.SUCCESS ? ProcedureState.FETCH_COMPLETED : ProcedureState.FETCH_FAILED;
            if (m_procedures != null && m_procedures.Contains(procedure) && DataSourceRefreshed != null)
                DataSourceRefreshed(this, EventArgs.Empty);
            if (fetched != null)
                fetched(this, new ReportsFetchedEventArgs(result, procedure) { BrowserInfoForUpdateReports = info });
            return result == Status.SUCCESS;
        }
    }
}
