/*
 * Two digital signature modes for batch signing; Normal is zero.
 */
namespace REPEDIT
{
    public enum enBatchSignDigitalSignatureMode
    {
        Normal,
        Combined,
    }
}
