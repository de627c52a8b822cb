/*
 * Holds four copy-prior flags: whether copying a prior report is enabled, and whether key images,
 * the analysis report and hyperlinks are removed. The abstract subclass rebuilds them from a base
 * instance.
 */
namespace REPINFRA
{
    public class CopyPriorConfigurationBase : ConfigurationBase
    {
        #region Public properties
        public bool EnableCopyPrior { get; protected set; }
        public bool RemoveKeyImages { get; protected set; }
        public bool RemoveAnalysisReport { get; protected set; }
        public bool RemoveHyperlinks { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// All four parameters are bool, so the argument order must match the assignments below; a
        /// swapped pair still compiles.
        /// </summary>
        public CopyPriorConfigurationBase(
            bool bEnableCopyPrior,
            bool bRemoveKeyImages,
            bool bRemoveAnalysisReport,
            bool bRemoveHyperlinks)
        {
            EnableCopyPrior = bEnableCopyPrior;
            RemoveKeyImages = bRemoveKeyImages;
            RemoveAnalysisReport = bRemoveAnalysisReport;
            RemoveHyperlinks = bRemoveHyperlinks;
        }
    }

    public abstract class CopyPriorConfiguration : CopyPriorConfigurationBase
    {
        /// <summary>
        /// NeedApplicationRestart is not copied, so the new instance starts with false.
        /// </summary>
        public CopyPriorConfiguration(CopyPriorConfigurationBase copyPriorConfigurationBase) : base(
                                                                        copyPriorConfigurationBase.EnableCopyPrior,
                                                                        copyPriorConfigurationBase.RemoveKeyImages,
                                                                        copyPriorConfigurationBase.RemoveAnalysisReport,
                                                                        copyPriorConfigurationBase.RemoveHyperlinks)
        { }

    }
}
