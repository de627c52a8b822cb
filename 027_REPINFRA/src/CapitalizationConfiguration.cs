using System.Collections.Generic;


namespace REPINFRA
{
    /// <summary>
    /// The capitalization configuration
    /// </summary>
    public struct CapitalizationConfiguration
    {
        private bool m_bEnableCapitalization;
        private Dictionary<char,char> m_PostWordAllowedChars;
        private List<char> m_AdditionalInWordChars;
        private List<char> m_EndSentence;
        private List<char> m_EndLine;
        private List<char> m_PostEndLineAllowedChars;
        private List<char> m_PostEndLineMustChars;
        private List<char> m_PostEndSentenceAllowedChars;
        private List<char> m_PostEndSentenceMustChars;
        private List<string> m_CapitalaizedWords;

        /// <summary>
        /// Every collection is kept by reference; since this is a struct, copies of it still share
        /// the same lists and dictionary.
        /// </summary>
        public CapitalizationConfiguration(bool bEnableCapitalization,
                                            Dictionary<char, char> PostWordAllowedChars,
                                            List<char> AdditionalInWordChars,
                                            List<char> EndSentence, List<char> EndLine,
                                            List<char> PostEndLineAllowedChars,
                                            List<char> PostEndLineMustChars,
                                            List<char> PostEndSentenceAllowedChars,
                                            List<char> PostEndSentenceMustChars,
                                            List<string> CapitalaizedWords)
        {
            m_bEnableCapitalization = bEnableCapitalization;
            m_PostWordAllowedChars = PostWordAllowedChars;
            m_AdditionalInWordChars = AdditionalInWordChars;
            m_EndSentence = EndSentence;
            m_EndLine = EndLine;
            // Assignment order differs from the parameter order, but each field still receives its
            // own parameter.
            m_CapitalaizedWords = CapitalaizedWords;
            m_PostEndLineMustChars = PostEndLineMustChars;
            m_PostEndLineAllowedChars = PostEndLineAllowedChars;
            m_PostEndSentenceMustChars = PostEndSentenceMustChars;
            m_PostEndSentenceAllowedChars = PostEndSentenceAllowedChars;
        }

        public bool IsCapitalizationEnabled
        {
            get { return m_bEnableCapitalization; }
        }

        /// <summary>
        /// The key is the accepted char, the value is the char that will replace it
        /// </summary>
        [NonCFGPrintable]
        public Dictionary<char, char> PostWordAllowedChars
        {
            get { return m_PostWordAllowedChars; }
        }
        public List<char> AdditionalInWordChars
        {
            get { return m_AdditionalInWordChars; }
        }
        public List<char> EndSentence
        {
            get { return m_EndSentence; }
        }

        public List<char> EndLine
        {
            get { return m_EndLine; }
        }

        public List<char> PostEndLineAllowedChars
        {
            get { return m_PostEndLineAllowedChars; }
        }

        public List<char> PostEndLineMustChars
        {
            get { return m_PostEndLineMustChars; }
        }

        public List<char> PostEndSentenceAllowedChars
        {
            get { return m_PostEndSentenceAllowedChars; }
        }

        public List<char> PostEndSentenceMustChars
        {
            get { return m_PostEndSentenceMustChars; }
        }

        /// <summary>
        /// The spelling of this name is part of the public surface and of the dumped property
        /// names.
        /// </summary>
        public List<string> CapitalaizedWords
        {
            get { return m_CapitalaizedWords; }
        }

        /// <summary>
        /// Overrides the normal implementation to dump the configuration
        /// in a CFG readable format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The dump is built from the public properties, so renaming or adding a property
            // changes the CFG output.
            return ComponentInfra.PropertiesToString(this);
        }
    }
}
