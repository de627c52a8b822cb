using System.Windows.Forms;

namespace Talredex
{
	/// <summary>
	/// Horizontal scrollbar whose public Maximum is the highest reachable Value rather than the raw
	/// upper bound.
	/// </summary>
	public class WND_BaseHScrollBar : DevComponents.DotNetBar.ScrollBar.HScrollBarAdv
	{
		public new int LargeChange
		{
			get
			{
				return base.LargeChange;
			}
			set
			{
				// The public Maximum is read before LargeChange changes and written back
				// afterwards, so the reachable maximum stays the same.
				int nMaximum = Maximum;

				base.LargeChange = value;
				Maximum = nMaximum;
			}
		}
		public new int Maximum
		{
			get
			{
				// With base Minimum 0, base Maximum 109 and LargeChange 10, this returns 100.
				return base.Maximum - LargeChange + 1;
			}
			set
			{
				base.Maximum = value + LargeChange - 1;
			}
		}
        public int Range
        {
            get
            {
                    return Maximum - base.Minimum;
            }
        }
		public WND_BaseHScrollBar()
		{
			// Rewrites the base value through the new setter so the reachable maximum starts equal
			// to the base default.
			Maximum = base.Maximum;
		}
	}
}
