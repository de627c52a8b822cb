/*
 * Builds and saves reports for a patient who has no imaging procedure of their own. Each of the
 * three public overloads fills a new report from a different source: a ReportWithoutStudyData
 * object, an IOD message, or an existing procedure. All three then pass it to create_report, which
 * sets the configured initial status, prepares the report for the session user, saves it through
 * the storage given to the constructor and sets local tokens. Each overload returns the saved
 * report, or null if preparing or saving failed, so callers must check for null.
 * ReportWithoutStudyData is a read-only holder for the values the first overload copies into tags.
 */
using System;

using Infra;
using Qualerex.Infra.Log;
using CFGLib;

using WL = WLLib;
using REP = REPSTOR;

namespace REPCORE
{
    /// <summary>
    /// Create a report without imaging procedure.
    /// This is done when a user wants to create a report on a patient outside the system,
    /// on which exists no imaging procedure.
    /// </summary>
    public class ReportWithoutStudyBuilder
    {
        /// <summary>
        /// The storage is set once in the constructor and shared by every call. create_report saves
        /// through it, and the procedure overload reads its Configuration.
        /// </summary>
        private REP.ReportStorage m_storage;

        public ReportWithoutStudyBuilder(REP.ReportStorage storage)
        {
            // The argument is not checked for null. A null storage fails only later, when the
            // procedure overload reads its Configuration or when SaveReport is called.
            m_storage = storage;
        }

