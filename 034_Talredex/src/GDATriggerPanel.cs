namespace Talredex
{
    using System.Windows.Forms;

    //
    // GDATriggerPanel
    //
    // the item panel holding the GDA strip trigger button
    //
    public class GDATriggerPanel : WND_MpItemPanel
    {
        public GDATriggerPanel()
        {
        }

        public void SetUnSelectable()
        {
            // Stops the panel from taking keyboard focus when it is clicked or tabbed to.
            base.SetStyle(ControlStyles.Selectable, false);
        }
    }
}
