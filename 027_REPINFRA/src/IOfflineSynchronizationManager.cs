/*
 * A synchronization manager variant whose only addition is a write-only folder path.
 */
namespace REPINFRA
{
    public interface IOfflineSynchronizationManager : ISynchronizationManager
    {
        string FolderPath {set;}
    }
}
