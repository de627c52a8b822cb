/*
 * Base session payload of type Session, identified by a session ID and session type serialized as
 * "sessionID" and "sessionType"; both default to empty strings, not null.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class SessionDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get { return Types.DataArgsType.Session; } }
        [JsonProperty("sessionID")] public string SessionID { get; set; } = String.Empty;
        [JsonProperty("sessionType")] public string SessionType { get; set; } = String.Empty;

        public SessionDataArgs() { }

        /// <summary>
        /// Copy constructor: base(other) handles the inherited part, then both session fields are
        /// copied; other must not be null.
        /// </summary>
        public SessionDataArgs(SessionDataArgs other) : base(other)
        {
            SessionID = other.SessionID;
            SessionType = other.SessionType;
        }
    }
}
