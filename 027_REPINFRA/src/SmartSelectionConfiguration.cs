/*
 * Abstract smart-selection configuration that forwards the six settings of an existing
 * SmartSelectionConfigurationBase to its base and declares writers for four of them.
 */
namespace REPINFRA
{
    /// <summary>
    ///The Smart Selection configuration
    /// </summary>
    public abstract class SmartSelectionConfiguration : SmartSelectionConfigurationBase
    {
        public SmartSelectionConfiguration(SmartSelectionConfigurationBase b)
            : base(b.KeepEndLine, b.OmitHalfField, b.SelectWordEdges, b.SelectWholeWordWhenDictationStarting,
                   b.SelectWholeWordWhenDictationStartingOnlyWOSelection, b.PositionCaretBetweenWordsOnNextWordSelection)
        {
        }
        /// <summary>
        /// The two remaining settings, covering dictation start without a selection and caret
        /// placement, have no writer here.
        /// </summary>
        public abstract void WriteKeepEndLine(bool value);
        public abstract void WriteOmitHalfField(bool value);
        public abstract void WriteSelectWordEdges(bool value);
        public abstract void WriteSelectWholeWordWhenDictationStarting(bool value);
    }
}
