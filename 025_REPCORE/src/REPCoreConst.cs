namespace REPCORE
{
    /// <summary>
    /// User-preference keys of the reporting core: the formats of the plain-text and distribution
    /// exports of a report.
    /// </summary>
    public static class REPCoreConst
    {
        public const string PLAIN_TEXT_EXPORT_FORMAT_CFG = @"reports\editor\export\plain_text_format";
        public const string DISTRIBUTION_EXPORT_FORMAT_CFG = @"reports\editor\export\distribution_format";
    }
}
