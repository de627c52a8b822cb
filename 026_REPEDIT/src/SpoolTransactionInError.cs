namespace REPEDIT
{
    using Infra;
    using REPINFRA;
    using REPSTOR;
    using SECMCOMLib;
    using System;
    using System.IO;
    using UPLib;

    /// <summary>
    /// A spool item whose submission failed; the constructor reads its saved meta data and study
    /// from the item's directory, and every value shown to the editor falls back to an empty string
    /// when that data is missing.
    /// </summary>
    public class SpoolTransactionInError :  SpoolTransaction
    {
        public SpoolTransactionInError( string spool_item_name, string study_instance_uid, string sWorkItemID, string spool_item_path)
            : base(spool_item_name, study_instance_uid, sWorkItemID, spool_item_path)
        {
            // deserialize the study
            try
            {
                m_metaData = SpoolTransactionMetaData.Deserialize(System.IO.Path.Combine(Path, "meta_data"));
                // Needs the meta data first, since its TransactionEncrypted flag decides how the
                // study file is read.
                m_processed_study = IOD_MsgWrapper.Deserialize(System.IO.Path.Combine(Path, "primary_study"), m_metaData.TransactionEncrypted);
            }
            catch (System.Exception exc) 
            { 
                Log.Error(PackageID.REPEDIT, "SpoolTransactionInError failed to deserialize study.", exc);
                // On any read failure the study stays null, so the patient and study properties
                // below return empty strings instead of throwing.
                m_processed_study = null;
            }

            // The directory's creation time stands in for the report date; the format comes from
            // configuration with "G" (general date and long time) as the default.
            DateTime ReportCreationTime = Directory.GetCreationTime(this.Path);
            CFGLib.CFG_ITree dbIni = new UPLib.UP_ManagerClass();
            string format = dbIni.get_DefaultValue("reports\\editor\\datetime_format", "G");
            m_signatureDate = ReportCreationTime.ToString(format);
        }

        public string PatientID
        {
            get
            {
                if (m_processed_study != null)
                {
                    string tag = m_processed_study.GetTag("PATIENT_ID");
                    if (tag != null) return tag;
                }
                return String.Empty;
            }
        }

        public string AccessionNumber
        {
            get
            {
                if (m_processed_study != null)
                {
                    string tag = m_processed_study.GetTag("ACCESSION_NUMBER");
                    if (tag != null) return tag;
                }
                return String.Empty;
            }
        }

        public string PatientName
        {
            get
            {
                if (m_processed_study != null)
                {
                    string tag = m_processed_study.GetTag("PATIENTS_NAME");
                    if (tag != null) return tag;
                }
                return String.Empty;
            }
        }

        public string StudyStatus
        {
            get
            {
                if (m_processed_study != null)
                {
                    string tag = m_processed_study.GetTag("EVVINEX_STUDY_STATUS");
                    if (tag != null) return tag;
                }
                return String.Empty;
            }
        }

        private IOD_MsgWrapper m_processed_study;
        private String m_signatureDate;
        public String Date
        {
            get
            {
                return m_signatureDate;
            }
        }

        public string ReportFileName
        {
            get
            {
                // A "speech_magic_doc.*" file takes precedence over "data.*"; with several matches
                // the first one returned by the file system is used.
                string[] recordings = Directory.GetFiles(this.Path, "speech_magic_doc.*");
                if (recordings != null && recordings.Length > 0)
                {
                    return recordings[0];
                }

                Spooler.Instance.GetRecoveryPath(this.StudyInstanceUID);
                recordings = Directory.GetFiles(this.Path, "data.*");
                if (recordings != null && recordings.Length > 0)
                {
                    return recordings[0];
                }

                // An empty string means no report document exists in the item directory.
                return String.Empty;
            }
        }

        public String User
        {
            get
            {
                if (this.MetaData == null)
                    return String.Empty;
                // Builds a security manager on every read, so each access makes a fresh lookup.
                SECMCOMLib.CComSecurityManager SECMgr = new SECMCOMLib.CComSecurityManager();
                SECMCOMLib.CUserDetails Details = SECMgr.GetUserDetailsById(this.MetaData.User);
                if (Details != null)
                    return string.Format("{0} {1}", Details.FirstName(), Details.LastName());
                else
                    return String.Empty;
            }
        }
    }
}
