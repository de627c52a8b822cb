namespace Infra
{
    /// <summary>
    /// Names shared by the reporting parts: export formats.
    /// </summary>
    public static class Constants
    {
        public const string HTML_EXPORT_FORMAT = "html";
        public const string TXT_EXPORT_FORMAT = "txt";
        /// <summary>The log package of the report editor's entries.</summary>
        public const PackageID ReportingLogEntry = PackageID.REPEDIT;
        /// <summary>The log package of the report editor's structured fields.</summary>
        public const PackageID PackageID = Infra.PackageID.REPEDIT;
    }
}
