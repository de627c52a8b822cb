/*
 * Contract for controls that are locked and unlocked around login sessions.
 */
using UPLib;
using AWINLib;

namespace Talredex
{
    public interface ILoginGuardedControl
    {
        void LoginLock();
        void LoginUnlock(bool activeSession = false);
    }
}
