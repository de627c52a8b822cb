using System;
using System.Globalization;

namespace Infra
{
	/// <summary>
	/// Display forms of tag values (dates, times, names, sex, addresses, telephone numbers) as the
	/// report views and title templates show them.
	/// </summary>
	public class TextFormatUtilWrapper
	{
		public enum NameComponent
		{
			LAST,
			FIRST,
			MIDDLE,
			PREFIX,
			SUFFIX,
		}

		public enum AddressComponent
		{
			CITY,
			REGION_OF_RESIDENCE,
			REGION_OF_RESIDENCE_LOWERCASE,
			COUNTRY_OF_RESIDENCE,
			COUNTRY_OF_RESIDENCE_LOWERCASE,
		}

		private TextFormatUtilWrapper()
		{
		}

		public static string GetUnknown()
		{
			return "Unknown";
		}

		/// <summary>
		/// bLongFormat picks the long date; bAbbreviated gives day, short month name and year;
		/// bUseCulture the culture's own pattern, else yyyy-MM-dd.
		/// </summary>
		public static string GetDateDisplayValue(DateTime value, bool bLongFormat, bool bAbbreviated, bool bUseCulture)
		{
			if(bLongFormat)
				return value.ToString("D", CultureInfo.CurrentCulture);
			if(bAbbreviated)
				return value.ToString("dd-MMM-yyyy", CultureInfo.CurrentCulture);
			return bUseCulture ? value.ToString("d", CultureInfo.CurrentCulture) : value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		public static string GetTimeDisplayValue(DateTime value, bool bLongFormat, bool bUseCulture)
		{
			CultureInfo culture = bUseCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture;
			return value.ToString(bLongFormat ? "T" : "t", culture);
		}

		/// <summary>bUtc converts a UTC value to local time first.</summary>
		public static string GetDateTimeDisplayValue(DateTime value, bool bUtc, bool bLongFormat, bool bAbbreviated, bool bUseCulture)
		{
			if(bUtc)
				value = value.ToLocalTime();
			return GetDateDisplayValue(value, bLongFormat, bAbbreviated, bUseCulture) + " " + GetTimeDisplayValue(value, bLongFormat, bUseCulture);
		}

		/// <summary>M, F and O as words; anything else as it is.</summary>
		public static string GetSexDisplayValue(string sex)
		{
			switch((sex ?? "").Trim().ToUpperInvariant())
			{
				case "M": return "Male";
				case "F": return "Female";
				case "O": return "Other";
				default: return sex;
			}
		}

		/// <summary>A name component, trimmed; patients' and others' names show alike.</summary>
		public static string GetNameDisplayValue(string value, NameComponent component, bool bIsPatientName)
		{
			return (value ?? "").Trim();
		}

		public static string GetAddressDisplayValue(string value, AddressComponent component)
		{
			string address = (value ?? "").Trim();
			if(component == AddressComponent.REGION_OF_RESIDENCE_LOWERCASE || component == AddressComponent.COUNTRY_OF_RESIDENCE_LOWERCASE)
				return address.ToLower(CultureInfo.CurrentCulture);
			return address;
		}

		public static string GetTelephoneDisplayValue(string value)
		{
			return (value ?? "").Trim();
		}

		/// <summary>
		/// A tag of msg in display form: dates, times and person names formatted, other values as
		/// they are.
		/// </summary>
		public static string GetTagDisplayValue(IOD_MsgWrapper msg, string tagName, bool bLongFormat)
		{
			string value = msg.GetTag(tagName);
			if(value.Length == 0)
				return value;
			if(msg.IsPNTag(tagName))
			{
				Dicom_PNWrapper pn = msg.GetTagWithPN(tagName);
				return (pn.GivenName + " " + pn.FamilyName).Trim();
			}
			string converted = value;
			string format = msg.IsDateTag(tagName) ? (bLongFormat ? "D" : "d") : msg.IsTimeTag(tagName) ? (bLongFormat ? "T" : "t") : msg.IsDateTimeTag(tagName) ? (bLongFormat ? "F" : "g") : null;
			if(format != null && TextReplaceUtil.ConvertTag(tagName, format, msg, ref converted) == Status.SUCCESS)
				return converted;
			return value;
		}
	}
}
