using System.Drawing;
namespace REPINFRA
{
    /// <summary>
    /// Represents a special word in the application-global list of special words.
    /// </summary>
    public class SpecialWord
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="sWord">The special word itself.</param>
        /// <param name="color">The highlight colour of the special word. if null the scope colour will be used instead.</param>
        /// <param name="scope">The scope of the special words. i.e. location of storage.</param>
        /// <param name="bIsCaseSensitive">Tell if the case of the spesial word is important or we want to ignore it</param>
        public SpecialWord(string sWord, Color? color = default(Color?), bool bIsCaseSensitive = false, ConfigurationLevel scope = ConfigurationLevel.SYSTEM, bool hasColorField = true)
        {
            // A null colour means the scope colour is used instead.
            m_sWord = sWord;
            m_color = color;
            m_bIsCaseSensitive = bIsCaseSensitive;
            m_scope = scope;
            // Set by the caller; this class does not derive it from the colour argument.
            m_has_color_field = hasColorField;
        }

        public string Word
        {
            get { return m_sWord; }
        }

        public Color? Color
        {
            get { return m_color; }
        }

        public ConfigurationLevel ScopeLevel
        {
            get { return m_scope; }
        }

        public bool IsCaseSensitive
        {
            get { return m_bIsCaseSensitive; }
        }

        public bool HasColorField
        {
            get { return m_has_color_field; }
        }

        /// <summary>
        /// The special word itself.
        /// </summary>
        private string m_sWord;

        /// <summary>
        /// The highlight colour of the special word.
        /// </summary>
        private Color? m_color;

        private bool m_bIsCaseSensitive;

        /// <summary>
        /// The scope of the special words. i.e. location of storage.
        /// </summary>
        private ConfigurationLevel m_scope;

        /// <summary>
        /// Identifies whether the caller provided the color field or not.
        /// </summary>
        private bool m_has_color_field;
    }
}
