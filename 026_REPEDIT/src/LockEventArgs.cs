/*
 * Event data telling a lock handler whether the session is active.
 */
using System;

namespace REPEDIT
{
    public class LockEventArgs : EventArgs
    {
        public LockEventArgs(bool activeSession)
        {
            this.ActiveSession = activeSession;
        }

        public bool ActiveSession { get; set; }
    }
}
