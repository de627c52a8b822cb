// Stand-in for the speech engine's voice-profile synchronisation (REPINFRA.INetworkSynchronizationManager
// and IOfflineSynchronizationManager, reached through the speech engine): there is no profile server and
// no voice profile, so nothing is ever due; a synchronisation, upload or export asked for anyway
// completes with nothing done, reported once the call has returned.
using System.Collections.Generic;
using REPINFRA;

namespace ReportAudio
{
    public class SynchronizationManager : INetworkSynchronizationManager, IOfflineSynchronizationManager
    {
        public bool IsSynchronizationRequired { get { return false; } }
        public bool IsSynchronizeOnLogin { get { return false; } }
        public bool ShouldSynchronizeNow { get { return false; } }
        public string SelectedInputChannel { set { } }
        public string FolderPath { set { } }

        public event QuerySynchronizationEventHandler QuerySynchronizationEvent;
        public event SynchronizationEventHandler SynchronizationCompleteEvent;
        public event UploadInitialTrainingEventHandler UploadInitialTrainingCompleteEvent;
        public event SynchronizationProgressHandler SynchronizationProgressEvent;
        public event SynchronizeAdaptationEventHandler SynchronizeAdaptationCompleteEvent;
        public event ExportProfileEventHandler ExportProfileCompleteEvent;
        public event UploadAccuracyTrainingProgressEventHandler OnUploadAccuracyTrainingProgressChanged;

        public void Init(string user_id) { }
        public void Cleanup() { }
        public void Abort() { }
        public void UploadAccuracyTraining() { }

        public void QuerySynchronizationAttributes()
        {
            Completion.Post(delegate
            {
                QuerySynchronizationEventHandler handler = QuerySynchronizationEvent;
                if (handler != null)
                {
                    handler(this, new QuerySynchronizationEventArgs(new List<string>()));
                }
            });
        }

        public void Synchronize()
        {
            Completion.Post(delegate
            {
                SynchronizationEventHandler handler = SynchronizationCompleteEvent;
                if (handler != null)
                {
                    handler(this, new SynchronizationEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }

        public void UploadInitialTraining()
        {
            Completion.Post(delegate
            {
                UploadInitialTrainingEventHandler handler = UploadInitialTrainingCompleteEvent;
                if (handler != null)
                {
                    handler(this, new UploadInitialTrainingEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }

        public void SynchronizeAdaptationData()
        {
            Completion.Post(delegate
            {
                SynchronizeAdaptationEventHandler handler = SynchronizeAdaptationCompleteEvent;
                if (handler != null)
                {
                    handler(this, new SynchronizeAdaptationEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }

        public void ExportProfile(string path)
        {
            Completion.Post(delegate
            {
                ExportProfileEventHandler handler = ExportProfileCompleteEvent;
                if (handler != null)
                {
                    handler(this, new ExportProfileEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }
    }
}
