/*
 * Defines the parameter holders for saving and signing a report, a person-name record, two
 * report-filter enumerations, and a helper that picks a report's full content as HTML.
 * SaveReportParam and SignReportParam are filled once through their constructors and expose only
 * getters, so every value is fixed at construction. ExtractReportFullContentHTML checks the
 * report's exported HTML first, then its exported text, converting MHT text with the
 * infrastructure converter. It logs each choice and returns null when nothing usable is found or
 * when any exception occurs.
 */
using System;
using UPLib;
using Qualerex.Infra.Log;
using Infra;
using Talredex;

namespace REPSTOR
{
    public enum enFilterRportOption
    {
        FILTER_NONE = 0, //Fetch Last MDL SR or Non-MDL SR
        FILTER_ALL_MDL = 1, //Do not fetch any MDL SR, only Non-MDL SR
        FILTER_LAST_MDL = 2, //Fetch Last MDL SR only if no Non-MDL SR exist
    }

    /// <summary>
    /// Read-only bundle of the values a save operation needs; every field is private and set only
    /// by the constructor, and no property has a setter.
    /// </summary>
    public class SaveReportParam
    {
        /// <summary>
        /// Arguments are stored as given, with no null or empty checks, so callers must validate
        /// them; several strings and bools sit next to each other in this positional list, so
        /// argument order must match the parameter list exactly.
        /// </summary>
        public SaveReportParam(string userId, string status, string statusType,
            IOD_MsgWrapper resultMsg, TransitionID transitionId,
            bool bIsTransitionRequiresUpdateTags, string pendingIndicator,
            bool bIsSetVoiceUsed, string voiceRecTag,
            string voiceRecVal, string firstRecTimeTag, bool bEnableVoiceRecUsed, bool bEnableFirstRecTime)
        {
            m_sUserId = userId;
            m_sStatus = status;
            m_sStatusType = statusType;
            m_resultMsg = resultMsg;
            m_transitionId = transitionId;
            m_bIsTransitionRequiresUpdateTags = bIsTransitionRequiresUpdateTags;
            m_sPendingIndicator = pendingIndicator;
            m_bIsSetVoiceUsed = bIsSetVoiceUsed;
            m_sVoiceRecTag = voiceRecTag;
            m_sVoiceRecVal = voiceRecVal;
            m_sFirstRecTimeTag = firstRecTimeTag;
            m_bEnableVoiceRecUsed = bEnableVoiceRecUsed;
            m_bEnableFirstRecTime = bEnableFirstRecTime;
        }
        public string UserId
        {
            get
            {
                return m_sUserId;
            }
        }

        public string Status
        {
            get
            {
                return m_sStatus;
            }
        }

        public string StatusType
        {
            get
            {
                return m_sStatusType;
            }
        }

        public IOD_MsgWrapper ResultMsg
        {
            get
            {
                return m_resultMsg;
            }
        }

        public TransitionID TransitionId
        {
            get
            {
                return m_transitionId;
            }
        }

        public bool IsTansitionRequiresUpdateTags
        {
            get
            {
                return m_bIsTransitionRequiresUpdateTags;
            }
        }

        public string PendingIndicator
        {
            get
            {
                return m_sPendingIndicator;
            }
        }

        public bool IsSetVoiceUsed
        {
            get
            {
                return m_bIsSetVoiceUsed;
            }
        }

        public string VoiceRecTag
        {
            get
            {
                return m_sVoiceRecTag;
            }
        }
        public string VoiceRecVal
        {
            get
            {
                return m_sVoiceRecVal;
            }
        }

        public string FirstRecTimeTag
        {
            get
            {
                return m_sFirstRecTimeTag;
            }
        }

        public bool EnableVoiceRecUsed
        {
            get
            {
                return m_bEnableVoiceRecUsed;
            }
        }
        public bool EnableFirstRecTime
        {
            get
            {
                return m_bEnableFirstRecTime;
            }
        }

