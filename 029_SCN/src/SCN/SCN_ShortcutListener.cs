/*
 * Relays each shortcut event's key and its Shift, Ctrl and Alt flags to a button-press imitation
 * object held by a raw pointer.
 */
using System;
using PMUI;
using PM;
using MINFRA;
using WNDM;
using SCN;

namespace SCN
{
    class SCN_ShortcutListener : IDisposable
    {
        /// <summary>
        /// This is not checked for null. It must stay valid while the handler is subscribed, and
        /// Dispose never frees it.
        /// </summary>
        protected unsafe SCN_ButtonPressImitation* m_pButtonPressImitation;

        public unsafe SCN_ShortcutListener(SCN_ButtonPressImitation* pButtonPressImitation)
        {
            m_pButtonPressImitation = pButtonPressImitation;
        }

        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// The source-and-args signature lets this method be subscribed directly as an event
        /// handler.
        /// </summary>
        public unsafe void ShortcutEventListener(object source, Talredex.Wnd_ShortcutEventArgs eventArgs)
        {
            m_pButtonPressImitation->NotifyPressEvent(eventArgs.KeyPressed, eventArgs.ShiftPressed, eventArgs.CtrlPressed, eventArgs.AltPressed);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources
                ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            // Only this path runs the managed cleanup, which releases nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
