/*
 * Holds a pointer to a native LogClient and releases it through kd, whether the caller uses
 * ReleaseClient, Dispose() or Dispose(bool); Flush() forwards to Flush(0).
 */
namespace Qualerex.Infra.Tmr.Events
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class LogClientB : IDisposable
    {
        /// <summary>
        /// Raw pointer to the 0x70-byte native LogClient; the garbage collector does not track what
        /// it points to.
        /// </summary>
        protected unsafe LogClient* m_file_client;

        private void ReleaseClient()
        {
            this.kd();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Flush() => 
            this.Flush(0);

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Both branches call kd, so the value of the disposing flag does not change what gets
            // released.
            if (A_0)
            {
                this.kd();
            }
            else
            {
                this.kd();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization because the release has already run in Dispose(true).
            GC.SuppressFinalize(this);
        }
    }
}
