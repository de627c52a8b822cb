/*
 * Eight alert severity levels; UNSPECIFIED is zero, so it is the default.
 */
namespace REPEDIT
{
    public enum NLPAlertSeverity
    {
        UNSPECIFIED,
        SEVERE,
        CRITICAL,
        ERROR,
        WARNING,
        NOTICE,
        INFORMATION,
        DEBUG
    }
}
