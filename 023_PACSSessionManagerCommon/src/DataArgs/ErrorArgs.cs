/*
 * Error report that wraps the payload that failed, together with a message and a numeric code. The
 * payload is serialized through DataArgsConverter. ErrorDataArgs is the IDataArgs form, and the
 * generic class converts from it by casting the payload.
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common.Interfaces;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class ErrorArgs<T> : BaseDataArgs where T : IDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Error; }

        [JsonProperty("dataArgs")]
        [JsonConverter(typeof(DataArgsConverter<IDataArgs>))]
        public virtual T DataArgs { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("code")]
        public int Code { get; set; }

        public ErrorArgs() { }
        
        public ErrorArgs(BaseDataArgs args) : base(args) { }

        /// <summary>
        /// Code is set to ResponseCode.Failure. The transition ID is read from the wrapped payload,
        /// so a null dataargs throws NullReferenceException.
        /// </summary>
        public ErrorArgs(T dataargs, string message)
        {
            DataArgs = dataargs;
            Message = message;
            Code = ResponseCode.Failure;
            TransitionID = dataargs.TransitionID;
        }

        public ErrorArgs(T dataargs, string message, int code)
        {
            DataArgs = dataargs;
            Message = message;
            Code = code;
            TransitionID = dataargs.TransitionID;
        }

        /// <summary>
        /// The base copy brings over TransitionID and AdditionalData; the payload cast throws
        /// InvalidCastException when it is not a T.
        /// </summary>
        public ErrorArgs(ErrorDataArgs args) : base(args)
        {
            DataArgs = (T)args.DataArgs;
            Message = args.Message;
            Code = args.Code;
        }
    }

    public class ErrorDataArgs : ErrorArgs<IDataArgs>
    {
        /// <summary>
        /// Marked as the constructor Json.NET uses when reading this type; it passes
        /// ResponseCode.Failure as the code.
        /// </summary>
        [JsonConstructor]
        public ErrorDataArgs(IDataArgs dataargs, string message)
        : base(dataargs, message, ResponseCode.Failure) { }

        public ErrorDataArgs(IDataArgs dataargs, string message, int code)
        : base(dataargs, message, code) { }
    }
}
