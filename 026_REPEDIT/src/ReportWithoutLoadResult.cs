namespace REPEDIT
{
    /// <summary>
    /// Outcome of changing a report without loading its study; LoadStudy means the change needs the
    /// study loaded first.
    /// </summary>
    public enum ReportWithoutLoadResult
    {
        /// <summary>
        /// Changes of Modality MG-MR-CT are not allowed.
        /// </summary>
        NotAllowed,
        /// <summary>
        /// Changes of Modality MG-MR-CT are allowed, study will not load.
        /// </summary>
        Yes,
        /// <summary>
        /// Changes of Modality MG-MR-CT are allowed, study will not load, but user aborted the change.
        /// </summary>
        UserAbort,
        /// <summary>
        /// Changes of required Modality are not allowed.
        /// </summary>
        LoadStudy
    }
}
