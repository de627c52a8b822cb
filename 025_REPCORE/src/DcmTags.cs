namespace REPCORE
{
    /// <summary>
    /// Names of the tags that the report processing reads from a study message.
    /// </summary>
    public static class DcmTags
    {
        public const string STUDY_INSTANCE_UID = "STUDY_INSTANCE_UID";
        public const string TAMAR_WORKITEM_ID = "TAMAR_WORKITEM_ID";
    }
}
