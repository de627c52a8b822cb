/*
 * Logout payload whose Type is always Logout, with a Force flag carried in JSON as "force".
 */
using System;
using Newtonsoft.Json;
using PACS.SessionManager.Common.DataArgs;

namespace PACS.SessionManager.Common.DataArgs
{
    public class LogoutDataArgs : BaseDataArgs
    {        
        public override Types.DataArgsType Type { get { return Types.DataArgsType.Logout; } }

        [JsonProperty("force")] public bool Force { get; set; }

        public LogoutDataArgs() { }

        /// <summary>
        /// Builds a logout from existing args; Force keeps its default of false.
        /// </summary>
        public LogoutDataArgs(BaseDataArgs args) : base(args) { }
    }
}
