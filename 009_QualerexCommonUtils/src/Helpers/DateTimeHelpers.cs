using System;
using System.Diagnostics;
using System.Globalization;

namespace Qualerex.Common.Utils.Helpers
{
    /// <summary>
    /// Format constants and a tolerant parser for HL7, DICOM and ISO date strings, plus epoch and
    /// Stopwatch timing helpers.
    /// </summary>
    public static class DateTimeHelpers
    {
        public static readonly DateTime EmptyDate = DateTime.MinValue;

        public const string FMT_FULL = "yyyy-MM-dd'T'HH:mm:ssK"; // 2012-11-19T19:57:06+02:00

        public const string FMT_DATE = "yyyy-MM-dd"; // 2012-11-19
        public const string FMT_TIME = "HH:mm:ss"; // 19:57:06

        public const string FMT_HL7_DT = "yyyyMMdd"; // standard HL7 DATE converted to ISO : 20121119

        public const string FMT_HL7_TS = "yyyyMMddHHmmss"; // standard HL7 TIMESTAMP converted to ISO : 20121119195706
        public const string FMT_DICOM_DA = "yyyyMMdd"; // standard DICOM DA converted to ISO : 20121119
        public const string FMT_DICOM_TM = "HHmmss"; // standard DICOM TM converted to ISO : 195706
        public const string FMT_DICOM_DT = "yyyyMMddHHmmss.FFFFFF"; // standard DICOM DT converted to ISO : 20121119195706.000000
        public const string FMT_ISO8601 = "yyyy-MM-dd'T'HH:mm:sszzz";
        public const string FMT_ISO8601_MS = "yyyy-MM-dd'T'HH:mm:ss.FFF"; // 2012-11-19T19:57:06.031
        public const string FMT_ISO8601_MS_TZ = "yyyy-MM-dd'T'HH:mm:ss.FFFK"; // 2012-11-19T19:57:06.031+02:00
        /// <summary>
        /// This is a composite format for String.Format, not a date pattern.
        /// </summary>
        public const string FMT_YEARMONTHDAY = "{0:D4}-{1:D2}-{2:D2}"; // this format is for building a string N-N-N from three scalars.


        /// <summary>
        /// Never throws for a bad input: it returns DateTime.MinValue (EmptyDate) when nothing
        /// parses, when the input is null, or when no length branch matches (e.g. 9 characters).
        /// </summary>
        public static DateTime DateTimeParser(String datetimeString, String format = null)
        {
            DateTime datetimeValue = DateTime.MinValue;

            try
            {
                if (datetimeString != null)
                {
                    if (format != null)
                    {
                        // the given format is probably the declared HL7 or DICOM format:
                        datetimeValue = DateTime.ParseExact(datetimeString, format, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // select automatically the ISO8601 format which contains a 'T' separator and a + after:
                        if (datetimeString.IndexOf('T') > 0 && datetimeString.IndexOf('+') > 0)
                        {
                            datetimeValue = DateTime.ParseExact(datetimeString, FMT_ISO8601, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // select automatically the ISO format which contains a 'T' separator:
                            if (datetimeString.IndexOf('T') > 0)
                            {
                                datetimeValue = DateTime.ParseExact(datetimeString, FMT_FULL, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // select automatically the ISO date only format with two '-' characters:
                                if (datetimeString.IndexOf('-') > 0)
                                {
                                    datetimeValue = DateTime.ParseExact(datetimeString, FMT_DATE, CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    if (datetimeString.Length == 14)
                                    {
                                        // this might be a standard HL7 TIMESTAMP or a DICOM DT converted to ISO: 20121119195706
                                        datetimeValue = DateTime.ParseExact(datetimeString, FMT_HL7_TS, CultureInfo.InvariantCulture);
                                    }
                                    else
                                    {
                                        if (datetimeString.Length == 12)
                                        {
                                            datetimeValue = DateTime.ParseExact(datetimeString, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
                                        }
                                        else
                                        {
                                            if (datetimeString.Length == 10)
                                            {
                                                datetimeValue = DateTime.ParseExact(datetimeString, "yyyyMMddHH", CultureInfo.InvariantCulture);
                                            }
                                            else
                                            {
                                                if (datetimeString.Length == 8)
                                                {
                                                    // this might be a standard HL7 DATE or a DICOM DA converted to ISO: 20121119
                                                    datetimeValue = DateTime.ParseExact(datetimeString, "yyyyMMdd", CultureInfo.InvariantCulture);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The fallback uses the current culture, so an ambiguous input such as 01/02/2012
                // depends on machine settings.
                DateTime tempDateTimeValue;

                // worst case - force conversion by using system DateTime.Parse() which might recognize a date format:
                if (DateTime.TryParse(datetimeString, out tempDateTimeValue))
                {
                    datetimeValue = tempDateTimeValue;
                }
            }

            return datetimeValue;
        }

        public static DateTime AsLocal(this DateTime dt)
        {
            switch (dt.Kind)
            {
                // Unspecified values are only relabelled as Local; the clock value is not shifted.
                case DateTimeKind.Unspecified: // assume local time?
                    return DateTime.SpecifyKind(dt, DateTimeKind.Local);
                case DateTimeKind.Utc:
                    return dt.ToLocalTime();
                default: // Local
                    return dt;
            }
        }

        public static long CurrentTimeMillis()
        {
            // Milliseconds since the Unix epoch, truncated toward zero.
            return ElapsedMilliseconds(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), DateTime.UtcNow);
        }

        public static long ElapsedMilliseconds(DateTime start, DateTime end)
        {
            return (long)end.Subtract(start).TotalMilliseconds;
        }

        public static double HighResTotalMilliseconds(this Stopwatch stopwatch)
        {
            return TicksToMilliseconds(stopwatch.ElapsedTicks);
        }

        public static double TicksToMilliseconds(long ticks)
        {
            // ticks*1000 can overflow a long for very long Stopwatch runs; these are raw Stopwatch
            // ticks, not DateTime ticks.
            return (double)(ticks * 1000) / Stopwatch.Frequency;
        }
    }
}