        private string m_sUserId;
        private string m_sStatus;
        private string m_sStatusType;
        private IOD_MsgWrapper m_resultMsg;
        private TransitionID m_transitionId;
        private bool m_bIsTransitionRequiresUpdateTags;
        private string m_sPendingIndicator;
        private bool m_bIsSetVoiceUsed;
        private string m_sVoiceRecTag;
        private string m_sVoiceRecVal;
        private string m_sFirstRecTimeTag;
        private bool m_bEnableVoiceRecUsed;
        private bool m_bEnableFirstRecTime;
    };

    /// <summary>
    /// Adds signing flags, a grace period and a user role to the save parameters; like its base, it
    /// cannot be changed after construction.
    /// </summary>
    public class SignReportParam : SaveReportParam
    {
        /// <summary>
        /// The parameter order differs from the base: the addendum, signing and grace-period
        /// arguments come before resultMsg, and userRoleType sits between
        /// transitionRequiresUpdateTags and pendingIndicator, so the base call passes the shared
        /// values on in the base order while userRoleType is kept here.
        /// </summary>
        public SignReportParam(string userId, string status, string statusType,
            bool bIsAddendum, bool bSignDigitally, bool bIsRegeneratedReport, bool bIsGracePeriod, int gracePeriod,
            IOD_MsgWrapper resultMsg, TransitionID transitionId, bool transitionRequiresUpdateTags, UserRoleType userRoleType, string pendingIndicator,
            bool bIsSetVoiceUsed, string voiceRecTag, string voiceRecVal, string firstRecTimeTag, bool enableVoiceRecUsed, bool enableFirstRecTime) 
            : base(userId, status, statusType, resultMsg, transitionId, 
            transitionRequiresUpdateTags, pendingIndicator, bIsSetVoiceUsed, voiceRecTag, 
            voiceRecVal, firstRecTimeTag, enableVoiceRecUsed, enableFirstRecTime)
        {
            m_bIsAddendum = bIsAddendum;
            m_bSignDigitally = bSignDigitally;
            m_bIsRegeneratedReport = bIsRegeneratedReport;
            m_bIsGracePeriod = bIsGracePeriod;
            // gracePeriod is stored apart from bIsGracePeriod; the constructor neither links the
            // two nor checks the range of the number.
            m_gracePeriod = gracePeriod;
            m_userRoleType = userRoleType;
        }
        public bool IsAddendum
        {
            get
            {
                return m_bIsAddendum;
            }
        }
        public bool SignDigitally
        {
            get
            {
                return m_bSignDigitally;
            }
        }
        public bool IsRegeneratedReport
        {
            get
            {
                return m_bIsRegeneratedReport;
            }
        }
        public bool IsGracePeriod
        {
            get
            {
                return m_bIsGracePeriod;
            }
        }
        public int GracePeriod
        {
            get
            {
                return m_gracePeriod;
            }
        }
        public UserRoleType UserRoleType
        {
            get
            {
                return m_userRoleType;
            }
        }

        private bool m_bIsAddendum;
        private bool m_bSignDigitally;
        private bool m_bIsRegeneratedReport;
        private bool m_bIsGracePeriod;
        private int m_gracePeriod;
        private UserRoleType m_userRoleType;
    };

    /// <summary>
    /// The name of a person related to a report.
    /// </summary>
    public class Report_PersonName
    {
        public string FirstName;
        public string LastName;
        public string UserName;

        /// <summary>
        /// Copy constructor; copying the string references is enough because strings are immutable,
        /// and a null other throws NullReferenceException.
        /// </summary>
        public Report_PersonName(Report_PersonName other)
        {
            this.FirstName = other.FirstName;
            this.LastName = other.LastName;
            this.UserName = other.UserName;
        }
        /// <summary>
        /// Leaves all three names null until they are assigned.
        /// </summary>
        public Report_PersonName()
        {
        }
    };

