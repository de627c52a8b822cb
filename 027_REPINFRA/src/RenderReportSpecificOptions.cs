namespace REPINFRA
{
    /// <summary>
    /// This contains different options for render report.
    /// </summary>
    public class RenderReportSpecificOptions
    {
        /// <summary>
        /// This contains the hyper link behaviour in render report.
        /// </summary>
        public ReportRenderingHyperlinkBehaviour HyperlinkBehaviour { get; protected set; }

        /// <summary>
        /// key image behaviour
        /// </summary>
        public ReportRenderingKeyImagesBehavior KeyImagesBehavior { get; protected set; }

        /// <summary>
        /// Analysis behaviour.
        /// </summary>
        public ReportRenderingAnalysisBehavior AnalysisBehavior { get; protected set; }

        /// <summary>
        /// Structured fields behaviour
        /// </summary>
        public ReportRenderingStructuredFieldsBehavior StructuredFieldsBehavior { get; protected set; }

        /// <summary>
        /// Constructor of RenderReportSpecificOptions
        /// </summary>
        public RenderReportSpecificOptions()
        {
            // Defaults keep key images and analysis, use internal hyperlinks, and remove
            // structured fields.
            HyperlinkBehaviour = ReportRenderingHyperlinkBehaviour.INTERNAL;
            KeyImagesBehavior = ReportRenderingKeyImagesBehavior.KEEP;
            AnalysisBehavior = ReportRenderingAnalysisBehavior.KEEP;
            StructuredFieldsBehavior = ReportRenderingStructuredFieldsBehavior.REMOVE;
        }

        /// <summary>
        /// Constructor of RenderReportSpecificOptions
        /// </summary>
        /// <param name="eHyperlinkBehaviour">Requested hyperlink Behaviour.</param>
        /// <param name="eKeyImagesBehavior">Requested key images behaviour</param>
        /// <param name="eAnalysisBehavior">Requested analysis fields behaviour</param>
        /// <param name="eStructuredFieldsBehavior">Requested structured fields behaviour</param>
        public RenderReportSpecificOptions(ReportRenderingHyperlinkBehaviour eHyperlinkBehaviour, ReportRenderingKeyImagesBehavior eKeyImagesBehavior,
                                            ReportRenderingAnalysisBehavior eAnalysisBehavior, ReportRenderingStructuredFieldsBehavior eStructuredFieldsBehavior)
        {
            // Setters are protected, so after construction only a derived class can change these
            // options.
            HyperlinkBehaviour = eHyperlinkBehaviour;
            KeyImagesBehavior = eKeyImagesBehavior;
            AnalysisBehavior = eAnalysisBehavior;
            StructuredFieldsBehavior = eStructuredFieldsBehavior;
        }
    }
}
