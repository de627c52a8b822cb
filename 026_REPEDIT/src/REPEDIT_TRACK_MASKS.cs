namespace REPEDIT
{
    /// <summary>
    /// Trace areas of the report editor; each logs under the editor's package.
    /// </summary>
    public enum REPEDIT_TRACK_MASKS
    {
        REPEDIT_BasicInfo = Infra.PackageID.REPEDIT,
        REPEDIT_UI = Infra.PackageID.REPEDIT,
        REPEDIT_IntermidiateSaveState = Infra.PackageID.REPEDIT
    }
}