    public enum enFilterRportCondition
    {
        NO_FILTER = 0, //Fetch Last MDL SR or Non-MDL SR
        FILTER_IF_ONE_DICTATION_REPORT_EXISTS = 1,
        FILTER_IF_STUDY_INDICATE_DICTATION_REPORT = 2,
        FILTER_IN_BOTH = 3
    };

    /// <summary>
    /// Stateless holder for the static extraction routine; it has no instance members.
    /// </summary>
    public class ReportDataExtractor
    {
        /// <summary>
        /// Returns the first usable HTML content in this order: non-empty ExportedHTMLData as it
        /// is, else ExportedTextData of type mht converted to HTML, else ExportedTextData of type
        /// htm as it is; anything else yields null. Example: with no HTML data and text data typed
        /// "mht", the result is a new html RawData built from the conversion, while text typed
        /// "MHT" or "html" fails the case-sensitive checks and yields null.
        /// </summary>
        public static RawData ExtractReportFullContentHTML(Report report)
        {
            try
            {
                LogB.Notice(PackageIDB.MP, "ExtractReportFullContentHTML started");

                // Emptiness is judged by the ToString text of the RawData, so content whose text
                // is empty counts as absent and the text branch is tried next. A null report
                // throws here and ends in the catch, which returns null.
                if ((report.ExportedHTMLData != null) && !string.IsNullOrEmpty(report.ExportedHTMLData.ToString()))
                {
                    LogB.Info(PackageIDB.MP, "ExtractReportFullContentHTML the full content will be populate with the report->ExportedHTMLData");
                    return report.ExportedHTMLData; //This must be the last found SR DICOM file in Un-MDL SR
                }
                else if ((report.ExportedTextData != null) && !string.IsNullOrEmpty(report.ExportedTextData.ToString()))
                {
                    // FileType is compared with ==, an ordinal, case-sensitive match.
                    if (report.ExportedTextData.FileType == "mht")
                    {
                        LogB.Info(PackageIDB.MP, "ExtractReportFullContentHTML the full content will be populate with the report->ExportedTextData converted to html");

                        Infra.MhtConvertor MthConv = new Infra.MhtConvertor();

                        // The conversion reads the BaseStream of the object returned by GetStream,
                        // so the text data must be able to supply its content as a stream at this
                        // point.
                        string strResultHtml = MthConv.ConvertToHtml(report.ExportedTextData.GetStream().BaseStream, true, false);

                        // A null result is only logged, and control falls through to the final
                        // return of null.
                        if (strResultHtml == null)
                        {
                            LogB.Error(PackageIDB.MP, "ExtractReportFullContentHTML conversion was failed.");
                        }
                        else
                        {
                            // Wraps the converted string as new RawData typed html, so the caller
                            // gets html content even though the source was mht.
                            RawData resultRawData = new RawData(strResultHtml, "html");
                            return resultRawData; //This must be the last found SR DICOM file in Un-MDL SR
                        }
                    }
                    else if (report.ExportedTextData.FileType == "htm")
                    {
                        // This content is already HTML, so it is returned without conversion.
                        LogB.Info(PackageIDB.MP, "ExtractReportFullContentHTML the full content will be populate with the report->ExportedTextData that in html format");
                        return report.ExportedTextData; //This must be the last found SR DICOM file in Un-MDL SR
                    }
                    else
                    {
                        //We currently don't support any other type. Leave the value as null so that the htm will be empty.
                        LogB.Error(PackageIDB.MP, "ExtractReportFullContentHTML the type of the report->ExportedTextData tag is not html or mhtml, the full content will be empty.");
                    }
                }
             }
            catch (Exception ex)
            {
                // Any exception, including one from a null report or a failed conversion, is
                // logged with its details and not rethrown, so callers only ever see a null
                // return.
                LogB.Error(PackageIDB.MP, "Failed to extract report full content in HTML", ex);
            }
            // Reached on every path that found no usable content; callers must treat null as
            // having no full content.
            return null; //Don't populate the htm data
        }
    }
}
