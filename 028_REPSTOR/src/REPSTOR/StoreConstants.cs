/*
 * Holds string constants for study and patient tag names, each value spelled exactly as its
 * constant's name.
 */
namespace REPSTOR
{
    /// <summary>
    /// Names of the study and report tags the storage reads and writes.
    /// </summary>
    public static class StoreConstants
    {
        /// <summary>
        /// LoadProcedureList picks the archived procedures whose value for this tag exactly equals
        /// the study's.
        /// </summary>
        public const string PATIENT_ID = "PATIENT_ID";
        public const string PATIENTS_NAME = "PATIENTS_NAME";
        public const string PATIENTS_BIRTH_DATE = "PATIENTS_BIRTH_DATE";
        public const string PATIENTS_SEX = "PATIENTS_SEX";
        public const string ACCESSION_NUMBER = "ACCESSION_NUMBER";
        public const string MODALITY = "MODALITY";
        public const string MODALITIES_IN_STUDY = "MODALITIES_IN_STUDY";
        public const string STUDY_DESCRIPTION = "STUDY_DESCRIPTION";
        /// <summary>
        /// Constants from here on carry the TAMAR_ prefix, like the has-report, workitem and
        /// version-status tags that ReportStorage writes.
        /// </summary>
        public const string TAMAR_SITE_ID = "TAMAR_SITE_ID";
        public const string TAMAR_STUDY_STATUS = "TAMAR_STUDY_STATUS";
        public const string TAMAR_PROCEDURE_CODE = "TAMAR_PROCEDURE_CODE";
        public const string TAMAR_STUDY_BODY_PART = "TAMAR_STUDY_BODY_PART";
        public const string TAMAR_STUDY_DATE_TIME = "TAMAR_STUDY_DATE_TIME";
    }
}
