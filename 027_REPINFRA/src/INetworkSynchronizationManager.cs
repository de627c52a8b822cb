/*
 * Extends the synchronization manager with adaptation-data sync, profile export to a path and
 * accuracy-training upload. Each of these operations has a completion or progress event named
 * after it.
 */
namespace REPINFRA
{
    public interface INetworkSynchronizationManager : ISynchronizationManager
    {
        void SynchronizeAdaptationData();
        void ExportProfile(string path);
        void UploadAccuracyTraining();
        
        event SynchronizeAdaptationEventHandler SynchronizeAdaptationCompleteEvent;
        event ExportProfileEventHandler ExportProfileCompleteEvent;
        /// <summary>
        /// Progress of UploadAccuracyTraining.
        /// </summary>
        event UploadAccuracyTrainingProgressEventHandler OnUploadAccuracyTrainingProgressChanged;
    }
}
