/*
 * Wraps a request from the explorer side. Its data pairs an ExplorerRequestType with the current
 * selection and the session context, under the keys "requestType", "selection" and "context".
 */
using PACS.SessionManager.Common;

namespace PACS.SessionManager.ApplicationMessages
{
    public class ExplorerRequestData
    {
        /// <summary>
        /// ExplorerRequestType carries StringEnumConverter, so this value goes on the wire as a
        /// name such as "BatchSignToFinal", not as a number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("requestType")]
        public ExplorerRequestType RequestType { get; set; }

        [Newtonsoft.Json.JsonProperty("selection")]
        public SelectionContext Selection { get; set; }
        
        [Newtonsoft.Json.JsonProperty("context")]
        public SessionContext Context { get; set; }
    }

    public class ExplorerRequestMessage : IBaseMessage
    {
        public MessageType Type => MessageType.ExplorerRequest;

        [Newtonsoft.Json.JsonProperty("data")]
        public ExplorerRequestData Data { get; set; }

        public ExplorerRequestMessage(ExplorerRequestData data)
        {
            this.Data = data;
        }
    }
}
