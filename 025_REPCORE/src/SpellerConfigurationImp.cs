using Qualerex.Infra.Log;
using Infra;
using REPINFRA;
using REPSTOR;

namespace REPCORE
{
    /// <summary>
    /// A writeable representation of the spell checker settings
    /// </summary>
    public class SpellerConfigurationImp : SpellerConfiguration
    {
        /// <summary>
        /// Source of the CFG manager and of the path translation that all writes in this class use.
        /// </summary>
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// c'tor of the class.
        /// </summary>
        public SpellerConfigurationImp(SpellerConfigurationBase spellerConfigurationBase, EditorConfigurationBuilderHelper helper)
            : base(spellerConfigurationBase)
        {
            this.m_helper = helper;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="bShowSuggestions">the value to be written.</param>
        public override void WriteShowSuggestions(bool bShowSuggestions)
        {
            int iValueToWriteInCfg = System.Convert.ToInt32(bShowSuggestions);
            this.m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\spell_checker\\show_suggestions"), iValueToWriteInCfg);
            ShowSuggestions = bShowSuggestions;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="bRunBeforeSign">the value to be written.</param>
        public override void WriteRunBeforeSign(bool bRunBeforeSign)
        {
            int iValueToWriteInCfg = System.Convert.ToInt32(bRunBeforeSign);
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\run_before_sign"), iValueToWriteInCfg);
            RunBeforeSign = bRunBeforeSign;
        }

        /// <summary>
        /// Writes enable speller to local and reporting config
        /// </summary>
        /// <param name="bEnableSpellChecker">if true - spell checker would be enabled</param>
        public override void WriteEnableSpellChecker(bool bEnableSpellChecker)
        {
            int iValueToWriteInCfg = System.Convert.ToInt32(bEnableSpellChecker);
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\enable"), iValueToWriteInCfg);
            EnableSpeller = bEnableSpellChecker;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="sIgnoreCaseOptions">the value to be written.</param>
        public override void WriteIgnoreCaseOptions(string sIgnoreCaseOptions)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\ignore_case_options"), sIgnoreCaseOptions);
            IgnoreCaseOptions = sIgnoreCaseOptions;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="sIgnoreWordOptions">the value to be written.</param>
        public override void WriteIgnoreWordOptions(string sIgnoreWordOptions)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\ignore_word_options"), sIgnoreWordOptions);
            IgnoreWordOptions = sIgnoreWordOptions;
        }

        /// <summary>
        /// updates user dictionary, in given configuration.
        /// </summary>
        /// <param name="userDictionary">the dictionary array, to be written.</param>
        /// <param name="configurationLevel">the value to be written.</param>
        public override void UpdateUserDictionary(string[] userDictionary, ConfigurationLevel configurationLevel = default)
        {
            // Words are joined with the two-character separator "~@". A word that itself contains
            // "~@" would be split into two words when read back. An empty array is stored as an
            // empty blob.
            string sJoinedDictionary = string.Join("~@", userDictionary);
            byte[] DictionaryData = System.Text.Encoding.UTF8.GetBytes(sJoinedDictionary);
            // Written at the requested configuration level, so the caller picks whose dictionary
            // is changed. A failed write is only logged; nothing is thrown or returned.
            if(false == CFGHelperImp.WriteBlobFromData(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\dictionary_data_new", configurationLevel), DictionaryData))
            {
                Logger.CreateMessage(PkgID.REP).Error("UpdateUserDictionary failed to update unknown role!");
            }
        }

        /// <summary>
        /// updates spell checker options, in given configuration.
        /// </summary>
        /// <param name="options">the value to be written.</param>
        public override void UpdateOptions(byte[] options)
        {
            // Options always go to the default configuration level. The blob is stored as given,
            // and a failed write is only logged.
            if (false == CFGHelperImp.WriteBlobFromData(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\options_new", default(ConfigurationLevel)), options))
            {
                Logger.CreateMessage(PkgID.REP).Error("UpdateOptions failed to update options.");
            }
        }

        /// <summary>
        /// updates grammer disclaimer flag, in given configuration.
        /// </summary>
        /// <param name="wasShown">the value to be written.</param>
        public override void WriteGrammerDisclaimerWasShown(bool wasShown)
        {
            int iValueToWriteInCfg = System.Convert.ToInt32(wasShown);
            // Stored so the disclaimer is shown once and not again on later sessions.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\spell_checker\\grammer_disclaimer_was_shown"), iValueToWriteInCfg);
            GrammerDisclaimerWasShown = wasShown;
        }
    }
}
