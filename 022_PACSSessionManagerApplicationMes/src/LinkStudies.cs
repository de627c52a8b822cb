/*
 * Defines four messages that share one LinkStudiesData payload: LinkStudies, UnLinkStudies and
 * their Complete counterparts. Only the Type tag differs between them, so the same fields describe
 * the request and its outcome. Each has its own case in GetMessageClassType.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Serves both directions. The request side fills the accession list, patient ID, issuer,
    /// workitem ID, extra data and method, while isOperationSuccessful and sResultText hold the
    /// outcome.
    /// </summary>
    public class LinkStudiesData
    {
        public bool isOperationSuccessful;
        /// <summary>
        /// A single string rather than an array, so any separator between accessions is a
        /// convention between sender and receiver.
        /// </summary>
        public string sAccessionList = "";
        public string sPID = "";
        public string sIssuer = "";
        public string sWorkitemId = "";
        public string sResultText = "";
        public string sExtraData = "";
        public string Method = "";
    }

    public class LinkStudiesMessage : IBaseMessage
    {
        public MessageType Type => MessageType.LinkStudies;

        [Newtonsoft.Json.JsonProperty("data")]
        public LinkStudiesData Data { get; set; }

        public LinkStudiesMessage(LinkStudiesData data)
        {
            this.Data = data;
        }
    }

    public class UnLinkStudiesMessage : IBaseMessage
    {
        public MessageType Type => MessageType.UnLinkStudies;

        [Newtonsoft.Json.JsonProperty("data")]
        public LinkStudiesData Data { get; set; }

        public UnLinkStudiesMessage(LinkStudiesData data)
        {
            this.Data = data;
        }
    }

    /// <summary>
    /// Sends the same LinkStudiesData back, so the caller can match the outcome by the accession
    /// list and workitem ID it sent.
    /// </summary>
    public class LinkStudiesCompleteMessage : IBaseMessage
    {
        public MessageType Type => MessageType.LinkStudiesComplete;

        [Newtonsoft.Json.JsonProperty("data")]
        public LinkStudiesData Data { get; set; }

        public LinkStudiesCompleteMessage(LinkStudiesData data)
        {
            this.Data = data;
        }
    }

    /// <summary>
    /// Mirrors LinkStudiesCompleteMessage for the unlink direction, with only the tag changed.
    /// </summary>
    public class UnLinkStudiesCompleteMessage : IBaseMessage
    {
        public MessageType Type => MessageType.UnLinkStudiesComplete;

        [Newtonsoft.Json.JsonProperty("data")]
        public LinkStudiesData Data { get; set; }

        public UnLinkStudiesCompleteMessage(LinkStudiesData data)
        {
            this.Data = data;
        }
    }
}
