/*
 * Sends report-permission flags inside an EnableRepPermissions message. The flags cover the
 * batch-sign targets, regenerating a report, and creating another report or one without a study,
 * together with a reporting module name.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Notification regarding report permissions (if the operation is allowed/disabled).
    /// </summary>
    public class RepPermissions
    {
        /// <summary>
        /// Every flag defaults to false, so any permission not set explicitly is sent as disabled.
        /// reportingModuleName defaults to null.
        /// </summary>
        public bool allowBatchSign;
        public bool allowBatchSignToFinal;
        public bool allowBatchSignToPreliminary;
        public bool allowBatchSignToWetread;
        public bool allowBatchSignToApproved;
        public bool allowBatchSignToReviewed;
        public bool allowRegenerateReport;
        public bool allowCreateAnotherReportForStudy;
        public bool allowCreateReportWithoutStudy;
        public string reportingModuleName;
    }

    public class EnableRepPermissionsMessage : IBaseMessage
    {
        public MessageType Type => MessageType.EnableRepPermissions;

        [Newtonsoft.Json.JsonProperty("data")]
        public RepPermissions Data { get; set; }

        public EnableRepPermissionsMessage(RepPermissions permissions)
        {
            this.Data = permissions;
        }
    }
}
