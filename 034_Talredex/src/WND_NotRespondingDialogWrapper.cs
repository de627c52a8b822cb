/*
 * Wraps a single WND_NotRespondingDialog, created with the wrapper, and shows it modally on its
 * own thread so the caller keeps running. Events and the enable and close calls forward to that
 * same dialog object on every use.
 */
using UPLib;
using System.Threading;

namespace Talredex
{
    public class WND_NotRespondingDialogWrapper
    {
        WND_NotRespondingDialog dialog = new WND_NotRespondingDialog();

        public event WND_NotRespondingDialog.WaitPressedHandler WaitPressed
        {
            add { dialog.WaitPressed += value; }
            remove { dialog.WaitPressed -= value; }
        }

        public event WND_NotRespondingDialog.ClosePressedHandler ClosePressed
        {
            add { dialog.ClosePressed += value; }
            remove { dialog.ClosePressed -= value; }
        }

        public void Show(MONITOR_RESOLUTION resolution)
        {
            dialog.SetResolution(resolution);

            // ShowDialog blocks, so it runs on a new unjoined thread and Show returns immediately.
            Thread th = new Thread(new ParameterizedThreadStart(display_dialog));
            th.Start(dialog);
        }

        public void Close()
        {
            dialog.CloseDialog();
        }

        public void SetWaitEnabled(bool isWaitEnabled)
        {
            dialog.SetWaitEnabled(isWaitEnabled);
        }

        private static void display_dialog(object data)
        {
            WND_NotRespondingDialog dialog = (WND_NotRespondingDialog)data;
            dialog.ShowDialog();
        }
    }
}
