namespace REPINFRA
{
    /// <summary>
    /// This class is a structure class that holds information of microphone button inning and state
    /// for change state through this button. Is used in rule builder to call to parsing command.
    /// </summary>
    public class OnOffMicRule
    {
        /// <summary>
        /// Constractor.
        /// </summary>
        /// <param name="onCmdId">command to turn on microphone</param>
        /// <param name="onState">dictation state = dictation view is visible ,insert ,overwrite</param>
        /// <param name="offCmdId">command to turn off microphone</param>
        /// <param name="offState">dictation state = dictation view is hide</param>
        public OnOffMicRule(string onCmdId, DictationState onState, string offCmdId, DictationState offState)
        {
            // The on and off commands and states are kept as two separate pairs; nothing here
            // checks that they differ.
            ON_CmdId = onCmdId;
            ON_State = onState;
            OFF_CmdId = offCmdId;
            OFF_State = offState;
        }

        /// <summary>
        /// command to turn on microphone
        /// </summary>
        public string ON_CmdId { get; set; }

        /// <summary>
        /// dictation state = dictation view is visible ,insert ,overwrite
        /// </summary>
        public DictationState ON_State { get; set; }

        /// <summary>
        /// command to turn off microphone
        /// </summary>
        public string OFF_CmdId { get; set; }

        /// <summary>
        /// dictation state = dictation view is hide
        /// </summary>
        public DictationState OFF_State { get; set; }
    }
}
