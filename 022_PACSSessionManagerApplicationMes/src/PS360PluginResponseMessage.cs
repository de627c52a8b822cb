/*
 * Defines the PS360 plugin's reply. It echoes the method and a message text, and adds an init
 * status, an error code, an error description and a report status.
 */
using Qualerex.Services.thirdParties.Interfaces;

namespace PACS.SessionManager.ApplicationMessages
{
    public class PS360PluginResponseData
    {
        public PS360MethodM Method;
        public string Message = "";

        /// <summary>
        /// These three enums start at their -1 "none" members, so a reply that never sets them
        /// sends -1, distinct from the 0-valued FAILED, NO_ERROR and NOTHING members.
        /// </summary>
        public InitStatus InitResponse = InitStatus.DCT_INIT_STATUS_NONE;

        public ErrorCode Response = ErrorCode.DCT_NONE;
        public string ErrorDescription = "";
        public ReportStatus ReportStatus = ReportStatus.DCT_NONE;
    }

    public class PS360PluginResponseMessage : IBaseMessage
    {
        public MessageType Type => MessageType.PS360PluginResponseMessage;

        [Newtonsoft.Json.JsonProperty("data")]
        public PS360PluginResponseData Data { get; set; }

        public PS360PluginResponseMessage(PS360PluginResponseData data)
        { this.Data = data; }
    }
}
