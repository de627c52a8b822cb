using Infra;

namespace REPEDIT
{
    /// <summary>
    /// Log IDs of batch sign.
    /// </summary>
    static class BatchSignPackageID
    {
        public const PackageID BatchSign = PackageID.REPEDIT;
    }
}
