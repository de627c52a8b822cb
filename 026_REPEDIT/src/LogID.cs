namespace REPCORE
{
    /// <summary>
    /// Log IDs of the report editor's batch work.
    /// </summary>
    static class LogID
    {
        public const Qualerex.Infra.LogMinfra.Replacement.PackageID ExecuteBatch = Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT;
    }
}
