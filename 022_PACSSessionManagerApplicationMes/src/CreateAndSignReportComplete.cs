/*
 * Reports the outcome of a CreateAndSignReport request. It echoes the study identity back
 * (accession, patient ID, issuer) and adds a success flag, a result type and a result text.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Notify PS360 when report is finished on CreateAndSignReport message
    /// </summary>
    public class CreateAndSignReportCompleteData
    {
        /// <summary>
        /// Starts false and the strings start empty, so any field left unset serializes as false or
        /// "", never as null.
        /// </summary>
        public bool bResult;
        public string sAccession = "";
        public string sPatientID = "";
        public string sIssuer = "";
        public string sResultType = "";
        public string sResultText = "";
    }

    public class CreateAndSignReportCompleteMessage : IBaseMessage
    {
        public MessageType Type => MessageType.CreateAndSignReportComplete;

        [Newtonsoft.Json.JsonProperty("data")]
        public CreateAndSignReportCompleteData Data { get; set; }

        public CreateAndSignReportCompleteMessage(CreateAndSignReportCompleteData data)
        {
            this.Data = data;
        }
    }
}
