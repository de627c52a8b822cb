/*
 * Batch-sign document creation side, BACKEND or FRONTEND; BACKEND is the default.
 */
namespace REPEDIT
{
    public enum enBatchSignDocumentCreationType
    {
        BACKEND,
        FRONTEND
    }
}
