/*
 * Declares the message tags and the interface every message class implements. Each class reports a
 * fixed MessageType through Type, and MessagesHelper uses that tag to pick the class when reading
 * JSON back.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Written by name through StringEnumConverter and parsed by name in
    /// MessagesConverter.ReadJson. A renamed member breaks messages already in the old form, and
    /// each member needs a case in GetMessageClassType to be readable.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MessageType
    {
        Undefined,
        ExplorerRequest,
        GetAllowedOperationRequest,
        GetAllowedOperationResponse,
        EnableRepPermissions,
        OperationComplete,
        PS360PluginRequestMessage,
        PS360PluginResponseMessage,
        LinkStudies,
        UnLinkStudies,
        CreateAndSignReport,
        BatchSign,
        BatchSignComplete,
        ValidateSessionCloseRequest,
        ValidateSessionCloseResponse,
        CreateAndSignReportComplete,
        StartSigning,
        EndSigning,
        VueRISPluginJoined,
        SaveCurrentPresentation,
        SynchronizeLinkedStudies,
        GetClinicalAnalysisReport,
        GetClinicalAnalysisReportResponse,
        GetKeyImages,
        GetKeyImagesResponse,
        EditPassword,
        EditPasswordResponse,
        IsModalWinOpen,
        IsModalWinOpenResponse,
        PreLoadDialogSettings,
        PriorStudyLoaded,
        LinkStudiesComplete,
        UnLinkStudiesComplete,
        LaunchToolInContextRequest,
        SetSessionContextParameters
    };

    /// <summary>
    /// Each implementation returns a constant tag. MessagesConverter looks for it under the JSON
    /// key "type", which is the name declared here.
    /// </summary>
    public interface IBaseMessage
    {
        [JsonProperty("type")]
        MessageType Type { get; }
    }

    /// <summary>
    /// These are plain string constants, not MessageType members, so GetMessageClassType has no
    /// class for them and Deserialize cannot read them.
    /// </summary>
    public static class NoDataMessages
    {
        public const string AllViewersDisconnected = "AllViewersDisconnected";
        public const string SessionManagerTransportClosed = "SessionManagerTransportClosed";
    }
}
