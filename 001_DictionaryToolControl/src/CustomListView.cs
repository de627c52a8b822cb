using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DictionaryToolControl
{
    /// <summary>
    /// List view that holds back left-button-down messages so a click on an item takes effect only
    /// on release over that same item.
    /// </summary>
    public class CustomListView : ListViewEx
    {
        public event MouseEventHandler MouseDown;
        private IList<Message> messages = new List<Message>();
        private Message delayedMessage;
        private bool callBase;
        private bool record;
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        protected override void WndProc(ref Message m)
        {
            int lparam = m.LParam.ToInt32();
            // High word is y. Shifting left then right sign-extends the low word, so x stays
            // negative left of the client area.
            int y = lparam >> (int)0x10;
            int x = (lparam << 0x10) >> 0x10;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    // The message is kept rather than passed on, so the native control does not
                    // change the selection yet.
                    delayedMessage = m;
                    OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                    if(ContextMenuStrip != null){
                        ContextMenuStrip.Hide();
                    }
                    break;
                case WM_LBUTTONUP:
                    {
                        ListViewItem item = HitTest(x, y).Item;
                        if (item != null && delayedClickIndex >= 0 && item.Index == delayedClickIndex)
                        {
                            // Makes the resulting OnMouseDown go straight to base instead of
                            // deferring again.
                            callBase = true;
                            base.WndProc(ref delayedMessage);
                        }
                        delayedClickIndex = -1;
                        base.WndProc(ref m);
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private int delayedClickIndex = -1;
        protected override void OnMouseDown(MouseEventArgs e){

            // Set just before a held message is replayed, so this call is the replay and is not
            // deferred or re-raised.
            if (callBase)
            {
                callBase = false;
                base.OnMouseDown(e);
            }
            else
            {
                delayedClickIndex = -1;

                ListViewItem item = HitTest(e.X, e.Y).Item;
                // A click on empty space is replayed immediately, because it has no item to match
                // on release.
                if (item == null)
                {
                    callBase = true;
                    base.WndProc(ref delayedMessage);
                }
                else
                {
                    delayedClickIndex = item.Index;
                }

                if (MouseDown != null)
                {
                    MouseDown(this, e);
                }
            }
        }

    }
}
