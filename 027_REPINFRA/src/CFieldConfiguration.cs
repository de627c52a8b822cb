using Infra;


namespace REPINFRA
{
	/// <summary>
	/// The field configuration
	/// </summary>
	public abstract class FieldConfiguration 
	{
        #region Members

		private bool m_bCheckMandatoryTextFields;
        private bool m_bShouldStoreImpressionSection;
        private int m_iNumberOfTagReplacementRecursions; 
        private string m_cLeftFieldDelimiter;
        private string m_cRightFieldDelimiter;
        private string m_cDefaultLeftFieldDelimiter;
        private string m_cDefaultRightFieldDelimiter;
        private string m_sLeftTagReplaceDelimiter;
        private string m_sRightTagReplaceDelimiter;
        private string m_sLeftTagReplaceReadonlyDelimiter;
        private string m_sRightTagReplaceReadonlyDelimiter;        
        private string m_sImpressionSectionIdentifier;
        private string m_sAdditionalMandatorySections;
        private bool m_bAdditionalMandatorySectionsCaseSensitive;
        private FieldOption m_eFieldOption;

        #endregion Members

        #region Public Interface

        /// <summary>
        /// The delimiter fields are strings despite their c prefix, so multi-character delimiters
        /// are allowed.
        /// </summary>
        public FieldConfiguration(bool bCheckMandatoryTextFields,
                                  bool bShouldStoreImpressionSection,
		                          int iNumberOfRecursions,
		                          string cLeftFieldDelimiter,
		                          string cRightFieldDelimiter,
		                          string cDefaultLeftFieldDelimiter,
		                          string cDefaultRightFieldDelimiter,
		                          string sLeftTagReplaceDelimiter,
		                          string sRightTagReplaceDelimiter,
		                          string sLeftTagReplaceReadonlyDelimiter,
		                          string sRightTagReplaceReadonlyDelimiter,
                                  string sImpressionSectionIdentifier,
                                  string sAdditionalMandatorySections,
                                  bool bAdditionalMandatorySectionsCaseSensitive,
                                  FieldOption eFieldOption)
		{
			m_bCheckMandatoryTextFields = bCheckMandatoryTextFields;
            m_bShouldStoreImpressionSection = bShouldStoreImpressionSection;
			m_iNumberOfTagReplacementRecursions = iNumberOfRecursions;
			m_cLeftFieldDelimiter = cLeftFieldDelimiter;
			m_cRightFieldDelimiter = cRightFieldDelimiter;
			m_cDefaultLeftFieldDelimiter = cDefaultLeftFieldDelimiter;
			m_cDefaultRightFieldDelimiter = cDefaultRightFieldDelimiter;
			m_sLeftTagReplaceDelimiter = sLeftTagReplaceDelimiter;
			m_sRightTagReplaceDelimiter = sRightTagReplaceDelimiter;
			m_sLeftTagReplaceReadonlyDelimiter = sLeftTagReplaceReadonlyDelimiter;
			m_sRightTagReplaceReadonlyDelimiter = sRightTagReplaceReadonlyDelimiter;            
            m_sImpressionSectionIdentifier = sImpressionSectionIdentifier;
            m_sAdditionalMandatorySections = sAdditionalMandatorySections;
            m_bAdditionalMandatorySectionsCaseSensitive = bAdditionalMandatorySectionsCaseSensitive;
            m_eFieldOption = eFieldOption;
		}

		public bool CheckMandatoryTextFields
		{
			get { return m_bCheckMandatoryTextFields; }
		}

        public bool ShouldStoreImpressionSection
        {
            get { return m_bShouldStoreImpressionSection; }
        }
		/// <summary>
		/// Stored as given; zero or negative values are not rejected here.
		/// </summary>
		public int NumberOfTagReplacementRecursions
		{
			get { return m_iNumberOfTagReplacementRecursions; }
		}

		/// <summary>
		/// Outer delimiter then default delimiter: with "[" and "&lt;" the result is "[&lt;". A
		/// null part formats as empty.
		/// </summary>
		public string LeftFieldFormatter
		{
			get { return string.Format("{0}{1}", m_cLeftFieldDelimiter, m_cDefaultLeftFieldDelimiter); }
		}

		/// <summary>
		/// Mirrors LeftFieldFormatter in reverse order: default then outer, so "&gt;" and "]" give
		/// "&gt;]".
		/// </summary>
		public string RightFieldFormatter
		{
			get { return string.Format("{0}{1}", m_cDefaultRightFieldDelimiter, m_cRightFieldDelimiter); }
		}

		public string LeftFieldDelimiter
		{
			get { return m_cLeftFieldDelimiter; }
		}

		public string RightFieldDelimiter
		{
			get { return m_cRightFieldDelimiter; }
		}

		public string DefaultLeftFieldDelimiter
		{
			get { return m_cDefaultLeftFieldDelimiter; }
		}

		public string DefaultRightFieldDelimiter
		{
			get { return m_cDefaultRightFieldDelimiter; }
		}

		public string ReplaceTagLeftDelimiter
		{
			get { return m_sLeftTagReplaceDelimiter; }
		}
		
		public string ReplaceTagRightDelimiter
		{
			get { return m_sRightTagReplaceDelimiter; }
		}

		public string ReplaceTagLeftReadOnlyDelimiter
		{
			get { return m_sLeftTagReplaceReadonlyDelimiter; }
		}

		public string ReplaceTagRightReadOnlyDelimiter
		{
			get { return m_sRightTagReplaceReadonlyDelimiter; }
		}

        public string ImpressionSectionIdentifier
        {
            get { return m_sImpressionSectionIdentifier; }
        }

        public string AdditionalMandatorySections
        {
            get { return m_sAdditionalMandatorySections; }
        }

        public bool AdditionalMandatorySectionsCaseSensitive
        {
            get { return m_bAdditionalMandatorySectionsCaseSensitive; }
        }

        public FieldOption FieldOption
        {
            get { return m_eFieldOption; }
            // Only updates memory; WriteFieldOption must be called first to persist the new
            // option.
            set { m_eFieldOption = value; }
        }

		public abstract void WriteFieldOption( FieldOption value );

        #endregion Public Interface
    }

    #region Helper Classes

    /// <summary>
    /// Provides static utility methods to manipulate application types.
    /// </summary>
    public class ReportingApplicationTypeHelper
    {
        /// <summary>
        /// Gets the application type used as the configuration file extension,
        /// based on the type of the current session
        /// </summary>
        public static enReportingApplicationType GetCFGPathExtension()
        {
            // Recognition is both the first check and the fallback when no session flag is set.
            enReportingApplicationType application_type = enReportingApplicationType.recognition;

            // The application extension part is determined according to the SecurityInterface instance

            if ( Infra.SecurityInterface.Instance.IsSpeechRecognitionSession )
            {
                application_type = enReportingApplicationType.recognition;
            }
            else if ( Infra.SecurityInterface.Instance.IsDictationOnlySession )
            {
                application_type = enReportingApplicationType.dictation;
            }
            else if ( Infra.SecurityInterface.Instance.IsTranscriptionSession )
            {
                // A transcription session maps to the correction type, not to a transcription
                // value.
                application_type = enReportingApplicationType.correction;
            }
            else if ( Infra.SecurityInterface.Instance.IsTypingOnlySession )
            {
                application_type = enReportingApplicationType.typing;
            }

            return application_type;
        }
    }

    #endregion Helper Classes
}
