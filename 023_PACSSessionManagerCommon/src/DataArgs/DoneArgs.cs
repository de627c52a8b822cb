/*
 * Completion report for an operation. DoneArgs wraps the original payload of type T with an
 * overall status and a list of DoneData entries, each naming an application, its status and any
 * failure text. The payload is read and written through DataArgsConverter. DoneDataArgs fixes T to
 * IDataArgs, and the generic class can be built from one by casting its payload back to T.
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace PACS.SessionManager.Common.DataArgs
{
    public class DoneData
    {
        [JsonProperty("status")]
        public DoneStatus Status { get; set; } = DoneStatus.Done;

        [JsonProperty("applicationName")]
        public string ApplicationName { get; private set; } = string.Empty;

        [JsonProperty("failureDescription")]
        public string FailureDescription { get; set; } = string.Empty;

        public DoneData(string appName)
        {
            ApplicationName = appName;
        }
    }

    public class DoneArgs<T> : BaseDataArgs where T : IDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.DoneArgs; }

        [JsonProperty("status")]
        public DoneStatus Status { get; set; } = DoneStatus.Done;

        [JsonConverter(typeof(DataArgsConverter<IDataArgs>))]
        [JsonProperty("dataArgs")]
        public virtual T DataArgs { get; set; }

        /// <summary>
        /// The private setter keeps this list instance; callers add entries to it.
        /// </summary>
        [JsonProperty("details")]
        public List<DoneData> Details { get; private set; } = new List<DoneData>();

        public DoneArgs() { }

        public DoneArgs(BaseDataArgs args) : base(args) { }

        public DoneArgs(DoneDataArgs args) : base(args)
        {
            Copy(args.DataArgs, args.Details, args.Status, args.TransitionID);
        }

        public DoneArgs(DoneArgs<T> args) : base(args)
        {
            Copy(args.DataArgs, args.Details, args.Status, args.TransitionID);
        }

        /// <summary>
        /// Shared by both copy constructors. The cast to T throws InvalidCastException when the
        /// payload is not a T. Details entries are appended by reference, so the DoneData objects
        /// are shared with the source.
        /// </summary>
        private void Copy(IDataArgs dataArgs, List<DoneData> details, DoneStatus status, string transitionID)
        {
            DataArgs = (T)dataArgs;
            Details.AddRange(details);
            Status = status;
            TransitionID = transitionID;
        }
    }

    public class DoneDataArgs : DoneArgs<IDataArgs>
    {
        public DoneDataArgs() { }
        public DoneDataArgs(DoneDataArgs args) : base(args) {}
    }
}
