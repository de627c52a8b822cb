// The native half of MUtil_Formatter (the Util_Formatter engine of the absent native Util library): the long
// overloads and the MUtil_Formatterpinvoke functions, with their settings read from the configuration tree under
// imaginet\system\applications\default\display_formats (settings/cfg/system.xml).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Qualerex.pacs.cfgbrg;

namespace Qualerex.Infra.Util
{
    /// <summary>
    /// Mirrors the global FORMAT_STATUS member for member and value for value.
    /// </summary>
    public enum FORMAT_STATUS_B
    {
        FORMAT_DISABLED = 0,
        FORMAT_ENABLED = 1,
        FORMAT_AS_IS = 2
    }

    /// <summary>
    /// SexCode maps MALE, FEMALE and OTHER to M, F and O, and everything else, UNKNOWN included, to
    /// U, which FormatSexOrGender turns into the unknown text.
    /// </summary>
    public enum PATIENT_SEX_AND_GENDER_B
    {
        MALE,
        FEMALE,
        OTHER,
        UNKNOWN
    }

    public partial class MUtil_Formatter
    {
        internal const string DISPLAY_FORMATS = @"imaginet\system\applications\default\display_formats\";

        static string Setting(string path, string default_value)
        {
            // Each call goes to the configuration repository again; nothing is cached in this
            // class, and the default is returned when the key is unset.
            return CFG_REP.GetCfgRepository().GetValue(DISPLAY_FORMATS + path, default_value);
        }

        static int IntSetting(string path, int default_value)
        {
            // Integer form of Setting, used for the 0/1 switches and the status values compared
            // below.
            return CFG_REP.GetCfgRepository().GetIntegerValue(DISPLAY_FORMATS + path, default_value);
        }

        /// <summary>The locale the text is formatted for: the configured one when override_locale is set, else the one given, else the current culture.</summary>
        static CultureInfo Culture(string locale)
        {
            // override_locale must be exactly 1. When it is, the configured locale wins and the
            // given locale is only its default, so an unset locale key keeps the caller's value.
            if (IntSetting("override_locale", 0) == 1)
                locale = Setting("locale", locale);
            try
            {
                // A null or empty name means the current culture. An unknown name makes
                // GetCultureInfo throw CultureNotFoundException, which is caught below, so a bad
                // locale falls back to the current culture instead of failing the format.
                return string.IsNullOrEmpty(locale) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(locale);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.CurrentCulture;
            }
        }

        static bool Enabled(FORMAT_STATUS status)
        {
            // Both gates must pass. The global format_enabled setting must be 1, which is its
            // default, and the field's own status must not be FORMAT_DISABLED, so FORMAT_AS_IS
            // also counts as enabled. When this is false the Format methods return false and leave
            // their ref output untouched.
            return IntSetting("format_enabled", 1) == 1 && status != FORMAT_STATUS.FORMAT_DISABLED;
        }

        /// <summary>format takes %L (last), %F (first), %M (middle), %S (suffix) and %T (title); empty parts drop out with their separators.</summary>
        unsafe bool FormatPatientName(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name, string format)
        {
            if (!Enabled(MUtil_Formatterpinvoke.check_pn_status(m_formatter)))
                return false;
            if (string.IsNullOrEmpty(format))
                format = Setting(@"patient_name\format", "%L, %F %M");
            // Null parts become empty strings and every part is trimmed, so a missing part
            // substitutes as nothing.
            var parts = new Dictionary<char, string>
            {
                { 'L', (last_name ?? "").Trim() }, { 'F', (first_name ?? "").Trim() }, { 'M', (middle_name ?? "").Trim() },
                { 'S', (suffix ?? "").Trim() }, { 'T', (title ?? "").Trim() },
            };
            // Only %L, %F, %M, %S and %T are replaced, so the dictionary lookup always finds its
            // key; any other % sequence stays in the text as written.
            string name = Regex.Replace(format, "%([LFMST])", m => parts[m.Groups[1].Value[0]]);
            // These clean-up steps remove what empty parts leave behind. With the default format,
            // last name L1, first name F1 and no middle name, substitution gives "L1, F1 ", which
            // the trim below turns into "L1, F1". With no last name it gives ", F1 ", which trims
            // to "F1".
            name = Regex.Replace(name, @"\s+", " ");
            // A run of commas with only spaces between them becomes one comma: with "%L, %S, %F"
            // an empty suffix leaves "L1, , F1", which becomes "L1, F1".
            name = Regex.Replace(name, @"\s*,(\s*,)+", ",");
            // Only spaces and commas are trimmed at the ends; other separators, such as a leading
            // hyphen, stay.
            name = name.Trim(' ', ',');
            if (name.Length == 0)
                name = Setting("unknown", "Unknown");
            ret_patient_name = name;
            return true;
        }

