/*
 * Wraps a native formatter object held by pointer and offers two mirrored families of formatting
 * calls, one for UTF-8 and one for UTF-16 results. Most public overloads only normalise their
 * input and forward. They split a DateTime into year, month and day, or hour, minute and second,
 * and may first shift it between two time zones with TimeZoneInfo.ConvertTime. They also fill
 * missing trailing arguments with an empty string or false. The remaining methods read settings
 * and per-field status from the native object through MUtil_Formatterpinvoke, passing m_formatter
 * and keeping the wrapper alive until each call returns. Instances come only from GetInstance,
 * because the constructor is private.
 */
using System;
using System.Runtime.InteropServices;
namespace Qualerex.Infra.Util {

public partial class MUtil_Formatter {
    /// <summary>
    /// Native formatter that every MUtil_Formatterpinvoke query below receives; the constructor
    /// sets it from the pointer that GetInstance obtains.
    /// </summary>
    unsafe private Util_Formatter *m_formatter;

    /*! @brief Returns the instance of the formatter */
    public static unsafe MUtil_Formatter GetInstance()
    {
        // Each call builds a new managed wrapper around the pointer returned by instance(), so two
        // calls give two distinct MUtil_Formatter objects; whether they share one native object
        // depends only on what instance() returns.
        return new MUtil_Formatter( MUtil_Formatterpinvoke.instance()); 
    }
    /// <summary>
    /// Private, so wrappers are created only through GetInstance; the pointer is stored as given,
    /// with no null check, and any null from instance() reaches every native query.
    /// </summary>
    private unsafe MUtil_Formatter(Util_Formatter *formatter)
    {
        m_formatter = formatter;
    }
    /***************************************************************************/
    /* Format given names                                                      */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPatientNameUTF8(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name, string format) 
    {
        // Forwards to the overload that takes one more string after format, supplying an empty
        // string for it.
        return (FormatPatientNameUTF8(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format, ""));
    }
    /***************************************************************************/
    /* Format given names                                                      */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPatientNameUTF8(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name) 
    {
        // Format and the trailing string are the same empty string, so this call behaves exactly
        // like the overload above called with an empty format.
        String value =  "" ;
        String format =  value ;
        return (FormatPatientNameUTF8(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format, value));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatSexOrGenderUTF8(string sex_or_gender, ref string ret_sex) 
    {
        // Supplies an empty string as the third argument; the next overload does the same for the
        // enum form of the input.
        return (FormatSexOrGenderUTF8(sex_or_gender, ref ret_sex, ""));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatSexOrGenderUTF8(PATIENT_SEX_AND_GENDER_B sex_or_gender, ref string ret_sex) 
    {
        return (FormatSexOrGenderUTF8(sex_or_gender, ref ret_sex, ""));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF8(  int year, int month, int day,  int hour, int minute, int second,  Boolean long_format, Boolean include_day , ref string ret_date, 
    string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // Builds an Unspecified-kind DateTime, which ConvertTime reads as a time in
        // source_time_zone; invalid parts such as month 13 or 31 February make the constructor
        // throw ArgumentOutOfRangeException before any formatting happens.
        DateTime dt = new DateTime(year, month, day, hour, minute, second);
        // ConvertTime throws if either zone is null, or if the wall-clock time does not exist in
        // source_time_zone, for example a time skipped when clocks move forward.
        dt = TimeZoneInfo.ConvertTime(dt, source_time_zone, destination_time_zone);
        // Only the converted date is formatted, yet the time still matters because the shift can
        // cross midnight: 2020-03-10 23:30 in a UTC source zone becomes 2020-03-11 01:30 in a
        // UTC+2 destination, so 11 March is formatted.
        return FormatDateUTF8(dt.Year, dt.Month, dt.Day, long_format, include_day, ref ret_date, locale);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF8(
      int year, int month, int day,
      Boolean long_format, Boolean include_day,
      ref string ret_date)
    {
        // Fills the locale argument with an empty string.
        return FormatDateUTF8(year, month, day, long_format, include_day, ref ret_date, "");
    }
    /***************************************************************************/
    /* Will convert the date (without time) and format it to the locale        */
    /* format, according to the source timezone and the destination timezone   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF8(DateTime date,  Boolean long_format, Boolean include_day , ref string ret_date, 
        string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // The incoming Kind matters here: a Utc value needs source_time_zone to be UTC and a Local
        // value needs the local zone, otherwise ConvertTime throws ArgumentException, while an
        // Unspecified value is read as source-zone time. The time of day can move the resulting
        // date, as in the integer overload above.
        date = TimeZoneInfo.ConvertTime(date, source_time_zone, destination_time_zone);
        return (FormatDateUTF8(date.Year, date.Month, date.Day, long_format, include_day, ref ret_date, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF8(DateTime date,  Boolean long_format, Boolean include_day , ref string ret_date, string locale)
    {
        // No time-zone conversion: the time of day and Kind are ignored and the calendar date is
        // taken as it stands.
        return (FormatDateUTF8(date.Year, date.Month, date.Day, long_format, include_day, ref ret_date, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF8(DateTime date,  Boolean long_format, Boolean include_day  , ref string ret_date)
    {
        // Same as the overload above but with an empty locale; the date parts are copied out one
        // by one before forwarding.
        int year, month;
        int day = date.Day;
        month = date.Month;
        year = date.Year;
        return (FormatDateUTF8(year, month, day, long_format, include_day, ref ret_date, ""));
    }
    /***************************************************************************/
    /* Will convert the time (without date) and formats it to the locale       */
    /* format, according to the source timezone and the destination timezone   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF8(  int hour, int minute, int second,  Boolean long_format , ref string ret_time, 
        string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // The fixed date 1 January 1990 only carries the time through ConvertTime, so the offsets
        // in force on that day are used; for a zone with summer time, the winter offset applies
        // even to a summer time.
        DateTime dt = new DateTime(1990, 1, 1, hour, minute, second);
        dt = TimeZoneInfo.ConvertTime(dt, source_time_zone, destination_time_zone);
        // The converted date is dropped, so a shift past midnight wraps: 23:30 in a UTC source
        // zone becomes 01:30 in a UTC+2 destination, and the day change is lost.
        return FormatTimeUTF8(dt.Hour, dt.Minute, dt.Second, long_format, ref ret_time, locale);
    }
    /***************************************************************************/
    /* Will convert the time (without date) and formats it to the locale       */
    /* format, according to the source timezone and the destination timezone   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF8(DateTime time, Boolean long_format, 
        ref string ret_time, string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // Unlike the integer overload, the caller's own date drives the conversion, so
        // daylight-saving offsets follow that date; the Kind rules of the date overload apply here
        // too.
        time = TimeZoneInfo.ConvertTime(time, source_time_zone, destination_time_zone);
        return (FormatTimeUTF8(time.Hour, time.Minute, time.Second, long_format, ref ret_time, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF8(DateTime time, 
        Boolean long_format, ref string ret_time, string locale)
    {
        // No conversion; only the hour, minute and second of time are passed on with the given
        // locale.
        return (FormatTimeUTF8(time.Hour, time.Minute, time.Second, long_format, ref ret_time, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF8(DateTime time, 
        Boolean long_format , ref string ret_time)
    {
        // Calls the overload without a locale argument, whereas the date overloads pass an empty
        // locale explicitly.
        return (FormatTimeUTF8(time.Hour, time.Minute, time.Second, long_format, ref ret_time));
    }
    /***************************************************************************/
    /* Format postal address                                                   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPostalAddressUTF8(
          string optional_line1,
          string optional_line2,
          string street,
          string city,
          string country,
          string state,
          string postal_code,
          ref string ret_postal_address,
          Boolean horizontally,
          int max_length_for_horizontally)
    {
        // Passes false as the extra trailing flag after max_length_for_horizontally.
        return (FormatPostalAddressUTF8(optional_line1, optional_line2, street, city, country, state, postal_code, ref ret_postal_address, horizontally, max_length_for_horizontally, false));
    }
    /***************************************************************************/
    /* Will give you unknown string for given charset encoding (UTF-8)         */
    /* in formatter                                                            */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean GetUnknownUTF8(ref string ret_unknown)
    {
        // Forwards with an empty string as the second argument; GetNotKnownUTF8 below follows the
        // same pattern.
        return (GetUnknownUTF8(ref ret_unknown, ""));
    }
    /***************************************************************************/
    /* Will give you notknown string for given charset encoding (UTF-8)        */
    /* in formatter                                                            */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean GetNotKnownUTF8(ref string ret_notknown)
    {
        return (GetNotKnownUTF8(ref ret_notknown, ""));
    }
    /***************************************************************************/
    /* Format given names                                                      */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPatientNameUTF16(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name, string format) 
    {
        // Mirrors the UTF-8 name overload: an empty string fills the trailing argument.
        return (FormatPatientNameUTF16(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format, ""));
    }
    /***************************************************************************/
    /* Format given names                                                      */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPatientNameUTF16(string first_name, string middle_name, string last_name, string suffix, string title, ref string ret_patient_name) 
    {
        String value =  "" ;
        String format =  value ;
        // As in the UTF-8 form, format and the trailing string are both empty, which matches
        // calling the overload above with an empty format.
        return (FormatPatientNameUTF16(first_name, middle_name, last_name, suffix, title, ref ret_patient_name, format, value));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatSexOrGenderUTF16(string sex_or_gender, ref string ret_sex) 
    {
        return (FormatSexOrGenderUTF16(sex_or_gender, ref ret_sex, ""));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatSexOrGenderUTF16(PATIENT_SEX_AND_GENDER_B sex_or_gender, ref string ret_sex) 
    {
        return (FormatSexOrGenderUTF16(sex_or_gender, ref ret_sex, ""));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF16(  int year, int month, int day,  int hour, int minute, int second,  Boolean long_format, Boolean include_day , ref string ret_date, 
    string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // Same steps and exceptions as the UTF-8 overload: the parts must form a valid date and
        // time, which is read in source_time_zone before conversion.
        DateTime dt = new DateTime(year, month, day, hour, minute, second);
        dt = TimeZoneInfo.ConvertTime(dt, source_time_zone, destination_time_zone);
        // Only the converted date is kept, so a conversion that crosses midnight changes the day
        // that is formatted.
        return FormatDateUTF16(dt.Year, dt.Month, dt.Day, long_format, include_day, ref ret_date, locale);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF16(
      int year, int month, int day,
      Boolean long_format, Boolean include_day,
      ref string ret_date)
    {
        return FormatDateUTF16(year, month, day, long_format, include_day, ref ret_date, "");
    }
    /***************************************************************************/
    /* Will convert the date (without time) and format it to the locale        */
    /* format, according to the source timezone and the destination timezone   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF16(DateTime date,  Boolean long_format, Boolean include_day , ref string ret_date, 
        string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // Kind must agree with source_time_zone as in the UTF-8 version, and the time of day can
        // move the resulting date.
        date = TimeZoneInfo.ConvertTime(date, source_time_zone, destination_time_zone);
        return (FormatDateUTF16(date.Year, date.Month, date.Day, long_format, include_day, ref ret_date, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF16(DateTime date,  Boolean long_format, Boolean include_day , ref string ret_date, string locale)
    {
        // No conversion; time of day and Kind are ignored.
        return (FormatDateUTF16(date.Year, date.Month, date.Day, long_format, include_day, ref ret_date, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatDateUTF16(DateTime date,  Boolean long_format, Boolean include_day  , ref string ret_date)
    {
        int year, month;
        int day = date.Day;
        month = date.Month;
        year = date.Year;
        // Same as the overload above but with an empty locale.
        return (FormatDateUTF16(year, month, day, long_format, include_day, ref ret_date, ""));
    }
    /***************************************************************************/
    /* Will convert the time (without date) and formats it to the locale       */
    /* format, according to the source timezone and the destination timezone   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF16(DateTime time, Boolean long_format, 
        ref string ret_time, string locale, TimeZoneInfo source_time_zone  , TimeZoneInfo destination_time_zone)
    {
        // Converts using the caller's full date, so the offset follows daylight saving on that
        // date and not on a fixed day.
        time = TimeZoneInfo.ConvertTime(time, source_time_zone, destination_time_zone);
        return (FormatTimeUTF16(time.Hour, time.Minute, time.Second, long_format, ref ret_time, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF16(DateTime time, 
        Boolean long_format, ref string ret_time, string locale)
    {
        return (FormatTimeUTF16(time.Hour, time.Minute, time.Second, long_format, ref ret_time, locale));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatTimeUTF16(DateTime time, 
        Boolean long_format , ref string ret_time)
    {
        // Forwards without a locale argument, as the UTF-8 version does.
        return (FormatTimeUTF16(time.Hour, time.Minute, time.Second, long_format, ref ret_time));
    }
    /***************************************************************************/
    /* Format postal address                                                   */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean FormatPostalAddressUTF16(
          string optional_line1,
          string optional_line2,
          string street,
          string city,
          string country,
          string state,
          string postal_code,
          ref string ret_postal_address,
          Boolean horizontally,
          int max_length_for_horizontally)
    {
        // Passes false as the trailing flag, matching the UTF-8 address overload.
        return (FormatPostalAddressUTF16(optional_line1, optional_line2, street, city, country, state, postal_code, ref ret_postal_address, horizontally, max_length_for_horizontally, false));
    }
    /***************************************************************************/
    /* Will give you unknown string for given charset encoding (UTF-16)        */
    /* in formatter                                                            */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean GetUnknownUTF16(ref string ret_unknown)
    {
        // Forwards with an empty string as the second argument, like the UTF-8 form.
        return (GetUnknownUTF16(ref ret_unknown, ""));
    }
    /***************************************************************************/
    /* Will give you notknown string for given charset encoding (UTF-16)       */
    /* in formatter                                                            */
    /***************************************************************************/
    [return: MarshalAs(UnmanagedType.U1)]
    public  Boolean GetNotKnownUTF16(ref string ret_notknown)
    {
        return (GetNotKnownUTF16(ref ret_notknown, ""));
    }
    /*! @brief Returns Formatter formatting status of Pid */
    public unsafe FORMAT_STATUS_B CheckPidStatus()
    {
        // Each status query follows the same three steps: ask the native object through
        // m_formatter, keep this wrapper alive, then convert the result.
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_pid_status(m_formatter);
        // Keeps this wrapper reachable until the native call has returned, so the object cannot be
        // collected while that call still uses m_formatter.
        GC.KeepAlive(this);
        // The explicit cast carries the native value over by number, so FORMAT_STATUS and
        // FORMAT_STATUS_B must keep matching values; a value with no matching member is not
        // rejected here.
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of Date text */
    public unsafe FORMAT_STATUS_B CheckDateStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_date_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of Time text */
    public unsafe FORMAT_STATUS_B CheckTimeStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_time_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of PersonalName text */
    public unsafe FORMAT_STATUS_B CheckPatientNameStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_pn_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of Sex text */
    public unsafe FORMAT_STATUS_B CheckSexStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_sex_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of Gender text */
    public unsafe FORMAT_STATUS_B CheckGenderStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_gender_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter formatting status of Telephone */
    public unsafe FORMAT_STATUS_B CheckTelephoneStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_telephone_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /*! @brief Returns Formatter is a Instance of Default Formatter */
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean IsDefaultFormatter()
    {
        // The Boolean queries follow the same pattern as the status checks and return the native
        // answer unchanged after KeepAlive.
        bool it_status = MUtil_Formatterpinvoke.is_default_instance(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    /*! @brief Returns Whether formatting is Enabled */
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean GetFormatEnabled()
    {
        bool it_status = MUtil_Formatterpinvoke.get_format_enabled(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    /*! @brief Returns Whether Overrriding Locale formatter */
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean GetOverrideLocale()
    {
        bool it_status = MUtil_Formatterpinvoke.get_override_locale(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    /*! @brief  Returns Whether gobal translationis set to Enable */
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean GetEnableGlobalTranslation()
    {
        bool it_status = MUtil_Formatterpinvoke.get_enable_global_translation(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    /*! @brief Returns Formatter formatting status of Duration text */
    public unsafe FORMAT_STATUS_B CheckDurationStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_duration_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    /// <summary>
    /// Same pattern as the other status checks, through check_pt_status.
    /// </summary>
    public unsafe FORMAT_STATUS_B CheckPtStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_pt_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean GetPtForceAsIs()
    {
        bool it_status = MUtil_Formatterpinvoke.get_pt_force_as_is(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    /*! @brief Returns Formatter formatting status of Postal Address */
    public unsafe FORMAT_STATUS_B CheckPostalAddressStatus()
    {
        FORMAT_STATUS it_status = MUtil_Formatterpinvoke.check_postal_address_status(m_formatter);
        GC.KeepAlive(this);
        return (FORMAT_STATUS_B)(it_status);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe Boolean GetPostalAddressForceHorizontal()
    {
        // Returns the native get_postal_address_force_horizontal flag as it comes.
        bool it_status = MUtil_Formatterpinvoke.get_postal_address_force_horizontal(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }
    public unsafe int GetPostalAddressMaxLenHorizontal()
    {
        // Returned unchanged from the native call; no range check happens here, so zero or a
        // negative value reaches the caller as is.
        int it_status = MUtil_Formatterpinvoke.get_postal_address_max_len_horizontal(m_formatter);
        GC.KeepAlive(this);
        return (it_status);
    }

};
}
