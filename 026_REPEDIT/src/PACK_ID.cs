using Infra;

namespace REPEDIT
{
    /// <summary>
    /// Log IDs of the reporting UI controls.
    /// </summary>
    static class PACK_ID
    {
        public const PackageID REPORTING_UI = PackageID.REPUI;
    }
}
