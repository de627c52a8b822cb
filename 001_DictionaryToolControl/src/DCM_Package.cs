namespace DictionaryToolControl
{
    /// <summary>
    /// The log package of the dictionary tool; Infra.PackageID names none for it, so its records
    /// are written under this number.
    /// </summary>
    internal enum DCM_Package
    {
        DCM = 0
    }
}
