/*
 * Event arguments reporting the end of a personal lexicon operation. Every constructor uses the
 * fixed id "speech.personal.lexicon.complete" instead of taking one.
 */
namespace REPINFRA
{

    /// <summary>
    /// Represent the EventArgs class for operation status events.
    /// </summary>
    public class PersonalLexiconEventArgs : SpeechAsyncEventArgs
    {
        public PersonalLexiconEventArgs()
            : base("speech.personal.lexicon.complete")
        {
        }

        /// <summary>
        /// Same as the three-argument form, with full_error_message set to false.
        /// </summary>
        public PersonalLexiconEventArgs(SpeechAsyncEventArgs.enOperationResult result, string error_message)
            : this(result, error_message, false)
        {
        }

        public PersonalLexiconEventArgs(SpeechAsyncEventArgs.enOperationResult result, string error_message, bool full_error_message)
            : base("speech.personal.lexicon.complete", result, error_message, full_error_message)
        {
        }
    }
}
