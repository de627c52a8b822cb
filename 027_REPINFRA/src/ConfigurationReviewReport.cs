namespace REPINFRA
{
    using CFGLib.CFGTags;

    /// <summary>
    /// Holder for the review setting. Unlike most settings here, it is publicly writable.
    /// </summary>
    public class ReviewReportConfigurationBase : ConfigurationBase
    {
        /// <summary>
        /// Gets or sets whether this report should be reviewable or not
        /// </summary>
        [NonCFGPrintable]
        public bool AllowReview { get; set; }

        /// <summary>
        /// Sets the initial value. It can change later through the public setter.
        /// </summary>
        public ReviewReportConfigurationBase(bool bAllowReview)
        {
            AllowReview = bAllowReview;
        }
    }

    /// <summary>
    /// Copies the current AllowReview value from an existing base instance.
    /// </summary>
    public abstract class ReviewReportConfiguration : ReviewReportConfigurationBase
    {
        public ReviewReportConfiguration(ReviewReportConfigurationBase reviewReportConfigurationBase) : base(reviewReportConfigurationBase.AllowReview)
        {
        }
    }
}
