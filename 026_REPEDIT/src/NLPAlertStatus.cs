/*
 * Alert on/off switch with explicit values, so default(NLPAlertStatus) is OFF.
 */
namespace REPEDIT
{
    public enum NLPAlertStatus
    {
        OFF = 0,
        ON = 1
    }
}
