namespace REPEDIT
{
    /// <summary>
    /// Wrapper class on BackgroundWorker to add extra functionality to be used in the UI of REPEDIT.
    /// Offering two features :
    /// 1. cancel the routines in the fashion the backgroundworker works and not with cancel variable
    /// 2. allow the user to aborty Request to cancel.
    /// 3. Show the "Operation cancelled" window while le worker is still working.
    /// </summary>
    public class BatchSignBackgroundWorker : System.ComponentModel.BackgroundWorker
    {
        #region Private Members
        /// <summary>
        /// This flag is separate from the base CancellationPending, so a request can be withdrawn
        /// before it turns into a real cancellation.
        /// </summary>
        private bool m_bRequestCancellationPending;
        /// <summary>
        /// This attribute was added because when the user clicks on cancel, we display unmanaged code - that is releated to other thread.
        /// This causes an error that says the user is not the same user that created the unmanaged thread.
        /// So we need to handle it in the current thread.
        /// Using:
        /// Thread = System.Threading.Thread.CurrentThread;
        /// Dispatcher newDispatcher = Dispatcher.FromThread(m_Thread);
        /// Won't work since there is no dispatcher in this thread.
        /// </summary>
        private System.Windows.Threading.Dispatcher m_CurrentDispatcher;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BatchSignBackgroundWorker"/> class.
        /// </summary>
        public BatchSignBackgroundWorker()
        {
            // The dispatcher of the constructing thread is captured, so construct this on the UI
            // thread that must show the cancellation message.
            m_CurrentDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// Gets a value indicating whether [request cancellation pending].
        /// </summary>
        /// <value>
        /// <c>true</c> if [request cancellation pending]; otherwise, <c>false</c>.
        /// </value>
        public bool RequestCancellationPending
        {
            get { return m_bRequestCancellationPending; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [show request cancellation message event].
        /// </summary>
        public event System.EventHandler ShowRequestCancellationMessageEvent;

        #endregion
        #region Public methods
        /// <summary>
        /// Requests the cancel async.
        /// </summary>
        public void RequestCancelAsync()
        {
            // When the worker does not support cancellation, requests are ignored and the flag
            // stays false.
            if (this.WorkerSupportsCancellation == true)
            {
                m_bRequestCancellationPending = true;
            }

        }
        /// <summary>
        /// Aborts the request cancel async.
        /// </summary>
        public void AbortRequestCancelAsync()
        {
            // Only clears the pending request; it has no effect on a cancellation already passed
            // to the base worker.
            if (this.WorkerSupportsCancellation == true)
            {
                m_bRequestCancellationPending = false;
            }
        }
        /// <summary>
        /// Shows the request cancellation message.
        /// </summary>
        public void ShowRequestCancellationMessage()
        {
            if (this.WorkerSupportsCancellation == true && this.ShowRequestCancellationMessageEvent != null)
            {
                // Invoke blocks the calling worker thread until the handler has finished on the
                // captured thread; the event args are passed as null.
                this.m_CurrentDispatcher.Invoke(this.ShowRequestCancellationMessageEvent, new object[] { this, null });
            }

        }

        /// <summary>
        /// Cancel the worker
        /// </summary>
        public new void CancelAsync()
        {
            // The pending request is cleared first so that it does not linger once a real
            // cancellation has been issued. This method hides the base one, so callers holding a
            // plain BackgroundWorker reference skip this step.
            this.AbortRequestCancelAsync();
            base.CancelAsync();
        }
        #endregion
    }
}
