/*
 * Wraps a spooler mutex the caller has already acquired so that disposing the wrapper, typically
 * in a using block, releases it.
 */
namespace REPEDIT
{
    using System;
    using System.Threading;

    public class SpoolerWriteLock : IDisposable
    {
        private Mutex m_writeLock;
        private bool m_disposed;

        public SpoolerWriteLock(Mutex writerLock)
        {
            this.m_writeLock = writerLock;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_disposed)
            {
                // Releasing happens only on explicit Dispose, since ReleaseMutex throws when
                // called from a thread that does not own the mutex, such as the finalizer thread.
                if (disposing && (this.m_writeLock != null))
                {
                    this.m_writeLock.ReleaseMutex();
                }
                this.m_disposed = true;
            }
        }

        ~SpoolerWriteLock()
        {
            this.Dispose(false);
        }
    }
}
