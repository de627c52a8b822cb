/*
 * Defines a request that carries one report to create and sign. The data names the study by
 * accession, patient ID and issuer. It also holds the report body as RTF in base64 text, free-form
 * extra data and a method string. Every field starts as an empty string.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class CreateAndSignReportData
    {
        public string sAccession = "";
        public string sPID = "";
        public string sIssuer = "";
        /// <summary>
        /// Holds base64 text, not raw RTF, so the receiver must decode it before using it as a
        /// report body.
        /// </summary>
        public string sReportBodyRTFBase64 = "";
        public string sExtraData = "";
        public string Method = "";
    }

    public class CreateAndSignReportMessage : IBaseMessage
    {
        public MessageType Type => MessageType.CreateAndSignReport;

        [Newtonsoft.Json.JsonProperty("data")]
        public CreateAndSignReportData Data { get; set; }

        public CreateAndSignReportMessage(CreateAndSignReportData data)
        {
            this.Data = data;
        }
    }
}
