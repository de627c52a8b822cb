using System;
using Infra;

namespace REPUI
{
    /// <summary>
    /// The log package ids of the reports browser.
    /// </summary>
    internal static class PackageIDs
    {
        public const PackageID DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE = PackageID.REPUI;
    }

    /// <summary>
    /// The tag names the browser reads from procedures and reports.
    /// </summary>
    internal static class eTags
    {
        public const string STUDY_INSTANCE_UID = "STUDY_INSTANCE_UID";
        public const string PATIENT_ID = "PATIENT_ID";
        public const string ACCESSION_NUMBER = "ACCESSION_NUMBER";
        public const string TAMAR_STUDY_STATUS = "TAMAR_STUDY_STATUS";
        public const string STUDY_DATE = "STUDY_DATE";
    }

    /// <summary>
    /// A failure of the browser's user interface.
    /// </summary>
    public class UIException : Exception
    {
        public UIException(string message)
            : base(message)
        {
        }
    }
}

namespace REPINFRA
{
    /// <summary>
    /// The log ids of the reporting infrastructure used by the browser control.
    /// </summary>
    internal static class InfraDefs
    {
        public enum InfraID
        {
            BROWSER_CONTROL = Infra.PackageID.REPUI + 1
        }
    }
}
