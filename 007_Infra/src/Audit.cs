namespace Infra
{
    /// <summary>
    /// Audit notices of the reporting side (a transition started, completed, failed). The notice
    /// goes to the log with its status, the study it concerns, details and the user.
    /// </summary>
    public static class Audit
    {
        /// <summary>A notice with no outcome yet (a transition started): logged as information.</summary>
        public static void NotifyAudit(string message, IOD_MsgWrapper msg)
        {
            NotifyAudit(message, msg, AuditStatus.Info);
        }

        public static void NotifyAudit(string message, IOD_MsgWrapper msg, AuditStatus status)
        {
            NotifyAudit(message, msg, status, string.Empty, string.Empty);
        }

        public static void NotifyAudit(string message, IOD_MsgWrapper msg, AuditStatus status, string details, string user)
        {
            string study = msg == null ? string.Empty : msg.GetTag("STUDY_INSTANCE_UID");
            Log.Notice(PackageID.REPEDIT, string.Format("AUDIT [{0}] {1} study={2} user={3} {4}", status, message, study, user, details));
        }
    }
}
