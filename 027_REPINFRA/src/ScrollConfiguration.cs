namespace REPINFRA
{
    public struct ScrollConfiguration
    {

        /// <summary>
        /// Values start at 1, so a default instance of ScrollConfiguration holds 0, which matches
        /// neither member.
        /// </summary>
        public enum ScrollToFieldType
        {
            PageStart = 1,            
            InitialFocusedField = 2,  
        }        
        
        #region Private variables
           
        private bool m_bScrollInitialField;
        private ScrollToFieldType m_eScrollToType;
        private int m_iLinesToJumpInAutoScroll;

        #endregion Private variables

        #region Public interface

        /// <summary>
        /// LinesToJumpInAutoScroll is not range checked; zero or negative values pass through
        /// unchanged.
        /// </summary>
        public ScrollConfiguration( bool _bScrollInitialField, ScrollToFieldType _eScrollToType, int _iLinesToJumpInAutoScroll)
		{
            m_bScrollInitialField = _bScrollInitialField;
            m_eScrollToType = _eScrollToType;
            m_iLinesToJumpInAutoScroll = _iLinesToJumpInAutoScroll;
		}

        /// <summary>
        /// Gets the ScrollInitialField option
        /// </summary>

        public bool ScrollInitialField
        {
            get { return m_bScrollInitialField; }
        }

        /// <summary>
        /// Gets the scroll to type (either initial field or page start)
        /// </summary>
        public ScrollToFieldType ScrollToType
        {
            get { return m_eScrollToType; }
        }

        /// <summary>
        /// Gets the number of lines to jump in auto scroll
        /// </summary>
        public int LinesToJumpInAutoScroll
        {
            get { return m_iLinesToJumpInAutoScroll; }
        }
        #endregion Public interface
    }
}
