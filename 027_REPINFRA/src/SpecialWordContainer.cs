using System;
using System.Collections.Generic;

namespace REPINFRA
{
    /// <summary>
    /// This class represents special words container.
    /// The class handles the CRUD operations of the mapping of special word to its color.
    /// </summary>
    public class SpecialWordContainer
    {
        /// <summary>
        /// This structure holds the pairs of specialword and its color
        /// The structure is allocated by the constractor.
        /// </summary>
        private Dictionary<string, SpecialWord> m_dictSpecialWords;

        /// <summary>
        /// Special Word default color.
        /// </summary>
        private System.Drawing.Color m_defaultColor;

        /// <summary>
        /// Special Word default color's alpha value.
        /// </summary>
        private int m_iDefaultColorAlphaValue;

        /// <summary>
        /// Default c'tor.
        /// We need it here as we have another c'tor with parameters.
        /// For example, no default c'tor called for members when WordContainer c'tor is called.
        /// </summary>
        public SpecialWordContainer()
        {
            // Leaves the default colour empty and its alpha at 0, and DefaultColorWithAlphaValue
            // at its default.
            m_dictSpecialWords = new Dictionary<string, SpecialWord>();
        }

        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="lstSpecialWords">List of special words to be presented.</param>
        /// <param name="defaultColor">Default Special Word color.</param>
        /// <param name="defaultColorAlphaValue">Default color's alpha value.</param>
        public SpecialWordContainer(ISet<SpecialWord> lstSpecialWords, System.Drawing.Color defaultColor, int defaultColorAlphaValue)
        {
            m_defaultColor = defaultColor;

            m_iDefaultColorAlphaValue = defaultColorAlphaValue;

            // The alpha is combined here and again whenever DefaultColor is set; a value outside
            // 0-255 throws.
            this.DefaultColorWithAlphaValue = System.Drawing.Color.FromArgb(defaultColorAlphaValue, m_defaultColor);

            m_dictSpecialWords = new Dictionary<string, SpecialWord>();

            foreach (SpecialWord specialWordObj in lstSpecialWords)
            {
                // Keys are upper-cased so lookups ignore case; a later duplicate differing only in
                // case replaces the earlier one.
                m_dictSpecialWords[specialWordObj.Word.ToUpper()] = specialWordObj;
            }
        }

        /// <summary>
        /// Returns a new list; changes to it do not affect the container.
        /// </summary>
        public List<SpecialWord> getLevelSpecialWords(ConfigurationLevel configurationLevel)
        {
            List<SpecialWord> levelSpecialWords = new List<SpecialWord>();
            foreach (var specialWord in m_dictSpecialWords)
            {
                if (specialWord.Value.ScopeLevel == configurationLevel)
                {
                    levelSpecialWords.Add(specialWord.Value);
                }
            }
            return levelSpecialWords;
        }

        /// <summary>
        /// Return the SpecialWord of the parameter word according to the m_dictSpecialWords list.
        /// </summary>
        /// <param name="word">The word to search in m_dictSpecialWords list.</param>
        /// <returns> The SpecialWord in case of success else - null</returns>
        public SpecialWord GetSpecialWord(string word)
        {
            SpecialWord result;
            // Null gives null; a lookup ignores case even for words flagged case sensitive.
            if (word != null && m_dictSpecialWords.TryGetValue(word.ToUpper(), out result))
            {
                return result;
            }
            return null;
        }

        public void AddSpecialWord(string word, ConfigurationLevel configurationLevel)
        {
            SpecialWord newSpecialWord = GetSpecialWord(word);
            // A missing word, or one with empty text, is created with no colour, not case
            // sensitive, at the given level; an existing word keeps its colour and level.
            if (newSpecialWord == null || string.IsNullOrEmpty(newSpecialWord.Word.ToString()))
            {
                // need to create new s.w. object from given parameters
                newSpecialWord = new SpecialWord(word, null, false, configurationLevel, true);
                m_dictSpecialWords[newSpecialWord.Word.ToUpper()] = newSpecialWord;
            }
        }

        public bool isUserWord(string word)
        {
            SpecialWord specialWord = GetSpecialWord(word);
            // True only when the word exists and its level is USER.
            if (specialWord != null && specialWord.ScopeLevel == ConfigurationLevel.USER)
            {
                return true;
            }
            return false;
        }
        public void RemoveSpecialWord(string word, ConfigurationLevel configurationLevel)
        {
            SpecialWord newSpecialWord = GetSpecialWord(word);
            if (newSpecialWord != null)
            {
                // Only removed when the stored level matches, so a SYSTEM word cannot be removed
                // at USER level.
                if (newSpecialWord.ScopeLevel == configurationLevel)
                {
                    if (m_dictSpecialWords.ContainsKey(word.ToUpper()))
                        m_dictSpecialWords.Remove(word.ToUpper());
                }
            }
        }       
        
        /// <summary>
        /// Return the Default Color.
        /// </summary>
        public System.Drawing.Color DefaultColor
        {
            get
            {
                return m_defaultColor;
            }
            set
            {
                m_defaultColor = value;
                // Setting the colour also refreshes the alpha-combined colour, keeping the two
                // consistent.
                this.DefaultColorWithAlphaValue = System.Drawing.Color.FromArgb(m_iDefaultColorAlphaValue, m_defaultColor);
            }
        }

        /// <summary>
        /// Return the defaultColor's alpha value the user selected.
        /// </summary>
        public int defaultColorAlphaValue
        {
            get
            {
                return m_iDefaultColorAlphaValue;
            }
        }

        /// <summary>
        /// Return the Default Color with the user's selected aplpha value.
        /// </summary>
        public System.Drawing.Color DefaultColorWithAlphaValue
        {
            get;
            private set;
        }
    }
}
