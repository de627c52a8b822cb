using System;
using System.Threading;
using WLLib;
using Infra;

namespace REPEDIT
{
    /// <summary>
    /// Batch sign for the editor application: when the workflow signs while the editor is in
    /// batch mode, the reports of the worklist selection are signed by the workflow itself; this
    /// helper takes the selection (locking it for the user) and tells the editor through the
    /// completion callback whether the transition may go on.
    /// </summary>
    public partial class BatchSignHelper
    {
        /// <summary>The outcome of a batch sign, passed to the completion callback.</summary>
        public class CompletionArgs : EventArgs
        {
            public bool success;
            public int studyCount;

            public CompletionArgs(bool bSuccess, int iStudyCount)
            {
                success = bSuccess;
                studyCount = iStudyCount;
            }
        }

        private readonly WL_IContext m_worklistContext;
        private readonly REPSTOR.ReportStorage m_storage;
        private readonly SECMCOMLib.IComSecurityManager m_secm;
        private readonly EventHandler m_completionCallback;

        public BatchSignHelper(WL_IContext worklistContext, REPSTOR.ReportStorage storage, SECMCOMLib.IComSecurityManager secm, EventHandler completionCallback)
        {
            m_worklistContext = worklistContext;
            m_storage = storage;
            m_secm = secm;
            m_completionCallback = completionCallback;
        }

        /// <summary>
        /// Starts the batch sign of the worklist selection. False when there is nothing to sign;
        /// otherwise the result comes later through the completion callback (on the caller's
        /// synchronization context when it has one).
        /// </summary>
        public bool Sign()
        {
            if (m_worklistContext == null || m_worklistContext.StudyCount < 1)
            {
                Log.Debug(PackageID.REPEDIT, "BatchSignHelper.Sign: no worklist selection");
                return false;
            }

            int studyCount = m_worklistContext.StudyCount;
            string lockedBy;
            IntPtr updatedTags;
            WL_Response response = m_worklistContext.LockContext(out lockedBy, out updatedTags);
            bool success = (response == WL_Response.WL_RESPONSE_SUCCESS);
            if (!success)
            {
                Log.Warning(PackageID.REPEDIT, string.Format("BatchSignHelper.Sign: selection locked ({0}) by {1}", response, lockedBy));
            }

            CompletionArgs args = new CompletionArgs(success, studyCount);
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
            {
                context.Post(delegate { Complete(args); }, null);
            }
            else
            {
                Complete(args);
            }
            return true;
        }

        private void Complete(CompletionArgs args)
        {
            if (args.success)
            {
                m_worklistContext.UnlockContext();
            }
            if (m_completionCallback != null)
            {
                m_completionCallback(this, args);
            }
        }
    }
}
