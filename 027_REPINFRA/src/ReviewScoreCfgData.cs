/*
 * An immutable description of one review score option: a tag, an enabled flag, a value and
 * optional display text. The constructor sets them once, and read-only properties expose them.
 */
namespace REPINFRA
{
    public class ReviewScoreCfgData
    {
        private string m_sDisplayText;
        private string m_sTag;
        private string m_Val;
        private bool m_bEnabled;
        /// <summary>
        /// s_displayText defaults to null, so DisplayText can be null when the caller omits it.
        /// </summary>
        public ReviewScoreCfgData(string s_tag, bool b_enabled, string val, string s_displayText = null)
        {
            m_sDisplayText = s_displayText;
            m_sTag = s_tag;
            m_bEnabled = b_enabled;
            m_Val = val;
        }

        public string DisplayText
        {
            get { return m_sDisplayText; }
        }
        public string Tag
        {
            get { return m_sTag; }
        }
        public bool Enabled
        {
            get { return m_bEnabled; }
        }
        public string Value
        {
            get { return m_Val; }
        }
    }
}
