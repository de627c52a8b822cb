using System;
using System.Globalization;
using System.Threading;
using Infra;

namespace REPSTOR
{
    /// <summary>The members of Procedure whose native half is absent.</summary>
    public partial class Procedure
    {
        [NonSerialized]
        private ProcedureState m_state = ProcedureState.INITIAL;

        [NonSerialized]
        private ManualResetEvent m_fetchDone;

        private void init(IOD_MsgWrapper msg, ReportStorageConfiguration cfg)
        {
            m_cfg = cfg;
            m_ReportList = new ReportList(cfg);
            m_SaveToken = new IOD_MsgWrapper();
            m_LoadToken = new IOD_MsgWrapper();
            m_majorVersion = "1";
            m_minorVersion = "0";
            m_fetchDone = new ManualResetEvent(false);
        }

        /// <summary>Gives a deserialized procedure its configuration and an empty report list.</summary>
        internal void Attach(ReportStorageConfiguration cfg)
        {
            m_cfg = cfg;
            m_ReportList = new ReportList(cfg);
        }

        /// <summary>Releases the tokens (the message belongs to whoever made it).</summary>
        private void fxo()
        {
            if (m_fetchDone != null)
                m_fetchDone.Close();
            m_fetchDone = null;
        }

        /// <summary>The fetch stage; reaching FETCH_COMPLETED or FETCH_FAILED releases WaitForFetching.</summary>
        public ProcedureState State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                if (m_fetchDone == null)
                    m_fetchDone = new ManualResetEvent(false);
                if (value == ProcedureState.FETCH_COMPLETED || value == ProcedureState.FETCH_FAILED)
                    m_fetchDone.Set();
                else
                    m_fetchDone.Reset();
            }
        }

        /// <summary>Waits for the fetch to end (the configured fetch timeout); true when it completed.</summary>
        public bool WaitForFetching()
        {
            if (m_fetchDone == null)
                return m_state == ProcedureState.FETCH_COMPLETED;
            m_fetchDone.WaitOne(m_cfg != null ? m_cfg.FetchTimeoutMs : 30000);
            return m_state == ProcedureState.FETCH_COMPLETED;
        }

        /// <summary>STUDY_DATE and STUDY_TIME (DICOM yyyyMMdd, HHmmss); MinValue without a date.</summary>
        public DateTime StudyTime
        {
            get
            {
                DateTime date;
                string time = m_IODMsg.GetTag("STUDY_TIME");
                if (time.Contains("."))
                    time = time.Substring(0, time.IndexOf('.'));
                if (!DateTime.TryParseExact(StudyDate + time.PadRight(6, '0'), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && !DateTime.TryParseExact(StudyDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return DateTime.MinValue;
                return date;
            }
        }

        public string SiteID { get { return m_IODMsg.GetTag("TAMAR_SITE_ID"); } }
        public string Department { get { return m_IODMsg.GetTag("TAMAR_DEPARTMENT"); } }
        public string OrderStatus { get { return m_IODMsg.GetTag("TAMAR_ORDER_STATUS"); } }

        public Version LocationServerVersion
        {
            get { Version v; return Version.TryParse(m_IODMsg.GetTag("TAMAR_LOCATION_SERVER_VERSION"), out v) ? v : new Version(0, 0); }
        }

        public bool IsInServerGracePeriod
        {
            get { return m_IODMsg.GetTag("TAMAR_REPORT_IN_GRACE_PERIOD").Equals("y", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>Identifies the procedure in log lines.</summary>
        public string LoggingInfo
        {
            get { return string.Format("StudyInstanceUID={0} Accession={1} Status={2}", StudyInstanceUID, Accession, Status); }
        }

        /// <summary>The report's save token: the given message, the report then counting as having one.</summary>
        public int SetSaveTokenFromReport(Report report, IOD_MsgWrapper token)
        {
            if (report == null || token == null)
                return (int)Infra.Status.FAILURE;
            m_SaveToken = token;
            report.SetTag(Report.SAVE_TOKEN_TAG, "Y");
            m_bIsTokenSetFromReport = true;
            return (int)Infra.Status.SUCCESS;
        }

        /// <summary>The save token from the study's image (its message).</summary>
        public unsafe int SetSaveTokenFromImage()
        {
            m_SaveToken = new IOD_MsgWrapper(m_IODMsg.GetMsg(), CopyFlag.COPY);
            m_bIsTokenSetFromReport = false;
            return (int)Infra.Status.SUCCESS;
        }

        /// <summary>The save token from the worklist context's study message.</summary>
        public unsafe int SetSaveTokenFromContext(IOD_MsgWrapper context)
        {
            if (context == null)
                return (int)Infra.Status.FAILURE;
            m_SaveToken = new IOD_MsgWrapper(context.GetMsg(), CopyFlag.COPY);
            m_bIsTokenSetFromReport = false;
            return (int)Infra.Status.SUCCESS;
        }

        /// <summary>Study tags this procedure shows, taken over from a report's message.</summary>
        private static readonly string[] m_studyTags = {
            "TAMAR_STUDY_STATUS", "TAMAR_STUDY_HAS_REPORT", "TAMAR_REPORT_DRAFT_BY", "TAMAR_REPORT_TRANSCRIBED_BY",
            "TAMAR_REPORT_SIGNED_BY", "TAMAR_REPORT_PRELIMINARY_SIGNED_BY", "TAMAR_REPORT_ADDENDUM_BY", "TAMAR_IS_LINKED_STUDY" };

        /// <summary>Takes the report's study tags over (overwrite: also where the report's value is empty).</summary>
        public void UpdateMessage(IOD_MsgWrapper report, bool overwrite)
        {
            foreach (string tag in m_studyTags)
            {
                string value = report.GetTag(tag);
                if (overwrite || value.Length > 0)
                    m_IODMsg.SetTag(tag, value);
            }
        }
    }

    public partial class ProcedureList
    {
        public int Find(string accession, string studyUID, ref Procedure procedure)
        {
            ProcedureItem item;
            if (!string.IsNullOrEmpty(studyUID) && m_MapUIDs.TryGetValue(studyUID, out item)
                || string.IsNullOrEmpty(studyUID) && !string.IsNullOrEmpty(accession) && m_MapAccessions.TryGetValue(accession, out item))
            {
                procedure = item.procedure;
                return item.index;
            }
            return NOT_FOUND;
        }

        private int find_studyUID(string uid)
        {
            ProcedureItem item;
            return m_MapUIDs.TryGetValue(uid, out item) ? item.index : NOT_FOUND;
        }

        private int find_accession(string accession)
        {
            ProcedureItem item;
            return m_MapAccessions.TryGetValue(accession, out item) ? item.index : NOT_FOUND;
        }

        private int find_dateTime(DateTime dateTime)
        {
            ProcedureItem item;
            return m_MapDates.TryGetValue(dateTime, out item) ? item.index : NOT_FOUND;
        }

        /// <summary>Same patient: same PATIENT_ID, and the same issuer where both name one.</summary>
        private static bool IsSamePatient(IOD_MsgWrapper a, IOD_MsgWrapper b)
        {
            string issuerA = a.GetTag("ISSUER_OF_PATIENT_ID");
            string issuerB = b.GetTag("ISSUER_OF_PATIENT_ID");
            return a.GetTag("PATIENT_ID") == b.GetTag("PATIENT_ID")
                && (issuerA.Length == 0 || issuerB.Length == 0 || issuerA == issuerB);
        }

        private void cleanup()
        {
            m_MapUIDs.Clear();
            m_MapAccessions.Clear();
            m_MapDates.Clear();
            m_LstPatients.Clear();
        }
    }

    public partial class ReportList
    {
        private void fxm()
        {
        }

        /// <summary>Keeps the list in date order (oldest first when ReportListSortDirection); false without a date.</summary>
        private bool insert_by_date(Report item)
        {
            DateTime date;
            if (!report_time(item, out date))
                return false;
            for (int i = 0; i < Count; i++)
            {
                DateTime other;
                if (report_time(this[i], out other) && (m_cfg.ReportListSortDirection ? date < other : date > other))
                {
                    Insert(i, item);
                    return true;
                }
            }
            Insert(Count, item);
            return true;
        }

        /// <summary>Undated reports (the archive's come oldest first): a report with a status is the newest so far.</summary>
        private bool insert_by_status(Report item)
        {
            if (item.GetTag("TAMAR_STUDY_STATUS").Length == 0)
                return false;
            insert(item);
            return true;
        }

        private static bool report_time(Report report, out DateTime time)
        {
            return DateTime.TryParseExact(report.GetTag("TAMAR_REPORT_DATE_TIME"), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        public void GetLatestReport(ref Report report, ref int highest_instance_no, bool dictationOnly)
        {
            GetLatestReport(ref report, ref highest_instance_no, dictationOnly, false, string.Empty, true);
        }

        /// <summary>
        /// The report with the highest version (the list's newest among equal versions), among the
        /// dictation reports alone when asked, skipping unsigned reports when signedOnly, reports not
        /// drafted by byUser when one is given, and clinical reports unless includeClinical.
        /// highest_instance_no gets its index, or ReportList.NOT_FOUND.
        /// </summary>
        public void GetLatestReport(ref Report report, ref int highest_instance_no, bool dictationOnly, bool signedOnly, string byUser, bool includeClinical)
        {
            report = null;
            highest_instance_no = NOT_FOUND;
            for (int i = 0; i < Count; i++)
            {
                Report r = this[i];
                if (dictationOnly && !r.IsDictationReport || signedOnly && !r.IsSealed
                    || !string.IsNullOrEmpty(byUser) && r.DraftByID != byUser || !includeClinical && r.IsClinicalReport)
                    continue;
                bool newer = report == null || r.Version > report.Version
                    || r.Version == report.Version && m_cfg.ReportListSortDirection;
                if (newer)
                {
                    report = r;
                    highest_instance_no = i;
                }
            }
        }

        public const int NOT_FOUND = -1;
    }

    partial class AuditMessage
    {
        /// <summary>Frees the native strings the message was given.</summary>
        private unsafe void cleanup()
        {
            pPatientID = null;
        }
    }
}
