/*
 * Defines a request to launch a tool for a given study. Its data holds the tool type, the study
 * instance UID and a SessionContext of extra data, under "toolType", "studyInstanceUID" and
 * "extraData".
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common;

namespace PACS.SessionManager.ApplicationMessages
{
    public class LaunchToolInContextMessageData
    {
        [JsonProperty("toolType")]
        public string ToolType { get; set; }

        [JsonProperty("studyInstanceUID")]
        public string StudyInstanceUID { get; set; }

        /// <summary>
        /// Starts as an empty SessionContext rather than null, so code reading ExtraData on a
        /// freshly built payload does not need a null check unless it was set to null.
        /// </summary>
        [JsonProperty("extraData")]
        public SessionContext ExtraData { get; set; } = new SessionContext();
    }

    public class LaunchToolInContextRequestMessage : IBaseMessage
    {
        public MessageType Type => MessageType.LaunchToolInContextRequest;

        [JsonProperty("data")]
        public LaunchToolInContextMessageData Data { get; set; }

        public LaunchToolInContextRequestMessage(LaunchToolInContextMessageData data)
        {
            this.Data = data;
        }
    }
}
