/*
 * Item panel that can be taken out of focus handling: SetUnSelectable clears the Selectable
 * control style so the panel is not selectable.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Talredex
{
    public class ScrollPinItemPanel : WND_MpItemPanel
    {
        public ScrollPinItemPanel() 
            : base()
        {
            this.Text = "ScrollPinItemPanel";
        }

        public void SetUnSelectable()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        }
    }
}
