/*
 * Wraps a report message that is read and written through named tags, and ties it to a parent
 * Procedure and a storage configuration. Flag properties turn a tag value of "y" into true, while
 * the other flags come from Module1 calls on the wrapped message. Both Serialize overloads handle
 * the report and its procedure together and stop at the first failure, while SaveToDcm writes only
 * the report. The format properties are fixed strings except the distribution format, which comes
 * from the configuration. Disposal only sets a flag before the base class disposes.
 */
using System;
using System.IO;
using Infra;
using CFGLib;
using UPLib;
using REPINFRA;

namespace REPSTOR
{
    public partial class Report : IOD_MsgWrapper
    {
        /// <summary>
        /// Only the two-argument constructor sets this, and Clone passes it on; the parameterless
        /// constructor leaves it null, so DistributionDataFormat then throws.
        /// </summary>
        private ReportStorageConfiguration m_cfg;

        private static CFG_ITree m_up_manager;

        #region MST_LEGAL_HOLD_REASONS
        /// <summary>
        /// This is static, so one value is shared by every Report; it starts false.
        /// </summary>
        static bool m_bSetAssignedToOnSave = false;

        static bool m_bResetAssignedToOnSign = false;
        #endregion

        /// <summary>
        /// Serialize uses this without a null check, so both overloads need a report built with a
        /// procedure.
        /// </summary>
        private Procedure m_parentProcedure = null;

        /// <summary>
        /// For radiologist signing new versions
        /// </summary>
        private bool m_bIsNewVersion = false;

