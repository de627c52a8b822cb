/*
 * A lazily created singleton that holds a set of registered login-guarded controls and broadcasts
 * lock and unlock calls to each one. Because it is a HashSet, registering the same control twice
 * keeps a single entry, so that control receives each broadcast only once.
 */
using UPLib;
using System.Collections.Generic;

namespace Talredex
{
    public class Wnd_LoginGuard
    {
        private static Wnd_LoginGuard m_Instance;
        HashSet<ILoginGuardedControl> m_LoginGuardedControls;

        public static Wnd_LoginGuard Instance()
        {
            if (m_Instance == null)
            {
                m_Instance = new Wnd_LoginGuard();
            }

            return m_Instance;
        }

        private Wnd_LoginGuard()
        {
            m_LoginGuardedControls = new HashSet<ILoginGuardedControl>();
        }

        public void Register(ILoginGuardedControl control)
        {
            m_LoginGuardedControls.Add(control);
        }

        public void UnRegister(ILoginGuardedControl control)
        {
            m_LoginGuardedControls.Remove(control);
        }

        public void LoginLock()
        {
            // This iterates the live set, so a control that registers or unregisters from inside
            // its LoginLock makes the foreach throw.
            foreach (var loginGuardedControl in m_LoginGuardedControls)
            {
                loginGuardedControl.LoginLock();
            }
        }

        /// <summary>
        /// activeSession defaults to false and is passed unchanged to every registered control.
        /// </summary>
        public void LoginUnlock(bool activeSession = false)
        {
            foreach (var loginGuardedControl in m_LoginGuardedControls)
            {
                loginGuardedControl.LoginUnlock(activeSession);
            }
        }
    }
}
