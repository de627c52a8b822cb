/*
 * Abstract capitalization configuration whose constructor forwards all ten settings of an existing
 * CapitalizationConfigurationBase, in parameter order, to the base constructor; it declares no
 * writers of its own.
 */
using System.Collections.Generic;


namespace REPINFRA
{
    /// <summary>
    /// The capitalization configuration
    /// </summary>
    public abstract class CapitalizationConfiguration : CapitalizationConfigurationBase
    {
        public CapitalizationConfiguration(CapitalizationConfigurationBase b)
            : base(b.IsCapitalizationEnabled, b.PostWordAllowedChars, b.AdditionalInWordChars, b.EndSentence, b.EndLine,
                   b.PostEndLineAllowedChars, b.PostEndLineMustChars, b.PostEndSentenceAllowedChars, b.PostEndSentenceMustChars, b.CapitalaizedWords)
        {
        }
    }
}
