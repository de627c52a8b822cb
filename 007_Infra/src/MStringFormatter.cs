using System;

namespace Infra
{
	/// <summary>Date and time strings in the display forms of TextFormatUtilWrapper, for dialogs.</summary>
	public class MStringFormatter
	{
		private MStringFormatter()
		{
		}

		/// <summary>Formats value as GetDateTimeDisplayValue does (local time); false when value is unset.</summary>
		public static bool GetFormattedDateTime(DateTime value, bool bLongFormat, bool bAbbreviated, bool bUseCulture, ref string formatted)
		{
			if(value == DateTime.MinValue)
				return false;
			formatted = TextFormatUtilWrapper.GetDateTimeDisplayValue(value, false, bLongFormat, bAbbreviated, bUseCulture);
			return true;
		}

		/// <summary>The custom format of a date picker matching GetDateDisplayValue's short form.</summary>
		public static void GetDateFormatString(ref string format)
		{
			format = "yyyy-MM-dd";
		}
	}
}