        /// <summary>
        /// Create a report without imaging procedure.
        /// This is done when a user wants to create a report on a patient outside the system,
        /// on which exists no imaging procedure.
        /// </summary>
        /// <param name="reportData">The data the report will be built from.</param>
        /// <param name="isReferencingStudy">True if the report references a study instance uid.</param>
        /// <param name="referencedStudy">The study that is referenced if there is such one.</param>
        /// <returns>The new report.</returns>
        public REP.Report CreateReportWithoutStudy(ReportWithoutStudyData reportData,
            bool isReferencingStudy = false, IOD_MsgWrapper referencedStudy = null)
        {
            // Every input field is logged at debug level, including patient identifiers, before
            // any tag is set.
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy started.");
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientID = '{0}'.", reportData.PatientID);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientFirstName = '{0}'.", reportData.PatientFirstName);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientMiddleName = '{0}'.", reportData.PatientMiddleName);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientFamilyName = '{0}'.", reportData.PatientFamilyName);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientGender = '{0}'.", reportData.PatientGender);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.PatientBirthDate = {0}.", reportData.PatientBirthDate);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.AccessionNumber = '{0}'.", reportData.AccessionNumber);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.Modality = '{0}'.", reportData.Modality);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.SiteID = '{0}'.", reportData.SiteID);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.StudyDescription = '{0}'.", reportData.StudyDescription);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.BodyPart = '{0}'.", reportData.BodyPart);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.StudyDate = {0}.", reportData.StudyDate);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.ProcedureCode = '{0}'.", reportData.ProcedureCode);
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy: reportData.Issuer = '{0}'.", reportData.Issuer);
            REP.Report report = new REP.Report();
            report.SetTag("PATIENT_ID", reportData.PatientID);
            // The name is joined family^first^middle. For example, "Doe", "John", "A" gives
            // "Doe^John^A". A null middle name is concatenated as empty, giving "Doe^John^".
            report.SetTag("PATIENTS_NAME", reportData.PatientFamilyName + "^" + reportData.PatientFirstName + "^" + reportData.PatientMiddleName);
            // PatientBirthDate is already a string in yyyy-MM-dd form. This differs from
            // STUDY_DATE, which is written below as yyyyMMdd.
            report.SetTag("PATIENTS_BIRTH_DATE", reportData.PatientBirthDate);
            report.SetTag("PATIENTS_SEX", reportData.PatientGender);
            report.SetTag("ACCESSION_NUMBER", reportData.AccessionNumber);
            report.SetTag("TAMAR_VIRTUAL_MODALITIES", reportData.Modality);
            report.SetTag("TAMAR_SITE_ID", reportData.SiteID);
            report.SetTag("TAMAR_PROCEDURE_CODE", reportData.ProcedureCode);
            report.SetTag("TAMAR_STUDY_BODY_PART", reportData.BodyPart);
            report.SetTag("STUDY_DESCRIPTION", reportData.StudyDescription);
            // The same StudyDate fills two tags: the culture-dependent general "G" date and time,
            // and the compact eight-digit yyyyMMdd study date.
            report.SetTag("TAMAR_STUDY_DATE_TIME", reportData.StudyDate.ToString("G"));
            report.SetTag("STUDY_DATE", reportData.StudyDate.ToString("yyyyMMdd"));
            // The referring physician tag always exists but starts empty. It is overwritten only
            // in the referenced-study branch below.
            report.SetTag(IOD_MsgWrapper.GetReferringPhysiciansName().Name, "");
            // A null or empty issuer leaves ISSUER_OF_PATIENT_ID unset instead of writing an empty
            // value.
            if (!String.IsNullOrEmpty(reportData.Issuer))
            {
                report.SetTag("ISSUER_OF_PATIENT_ID", reportData.Issuer);
            }
            // This stays true unless both the flag is set and a study object is supplied. A true
            // flag with a null study behaves exactly like no reference.
            bool isBackMergeCandidtate = true;
            if (isReferencingStudy && referencedStudy != null)
            {
                // The referenced study's instance UID and referring physician are copied into the
                // new report, replacing the empty physician set above.
                report.SetTag("TAMAR_REFERENCED_IMAGING_STUDY", referencedStudy.GetTag(IOD_MsgWrapper.GetStudyInstanceUIDTag().Name));
                report.SetTag(IOD_MsgWrapper.GetReferringPhysiciansName().Name, referencedStudy.GetTag(IOD_MsgWrapper.GetReferringPhysiciansName().Name));
                // This is done to prevent report merging where the root study is just one of the studies on the patient.
                isBackMergeCandidtate = false;
            }

            // create_report does the status, preparation, saving and token work shared by all
            // overloads.
            bool success = create_report(report, isBackMergeCandidtate);

            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy ended {0}.", success ? "successfully" : "with failure");
            return success ? report : null;
        }

        /// <summary>
        /// Create a report without study.
        /// </summary>
        /// <param name="msg">The message containing the report fields.</param>
        /// <returns>The new report, or null on failure.</returns>
        public REP.Report CreateReportWithoutStudy(IOD_MsgWrapper msg)
        {
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy started.");
            // The level check keeps msg.Print from running unless debug logging is active for this
            // context.
            if (Logger.IsLevelActive(LoggerContext.ReportStorage, Qualerex.Infra.Log.LogLevel.Debug))
            {
                Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy input IOD message:");
                msg.Print();
            }
            REP.Report report = new REP.Report();
            // Fields move by tag pointer under the same tag names, except MODALITY, which goes to
            // TAMAR_VIRTUAL_MODALITIES. No issuer or referring physician tag is set on this path.
            report.SetTagPtr("PATIENT_ID", msg.GetTagPtr("PATIENT_ID"));
            report.SetTagPtr("PATIENTS_NAME", msg.GetTagPtr("PATIENTS_NAME"));
            report.SetTagPtr("PATIENTS_BIRTH_DATE", msg.GetTagPtr("PATIENTS_BIRTH_DATE"));
            report.SetTagPtr("PATIENTS_SEX", msg.GetTagPtr("PATIENTS_SEX"));
            report.SetTagPtr("ACCESSION_NUMBER", msg.GetTagPtr("ACCESSION_NUMBER"));
            report.SetTagPtr("TAMAR_VIRTUAL_MODALITIES", msg.GetTagPtr("MODALITY"));
            report.SetTagPtr("TAMAR_SITE_ID", msg.GetTagPtr("TAMAR_SITE_ID"));
            report.SetTagPtr("TAMAR_PROCEDURE_CODE", msg.GetTagPtr("TAMAR_PROCEDURE_CODE"));
            report.SetTagPtr("TAMAR_STUDY_BODY_PART", msg.GetTagPtr("TAMAR_STUDY_BODY_PART"));
            report.SetTagPtr("STUDY_DESCRIPTION", msg.GetTagPtr("STUDY_DESCRIPTION"));
            // Unlike the data overload, the display date and time is the current time, not the
            // message's STUDY_DATE.
            report.SetTag("TAMAR_STUDY_DATE_TIME", DateTime.Now.ToString("G"));
            report.SetTagPtr("STUDY_DATE", msg.GetTagPtr("STUDY_DATE"));

            // A report built from a message is always marked as a back-merge candidate.
            bool success = create_report(report, true);

            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy ended {0}.", success ? "successfully" : "with failure");
            return success ? report : null;
        }

        /// <summary>
        /// Create a report with a procedure context.
        /// </summary>
        /// <param name="proc">The report procedure.</param>
        /// <returns>The new report, or null on failure.</returns>
        public REP.Report CreateReportWithoutStudy(REP.Procedure proc, REP.Procedure currentProcedure = null)
        {
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy started.");
            if (Logger.IsLevelActive(LoggerContext.ReportStorage, Qualerex.Infra.Log.LogLevel.Debug))
            {
                Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy input IOD message:");
                // proc is dereferenced here only when debug logging is on. Otherwise a null proc
                // first fails at the constructor call below.
                proc.IODMsg.Print();
            }
            // The report takes its tags from the procedure and its message, and uses the storage's
            // configuration. Only the display date and time is overwritten, with the current time.
            REP.Report report = new REP.Report(proc, proc.IODMsg, m_storage.Configuration);
            report.SetTag("TAMAR_STUDY_DATE_TIME", DateTime.Now.ToString("G"));

            // A non-null currentProcedure makes create_report save with that procedure's save
            // token instead of a new local commit token.
            bool success = create_report(report, true, currentProcedure);

            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReportWithoutStudy ended {0}.", success ? "successfully" : "with failure");
            return success ? report : null;
        }

        /// <summary>
        /// Create the report.
        /// </summary>
        /// <param name="report">The report to save.</param>
        /// <param name="isBackMergeCandidtate">True if the report should be merged to another study
        /// if that study is opened later.</param>
        /// <returns>True if the report was saved.</returns>
        private bool create_report(REP.Report report, bool isBackMergeCandidtate, REP.Procedure currentProcedure = null)
        {
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReport started.");
            bool success = true;
            // The initial status comes from configuration and falls back to "UNREAD". The same
            // value is written as a tag and passed to the preparation step.
            string status = new CFG_CFGClass().get_DefaultValue(@"imaginet\system\applications\medistore\didb\init_study_status", "UNREAD");
            report.SetTag("TAMAR_STUDY_STATUS", status);
            // When the report is not a candidate, the back-merge tag is left unset rather than
            // written as "0".
            if (isBackMergeCandidtate)
            {
                report.SetTag("TAMAR_BACK_MERGE_CANDIDATE", "1");
            }
            // s starts as FAILURE. If anything in the try block throws, the exception is only
            // logged, and the failure branch at the end returns false.
            Status s = Status.FAILURE;
            try
            {
                WL.WL_IContext wlContext = new WL.WL_ContextManagerClass().SessionContext;
                // The version is incremented before preparation. If preparation then fails, the
                // report object keeps the higher version.
                report.IncrementVersion();
                s = report.PrepareForStoreReportWithoutStudy(wlContext.User, status, report);
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(LoggerContext.ReportStorage).Error("CreateReport failed to PrepareForStoreReportWithoutStudy.", ex);
            }
            if (s == Status.SUCCESS)
            {
                IOD_MsgWrapper saveToken = new IOD_MsgWrapper();
                REP.enSaveReportResult result;
                // With no current procedure, the report gets a local token and the save uses a
                // fresh token that carries a commit.
                if (currentProcedure == null)
                {
                    report.AddLocalToken();
                    saveToken.AddLocalToken(TmrOperationsManaged.TMR_TRANS_COMMIT);
                }
                else
                {
                    // The procedure's save token is set first and then shared. It is used for this
                    // save and is also given to the report's parent procedure when there is one.
                    set_report_save_token(report, currentProcedure, currentProcedure.IODMsg);
                    saveToken = currentProcedure.SaveToken;
                    if (report.parentProcedure != null)
                    {
                        report.parentProcedure.SaveToken = currentProcedure.SaveToken;
                    }
                    try
                    {
                        // The site ID from the current procedure replaces whatever the overload
                        // set. If reading it throws, the error is logged and the save goes ahead
                        // with the earlier site ID.
                        report.SetTag("TAMAR_SITE_ID", currentProcedure.IODMsg.GetTag("TAMAR_SITE_ID"));
                    }
                    catch (Exception ex)
                    {
                        Logger.CreateMessage(LoggerContext.ReportStorage).Error("CreateReport: failed to set site id to new report.", ex);
                    }
                }

                // The storage result is cast to enSaveReportResult. Only SUCCESS counts as
                // success.
                result = (REP.enSaveReportResult)m_storage.SaveReport(report, saveToken);
                if (result == REP.enSaveReportResult.SUCCESS)
                {
                    if (currentProcedure == null)
                    {
                        // Setting the tokens to local in order that the report will be merged if possible
                        // and will be saved on study's procedure.
                        report.AddLocalToken(TmrOperationsManaged.TMR_DB_UPDATE);
                        report.AddLocalToken(TmrOperationsManaged.TMR_RECORD_INSERT);
                        report.AddLocalToken(TmrOperationsManaged.TMR_TRANS_COMMIT);
                        report.AddLocalToken(TmrOperationsManaged.TMR_DB_UPDATE);
                        Logger.CreateMessage(LoggerContext.ReportStorage).Notice("CreateReportWithoutStudy: Report tokens were set to local.");
                    }
                    else
                    {
                        // When saving under a current procedure, no local tokens are added after
                        // the save.
                        Logger.CreateMessage(LoggerContext.ReportStorage).Notice("CreateReportWithoutStudy: Report was not set with local tokens.");
                    }
                }
                else
                {
                    Logger.CreateMessage(LoggerContext.ReportStorage).Error("CreateReportWithoutStudy: SaveReport failed with result '{0}'.", result);
                    // Failure here makes the calling overload return null, even though the report
                    // object already exists and has its incremented version.
                    success = false;
                }
            }
            else
            {
                Logger.CreateMessage(LoggerContext.ReportStorage).Error("CreateReportWithoutStudy: PrepareForStore failed.");
                // This branch covers both a non-SUCCESS status from preparation and an exception
                // thrown in the try block.
                success = false;
            }
            Logger.CreateMessage(LoggerContext.ReportStorage).Debug("CreateReport ended {0}.", success ? "successfully" : "with failure");
            return success;
        }

        /// <summary>
        /// The save token is taken from the procedure's image first, with its IOD message context
        /// as the fallback. The status of the last attempt is returned: an image failure followed
        /// by a context success gives SUCCESS.
        /// </summary>
        private Status set_report_save_token(REP.Report report, REP.Procedure procedure, IOD_MsgWrapper context)
        {
            Status s = (Status)procedure.SetSaveTokenFromImage();
            if (s != Status.SUCCESS)
            {
                s = (Status)procedure.SetSaveTokenFromContext(context);
            }
            return s;
        }

    }

    /// <summary>
    /// The data for a report without imaging procedure.
    /// </summary>
    public class ReportWithoutStudyData
    {
        /// <summary>
        /// The fields are assigned only by the full constructor and exposed through getters only,
        /// so an instance does not change after construction.
        /// </summary>
        private string m_sPatientID;
        private string m_sPatientFirstName;
        private string m_sPatientMiddleName;
        private string m_sPatientFamilyName;
        private string m_sPatientGender;
        private DateTime m_PatientBirthDate;

        private string m_sAccessionNumber;
        private string m_sModality;
        private string m_sSiteID;
        private string m_sStudyDescription;
        private string m_sBodyPart;
        private DateTime m_StudyDate;
        private string m_sProcedureCode;

        private string m_sIssuer;

        /// <summary>
        /// With this constructor every string stays null and both dates stay at DateTime.MinValue.
        /// The builder would then write a birth date of "0001-01-01".
        /// </summary>
        public ReportWithoutStudyData()
        {

        }

        /// <summary>
        /// Values are stored exactly as given, with no validation or trimming. Empty or null
        /// strings reach the report tags unchanged, except the issuer.
        /// </summary>
        public ReportWithoutStudyData(string patientID, string patientFirstName, string patientMiddleName, string patientFamilyName,
            string patientGender, DateTime patientBirthDate, string accessionNumber, string modality, string siteID,
            string studyDescription, string bodyPart, DateTime studyDate, string procedureCode, string issuer)
        {
            m_sPatientID = patientID;
            m_sPatientFirstName = patientFirstName;
            m_sPatientMiddleName = patientMiddleName;
            m_sPatientFamilyName = patientFamilyName;
            m_sPatientGender = patientGender;
            m_PatientBirthDate = patientBirthDate;

            m_sAccessionNumber = accessionNumber;
            m_sModality = modality;
            m_sSiteID = siteID;
            m_sStudyDescription = studyDescription;
            m_sBodyPart = bodyPart;
            m_StudyDate = studyDate;
            m_sProcedureCode = procedureCode;
            m_sIssuer = issuer;
        }

        public string PatientID
        {
            get
            {
                return m_sPatientID;
            }
        }

        public string PatientFirstName
        {
            get
            {
                return m_sPatientFirstName;
            }
        }

        public string PatientMiddleName
        {
            get
            {
                return m_sPatientMiddleName;
            }
        }

        public string PatientFamilyName
        {
            get
            {
                return m_sPatientFamilyName;
            }
        }

        public string PatientGender
        {
            get
            {
                return m_sPatientGender;
            }
        }

        /// <summary>
        /// The birth date is returned as a fixed yyyy-MM-dd string, not as a DateTime. Callers
        /// therefore receive it already formatted for the PATIENTS_BIRTH_DATE tag.
        /// </summary>
        public string PatientBirthDate
        {
            get
            {
                return m_PatientBirthDate.ToString("yyyy-MM-dd");
            }
        }

        public string AccessionNumber
        {
            get
            {
                return m_sAccessionNumber;
            }
        }

        public string Modality
        {
            get
            {
                return m_sModality;
            }
        }

        public string SiteID
        {
            get
            {
                return m_sSiteID;
            }
        }

        public string StudyDescription
        {
            get
            {
                return m_sStudyDescription;
            }
        }

        public string BodyPart
        {
            get
            {
                return m_sBodyPart;
            }
        }

        /// <summary>
        /// The study date is returned as a DateTime, so the builder can format it into both the "G"
        /// and yyyyMMdd tag forms.
        /// </summary>
        public DateTime StudyDate
        {
            get
            {
                return m_StudyDate;
            }
        }

        public string ProcedureCode
        {
            get
            {
                return m_sProcedureCode;
            }
        }

        /// <summary>
        /// A null or empty issuer is allowed. The builder then skips the ISSUER_OF_PATIENT_ID tag
        /// entirely.
        /// </summary>
        public string Issuer
        {
            get
            {
                return m_sIssuer;
            }
        }
    }
}
