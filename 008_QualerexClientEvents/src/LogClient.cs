/*
 * Forwards sends, flushes and disposal to a LogClientB instance and returns its send result.
 */
using Qualerex.Infra.Tmr.Events;

namespace Qualerex.Client.Events
{
    internal class LogClient : BaseClient
    {
        private LogClientB nativeFileClient = new LogClientB();

        public override bool IsMock()
        {
            return false;
        }
        public override bool Send(string message)
        {
            return this.nativeFileClient.Send(message);
        }
        public override void Dispose()
        {
            // Base Dispose is not called; in BaseClient it does nothing.
            this.nativeFileClient.Dispose();
        }
        public override void Flush()
        {
            this.nativeFileClient.Flush();
        }
    }
}
