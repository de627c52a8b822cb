/*
 * Wraps a Task<T> in a callback-style promise. A task, a TaskCompletionSource or a resolve/reject
 * function supplies the underlying task, and the OnCompleted and Then overloads attach handlers to
 * it. Each handler call starts its own Task.Run that awaits the same task, so handlers run on
 * thread-pool threads and can be attached more than once.
 */
using System;
using System.Threading.Tasks;

namespace PACS.SessionManager.Common
{
    public class TaskPromise<T>
    {
        private Task<T> _task;

        public static TaskPromise<T> Create(Task<T> task)
        {
            return new TaskPromise<T>(task);
        }
        public static TaskPromise<T> Create(TaskCompletionSource<T> tcs)
        {
            return new TaskPromise<T>(tcs.Task);
        }
        public static TaskPromise<T> Create(Func<Action<T>, Action<Exception>, Task> action)
        {
            var _tcs = new TaskCompletionSource<T>();
            async Task _action()
            {
                // Only calls to resolve or reject settle the promise, and the first one wins
                // because both use TrySet.
                Action<T> resolve = (result) => _tcs.TrySetResult(result);
                Action<Exception> reject = (ex) => _tcs.TrySetException(ex);
                await action(resolve, reject);
            }
            Task.Run(_action);
            return Create(_tcs);
        }

        public TaskPromise(Task<T> task)
        {
            _task = task;
        }

        public Task OnCompleted(Action<T> onSuccess)
        {
            return onCompleted(onSuccess);
        }

        public Task OnCompleted(Action<T> onSuccess, Action<Exception> onFail)
        {
            return onCompleted(onSuccess, onFail);
        }

        public Task OnCompleted(Action<T> onSuccess, Action<Exception> onFail, Action continuation)
        {
            return onCompleted(onSuccess, onFail, continuation);
        }

        public Task OnCompleted(Action<T> onSuccess, Action<Exception> onFail, Action continuation, Action onCancel)
        {
            return onCompleted(onSuccess, onFail, continuation, onCancel);
        }

        public Task Then(Action continuation)
        {
            return onCompleted(null, null, continuation);
        }

        private Task onCompleted(Action<T> onSuccess = null, Action<Exception> onFail = null, Action continuation = null, Action onCancel = null)
        {
            return Task.Run(async () =>
            {
                try
                {
                    // An exception thrown by onSuccess is caught below and passed to onFail just
                    // like a failure of the task.
                    var result = await _task;
                    if (onSuccess != null)
                    {
                        onSuccess(result);
                    }
                }
                catch (Exception ex)
                {
                    // For a canceled task, awaiting throws TaskCanceledException; onCancel
                    // replaces onFail when it is given, otherwise onFail receives that exception.
                    if (_task.IsCanceled && onCancel != null)
                    {
                        onCancel();
                        return;
                    }

                    if (onFail != null)
                    {
                        onFail(ex);
                    }
                }
                finally
                {
                    // Runs after success, failure or cancellation, even after the early return; an
                    // exception from onFail still runs this and then faults the returned task.
                    if (continuation != null)
                    {
                        continuation();
                    }
                }
            });
        }
    }

}
