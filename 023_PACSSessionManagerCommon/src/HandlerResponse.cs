namespace PACS.SessionManager.Common
{
    /// <summary>
    /// Common message handler response class to return information to VSM clients
    /// based on success or failure of handling the message
    /// </summary>
    public class HandlerResponse : IHandlerResponse
    {
        /// <summary>
        /// Value is false, but Code stays at ResponseCode.Success (0). Use the code overload when
        /// the receiver checks Code.
        /// </summary>
        public static IHandlerResponse Failure(string msg)
        {
            return new HandlerResponse(false, msg);
        }

        public static IHandlerResponse Failure(int code, string msg)
        {
            return new HandlerResponse(false, code, msg);
        }

        /// <summary>
        /// static success variable which only needs to be instantiated once per run
        /// </summary>
        public static readonly IHandlerResponse Success = new HandlerResponse();

        /// <summary>
        /// only used by Launch DataArgs
        /// </summary>
        public bool Value { get; set; } = true;

        /// <summary>
        /// value only set when error where value is false, like unsupported version
        /// </summary>
        public int Code { get; set; } = ResponseCode.Success;

        /// <summary>
        /// message usually used only when error
        /// </summary>
        public string Message { get; set; } = string.Empty;

        public HandlerResponse(bool value, string msg)
        {
            this.Value = value;
            Message = msg;
        }

        public HandlerResponse(bool value, int code, string msg)
        {
            this.Value = value;
            this.Code = code;
            Message = msg;
        }

        /// <summary>
        /// empty, success by default
        /// </summary>
        public HandlerResponse()
        {

        }
    }
}
