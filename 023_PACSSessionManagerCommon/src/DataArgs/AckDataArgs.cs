/*
 * Acknowledgement payload carrying a session ID, a VSM ID, a numeric code, a success flag and a
 * message. Its fields serialize to JSON under the camel-case names in their attributes.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class AckDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Ack; }
        
        [JsonProperty("sessionID")]
        public string SessionID { get; set; }

        [JsonProperty("vsmID")]
        public string VSMID { get; set; }

        [JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// Defaults to true, so an ack counts as a success unless the sender sets it false.
        /// </summary>
        [JsonProperty("result")]
        public bool Result { get; set; } = true;

        [JsonProperty("message")]
        public string Message { get; set; } = string.Empty;

        public AckDataArgs() { }
        public AckDataArgs(BaseDataArgs other) : base(other) { }

        /// <summary>
        /// Copies Message, Result and SessionID on top of the fields copied by the base.
        /// </summary>
        public AckDataArgs(AckDataArgs other) : base(other)
        {
            Message = other.Message;
            Result = other.Result;
            SessionID = other.SessionID;
        }
    }
}
