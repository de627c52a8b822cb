/*
 * Keeps a server address string and a query text, both set once through the constructor. The
 * abstract subclass copies both from an existing base instance, and neither string is checked for
 * null or format.
 */
namespace REPINFRA
{

    public class SemanticSearchConfigurationBase : ConfigurationBase
    {
        #region Public properties
        public string ServerIP { get; protected set; }
        public string QueryText { get; protected set; }
        #endregion Public properties

        public SemanticSearchConfigurationBase(string sServerIP, string sQueryText)
        {
            ServerIP = sServerIP;
            QueryText = sQueryText;
        }
    }

    public abstract class SemanticSearchConfiguration : SemanticSearchConfigurationBase
    {

        public SemanticSearchConfiguration(SemanticSearchConfigurationBase semanticSearchConfigurationBase) : base(
                                                                    semanticSearchConfigurationBase.ServerIP,
                                                                    semanticSearchConfigurationBase.QueryText)
        { }
    }
}
