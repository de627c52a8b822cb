/*
 * Holds the transition identifier and the worklist context wrapper for a batch sign operation; the
 * constructor sets both, and both stay publicly settable afterwards.
 */
using Infra;

namespace REPEDIT
{
    public class BatchSignParameters
    {
        #region Properties
        public TransitionID TransitionId { get; set; }
        public REPCORE.WorklistContextWrapper WorklistContextWrapper { get; set; }
        #endregion

        #region Construction
        public BatchSignParameters(TransitionID transitionId, REPCORE.WorklistContextWrapper worklistContextWrapper)
        {
            TransitionId = transitionId;
            WorklistContextWrapper = worklistContextWrapper;
        }
        #endregion
    }
}
