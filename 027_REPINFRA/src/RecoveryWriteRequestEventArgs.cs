/*
 * Carries RawData for a recovery write under the fixed "reporting.recovery.write.request" event
 * id.
 */
using Infra;

namespace REPINFRA
{
    public class RecoveryWriteRequestEventArgs : BaseEventArgs
    {
        public RawData RecoveryData { get; private set; }

        public RecoveryWriteRequestEventArgs(RawData data)
            : base("reporting.recovery.write.request")
        {
            this.RecoveryData = data;
        }
    }
}
