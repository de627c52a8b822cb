using System;
using System.IO.Compression;

namespace PACS.SessionManager.Common
{
    /// <summary>
    /// Wraps a task so callbacks can be attached for success, failure, cancellation and a final
    /// step that runs in every case.
    /// </summary>
    public class TaskPromise
    {
        System.Threading.Tasks.Task _task;

        public static TaskPromise Create(System.Threading.Tasks.Task task)
        {
            return new TaskPromise(task);
        }

        public TaskPromise(System.Threading.Tasks.Task task)
        {
            _task = task;
        }

        public System.Threading.Tasks.Task OnCompleted(Action onSuccess)
        {
            return onCompleted(onSuccess);
        }

        public System.Threading.Tasks.Task OnCompleted(Action onSuccess, Action<Exception>  onFail)
        {
            return onCompleted(onSuccess, onFail);
        }

        public System.Threading.Tasks.Task OnCompleted(Action onSuccess, Action<Exception> onFail, Action continuation)
        {
            return onCompleted(onSuccess, onFail, continuation);
        }

        public System.Threading.Tasks.Task OnCompleted(Action onSuccess, Action<Exception> onFail, Action continuation, Action onCancel )
        {
            return onCompleted(onSuccess, onFail, continuation, onCancel);
        }

        public System.Threading.Tasks.Task Then(Action continuation)
        {
            return onCompleted(null, null, continuation);
        }

        /// <summary>
        /// Each call starts a new Task.Run that awaits the same wrapped task, so several callback
        /// sets can be attached to one task independently.
        /// </summary>
        private System.Threading.Tasks.Task onCompleted(Action onSuccess = null, Action<Exception> onFail = null, Action continuation = null, Action onCancel = null)
        {
            return System.Threading.Tasks.Task.Run(async () => {
                try
                {
                    await _task;
                    if (onSuccess != null)
                        onSuccess();
                }
                catch (Exception e)
                {
                    // A cancelled task throws on await, so cancellation lands here; without an
                    // onCancel callback it is reported to onFail like any other exception.
                    if (_task.IsCanceled && onCancel != null)
                    {
                        onCancel();
                    }
                    else if (onFail != null)
                    {
                        onFail(e);
                    }
                }
                finally
                {
                    // Runs after success, failure or cancellation, and also after a callback that
                    // itself threw.
                    if (continuation != null)
                        continuation();
                }
            });
        }
    }
}
