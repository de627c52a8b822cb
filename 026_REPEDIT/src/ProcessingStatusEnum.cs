namespace REPEDIT
{
    /// <summary>
    /// Explicit values keep the numbers stable when the status is stored or compared as an integer,
    /// so existing numbers must not be reordered.
    /// </summary>
    public enum ProcessingStatusEnum
    {
        Idle = 0, // Not started
        Ignoring = 1, // Has variables, but currently ignoring them
        Processing = 2, // Regular operation
        Complete = 3, // When current iteration is complete
        Failure = 4, // When total operation fails
        Canceled = 5, // When user decided to cancel
        Linked = 6 // The worklist is selected with draft of the other worklist
    }
}
