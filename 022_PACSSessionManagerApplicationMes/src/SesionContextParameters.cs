/*
 * Sends session-context parameters as a single string under "parameters", wrapped in a
 * SetSessionContextParameters message.
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common;

namespace PACS.SessionManager.ApplicationMessages
{
    public class SetSessionContextParametersData
    {

        /// <summary>
        /// Has no initializer, so it is null until set, unlike the "" defaults of most payloads
        /// here.
        /// </summary>
        [JsonProperty("parameters")]
        public string parameters { get; set; }
    }

    public class SetSessionContextParametersMessage : IBaseMessage
    {
        public MessageType Type => MessageType.SetSessionContextParameters;

        [JsonProperty("data")]
        public SetSessionContextParametersData Data { get; set; }

        public SetSessionContextParametersMessage(SetSessionContextParametersData data)
        {
            this.Data = data;
        }
    }
}
