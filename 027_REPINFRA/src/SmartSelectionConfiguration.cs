namespace REPINFRA
{
    /// <summary>
    ///The Smart Selection configuration
    /// </summary>
    public struct SmartSelectionConfiguration
    {
        #region Members

        private bool m_bKeepEndLine;
        private bool m_bOmitHalfField;
        private bool m_bSelectWordEdges;

        #endregion Members

        #region Public Interface

        /// <summary>
        /// Values are fixed at construction; a default instance has all three options false, since
        /// a struct cannot hide its parameterless constructor.
        /// </summary>
        public SmartSelectionConfiguration(bool bKeepEndLine, bool bOmitHalfField, bool bSelectWordEdges)
        {
            m_bKeepEndLine = bKeepEndLine;
            m_bOmitHalfField = bOmitHalfField;
            m_bSelectWordEdges = bSelectWordEdges;
        }

        public bool KeepEndLine
        {
            get { return m_bKeepEndLine; }
        }
        public bool OmitHalfField
        {
            get { return m_bOmitHalfField; }
        }
        public bool SelectWordEdges
        {
            get { return m_bSelectWordEdges; }
        }

        #endregion Public Interface
    }
}
