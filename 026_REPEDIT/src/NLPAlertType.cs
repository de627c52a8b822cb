/*
 * Three alert kinds: body part mismatch, gender mismatch, critical result.
 */
namespace REPEDIT
{
    public enum NLPAlertType
    {
        BODY_PART_MISMATCH,
        GENDER_MISMATCH,
        CRITICAL_RESULT
    }
}
