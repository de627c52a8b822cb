namespace REPINFRA
{
    /// <summary>
    /// Definitions of the reporting infrastructure: the log package its entries go to.
    /// </summary>
    public static class REP_Def
    {
        public const Infra.PackageID m_IPackageID = Infra.PackageID.REPINFRA;
    }
}
