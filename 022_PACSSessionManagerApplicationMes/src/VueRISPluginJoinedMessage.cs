namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Message for notifying vueWeb RIS Plugin that Docker or Electron instance had been joined to Process Session
    /// </summary>
    public class VueRISPluginJoinedMessage : IBaseMessage
    {
        public MessageType Type => MessageType.VueRISPluginJoined;
    }
}
