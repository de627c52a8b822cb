/*
 * Carries the start of a signing step for one study. It holds accession, patient ID, issuer,
 * action, status and status display name, all starting empty, which is a subset of the
 * EndSigningData fields.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class StartSigningData
    {
        public string sAccession = "";
        public string sPID = "";
        public string sIssuer = "";
        public string sAction = "";
        public string sStatus = "";
        public string sStatusDisplayName = "";
    }

    public class StartSigningMessage : IBaseMessage
    {
        public MessageType Type => MessageType.StartSigning;

        [Newtonsoft.Json.JsonProperty("data")]
        public StartSigningData Data { get; set; }

        public StartSigningMessage(StartSigningData data)
        {
            this.Data = data;
        }
    }
}
