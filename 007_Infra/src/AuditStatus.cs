/*
 * Numeric audit outcome codes, from Info (0) to Rollback (6).
 */
using System.Windows.Forms;


namespace Infra
{
    public enum AuditStatus
    {
        Failure = 4,
        Success = 3,
        Error = 2,
        Warning = 1,
        Info = 0,
        Commit = 5,
        Rollback = 6,
    }
}
