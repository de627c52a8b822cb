/*
 * Request for an application to join a session, carrying its name, product, URL query string,
 * session context and an optional VSM ID. Apart from VSMID, the properties have private setters,
 * so code sets them only through the constructor overloads. Each overload fills a subset and
 * leaves the rest null.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class JoinDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Join; }

        [JsonProperty("applicationName")]
        public string ApplicationName { get; private set; }

        [JsonProperty("product")]
        public string Product { get; private set; }

        [JsonProperty("urlQueryString")]
        public string UrlQueryString { get; private set; }

        [JsonProperty("context")]
        public SessionContext Context { get; private set; }

        [JsonProperty("vsmID")]
        public string VSMID { get; set; } = null;

        public JoinDataArgs() { }

        /// <summary>
        /// Copies only the base fields; name, product, query string, context and VSM ID stay null.
        /// </summary>
        public JoinDataArgs(BaseDataArgs args) : base(args) { }

        public JoinDataArgs(string appName)
        {
            ApplicationName = appName;
        }

        public JoinDataArgs(string appName, SessionContext context)
        {
            ApplicationName = appName;
            Context = context;
        }

        public JoinDataArgs(string appName, string product)
        {
            ApplicationName = appName;
            Product = product;
        }

        /// <summary>
        /// Marked as the constructor Json.NET uses when reading this type.
        /// </summary>
        [JsonConstructor]
        public JoinDataArgs(string appName, SessionContext context, string product)
        {
            ApplicationName = appName;
            Product = product;
            Context = context;
        }

        /// <summary>
        /// The only overload that sets UrlQueryString.
        /// </summary>
        public JoinDataArgs(string appName, SessionContext context, string product, string urlQueryString)
        {
            ApplicationName = appName;
            Product = product;
            Context = context;
            UrlQueryString = urlQueryString;
        }
    }
}
