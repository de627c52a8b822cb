/*
 * Describes report printing options: whether hyperlinks are removed, a draft indication with its
 * text, visibility and colour, and when the sign-time print preview opens, including an optional
 * restriction to a set of workflow transitions. The base class receives all eight values at
 * construction and keeps them behind protected setters. The abstract subclass copies them from
 * another base instance.
 */
namespace REPINFRA
{
    using System.Collections.Generic;
    using System.Drawing;
    using Infra;

    public class PrintingConfigurationBase : ConfigurationBase
    {
        #region Public properties
        public bool RemoveHyperlinks { get; protected set; }
        public string DraftIndication { get; protected set; }

        /// <summary>
        /// Gets whether to show the draft indication.
        /// </summary>
        public bool ShowDraftIndication { get; protected set; }
        /// <summary>
        /// Gets the DraftIndicationColor from configuration file
        /// </summary>
        public Color DraftIndicationColor { get; protected set; }
        public bool OpenOnSignPrintPreviewEnabled { get; protected set; }
        public bool OpenForMultiplePagesOnly { get; protected set; }
        public bool RunBeforeSpecificTransitions { get; protected set; }
        /// <summary>
        /// Stored by reference, so the same ISet instance is shared between the caller, this object
        /// and any copy made by PrintingConfiguration. Adding or removing transitions through one
        /// is visible in all of them.
        /// </summary>
        public System.Collections.Generic.ISet<TransitionID> OpenOnSignPrintPreviewTransitionsSet { get; protected set; }

        #endregion Public properties

        /// <summary>
        /// The parameter order differs from the property order above: the show flag comes before
        /// the draft text, and RunBeforeSpecificTransitions comes before the transition set. Four
        /// bools sit in a row after the colour, so swapped arguments there still compile.
        /// </summary>
        public PrintingConfigurationBase(
            bool bRemoveHyperlinks,
            bool bShowDraftIndication,
            string sDraftIndication,
            Color cDraftIndicationColor,
            bool bOpenOnSignPrintPreviewEnabled,
            bool bOpenForMultiplePagesOnly,
            bool bRunBeforeSpecificTransitions,
            System.Collections.Generic.ISet<TransitionID> iOpenOnSignPrintPreviewTransitionsSet)
        {
            RemoveHyperlinks = bRemoveHyperlinks;
            ShowDraftIndication = bShowDraftIndication;
            DraftIndication = sDraftIndication;
            DraftIndicationColor = cDraftIndicationColor;
            OpenOnSignPrintPreviewEnabled = bOpenOnSignPrintPreviewEnabled;
            OpenForMultiplePagesOnly = bOpenForMultiplePagesOnly;
            OpenOnSignPrintPreviewTransitionsSet = iOpenOnSignPrintPreviewTransitionsSet;
            RunBeforeSpecificTransitions = bRunBeforeSpecificTransitions;
        }
    }

    public abstract class PrintingConfiguration : PrintingConfigurationBase
    {
        /// <summary>
        /// Passes the source's values in constructor order rather than property order. Color is a
        /// struct and is copied, but the transition set is not.
        /// </summary>
        public PrintingConfiguration(PrintingConfigurationBase printingConfigurationBase) : base(
                                                                                                 printingConfigurationBase.RemoveHyperlinks,
                                                                                                 printingConfigurationBase.ShowDraftIndication,
                                                                                                 printingConfigurationBase.DraftIndication,
                                                                                                 printingConfigurationBase.DraftIndicationColor,
                                                                                                 printingConfigurationBase.OpenOnSignPrintPreviewEnabled,
                                                                                                 printingConfigurationBase.OpenForMultiplePagesOnly,
                                                                                                 printingConfigurationBase.RunBeforeSpecificTransitions,
                                                                                                 printingConfigurationBase.OpenOnSignPrintPreviewTransitionsSet)
        { 
        }
    }
}
