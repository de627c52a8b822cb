namespace REPINFRA
{
    /// <summary>
    /// Provides access to (unprocessed) audio data
    /// </summary>
    public interface IUnprocessedAudio
    {
        /// <summary>
        /// Raised at each Interval while events are started.
        /// </summary>
        event AudioEventHandler ChangedEvent;

        /// <summary> Gets/Sets buffer update interval in marionette ticks. </summary>
        int Interval
        {
            // The interval is measured in the same ticks as the events.
            get;
            set;
        }

        /// <summary> Length of audio buffer in indexes. </summary>
        int Length { get;}

        /// <summary> Starts sending events. </summary>
        void Start();

        /// <summary> Stops sending events. </summary>
        void Stop();
    }
}
