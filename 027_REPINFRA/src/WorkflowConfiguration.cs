namespace REPINFRA
{
    /// <summary>
    /// WorkflowConfiguration class
    /// </summary>
    public abstract class WorkflowConfiguration
    {
        #region memebers

        private bool m_bSignConfirmPassword;
        private bool m_bAlertReplaceTemplate;
        private bool m_bAlertSignTemplate;
        private bool m_bPromptOnDismiss;
        private bool m_bSelectFirstField;
        /// <summary>
        /// One entry per application type, indexed by the enum's integer value; the array must be
        /// long enough for every value passed in.
        /// </summary>
        private bool[] m_bPerformTemplateMatching;        
        private int m_iRecoveryTimerInterval;
        private bool m_bActivateRecovery;
        private int m_iMaxControlPoolSize;
        private bool m_bUseControlPooling;
        private int m_iGracePeriod;
        private bool m_bIgnoreGracePeriodInShutdown;
        private bool m_bEnableReportingCRN;
        private bool m_bIgnoreErrorsInWAVSerialization;

        #endregion members

        #region Public Interface

        public WorkflowConfiguration(bool bSignConfirmPassword,
                                     bool bAlertReplaceTemplate,
                                     bool bAlertSignTemplate,
                                     bool bPromptOnDismiss,
                                     bool bSelectFirstField,
                                     bool[] bPerformTemplateMatching,
                                     int iRecoveryTimeInterval,
                                     bool bActivateRecovery,
                                     int iMaxControlPoolSize,
                                     bool bUseControlPooling,
                                     int iGracePeriod,
                                     bool bIgnoreGracePeriodInShutdown,
                                     bool enableReportingCRN,
                                     bool bIgnoreErrorsInWAVSerialization)
        {
            m_bSignConfirmPassword = bSignConfirmPassword;
            m_bAlertReplaceTemplate = bAlertReplaceTemplate;
            m_bAlertSignTemplate = bAlertSignTemplate;
            m_bPromptOnDismiss = bPromptOnDismiss;
            m_bSelectFirstField = bSelectFirstField;
            // The array is kept by reference, so SetPerformTemplateMatching also changes the
            // caller's array.
            m_bPerformTemplateMatching = bPerformTemplateMatching;
            m_iRecoveryTimerInterval = iRecoveryTimeInterval;
            m_bActivateRecovery = bActivateRecovery;
            m_iMaxControlPoolSize = iMaxControlPoolSize;
            m_bUseControlPooling = bUseControlPooling;
            m_iGracePeriod = iGracePeriod;
            m_bIgnoreGracePeriodInShutdown = bIgnoreGracePeriodInShutdown;
            m_bEnableReportingCRN = enableReportingCRN;
            m_bIgnoreErrorsInWAVSerialization = bIgnoreErrorsInWAVSerialization;
        }

        public bool SignConfirmPassword
        {
            get { return m_bSignConfirmPassword; }
            set { m_bSignConfirmPassword = value; }
        }

        public bool AlertReplaceTemplate
        {
            get { return m_bAlertReplaceTemplate; }
            set { m_bAlertReplaceTemplate = value; }
        }

        public bool AlertSignTemplate
        {
            get { return m_bAlertSignTemplate; }
            set { m_bAlertSignTemplate = value; }
        }

        public bool PromptOnDismiss
        {
            get { return m_bPromptOnDismiss; }
            set { m_bPromptOnDismiss = value; }
        }

        public bool SelectFirstField
        {
            get { return m_bSelectFirstField; }
            set { m_bSelectFirstField = value; }
        }

        public bool ShouldPerformTemplateMatching(enReportingApplicationType application_type)
        {
            // Throws IndexOutOfRangeException if the array is shorter than the enum value.
            return m_bPerformTemplateMatching[(int)application_type];
        }
        public void SetPerformTemplateMatching(enReportingApplicationType application_type, bool val)
        {
            // Only changes memory; WritePerformTemplateMatching must be called first to persist
            // it.
            m_bPerformTemplateMatching[(int)application_type] = val;
        }

        public bool ActivateRecovery
        {
            get { return m_bActivateRecovery; }
            set { m_bActivateRecovery = value; }
        }

        /// <summary>
        /// The unit is not set here; nothing here checks for zero or negative intervals.
        /// </summary>
        public int RecoveryTimerInterval
        {
            get { return m_iRecoveryTimerInterval; }
            set { m_iRecoveryTimerInterval = value; }
        }        
        
        /// <summary>
        /// Set only at construction; no setter or write hook exists for pooling options.
        /// </summary>
        public int MaxControlPoolSize
        {
            get { return m_iMaxControlPoolSize; }
        }

        public bool UseControlPooling
        {
            get { return m_bUseControlPooling; }
        }   

        public int GracePeriod
        {
            get { return m_iGracePeriod; }
            set { m_iGracePeriod = value; }
        }   

        public bool IgnoreGracePeriodInShutdown
        {
            get { return m_bIgnoreGracePeriodInShutdown; }
            set { m_bIgnoreGracePeriodInShutdown = value; }
        }

        /// <summary>
        /// Gets whether to report CRN for currently logged on user
        /// </summary>
        public bool EnableReportingCRN
        {
            // Read-only, with no write hook, unlike most workflow flags.
            get { return m_bEnableReportingCRN; }
        }

        /// <summary>
        /// Gets whether to ignore errors generated while serializing to WAV or not
        /// for this configuration
        /// </summary>
        public bool IgnoreErrorsInWAVSerialization
        {
            get { return m_bIgnoreErrorsInWAVSerialization; }
            // Has a setter but no matching write hook, so changes stay in memory only.
            set { m_bIgnoreErrorsInWAVSerialization = value; }
        }

        /// <summary>
        /// When updating the settings, this function is called before updating the SignConfirmPassword
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteConfirmPassword(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the Alert MessageBox behavior
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteAlertReplaceTemplate(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the Alert MessageBox behavior
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteAlertSignTemplate(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the PromptOnDismiss
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WritePromptOnDismiss(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the SelectFirstField
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteSelectFirstField(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the PerformTemplate Matching
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WritePerformTemplateMatching(enReportingApplicationType application_type, bool val);      
        
        /// <summary>
        /// When updating the settings, this function is called before updating the ActivateRecovery
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteActivateRecovery(bool val);
        
        /// <summary>
        /// When updating the settings, this function is called before updating the Recovery Timer Interval
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteRecoveryTimerInterval(int val);

        /// <summary>
        /// When updating the settings, this function is called before updating the grace period value
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteGracePeriod(int val);

        /// <summary>
        /// When updating the settings, this function is called before updating the
        /// IgnoreGracePeriodInShutdown option 
        /// </summary>
        /// <param name="bVal">The new value</param>
        public abstract void WriteIgnoreGracePeriodInShutdown(bool bVal);

        #endregion Public Interface
    }    
}
