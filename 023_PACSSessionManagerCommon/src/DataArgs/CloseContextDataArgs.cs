/*
 * Request to close a session context. It extends the session payload with the workflow action, a
 * close mode, how the close is driven and the context entries. The mode enum serializes as its
 * name string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace PACS.SessionManager.Common.DataArgs
{
    public class CloseContextDataArgs : SessionDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.CloseContext; }

        [JsonConverter(typeof(StringEnumConverter))]
        public enum CloseModeType
        {
            Normal,
            Force,
            Silent
        }

        [JsonProperty("action")]
        public Types.WorkflowTransitionID Action { get; set; }

        [JsonProperty("mode")]
        public CloseModeType Mode { get; set; }

        [JsonProperty("drivenAs")]
        public Types.DrivenType DrivenAs { get; set; }

        /// <summary>
        /// Starts as an empty context so the copy constructor has an instance of its own to append
        /// into.
        /// </summary>
        [JsonProperty("context")]
        public SessionContext Context { get; set; } = new SessionContext();

        public CloseContextDataArgs() { }

        public CloseContextDataArgs(SessionDataArgs args) : base(args) { }

        /// <summary>
        /// Copies mode, driving type and action. It then adds the source's context entries into
        /// this object's own SessionContext instead of sharing the source's instance.
        /// </summary>
        public CloseContextDataArgs(CloseContextDataArgs args) : base(args)
        {
            Mode = args.Mode;
            DrivenAs = args.DrivenAs;
            Action = args.Action;
            Context.AddRange(args.Context);
        }
    }
}
