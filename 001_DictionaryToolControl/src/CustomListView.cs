using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DictionaryToolControl
{
    /// <summary>
    /// List view that holds back left-button-down messages so a click on an item takes effect only
    /// on release over that same item. Under Mono the items are an inner control of the list that
    /// gets their button messages: the message filter holds those back here as the list's own, and
    /// hands them on to it.
    /// </summary>
    public class CustomListView : ListViewEx, IMessageFilter
    {
        public event MouseEventHandler MouseDown;
        private IList<Message> messages = new List<Message>();
        private Message delayedMessage;
        private bool callBase;
        private bool record;
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        private Control inner;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        public bool PreFilterMessage(ref Message m)
        {
            Control c = Control.FromHandle(m.HWnd);
            if (c == null || c.Parent != this || (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_LBUTTONUP))
                return false;
            inner = c;
            WndProc(ref m);
            return true;
        }

        private void pass(ref Message m)
        {
            if (m.HWnd == Handle)
                base.WndProc(ref m);
            else
                inner.WindowTarget.OnMessage(ref m);
        }

        /// <summary>
        /// No item for a point outside the list, as .NET answers (Mono throws there).
        /// </summary>
        public new ListViewHitTestInfo HitTest(int x, int y)
        {
            return ClientRectangle.Contains(x, y) ? base.HitTest(x, y) : new ListViewHitTestInfo(null, null, ListViewHitTestLocations.None);
        }

        protected override void WndProc(ref Message m)
        {
            int lparam = (int)m.LParam.ToInt64();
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
                            pass(ref delayedMessage);
                        }
                        // An inner control is not handed a release whose press it never got.
                        else if (m.HWnd != Handle && delayedClickIndex >= 0)
                            break;
                        delayedClickIndex = -1;
                        pass(ref m);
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
                    pass(ref delayedMessage);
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
