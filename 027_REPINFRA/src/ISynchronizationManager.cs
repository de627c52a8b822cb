namespace REPINFRA
{
    /// <summary>
    /// Base contract for voice profile synchronization, started with a user id through Init and
    /// ended with Cleanup. Querying, synchronizing and uploading initial training report through
    /// the events below. Progress arrives through SynchronizationProgressHandler as a bare integer,
    /// with no sender.
    /// </summary>
    public interface ISynchronizationManager
    {
        void Init(string user_id);
        void Cleanup();

        bool IsSynchronizationRequired
		{
			get;
		}

        bool IsSynchronizeOnLogin
		{
			get;
		}

        bool ShouldSynchronizeNow
		{
			get;
		}

        void QuerySynchronizationAttributes();

        string SelectedInputChannel
        {
            set;
        }

        void Synchronize();
        void UploadInitialTraining();
        void Abort();

        //asyncrounous events
        event QuerySynchronizationEventHandler QuerySynchronizationEvent;
        event SynchronizationEventHandler SynchronizationCompleteEvent;
        event UploadInitialTrainingEventHandler UploadInitialTrainingCompleteEvent;
		event SynchronizationProgressHandler SynchronizationProgressEvent;
    }
}
