/*
 * Bundles the raw report pieces (master template, key images and analysis) with their identifiers
 * and two flags for rendering a report. The three constructors differ only in how many of the
 * fields they fill.
 */
namespace REPINFRA
{
    #region RenderReportParams Class

    public class RenderReportParams
    {
        public Infra.RawData DataMasterTemplate;
        public string ReportBodyIdentifier;
        /// <summary>
        /// Initializers run before any constructor body, so these Empty values survive only with
        /// the two-argument constructor. The longer constructors overwrite them with whatever is
        /// passed.
        /// </summary>
        public Infra.RawData DataKeyImages = Infra.RawData.Empty;
        public string KeyImagesIdentifier = string.Empty;
        public Infra.RawData DataAnalysis = Infra.RawData.Empty;
        public string AnalysisIdentifier = string.Empty;
		public bool IsLinkedStudy;
		public bool IsMultipleReportForStudy;

        public RenderReportParams(Infra.RawData dataMasterTemplate, string reportBodyIdentifier,
                                  Infra.RawData dataKeyImages, string keyImagesIdentifier,
                                  Infra.RawData dataAnalysis, string analysisIdentifier, bool bIsLinkedStudy)
        {
            DataMasterTemplate = dataMasterTemplate;
            ReportBodyIdentifier = reportBodyIdentifier;
            DataKeyImages = dataKeyImages;
            KeyImagesIdentifier = keyImagesIdentifier;
            DataAnalysis = dataAnalysis;
            AnalysisIdentifier = analysisIdentifier;
			IsLinkedStudy = bIsLinkedStudy;
        }

        /// <summary>
        /// Chains to the seven-argument constructor and then sets the multiple-report flag, which
        /// the other constructors leave false.
        /// </summary>
        public RenderReportParams(Infra.RawData dataMasterTemplate, string reportBodyIdentifier,
                                  Infra.RawData dataKeyImages, string keyImagesIdentifier,
                                  Infra.RawData dataAnalysis, string analysisIdentifier, bool bIsLinkedStudy, bool bIsMultipleReportForStudy)
            : this(dataMasterTemplate, reportBodyIdentifier, dataKeyImages, keyImagesIdentifier, dataAnalysis, analysisIdentifier, bIsLinkedStudy)
        {
            IsMultipleReportForStudy = bIsMultipleReportForStudy;
        }

        /// <summary>
        /// Leaves key images and analysis at their Empty defaults and both flags false.
        /// </summary>
        public RenderReportParams(Infra.RawData dataMasterTemplate, string reportBodyIdentifier)
        {
            DataMasterTemplate = dataMasterTemplate;
            ReportBodyIdentifier = reportBodyIdentifier;
        }
    }

    #endregion
}
