/*
 * Defines a request to the PS360 plugin. It names a PS360MethodM and adds a visibility flag, a
 * message text, a first-application-instance number, an accessions string and an auto-sign flag.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    public class PS360PluginRequestData
    {
        /// <summary>
        /// Serialized as a number, since PS360MethodM has no string converter. NONE is 0, so an
        /// unset Method is sent as 0.
        /// </summary>
        public PS360MethodM Method;

        public bool Visible;
        public string Message = "";

        public long FirstAppInstance = -1;  //-1 represents NONE

        public string Accessions = "";

        //auto signing props
        public bool DctAutoSign = true; //true by default
    }

    public class PS360PluginRequestMessage : IBaseMessage
    {
        public MessageType Type => MessageType.PS360PluginRequestMessage;

        [Newtonsoft.Json.JsonProperty("data")]
        public PS360PluginRequestData Data { get; set; }

        public PS360PluginRequestMessage(PS360PluginRequestData data)
        { this.Data = data; }
    }
}
