namespace Talredex
{
	using DevComponents.DotNetBar;
	using System.Windows.Forms;

	/// <summary>
	/// This panel is the inner panel of the image toolbar. It won't receive focus.
	/// </summary>
    public class ImageBarPanel : WND_MpItemPanel
	{
		/// <summary>
		/// Sets the control to be unselectable.
		/// </summary>
        public void SetUnSelectable()
        {
            // Without the Selectable style the panel cannot take the focus.
            SetStyle(ControlStyles.Selectable, false);
        }
	}
}
