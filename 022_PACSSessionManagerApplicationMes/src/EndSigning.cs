/*
 * Carries the end of a signing step for one study. The study is named by accession, patient ID and
 * issuer, together with the action, the status and its display name, the processing result and a
 * reason text. All fields start as empty strings.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class EndSigningData
    {
        public string sAccession = "";
        public string sPID = "";
        public string sIssuer = "";
        public string sAction = "";
        public string sStatus = "";
        public string sStatusDisplayName = "";
        public string sProcessingResult = "";
        public string sReasonText = "";
    }

    public class EndSigningMessage : IBaseMessage
    {
        public MessageType Type => MessageType.EndSigning;

        [Newtonsoft.Json.JsonProperty("data")]
        public EndSigningData Data { get; set; }

        public EndSigningMessage(EndSigningData data)
        {
            this.Data = data;
        }
    }
}
