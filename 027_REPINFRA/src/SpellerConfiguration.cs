using System.Collections.Generic;

namespace REPINFRA
{
    /// <summary>
    /// Represents the configuration of the Speller module
    /// </summary>
    public abstract class SpellerConfiguration
    {
        private string m_sLanguageCode;
        private string m_sUserDictionaryFileName;        
        private bool m_bEnableSpeller;
        private bool m_bShowSuggestions;
        private string m_sDictionaryPath;
        private List<string> m_OpenOfficeDictionaries;
        private List<string> m_CustomUserDictionaries;
        private string m_sMedicalSuffix;
        private string m_sIgnoreCaseOptions;
        private string m_sIgnoreWordOptions;
        private enDictionaryOption m_enDictionaryOption;
        private string m_sDictionaryName;

        /// <summary>
        /// When updating the settings, this function is called before updating the ShowSuggestions variable
        /// </summary>
        /// <param name="bShow">indicates whether to show suggestions</param>
        public abstract void WriteShowSuggestions( bool bShow );

        /// <summary>
        /// When updating the settings, this function is called before updating the EnableSpeller variable
        /// </summary>
        /// <param name="bEnable">True to enable speller, False otherwise</param>
        public abstract void WriteEnableSpellChecker( bool bEnable );


        /// <summary>
        /// The lists are stored by reference, not copied, so later changes by the caller are seen
        /// through OpenOfficeDictionaries and CustomUserDictionaries.
        /// </summary>
        public SpellerConfiguration(string sLanguageCode, string sUserDictionaryFileName, 
                                    bool bEnableSpeller, 
                                    bool bShowSuggestions, 
                                    string sDictionaryPath,
                                    List<string> OpenOfficeDictionaries,
                                    List<string> CustomUserDictionaries,
                                    string sMedicalSuffix,
                                    string sIgnoreCaseOptions,
                                    string sIgnoreWordOptions,
                                    enDictionaryOption enDictionaryOption,
                                    string sDictionaryName
                                    )
        {
            m_sLanguageCode = sLanguageCode;            
            m_sUserDictionaryFileName = sUserDictionaryFileName;                        
            m_bEnableSpeller = bEnableSpeller;
            m_bShowSuggestions = bShowSuggestions;
            m_sDictionaryPath = sDictionaryPath;
            m_OpenOfficeDictionaries = OpenOfficeDictionaries;
            m_CustomUserDictionaries = CustomUserDictionaries;
            m_sMedicalSuffix = sMedicalSuffix;
            m_sIgnoreCaseOptions = sIgnoreCaseOptions;
            m_sIgnoreWordOptions = sIgnoreWordOptions;
            m_enDictionaryOption = enDictionaryOption;
            m_sDictionaryName = sDictionaryName;
        }

        /// <summary>
        /// Gets the custom User Dictionary used overriding dictionary default
        /// </summary>
        public string UserDictionaryFileName
        {
            get { return m_sUserDictionaryFileName; }
        }

        /// <summary>
        /// Gets the language code
        /// </summary>
        public string LanguageCode
        {
            get { return m_sLanguageCode; }
        }
        /// <summary>
        /// Gets/sets whether spell checking should be enabled/disabled
        /// </summary>
        public bool EnableSpeller
        {
            get { return m_bEnableSpeller; }
            // Only changes the in-memory value; persistence goes through WriteEnableSpellChecker.
            set { m_bEnableSpeller = value; }
        }
        /// <summary>
        /// Gets/sets whether speller should show suggestions for mis-spelled words or
        /// it only should highlight them
        /// </summary>
        public bool ShowSuggestions
        {
            get { return m_bShowSuggestions; }
            // Only changes the in-memory value; persistence goes through WriteShowSuggestions.
            set { m_bShowSuggestions = value; }
        }

        /// <summary>
        /// Gets the default speller dictionary path
        /// </summary>
        public string DictionaryPath
        {
            get { return m_sDictionaryPath; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers that modify it change this configuration for
        /// every other reader.
        /// </summary>
        public List<string> OpenOfficeDictionaries
        {
            get { return m_OpenOfficeDictionaries; }
        }	

        public List<string> CustomUserDictionaries
        {
            get { return m_CustomUserDictionaries; }
        }	

        public string MedicalSuffix
        {
            get { return m_sMedicalSuffix; }
        }	
        public string IgnoreCaseOptions
        {
            get { return m_sIgnoreCaseOptions; }
        }
        public string IgnoreWordOptions
        {
            get { return m_sIgnoreWordOptions; }
        }	
        /// <summary>
        /// Set once at construction; no setter or write hook exists for this option.
        /// </summary>
        public enDictionaryOption DictionaryOption
        {
            get { return m_enDictionaryOption; }
        }	

        public string DictionaryName
        {
            get { return m_sDictionaryName; }
        }	
    }
}
