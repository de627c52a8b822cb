using System.Collections.Generic;

namespace REPINFRA
{
    /// <summary>
    /// Represents the configuration of the Speller module
    /// </summary>
    public abstract class SpellerConfiguration : SpellerConfigurationBase
    {
        public SpellerConfiguration(SpellerConfigurationBase b)
            : base(b.LanguageCode, b.UserDictionaryFileName, b.EnableSpeller, b.ShowSuggestions,
                   b.CheckIncorrectWords, b.RunBeforeSign, b.RunBeforeSpecificTransitions, b.RequiredTransitionsSet,
                   b.DictionaryPath, b.OpenOfficeDictionaries, b.CustomUserDictionaries, b.MedicalSuffix,
                   b.IgnoreCaseOptions, b.IgnoreWordOptions, b.DictionaryOption, b.DictionaryName,
                   b.SuggestionsMaxNumber, b.UserDictionaryData, b.SystemDictionaryData, b.OptionsData,
                   b.SystemDictionaryFileName, b.OptionsFileName, b.GrammarCheckerTimerInterval, b.ShowGrammerCheckerDisclaimer,
                   b.GrammerDisclaimerWasShown, b.GrammerDisclaimerText, b.BackgroudSpellChecker, b.BackgroundSpellerDueTime,
                   b.BackgroundSpellerTimerInterval, b.SpellCheckerDataPath)
        {
        }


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
        public abstract void WriteRunBeforeSign(bool bRunBeforeSign);
        public abstract void WriteIgnoreCaseOptions(string sIgnoreCaseOptions);
        public abstract void WriteIgnoreWordOptions(string sIgnoreWordOptions);
        public abstract void UpdateUserDictionary(string[] userDictionary, ConfigurationLevel configurationLevel = default);
        public abstract void UpdateOptions(byte[] options);
        public abstract void WriteGrammerDisclaimerWasShown(bool wasShown);
    }
}
