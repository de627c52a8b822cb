/*
 * Response outcome where FAIL is zero, so an uninitialized value means failure.
 */
namespace REPEDIT
{
    public enum NLPResponseCode
    {
        FAIL = 0,
        SUCCESS = 1
    }
}
