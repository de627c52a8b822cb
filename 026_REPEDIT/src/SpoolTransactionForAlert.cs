/*
 * Loads a spooled transaction eagerly for display in an alert. The constructor deserializes its
 * metadata and primary study, and the properties expose patient, accession and status tags, the
 * report file, the author's display name and the folder date. Construction throws if either file
 * is missing or unreadable, so a constructed instance starts with both loaded.
 */
namespace REPEDIT
{
    using CFGLib;
    using REPINFRA;
    using Infra;
    using SECMCOMLib;
    using System;
    using System.IO;
    using UPLib;

    public class SpoolTransactionForAlert : SpoolTransaction
    {
        /// <summary>
        /// Primary study read from the transaction's primary_study file, using the metadata's
        /// encryption flag.
        /// </summary>
        private IOD_MsgWrapper m_processed_study;
        /// <summary>
        /// Folder creation time, formatted once during construction and returned by Date.
        /// </summary>
        private string m_signatureDate;

        public SpoolTransactionForAlert(string spool_item_name, string study_instance_uid, string sWorkItemID, string spool_item_path) : base(spool_item_name, study_instance_uid, sWorkItemID, spool_item_path)
        {
            try
            {
                this.m_metaData = SpoolTransactionMetaData.Deserialize(System.IO.Path.Combine(base.Path, "meta_data"));
                if (this.m_metaData == null)
                {
                    throw new Exception("metadata.xml does not exist or corrupted, transaction path = " + base.Path);
                }
                this.m_processed_study = IOD_MsgWrapper.Deserialize(System.IO.Path.Combine(base.Path, "primary_study"), this.m_metaData.TransactionEncrypted);
                if (this.m_processed_study == null)
                {
                    throw new Exception("primary_study.dcm does not exist or corrupted, transaction path = " + base.Path);
                }
            }
            catch (Exception exception)
            {
                // Clears partially loaded state before rethrowing, so no caller receives a
                // half-built object.
                Log.Error(PackageID.REPEDIT, "SpoolTransactionForAlert() - failed to deserialize transaction.", exception);
                this.m_metaData = null;
                this.m_processed_study = null;
                this.m_signatureDate = null;
                throw;
            }
            // The format comes from reports\editor\datetime_format and defaults to "G", the
            // culture-dependent general date and long time pattern.
            DateTime creationTime = Directory.GetCreationTime(base.Path);
            UP_ManagerClass upManager = new UP_ManagerClass();
            string format = upManager.get_DefaultValue(@"reports\editor\datetime_format", "G");
            this.m_signatureDate = creationTime.ToString(format);
        }

        /// <summary>
        /// Like the other tag getters, returns an empty string rather than null when the study or
        /// tag is absent.
        /// </summary>
        public string AccessionNumber
        {
            get
            {
                if (this.m_processed_study != null)
                {
                    string tag = this.m_processed_study.GetTag("ACCESSION_NUMBER");
                    if (tag != null)
                    {
                        return tag;
                    }
                }
                return string.Empty;
            }
        }

        public string Date
        {
            get
            {
                return this.m_signatureDate;
            }
        }

        public string PatientID
        {
            get
            {
                if (this.m_processed_study != null)
                {
                    string tag = this.m_processed_study.GetTag("PATIENT_ID");
                    if (tag != null)
                    {
                        return tag;
                    }
                }
                return string.Empty;
            }
        }

        public string PatientName
        {
            get
            {
                if (this.m_processed_study != null)
                {
                    string tag = this.m_processed_study.GetTag("PATIENTS_NAME");
                    if (tag != null)
                    {
                        return tag;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the first match of the speech document pattern, then the first data.* file, and
        /// otherwise an empty string. Directory.GetFiles guarantees no order, so when several files
        /// match, which one comes first is not fixed.
        /// </summary>
        public string ReportFileName
        {
            get
            {
                string[] files = Directory.GetFiles(base.Path, "speech_magic_doc.*");
                if ((files != null) && (files.Length > 0))
                {
                    return files[0];
                }
                Spooler.Instance.GetRecoveryPath(base.StudyInstanceUID);
                files = Directory.GetFiles(base.Path, "data.*");
                if ((files != null) && (files.Length > 0))
                {
                    return files[0];
                }
                return string.Empty;
            }
        }

        public string StudyStatus
        {
            get
            {
                if (this.m_processed_study != null)
                {
                    string tag = this.m_processed_study.GetTag("EVVINEX_STUDY_STATUS");
                    if (tag != null)
                    {
                        return tag;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Resolves the metadata's user id to "First Last" through the COM security manager on
        /// every read. An unknown user gives an empty string.
        /// </summary>
        public string User
        {
            get
            {
                IComSecurityManager manager = new CComSecurityManagerClass();
                IUserDetails userDetailsById = manager.GetUserDetailsById(this.MetaData.User);
                if (userDetailsById != null)
                {
                    return string.Format("{0} {1}", userDetailsById.FirstName(), userDetailsById.LastName());
                }
                return string.Empty;
            }
        }
    }
}
