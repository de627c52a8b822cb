/*
 * Session payload of type RequestContext that adds a URL query string and a context, serialized as
 * "urlQueryString" and "context".
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common.DataArgs;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class RequestContextDataArgs : SessionDataArgs
    {
        public override Types.DataArgsType Type { get { return Types.DataArgsType.RequestContext; } }

        [JsonProperty("urlQueryString")] public string UrlQueryString { get; set; }

        /// <summary>
        /// Starts as an empty context so a newly built instance already has one to fill.
        /// </summary>
        [JsonProperty("context")] public SessionContext Context { get; set; } = new SessionContext();

        public RequestContextDataArgs() { }
    }
}
