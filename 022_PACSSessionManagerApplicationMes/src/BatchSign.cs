/*
 * Defines the batch-sign request. It is a message tagged MessageType.BatchSign, and its "data" key
 * holds a BatchSignData that carries the session context under "context".
 */
using PACS.SessionManager.Common;

namespace PACS.SessionManager.ApplicationMessages
{
    public class BatchSignData
    {
        [Newtonsoft.Json.JsonProperty("context")]
        public SessionContext Context { get; set; }
    }

    public class BatchSignMessage : IBaseMessage
    {
        public MessageType Type => MessageType.BatchSign;

        [Newtonsoft.Json.JsonProperty("data")]
        public BatchSignData Data { get; set; }

        public BatchSignMessage(BatchSignData data)
        {
            this.Data = data;
        }
    }
}
