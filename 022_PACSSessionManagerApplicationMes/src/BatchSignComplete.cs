/*
 * Carries the outcome of a batch sign as a BatchSignComplete message. Its data holds a success
 * flag and a result text. The text starts empty rather than null, so it serializes as "" when
 * unset.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class BatchSignCompleteData
    {
        public bool bResult;
        public string sResultText = "";
    }

    public class BatchSignCompleteMessage : IBaseMessage
    {
        public MessageType Type => MessageType.BatchSignComplete;

        [Newtonsoft.Json.JsonProperty("data")]
        public BatchSignCompleteData Data { get; set; }

        public BatchSignCompleteMessage(BatchSignCompleteData data)
        {
            this.Data = data;
        }
    }
}