        /// <summary>
        /// Rendered Modality SR attributes
        /// </summary>
        private RawData m_RenderedModalitySR = null;
        private bool m_bIsModalitySR = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public Report(Procedure procedure, ReportStorageConfiguration cfg)
        {
            m_parentProcedure = procedure;
            m_cfg = cfg;
            disposed = false;
            m_bIsNewVersion = false;
            m_RenderedModalitySR = null;
            m_bIsModalitySR = false;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Report()
        {
        }

        #region I_OD_Msg data access

        public string ReportCrnText
        {
            get
            {
                string rv = GetTag("TAMAR_REPORT_CRN_TEXT");
                return rv;
            }
            set
            {
                SetTag("TAMAR_REPORT_CRN_TEXT", value);
            }
        }

        private bool disposed;

        public unsafe bool IsCurrentDictationReport
        {
            get
            {
                // The value is whatever Module1.fql returns for the wrapped message; it is not
                // cached.
                return Module1.fql((IOD_Msg*)this.GetMsg());
            }
        }
        public bool HasReport
        {
            get
            {
                string containsReport = null;

                containsReport = GetTag("TAMAR_STUDY_HAS_REPORT");
                // Only "y" in either letter case counts: "Y" gives true, while null, "n" or "yes"
                // give false.
                if (containsReport != null && containsReport.Equals("y", StringComparison.OrdinalIgnoreCase))
                {
                    return true;                
                }
                return false;
            }
        }

        public bool IsModalitySR
        {
            get
            {
                return m_bIsModalitySR;
            }
        }

        public unsafe bool IsClinicalReport
        {
            get
            {
                return Module1.fox((IOD_Msg*)this.GetMsg());
            }
        }

        public bool IsLinkedStudy
        {
            get
            {
                string isLinkedStudy = null;
                isLinkedStudy = GetTag("TAMAR_IS_LINKED_STUDY");
                // This uses the same rule as HasReport: only "y" or "Y" makes the study linked.
                if (isLinkedStudy != null && isLinkedStudy.Equals("y", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                return false;
            }
        }

        #endregion // I_OD_Msg data access

        /// <summary>
        /// Clone will create a new report from this report's message.
        /// It will *not* copy the Procedure reference.
        /// </summary>
        public unsafe Report Clone()
        {
            Report cloned_object = null;
            // The new Report gets this report's message pointer and the same configuration.
            cloned_object = new Report((IOD_Msg*)this.GetMsg(), m_cfg);
            return cloned_object;
        }

        /// <summary>
        /// Return the physicians associated with this report.  
        /// Return the composer of the version if dictation report,
        /// else the signing physician, or the reading physician if there is none.
        /// </summary>
        public string SigningPhysicians
        {
            get
            {
                string physicians = null;
                string lastTag = null;
                string firstTag = null;
                lastTag = null;
                physicians = "";

                // A dictation report uses the composer tag alone and never falls back. Otherwise
                // the signing names are tried first, and if they join to an empty or null string,
                // the reading physician's names are used instead.
                if (IsDictationReport)
                {
                    physicians = GetTag("TAMAR_REPORT_VERSION_COMPOSED_BY");
                }
                else
                {
                    firstTag = GetTag("TAMAR_SIGNING_PHYSICIAN_FIRST_NAME");
                    lastTag = GetTag("TAMAR_SIGNING_PHYSICIAN_LAST_NAME");
                    physicians = GetFullName(firstTag, lastTag);

                    if (string.IsNullOrEmpty(physicians))
                    {
                        firstTag = GetTag("TAMAR_READING_PHYSICIAN_FIRST_NAME");
                        lastTag = GetTag("TAMAR_READING_PHYSICIAN_LAST_NAME");
                        physicians = GetFullName(firstTag, lastTag);
                    }
                }

                return physicians;
            }
        }

        public unsafe bool IsMedilinkReport
        {
            get
            {
                return Module1.fqb((IOD_Msg*)this.GetMsg());
            }
        }


        /// <summary>
        /// Create a new version of this report
        /// </summary>
        public Report CreateNewVersion(ReportStorageConfiguration cfg)
        {
            // This delegates to the overload that takes a wrapper and passes null for it.
            Report report = CreateNewVersion((IOD_MsgWrapper)null, cfg);
            return report;
        }


        public bool IsNewVersion
        {
            get { return m_bIsNewVersion; }
        }

        #region Serialization

        public bool Serialize(string path, bool bEncrypt)
        {
            // The report goes to Path.Combine(path, "report") and the procedure to path itself; if
            // the report write fails, the procedure is not written.
            if (!IOD_MsgWrapper.Serialize(this, Path.Combine(path, "report"), bEncrypt)) return false;

            if (!m_parentProcedure.Serialize(path, bEncrypt)) return false;

            return true;
        }

        public unsafe int Serialize(IOD_Msg* iod_msg)
        {
            // Any nonzero result from the procedure becomes -1 and the report message is not
            // merged; otherwise the return value is that of Module1.fno on the target and report
            // messages.
            int rv = this.m_parentProcedure.Serialize(iod_msg);
            if (rv != 0)
            {
                return -1;
            }
            
            return Module1.fno((Dicom_Msg*)iod_msg, (Dicom_Msg*)this.GetMsg(), false, true);
        }

        public Procedure parentProcedure
        {
            get
            {
                return m_parentProcedure;
            }
        }

        #endregion // Serialization

        /// <summary>
        /// Save the report as dicom file.  Basically calls IOD_MsgWrapper.Serialize(this, path, bEncrypt);
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="bEncrypt">Whether to encrypt or not.</param>
        /// <returns></returns>
        public bool SaveToDcm(string path, bool bEncrypt)
        {
            // Unlike Serialize(string, bool), this uses the path as given and does not write the
            // parent procedure.
            if (!IOD_MsgWrapper.Serialize(this, path, bEncrypt)) return false;
            return true;
        }

        /// <summary>
        /// Data formats of the report.  The distribution format is taken
        /// from the configuration.
        /// </summary>
        public string DistributionDataFormat
        {
            get
            {
                string dataFormat = m_cfg.DistributionDataFormat;
                return dataFormat;
            }
        }

        public string XMLDataFormat
        {
            get
            {
                // XMLDataFormat and InternalEditorFormat both return "docx".
                string dataFormat = "docx";
                return dataFormat;
            }
        }

        public string PDFDataFormat
        {
            get
            {
                string dataFormat = "pdf";
                return dataFormat;
            }
        }

        public string RTFDataFormat
        {
            get
            {
                string dataFormat = "rtf";
                return dataFormat;
            }
        }

        public string InternalEditorFormat
        {
            get
            {
                string dataFormat = "docx";
                return dataFormat;
            }
        }

        /// <summary>
        /// Empty parts are skipped and a space joins two nonempty parts: ("Ann","Lee") gives "Ann
        /// Lee" and ("","Lee") gives "Lee". Because the checks compare with string.Empty, a null
        /// first name is assigned as it is: (null,"") returns null, while (null,null) returns ""
        /// because null plus null concatenates to an empty string.
        /// </summary>
        private string GetFullName(string firstName, string lastName)
        {
            string fullName = null;
            fullName = "";

            if (firstName != string.Empty)
            {
                fullName = firstName;
            }

            if (lastName != string.Empty)
            {
                if (!string.IsNullOrEmpty(firstName))
                {
                    fullName = fullName + " ";
                }
                fullName = fullName + lastName;
            }

            return fullName;
        }
        #region Disposal

        /// <summary>
        /// Each branch runs its helper inside try, so base.Dispose still runs with the same flag if
        /// the helper throws.
        /// </summary>
        protected override void Dispose(bool explicitlyCalled)
        {
            if (explicitlyCalled)
            {
                // Explicit dispose
                try
                {
                    do_me();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Destructor called
                try
                {
                    do_me_too();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The first call sets disposed and later calls skip. Both helpers only set the flag and
        /// free nothing of their own.
        /// </summary>
        private void do_me()
        {
            if (!disposed)
            {
                do_me_too();
                this.disposed = true;
            }
        }

        private void do_me_too()
        {
            if (!disposed)
            {
                this.disposed = true;
            }
        }

        #endregion // Disposal
    }
}
