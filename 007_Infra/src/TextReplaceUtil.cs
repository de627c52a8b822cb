using System;
using System.Globalization;
using System.Text;

namespace Infra
{
	public class TextReplaceUtil
	{

        static private string m_daysFormat;
        static private string m_monthFormat;
        static private string m_yearsFormat;

        static private bool m_initAgeFormatFromCFG = false;
        
        public TextReplaceUtil()
		{

		}

        /// <summary>
        /// Replaces each #TAG1|TAG2:f# of template with the first of its tags that the message
        /// holds (formatted by f, "d" date or "t" time); text outside the # pairs is kept.
        /// </summary>
        public static Status ReplaceTags(string template, IOD_MsgWrapper msg, out string result)
        {
            result = string.Empty;
            if (template == null || msg == null)
                return Status.FAILURE;
            StringBuilder sb = new StringBuilder();
            string[] parts = template.Split('#');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i % 2 == 0 || i == parts.Length - 1)
                {
                    sb.Append(i % 2 == 0 ? parts[i] : "#" + parts[i]);
                    continue;
                }
                foreach (string alternative in parts[i].Split('|'))
                {
                    string[] tagAndFormat = alternative.Split(':');
                    string value = null;
                    if (ConvertTag(tagAndFormat[0], tagAndFormat.Length > 1 ? tagAndFormat[1] : null, msg, ref value) == Status.SUCCESS && value.Length > 0)
                    {
                        sb.Append(value);
                        break;
                    }
                }
            }
            result = sb.ToString();
            return Status.SUCCESS;
        }

        /// <summary>
        /// The value of tag in msg; a DICOM date (yyyyMMdd) or time (HHmmss) is written with format
        /// when one is given.
        /// </summary>
        public static Status ConvertTag(string tag, string format, IOD_MsgWrapper msg, ref string val)
        {
            if (msg == null || string.IsNullOrEmpty(tag))
                return Status.FAILURE;
            string value = msg.GetTag(tag);
            if (!string.IsNullOrEmpty(format) && value.Length > 0)
            {
                DateTime dt;
                string[] dicomFormats = { "yyyyMMdd", "HHmmss", "HHmmss.FFFFFF", "HHmm", "yyyyMMddHHmmss", "yyyyMMddHHmmss.FFFFFF" };
                if (!DateTime.TryParseExact(value.Trim(), dicomFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return Status.FAILURE;
                value = dt.ToString(format, CultureInfo.CurrentCulture);
            }
            val = value;
            return Status.SUCCESS;
        }

        public static void ConvertAgeTag(string birthDate, ref string val)
        {
            ConvertAgeTag(birthDate, ref val, true);
        }

        /// <summary>
        /// The age today of a DICOM birth date (yyyyMMdd): days under a month, months under a year,
        /// else years. Right-to-left text keeps the number before its unit.
        /// </summary>
        public static void ConvertAgeTag(string birthDate, ref string val, bool leftToRight)
        {
            DateTime birth;
            if (birthDate == null || !DateTime.TryParseExact(birthDate.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birth))
                return;
            if (!m_initAgeFormatFromCFG)
            {
                m_daysFormat = "{0}D";
                m_monthFormat = "{0}M";
                m_yearsFormat = "{0}Y";
                m_initAgeFormatFromCFG = true;
            }
            DateTime today = DateTime.Today;
            int months = (today.Year - birth.Year) * 12 + today.Month - birth.Month - (today.Day < birth.Day ? 1 : 0);
            string age;
            if (months < 1)
                age = string.Format(m_daysFormat, (int)(today - birth).TotalDays);
            else if (months < 12)
                age = string.Format(m_monthFormat, months);
            else
                age = string.Format(m_yearsFormat, months / 12);
            val = leftToRight ? age : "\u200E" + age + "\u200E";
        }
	}
}
