using System;
using System.Windows.Forms;

namespace PMUI
{
	/// <summary>
	/// The one-column table that stacks the study rows of the series view (and is lent to the strip
	/// views); it tells whether its vertical scroll bar is showing.
	/// </summary>
	public class PMUI_TableLayoutPanel : TableLayoutPanel
	{
		public PMUI_TableLayoutPanel()
		{
			this.DoubleBuffered = true;
		}

		public bool HasVScroll()
		{
			return this.VerticalScroll.Visible;
		}
	}
}
