using System;
using System.Drawing;

namespace PMUI
{
	/// <summary>
	/// The series-group unit of the text view: the icon unit's labels without the thumbnail.
	/// </summary>
	public class PMUI_SeriesGroupTextUnit : PMUI_SeriesGroupIconUnit
	{
		public PMUI_SeriesGroupTextUnit()
		{
			m_eViewMode = COMMON.VIEW_TYPE.Text;
		}

		protected override Bitmap get_group_icon_as_bitmap()
		{
			return null;
		}
	}
}
