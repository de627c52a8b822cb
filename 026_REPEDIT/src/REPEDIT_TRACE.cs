using Infra;

namespace REPEDIT
{
    /// <summary>
    /// Log IDs of the template manager: every topic logs under the report editor's package.
    /// </summary>
    static class REPEDIT_TRACE
    {
        public const PackageID NONE = PackageID.REPEDIT;
        public const PackageID SECTIONS = PackageID.REPEDIT;
        public const PackageID TRANSCRIPTION = PackageID.REPEDIT;
    }
}
