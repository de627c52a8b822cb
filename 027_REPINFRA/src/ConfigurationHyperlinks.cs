/*
 * Holds the hyperlink options for the report editor and for hyperlinks to prior studies: seven
 * flags and a HyperlinkToPriorType choice. The base class takes every value through its
 * constructor and exposes only protected setters. The abstract subclass rebuilds the same values
 * from a base instance and requires implementers to provide WriteHyperlinkToPriors.
 */
namespace REPINFRA
{
    public class HyperlinksConfigurationBase : ConfigurationBase
    {
        #region Public properties

        /// <summary>
        /// Gets whether Editor Hyperlinks are enabled or not.
        /// </summary>
        public bool EnableEditorHyperlinks { get; protected set; }

        /// <summary>
        /// Gets whether jumping follows adding or not.
        /// </summary>
        public bool EnableAutojumpOnAdding { get; protected set; }

        /// <summary>
        /// Gets whether data fields options are shown by default or not.
        /// </summary>
        public bool ShowDataFieldsOptionsByDefault { get; protected set; }
        public bool SortHyperlinkToPriorsLatestToEarliest { get; protected set; }
        public HyperlinkToPriorType HyperlinkToPriors { get; protected set; }
        public bool AllowHyperlinkToOtherPatientPriors { get; protected set; }
        public bool GetLatestpriorBeforeCurrentStudy { get; protected set; }
        public bool IncludeProcedureWithoutImage { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// Seven of the eight parameters are bool, so arguments passed in the wrong position still
        /// compile. Callers must keep the order shown, which matches the order of the assignments
        /// below.
        /// </summary>
        public HyperlinksConfigurationBase(
           bool bEnableEditorHyperlinks,
           bool bEnableAutojumpOnAdding,
           bool bShowDataFieldsOptionsByDefault,
           bool bSortHyperlinkToPriorsLatestToEarliest,
           HyperlinkToPriorType eHyperlinkToPriors,
           bool bAllowHyperlinkToOtherPatientPriors,
           bool bGetLatestpriorBeforeCurrentStudy,
           bool bIncludeProcedureWithoutImage)
        {
            this.EnableEditorHyperlinks = bEnableEditorHyperlinks;
            this.EnableAutojumpOnAdding = bEnableAutojumpOnAdding;
            this.ShowDataFieldsOptionsByDefault = bShowDataFieldsOptionsByDefault;
            this.SortHyperlinkToPriorsLatestToEarliest = bSortHyperlinkToPriorsLatestToEarliest;
            this.HyperlinkToPriors = eHyperlinkToPriors;
            this.AllowHyperlinkToOtherPatientPriors = bAllowHyperlinkToOtherPatientPriors;
            this.GetLatestpriorBeforeCurrentStudy = bGetLatestpriorBeforeCurrentStudy;
            this.IncludeProcedureWithoutImage = bIncludeProcedureWithoutImage;
        }
    }

    /// <summary>
    /// Concrete subclasses must implement WriteHyperlinkToPriors. Because HyperlinkToPriors has a
    /// protected setter, only a subclass can make a written value visible through it.
    /// </summary>
    public abstract class HyperlinksConfiguration : HyperlinksConfigurationBase
    {
        /// <summary>
        /// Writes the 'HyperlinkToPriors' configuration value.
        /// </summary>
        public abstract void WriteHyperlinkToPriors(HyperlinkToPriorType eHyperlinkToPriors);

        /// <summary>
        /// Passes the source's eight values in the same order as the base constructor parameters.
        /// NeedApplicationRestart is not carried over, so it starts as false.
        /// </summary>
        public HyperlinksConfiguration(HyperlinksConfigurationBase hyperlinksConfigurationBase) : base(
            hyperlinksConfigurationBase.EnableEditorHyperlinks,
            hyperlinksConfigurationBase.EnableAutojumpOnAdding,
            hyperlinksConfigurationBase.ShowDataFieldsOptionsByDefault,
           hyperlinksConfigurationBase.SortHyperlinkToPriorsLatestToEarliest,
           hyperlinksConfigurationBase.HyperlinkToPriors,
           hyperlinksConfigurationBase.AllowHyperlinkToOtherPatientPriors,
           hyperlinksConfigurationBase.GetLatestpriorBeforeCurrentStudy,
           hyperlinksConfigurationBase.IncludeProcedureWithoutImage)
        {
        }
    }
}
