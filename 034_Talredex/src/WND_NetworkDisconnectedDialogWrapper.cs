/*
 * Wraps a single WND_NetworkDisconnectedDialog, created with the wrapper, so callers can show it
 * modally without blocking their own thread. Event subscriptions and the enable, close and status
 * calls all forward to that one dialog object, so repeated Show calls reuse it rather than
 * creating a new one.
 */
using UPLib;
using System.Threading;

namespace Talredex
{
    public class WND_NetworkDisconnectedDialogWrapper
    {
        WND_NetworkDisconnectedDialog dialog = new WND_NetworkDisconnectedDialog();

        public event WND_NetworkDisconnectedDialog.AbortPressedHandler AbortPressed
        {
            add { dialog.AbortPressed += value; }
            remove { dialog.AbortPressed -= value; }
        }

        public event WND_NetworkDisconnectedDialog.CancelPressedHandler CancelPressed
        {
            add { dialog.CancelPressed += value; }
            remove { dialog.CancelPressed -= value; }
        }

        public void Show(MONITOR_RESOLUTION resolution)
        {
            dialog.SetResolution(resolution);

            // A new thread runs the blocking ShowDialog, so Show returns at once. The thread
            // object is not kept, so Show offers no way to wait for it.
            Thread th = new Thread(new ParameterizedThreadStart(display_dialog));
            th.Start(dialog);               
        }

        public void Close()
        {
            dialog.CloseDialog();
        }

        public void SetAbortEnabled(bool isAbortEnabled)
        {
            dialog.SetAbortEnabled(isAbortEnabled);
        }

        public void SetCancelEnabled(bool isCancelEnabled)
        {
            dialog.SetCancelEnabled(isCancelEnabled);
        }

        public bool IsFormShowEnded()
        {
            return dialog.IsFormShowEnded();
        }

        /// <summary>
        /// This is static because the dialog arrives as the thread's start argument, and the cast
        /// expects exactly the object Show passed.
        /// </summary>
        private static void display_dialog(object data)
        {
            WND_NetworkDisconnectedDialog dialog = (WND_NetworkDisconnectedDialog)data;
            dialog.ShowDialog();
        }
    }
}
