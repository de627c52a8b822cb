/*
 * Event arguments that report how an operation ended for a given command id. Every constructor
 * forwards its values to SpeechAsyncEventArgs.
 */
namespace REPINFRA
{

    /// <summary>
    /// Represent the EventArgs class for operation status events.
    /// </summary>
    public class OperationCompleteEventArgs : SpeechAsyncEventArgs
    {
        public OperationCompleteEventArgs(string commandId)
            : base(commandId)
        {
        }

        /// <summary>
        /// Chains to the four-argument form with full_error_message set to false.
        /// </summary>
        public OperationCompleteEventArgs(string commandId, SpeechAsyncEventArgs.enOperationResult result, string error_message)
            : this(commandId, result, error_message, false)
        {
        }

        public OperationCompleteEventArgs(string commandId, SpeechAsyncEventArgs.enOperationResult result, string error_message, bool full_error_message)
            : base(commandId, result, error_message, full_error_message)
        {
        }
    }
}
