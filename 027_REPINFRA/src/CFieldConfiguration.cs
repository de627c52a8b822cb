/*
 * Builds an abstract field configuration by passing every setting of an existing
 * FieldConfigurationBase to the base constructor, and declares abstract writers that subclasses
 * supply for four of those settings. A static helper picks the application type used as the
 * configuration file extension by asking the SecurityInterface singleton what kind of session is
 * running. It tests the session flags in a fixed order, so the first true one decides, and falls
 * back to recognition.
 */
using Infra;


namespace REPINFRA
{
	/// <summary>
	/// The field configuration
	/// </summary>
	public abstract class FieldConfiguration : FieldConfigurationBase
	{
		/// <summary>
		/// Reads each property of b in the exact order of the base constructor's parameters, so a
		/// null b throws before the base runs; reordering these arguments could silently swap
		/// settings of the same type, such as the delimiter strings.
		/// </summary>
		public FieldConfiguration(FieldConfigurationBase b)
		    : base(b.CheckMandatoryTextFields, b.ShouldStoreImpressionSection, b.NumberOfTagReplacementRecursions, b.LeftFieldDelimiter,
		           b.RightFieldDelimiter, b.DefaultLeftFieldDelimiter, b.DefaultRightFieldDelimiter, b.ReplaceTagLeftDelimiter,
		           b.ReplaceTagRightDelimiter, b.ReplaceInnerTagLeftDelimiter, b.ReplaceInnerTagRightDelimiter, b.ReplaceTagLeftReadOnlyDelimiter,
		           b.ReplaceTagRightReadOnlyDelimiter, b.ReplaceTagLeftHyperlinkDelimiter, b.ReplaceTagRightHyperlinkDelimiter, b.ImpressionSectionIdentifier,
		           b.AdditionalMandatorySections, b.PrefixText, b.SuffixText, b.PriorStudyPrefixText,
		           b.PriorStudySuffixText, b.PriorStudySeperatorText, b.PriorStudyText, b.PriorStudiesOrder,
		           b.AdditionalMandatorySectionsCaseSensitive, b.FieldOption, b.HyperlinkSearchPattern, b.CheckBracketsLegality,
		           b.ExcludeInsertPriorsByModality, b.ExcludeInsertPriorsWithSR, b.EnableAutomaticInsertPriors, b.EnableAutomaticInsertProcedures,
		           b.DisableAutomaticInsertPriorsWhenReportExists, b.PriorsFieldDefaultValueType, b.PriorsFieldDefaultValueCostumText, b.PriorTextFieldTextIndications,
		           b.ProcedureTextFieldTextIndications, b.AutoTextSelectFirstField)
		{
		}


		/// <summary>
		/// Only these four settings have writers here, and each takes just the new value, with no
		/// application type.
		/// </summary>
		public abstract void WriteFieldOption( FieldOption value );
		public abstract void WriteCheckMandatoryTextFields(bool value);
		public abstract void WriteEnableAutomaticInsertPriors(bool value);
		public abstract void WriteEnableAutomaticInsertProcedures(bool value);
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
            // Fallback when none of the four session flags is set, so such a session still gets
            // the recognition extension.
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
                // A transcription session maps to correction, not to a type named after
                // transcription.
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
