/*
 * Asks for linked studies to be synchronized. The data holds an accession list string, patient ID,
 * issuer and workitem ID, all starting empty.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Has the same identity fields as LinkStudiesData but no result, extra-data or method fields.
    /// </summary>
    public class SynchronizeLinkedStudiesData
    {
        public string sAccessionList = "";
        public string sPID = "";
        public string sIssuer = "";
        public string sWorkitemId = "";
    }

    public class SynchronizeLinkedStudiesMessage : IBaseMessage
    {
        public MessageType Type => MessageType.SynchronizeLinkedStudies;

        [Newtonsoft.Json.JsonProperty("data")]
        public SynchronizeLinkedStudiesData Data { get; set; }

        public SynchronizeLinkedStudiesMessage(SynchronizeLinkedStudiesData data)
        {
            this.Data = data;
        }
    }
}
