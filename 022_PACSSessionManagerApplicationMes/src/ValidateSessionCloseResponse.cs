/*
 * Answers a ValidateSessionCloseRequest with one boolean result inside a
 * ValidateSessionCloseResponse message.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class ValidateSessionCloseResponseData
    {
        /// <summary>
        /// Defaults to false, so a response built without setting it reports false.
        /// </summary>
        public bool result;
    }

    public class ValidateSessionCloseResponseMessage : IBaseMessage
    {
        public MessageType Type => MessageType.ValidateSessionCloseResponse;

        [Newtonsoft.Json.JsonProperty("data")]
        public ValidateSessionCloseResponseData Data { get; set; }

        public ValidateSessionCloseResponseMessage(ValidateSessionCloseResponseData data)
        {
            this.Data = data;
        }
    }
}
