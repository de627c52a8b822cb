namespace REPINFRA
{

    /// <summary>
    /// Holds all HeaderFooter related configuration
    /// </summary>
    public class HeaderFooterConfigurationBase : ConfigurationBase
    {
        /// <summary>
        /// First number used for page numbering. It is stored without a range check.
        /// </summary>
        public int InitialPageNumber { get; protected set; }
        /// <summary>
        /// Format text for the page number. It is stored as given.
        /// </summary>
        public string PageNumberFormat { get; protected set; }

        /// <summary>
        /// C'tor
        /// </summary>
        public HeaderFooterConfigurationBase(int iInitialPageNumber, string sPageNumberFormat)
        {
            this.InitialPageNumber = iInitialPageNumber;
            this.PageNumberFormat = sPageNumberFormat;
        }
    }

    /// <summary>
    /// Copies the two page numbering values from an existing base instance.
    /// </summary>
    public abstract class HeaderFooterConfiguration : HeaderFooterConfigurationBase
    {
        /// <summary>
        /// C'tor, instantiates a new instance and copies all the ConfigurationBase members from the
        /// passed HeaderFooterConfigurationBase object.
        /// </summary>
        public HeaderFooterConfiguration(HeaderFooterConfigurationBase headerFooterConfigurationBase)
            : base(headerFooterConfigurationBase.InitialPageNumber, headerFooterConfigurationBase.PageNumberFormat)
        {
        }
    }
}
