namespace REPINFRA
{
    /// <summary>
    /// User-preference keys of the reporting side: the integration indication written on a new
    /// report version, and the tag that records who signed a report first.
    /// </summary>
    public static class REPConst
    {
        public const string CFG_INTEGRATION_TRUE_VALUE = @"reports\integration\true_value";
        public const string CFG_INTEGRATION_FALSE_VALUE = @"reports\integration\false_value";
        public const string CFG_INTEGRATION_INDICATION_FOR_INTEGRATION_TAG = @"reports\integration\indication_for_integration_tag";
        public const string DEF_REPORT_FIRST_SIGNED_BY_TAG = @"reports\first_signed_by\tag";
        public const string DEF_REPORT_FIRST_SIGNED_BY_STATUS = @"reports\first_signed_by\status";
    }
}
