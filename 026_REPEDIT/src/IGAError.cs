namespace REPEDIT
{
    /// <summary>
    /// Warning IDs the speech engine reports through ISpeech.OnWarning about the input level.
    /// </summary>
    public enum IGAError
    {
        TOO_SOFTLY = 1,
        TOO_LOUDLY = 2,
        NO_SIGNAL = 3
    }
}
