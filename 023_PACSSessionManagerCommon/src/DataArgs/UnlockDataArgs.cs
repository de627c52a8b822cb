/*
 * System-unlock payload with no fields of its own; only its SysUnlock Type distinguishes it.
 */
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class UnlockDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get { return Types.DataArgsType.SysUnlock; } }

        public UnlockDataArgs() { }
    }

}
