/*
 * Announces that a prior study has loaded. It is tagged PriorStudyLoaded, and its data holds the
 * study's SessionContext under "context".
 */
using PACS.SessionManager.Common;
using Newtonsoft.Json;

namespace PACS.SessionManager.ApplicationMessages
{
    public class StudyData
    {
        /// <summary>
        /// Starts as an empty SessionContext rather than null.
        /// </summary>
        [JsonProperty("context")]
        public SessionContext Context { get; set; } = new SessionContext();
    }
    public class PriorStudyLoadedMessage : IBaseMessage
    {
        public MessageType Type => MessageType.PriorStudyLoaded;

        [JsonProperty("data")]
        public StudyData Data { get; set; }

        public PriorStudyLoadedMessage(StudyData data)
        {
            this.Data = data;
        }
    }
}
