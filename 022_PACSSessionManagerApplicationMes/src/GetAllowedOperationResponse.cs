/*
 * Defines the reply to an allowed-operation query. It returns an EditorMode and the study instance
 * UID, under the keys "allowedOperation" and "studyInstanceUID".
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Has no string converter, so by default it serializes as its explicit numbers 0 to 3. Those
    /// values must stay fixed for both sides to agree.
    /// </summary>
    public enum EditorMode
    {
        NoReport = 0,
        CreateNewReport = 1,
        EditReport = 2,
        AppendReport = 3
    }

    public class AllowedOperationResponseData
    {
        [Newtonsoft.Json.JsonProperty("allowedOperation")]
        public EditorMode AllowedOperation { get; set; }
        [Newtonsoft.Json.JsonProperty("studyInstanceUID")]
        public string StudyInstanceUID { get; set; }
    }

    public class GetAllowedOperationResponse : IBaseMessage
    {
        public MessageType Type => MessageType.GetAllowedOperationResponse;

        [Newtonsoft.Json.JsonProperty("data")]
        public AllowedOperationResponseData Data { get; set; }

        public GetAllowedOperationResponse(AllowedOperationResponseData data)
        {
            this.Data = data;
        }
    }
}
