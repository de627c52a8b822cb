using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Immutable snapshot of word processor options; a default instance has zero opacity, both
    /// flags false and zero extra framers.
    /// </summary>
    public struct MSWordConfiguration
    {
        #region members

       
        private double m_ProtectionFormOpacity;
        private bool m_shouldRestoreSpellingCheck;
        private bool m_shouldDisableSpellingCheck;

        private int m_iAllocateFramersCount;

        #endregion members

        #region Public Interface

        /// <summary>
        /// Opacity is taken as given with no range check.
        /// </summary>
        public MSWordConfiguration(double _ProtectionFormOpacity, bool _shouldRestoreSpellingCheck, bool _shouldDisableSpellingCheck, int _iAllocateFramersCount)
        {
            m_ProtectionFormOpacity = _ProtectionFormOpacity;
            m_shouldRestoreSpellingCheck = _shouldRestoreSpellingCheck;
            m_shouldDisableSpellingCheck = _shouldDisableSpellingCheck;
            m_iAllocateFramersCount = _iAllocateFramersCount;
        }

        /// <summary>
        /// Gets the (object protection) scratch form opacity
        /// </summary>

        public double ProtectionFormOpacity
        {
            get { return m_ProtectionFormOpacity; }
        }


        /// <summary>
        /// Gets to indicate whether to restore the previous spelling state or not
        /// </summary>

        public bool ShouldRestoreSpellingCheck
        {
            get { return m_shouldRestoreSpellingCheck; }
        }

        /// <summary>
        /// Gets whether to disable the Windows Word spell checking or not
        /// </summary>

        public bool ShouldDisableSpellingCheck
        {
            get { return m_shouldDisableSpellingCheck; }
        }

        /// <summary>
        /// Gets the count of how many COM controls with shared form to allocate in addition to the default, when 
        /// MS Framer is the active Framer
        /// </summary>
        public int AllocateFramersCount
        {
            // Counts controls beyond the default one, so zero means only the default is allocated.
            get { return m_iAllocateFramersCount; }
        }
        #endregion Public Interface
    }

}
