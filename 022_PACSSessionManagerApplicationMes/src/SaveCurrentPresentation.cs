/*
 * Asks for the current presentation to be saved. The data carries a single UID string that starts
 * empty.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class SaveCurrentPresentationMessageData
    {
        public string sUid = "";
    }

    public class SaveCurrentPresentationMessage : IBaseMessage
    {
        public MessageType Type => MessageType.SaveCurrentPresentation;

        [Newtonsoft.Json.JsonProperty("data")]
        public SaveCurrentPresentationMessageData Data { get; set; }

        public SaveCurrentPresentationMessage(SaveCurrentPresentationMessageData data)
        {
            this.Data = data;
        }
    }
}
