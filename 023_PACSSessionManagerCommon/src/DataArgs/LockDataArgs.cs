/*
 * System lock request whose only field beyond the base is how the lock is driven; the copy
 * constructor copies just the base fields.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class LockDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.SysLock; }

        [JsonProperty("drivenAs")]
        public Types.DrivenType DrivenAs { get; set; }

        public LockDataArgs() { }

        public LockDataArgs(BaseDataArgs args) : base(args) { }
    }
}
