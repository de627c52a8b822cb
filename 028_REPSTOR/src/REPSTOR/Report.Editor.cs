using Infra;

namespace REPSTOR
{
    /// <summary>
    /// What the report editor asks of a report: its text, tags it extends, and reports that come
    /// from another dictation system.
    /// </summary>
    public partial class Report
    {
        /// <summary>A tag of the report in display form (names, dates and times formatted).</summary>
        public string GetTagDisplayValue(string tagName)
        {
            return TextFormatUtilWrapper.GetTagDisplayValue(this, tagName, false);
        }

        /// <summary>True when the report holds text data.</summary>
        public bool HasTextData
        {
            get { RawData data = TextData; return data != null && data.length > 0; }
        }

        /// <summary>The report's plain text, or null when it has none.</summary>
        public string PlainText
        {
            get { RawData data = PlainTextData; return (data == null || data.length == 0) ? null : data.ToString(); }
        }

        /// <summary>Appends value to the tag's current value.</summary>
        public void ConcatTag(string tag, string value)
        {
            SetTag(tag, GetTag(tag) + value);
        }

        /// <summary>
        /// A report of another dictation system keeps its text as text data only: it becomes the
        /// plain text an addendum starts from. True when the report then has plain text.
        /// </summary>
        public bool FixExternalSRForAddendum()
        {
            RawData plain = PlainTextData;
            if ((plain == null || plain.length == 0) && HasTextData)
            {
                PlainTextData = TextData;
            }
            return PlainText != null;
        }

        /// <summary>
        /// Before signing, a report of another dictation system is fixed up the same way as for an
        /// addendum; this needs the right to edit external reports or to add addenda to them.
        /// True when the report then has plain text.
        /// </summary>
        public bool FixExternalSR(bool allowAddendumCreation, bool allowEdit)
        {
            if (!allowAddendumCreation && !allowEdit)
            {
                return false;
            }
            return FixExternalSRForAddendum();
        }

        /// <summary>True when the study's modalities include SR (a structured report).</summary>
        public static bool HasModalitySR(IOD_MsgWrapper study)
        {
            if (study == null)
                return false;
            foreach (string modality in (study.GetTag("MODALITIES_IN_STUDY") ?? "").Split('\\'))
            {
                if (modality == "SR")
                    return true;
            }
            return false;
        }
    }
}