        unsafe bool FormatSexOrGender(string sex_or_gender, ref string ret_sex)
        {
            if (!Enabled(MUtil_Formatterpinvoke.check_sex_status(m_formatter)))
                return false;
            // Only the first character counts, upper-cased, so "female" and "F" both give F. Null
            // or empty input gives an empty code and therefore the unknown text.
            string code = string.IsNullOrEmpty(sex_or_gender) ? "" : sex_or_gender.Trim().Substring(0, 1).ToUpperInvariant();
            if (code != "M" && code != "F" && code != "O")
            {
                ret_sex = Setting("unknown", "Unknown");
                return true;
            }
            // The display text comes from patient_gender\m, \f or \o, and defaults to the code
            // letter itself when that key is unset.
            ret_sex = Setting(@"patient_gender\" + code.ToLowerInvariant(), code);
            return true;
        }

        static string SexCode(PATIENT_SEX_AND_GENDER_B sex_or_gender)
        {
            switch (sex_or_gender)
            {
                case PATIENT_SEX_AND_GENDER_B.MALE: return "M";
                case PATIENT_SEX_AND_GENDER_B.FEMALE: return "F";
                case PATIENT_SEX_AND_GENDER_B.OTHER: return "O";
                default: return "U";
            }
        }

        unsafe bool FormatDate(int year, int month, int day, bool long_format, bool include_day, ref string ret_date, string locale)
        {
            if (!Enabled(MUtil_Formatterpinvoke.check_date_status(m_formatter)))
                return false;
            // The culture comes from Culture, so override_locale can replace the caller's locale
            // here.
            DateTimeFormatInfo dtf = Culture(locale).DateTimeFormat;
            string pattern = long_format ? dtf.LongDatePattern : dtf.ShortDatePattern;
            // When the day name is wanted and the pattern has none, one is put in front. A short
            // pattern such as M/d/yyyy becomes ddd M/d/yyyy, and a long pattern gets dddd followed
            // by a comma. A pattern that already contains ddd, dddd included, is left alone.
            if (include_day && !pattern.Contains("ddd"))
                pattern = (long_format ? "dddd, " : "ddd ") + pattern;
            // An impossible date, such as month 13 or day 0, makes the DateTime constructor throw
            // ArgumentOutOfRangeException to the caller. Valid dates use the culture's own names
            // and separators.
            ret_date = new DateTime(year, month, day).ToString(pattern, dtf);
            return true;
        }

        unsafe bool FormatTime(int hour, int minute, int second, bool long_format, ref string ret_time, string locale)
        {
            if (!Enabled(MUtil_Formatterpinvoke.check_time_status(m_formatter)))
                return false;
            DateTimeFormatInfo dtf = Culture(locale).DateTimeFormat;
            // The date part is fixed at the first day of year 1 and only the culture's time
            // pattern is applied. hour must be 0 to 23 and minute and second 0 to 59, or the
            // constructor throws.
            ret_time = new DateTime(1, 1, 1, hour, minute, second).ToString(long_format ? dtf.LongTimePattern : dtf.ShortTimePattern, dtf);
            return true;
        }

        /// <summary>The filled parts on one line joined by ", " (cut to max_length_for_horizontally when that is above 0, unless ignore_max_length), or one part a line.</summary>
        unsafe bool FormatPostalAddress(string optional_line1, string optional_line2, string street, string city, string country, string state, string postal_code,
            ref string ret_postal_address, bool horizontally, int max_length_for_horizontally, bool ignore_max_length)
        {
            if (!Enabled(MUtil_Formatterpinvoke.check_postal_address_status(m_formatter)))
                return false;
            var parts = new List<string>();
            // Parts are collected as line1, line2, street, city, state, postal code, country,
            // which differs from the parameter order where country comes before state. Blank or
            // whitespace-only parts are skipped and the rest are trimmed.
            foreach (string p in new[] { optional_line1, optional_line2, street, city, state, postal_code, country })
                if (!string.IsNullOrWhiteSpace(p))
                    parts.Add(p.Trim());
            // The force_horizontal setting switches to one line even when the caller asked for
            // separate lines.
            if (horizontally || IntSetting(@"postal_address\force_horizontal", 0) == 1)
            {
                string text = string.Join(", ", parts);
                // The cut counts characters and ignores word and comma boundaries. Parts ab and cd
                // join to "ab, cd", and a limit of 4 returns "ab, ". A limit of 0 or less means no
                // cut.
                if (!ignore_max_length && max_length_for_horizontally > 0 && text.Length > max_length_for_horizontally)
                    text = text.Substring(0, max_length_for_horizontally);
                ret_postal_address = text;
            }
            else
            {
                // The vertical layout puts CR LF between parts and applies no length limit.
                ret_postal_address = string.Join("\r\n", parts);
            }
            return true;
        }

        /// <summary>
        /// The UTF8 and UTF16 entry points behave the same: both take .NET strings and call the
        /// same private method. MarshalAs U1 makes the Boolean result a one-byte value for native
        /// callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatPatientNameUTF8(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name, string format, string locale)
        {
            return FormatPatientName(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatPatientNameUTF16(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name, string format, string locale)
        {
            return FormatPatientName(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatSexOrGenderUTF8(string sex_or_gender, ref string ret_sex, string locale)
        {
            return FormatSexOrGender(sex_or_gender, ref ret_sex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatSexOrGenderUTF16(string sex_or_gender, ref string ret_sex, string locale)
        {
            return FormatSexOrGender(sex_or_gender, ref ret_sex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatSexOrGenderUTF8(PATIENT_SEX_AND_GENDER_B sex_or_gender, ref string ret_sex, string locale)
        {
            // The enum overloads go through SexCode first, so UNKNOWN and any out-of-range value
            // reach the unknown text through the code U.
            return FormatSexOrGender(SexCode(sex_or_gender), ref ret_sex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatSexOrGenderUTF16(PATIENT_SEX_AND_GENDER_B sex_or_gender, ref string ret_sex, string locale)
        {
            return FormatSexOrGender(SexCode(sex_or_gender), ref ret_sex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatDateUTF8(int year, int month, int day, Boolean long_format, Boolean include_day, ref string ret_date, string locale)
        {
            return FormatDate(year, month, day, long_format, include_day, ref ret_date, locale);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatDateUTF16(int year, int month, int day, Boolean long_format, Boolean include_day, ref string ret_date, string locale)
        {
            return FormatDate(year, month, day, long_format, include_day, ref ret_date, locale);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatTimeUTF8(int hour, int minute, int second, Boolean long_format, ref string ret_time, string locale)
        {
            return FormatTime(hour, minute, second, long_format, ref ret_time, locale);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatTimeUTF16(int hour, int minute, int second, Boolean long_format, ref string ret_time, string locale)
        {
            return FormatTime(hour, minute, second, long_format, ref ret_time, locale);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatTimeUTF8(int hour, int minute, int second, Boolean long_format, ref string ret_time)
        {
            // Without a locale an empty string is passed, which Culture treats as the current
            // culture unless override_locale supplies one.
            return FormatTime(hour, minute, second, long_format, ref ret_time, "");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatTimeUTF16(int hour, int minute, int second, Boolean long_format, ref string ret_time)
        {
            return FormatTime(hour, minute, second, long_format, ref ret_time, "");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatPostalAddressUTF8(string optional_line1, string optional_line2, string street, string city, string country, string state, string postal_code,
            ref string ret_postal_address, Boolean horizontally, int max_length_for_horizontally, Boolean ignore_max_length)
        {
            return FormatPostalAddress(optional_line1, optional_line2, street, city, country, state, postal_code, ref ret_postal_address, horizontally, max_length_for_horizontally, ignore_max_length);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FormatPostalAddressUTF16(string optional_line1, string optional_line2, string street, string city, string country, string state, string postal_code,
            ref string ret_postal_address, Boolean horizontally, int max_length_for_horizontally, Boolean ignore_max_length)
        {
            return FormatPostalAddress(optional_line1, optional_line2, street, city, country, state, postal_code, ref ret_postal_address, horizontally, max_length_for_horizontally, ignore_max_length);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetUnknownUTF8(ref string ret_unknown, string locale)
        {
            // Reads the same unknown key that name and sex formatting fall back to. Unlike them,
            // it checks no status setting and always returns true.
            ret_unknown = Setting("unknown", "Unknown");
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetUnknownUTF16(ref string ret_unknown, string locale)
        {
            // Delegates to the UTF8 form, so both return the same text.
            return GetUnknownUTF8(ref ret_unknown, locale);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetNotKnownUTF8(ref string ret_notknown, string locale)
        {
            // The not_known text is a separate key from unknown, with its own default.
            ret_notknown = Setting("not_known", "Not Known");
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetNotKnownUTF16(ref string ret_notknown, string locale)
        {
            return GetNotKnownUTF8(ref ret_notknown, locale);
        }
    }

    /// <summary>The native formatter's functions; each status is display_formats\&lt;field&gt;\status (1 enabled by default).</summary>
    internal unsafe static class MUtil_Formatterpinvoke
    {
        /// <summary>
        /// Single block shared by every caller of instance(); its bytes come straight from
        /// AllocHGlobal and are not initialized here.
        /// </summary>
        static Util_Formatter* s_instance;

        public static Util_Formatter* instance()
        {
            // The first call allocates sizeof(Util_Formatter), 8 bytes, and later calls return the
            // same pointer.
            if (s_instance == null)
                s_instance = (Util_Formatter*)Marshal.AllocHGlobal(sizeof(Util_Formatter)).ToPointer();
            return s_instance;
        }

        static FORMAT_STATUS Status(string field)
        {
            // A missing status key reads as FORMAT_ENABLED. The stored int is cast straight to
            // FORMAT_STATUS, so a value outside 0 to 2 stays that number, and Enabled treats it as
            // enabled because it is not 0.
            return (FORMAT_STATUS)CFG_REP.GetCfgRepository().GetIntegerValue(MUtil_Formatter.DISPLAY_FORMATS + field + @"\status", (int)FORMAT_STATUS.FORMAT_ENABLED);
        }

        static bool Flag(string path, bool default_value)
        {
            // Boolean reads of the same display_formats keys that MUtil_Formatter reads as ints
            // and compares with 1.
            return CFG_REP.GetCfgRepository().GetBooleanValue(MUtil_Formatter.DISPLAY_FORMATS + path, default_value);
        }

        public static FORMAT_STATUS check_pid_status(Util_Formatter* f) { return Status("pid"); }
        public static FORMAT_STATUS check_date_status(Util_Formatter* f) { return Status("date"); }
        public static FORMAT_STATUS check_time_status(Util_Formatter* f) { return Status("time"); }
        /// <summary>
        /// check_pn_status reads patient_name\status and check_sex_status reads patient_sex\status,
        /// while FormatSexOrGender takes its display texts from patient_gender.
        /// </summary>
        public static FORMAT_STATUS check_pn_status(Util_Formatter* f) { return Status("patient_name"); }
        public static FORMAT_STATUS check_sex_status(Util_Formatter* f) { return Status("patient_sex"); }
        public static FORMAT_STATUS check_gender_status(Util_Formatter* f) { return Status("patient_gender"); }
        public static FORMAT_STATUS check_telephone_status(Util_Formatter* f) { return Status("telephone"); }
        public static FORMAT_STATUS check_duration_status(Util_Formatter* f) { return Status("duration"); }
        public static FORMAT_STATUS check_pt_status(Util_Formatter* f) { return Status("pt"); }
        public static FORMAT_STATUS check_postal_address_status(Util_Formatter* f) { return Status("postal_address"); }
        public static bool is_default_instance(Util_Formatter* f) { return true; }
        public static bool get_format_enabled(Util_Formatter* f) { return Flag("format_enabled", true); }
        public static bool get_override_locale(Util_Formatter* f) { return Flag("override_locale", false); }
        public static bool get_enable_global_translation(Util_Formatter* f) { return Flag("enable_global_translation", false); }
        public static bool get_pt_force_as_is(Util_Formatter* f) { return Flag(@"pt\force_as_is", false); }
        public static bool get_postal_address_force_horizontal(Util_Formatter* f) { return Flag(@"postal_address\force_horizontal", false); }
        public static int get_postal_address_max_len_horizontal(Util_Formatter* f)
        {
            // The default of 0 matches the no-limit case of FormatPostalAddress's
            // max_length_for_horizontally.
            return CFG_REP.GetCfgRepository().GetIntegerValue(MUtil_Formatter.DISPLAY_FORMATS + @"postal_address\max_len_horizontal", 0);
        }
    }
}

/// <summary>
/// Global enum with the same values as FORMAT_STATUS_B; Status and Enabled use this one.
/// </summary>
public enum FORMAT_STATUS
{
    FORMAT_DISABLED = 0,
    FORMAT_ENABLED = 1,
    FORMAT_AS_IS = 2
}

/// <summary>
/// Opaque 8-byte block; this code only allocates it and passes its pointer around.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Util_Formatter
{
    private readonly long data;
}
