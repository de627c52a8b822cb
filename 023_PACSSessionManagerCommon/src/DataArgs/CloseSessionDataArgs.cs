/*
 * Request to close a session; it adds only how the close is driven to the session payload.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class CloseSessionDataArgs : SessionDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.CloseSession; }

        [JsonProperty("drivenAs")]
        public Types.DrivenType DrivenAs { get; set; }

        public CloseSessionDataArgs() { }

        public CloseSessionDataArgs(SessionDataArgs args) : base(args) { }

        /// <summary>
        /// The base constructor copies the session fields, then DrivenAs is copied.
        /// </summary>
        public CloseSessionDataArgs(CloseSessionDataArgs args) : base(args)
        {
            DrivenAs = args.DrivenAs;
        }
    }
}
