/*
 * Vertical DotNetBar scrollbar whose RaiseScroll exposes the protected OnScroll, so owners can
 * fire Scroll events from code.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Talredex
{
    public class Wnd_Scrollbar : VScrollBarAdv
    {
        public Wnd_Scrollbar()
        {
            this.Text = "Wnd_Scrollbar";
        }

        public void RaiseScroll(ScrollEventArgs se)
        {
            OnScroll(se);
        }
    }
}
