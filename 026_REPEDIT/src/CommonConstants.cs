namespace REPEDIT
{
    /// <summary>
    /// Configuration key names of the report editor (the same keys DocumentManagerBase spells out:
    /// reports\tag replace\late replace filter).
    /// </summary>
    public static class CommonConstants
    {
        public const string REPORTS_KEY = "reports";
        public const string TAG_REPLACE_STR = "tag replace";
        public const string LATE_REPLACE_FILTER = "late replace filter";
    }
}
