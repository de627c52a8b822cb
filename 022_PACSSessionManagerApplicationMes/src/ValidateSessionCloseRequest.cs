namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Notify when last instance is about to close to allow signing a report
    /// </summary>
    public class ValidateSessionCloseRequestData
    {
        /// <summary>
        /// A reply is expected as ValidateSessionCloseResponse, whose result says whether closing
        /// may go ahead.
        /// </summary>
        public string sAccession = "";
        public string sPatientID = "";
        public string sIssuer = "";
        public string sAction = "";
        public string sStatus = "";
    }

    public class ValidateSessionCloseRequestMessage : IBaseMessage
    {
        public MessageType Type => MessageType.ValidateSessionCloseRequest;

        [Newtonsoft.Json.JsonProperty("data")]
        public ValidateSessionCloseRequestData Data { get; set; }

        public ValidateSessionCloseRequestMessage(ValidateSessionCloseRequestData data)
        {
            this.Data = data;
        }
    }
}
