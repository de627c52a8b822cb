/*
 * Turns messages to and from JSON text. Serialize writes any IBaseMessage with JsonConvert's
 * default settings. Deserialize<T> reads a message through MessagesConverter<T>, which maps the
 * "type" key to a class with GetMessageClassType and builds the object only when that class is
 * exactly T. GetMessageType reads the "type" text first, so a caller can choose T before
 * deserializing. Every failure on the read path is swallowed and returns an empty string or null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Is passed only to the DeserializeObject call in Deserialize&lt;T&gt;, where it checks the
    /// tag before the object is built.
    /// </summary>
    public class MessagesConverter<T> : JsonConverter where T : IBaseMessage
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// Requires the JSON root to be an object with a "type" key matching T. Any other outcome
        /// throws, and the exception reaches Deserialize.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Reads the whole object into a JToken so its "type" can be checked before any member
            // is bound.
            JToken jo = JToken.ReadFrom(reader);
            string strType = jo.Value<string>("type");
            // Matches member names case-sensitively, and numeric text also parses. A missing or
            // unknown name leaves type at Undefined, which GetMessageClassType rejects.
            Enum.TryParse(strType, out MessageType type);
            Type objType = MessagesHelper.GetMessageClassType(type);
            // The requested type must match exactly. For example, {"type":"BatchSign",...} read as
            // BatchSignMessage passes, but read as BatchSignCompleteMessage or as IBaseMessage it
            // throws, so Deserialize returns null.
            if (objType != objectType)
            {
                throw new Exception(string.Format("Type of the object to deserialize <{0}> doesn't match the requested object type <{1}>", type, objectType.Name));
            }
            // Called without this converter, so nested values use ordinary binding. The message
            // classes have no parameterless constructor, so they are filled through the
            // constructor whose parameter is named data.
            return jo.ToObject(objType);
        }

        /// <summary>
        /// Returns true for any type. Since the converter is handed only to the single deserialize
        /// call below, it is applied to the root object there.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }
    }

    public static class MessagesHelper
    {
        /// <summary>
        /// Returns the raw "type" text, for example "BatchSign" for {"type":"BatchSign","data":{}}.
        /// It returns "" when the text is not a JSON object or has no "type" key, because
        /// Convert.ToString turns a null token into an empty string.
        /// </summary>
        public static string GetMessageType(string message)
        {
            string ret = string.Empty;
            try
            {
                JObject dataObj = JObject.Parse(message);
                ret = Convert.ToString(dataObj["type"]);
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// Does not use MessagesConverter. Enums marked with StringEnumConverter go out as names
        /// and the others as numbers.
        /// </summary>
        public static string Serialize(IBaseMessage message)
        {
            return JsonConvert.SerializeObject(message);
        }

        /// <summary>
        /// Returns default(T), which is null for these classes, on any failure: malformed JSON, a
        /// null string, a "type" that doesn't match T, or a tag without a case below. Callers must
        /// check the result.
        /// </summary>
        public static T Deserialize<T>(string serializedMessage) where T : IBaseMessage
        {
            T deserializedObj = default(T);

            try
            {
                deserializedObj = JsonConvert.DeserializeObject<T>(serializedMessage, new MessagesConverter<T>());
            }
            catch (Exception)
            {
            }

            return deserializedObj;
        }

        /// <summary>
        /// Maps each tag to the class that carries it. Deserialize depends on this table, so a new
        /// message class needs a case here before it can be read back.
        /// </summary>
        public static Type GetMessageClassType(MessageType type)
        {
            switch (type)
            {
                case MessageType.ExplorerRequest:
                    return typeof(ExplorerRequestMessage);
                case MessageType.GetAllowedOperationResponse:
                    return typeof(GetAllowedOperationResponse);
                case MessageType.EnableRepPermissions:
                    return typeof(EnableRepPermissionsMessage);
                case MessageType.OperationComplete:
                    return typeof(OperationCompleteMessage);
                case MessageType.PS360PluginRequestMessage:
                    return typeof(PS360PluginRequestMessage);
                case MessageType.PS360PluginResponseMessage:
                    return typeof(PS360PluginResponseMessage);
                case MessageType.LinkStudies:
                    return typeof(LinkStudiesMessage);
                case MessageType.UnLinkStudies:
                    return typeof(UnLinkStudiesMessage);
                case MessageType.CreateAndSignReport:
                    return typeof(CreateAndSignReportMessage);
                case MessageType.BatchSign:
                    return typeof(BatchSignMessage);
                case MessageType.BatchSignComplete:
                    return typeof(BatchSignCompleteMessage);
                case MessageType.ValidateSessionCloseRequest:
                    return typeof(ValidateSessionCloseRequestMessage);
                case MessageType.ValidateSessionCloseResponse:
                    return typeof(ValidateSessionCloseResponseMessage);
                case MessageType.CreateAndSignReportComplete:
                    return typeof(CreateAndSignReportCompleteMessage);
                case MessageType.StartSigning:
                    return typeof(StartSigningMessage);
                case MessageType.EndSigning:
                    return typeof(EndSigningMessage);
                case MessageType.VueRISPluginJoined:
                    return typeof(VueRISPluginJoinedMessage);
                case MessageType.SaveCurrentPresentation:
                    return typeof(SaveCurrentPresentationMessage);
                case MessageType.SynchronizeLinkedStudies:
                    return typeof(SynchronizeLinkedStudiesMessage);
                case MessageType.GetClinicalAnalysisReport:
                    return typeof(GetClinicalAnalysisReportMessage);
                case MessageType.GetClinicalAnalysisReportResponse:
                    return typeof(GetClinicalAnalysisReportResponseMessage);
                case MessageType.GetKeyImages:
                    return typeof(GetKeyImagesMessage);
                case MessageType.GetKeyImagesResponse:
                    return typeof(GetKeyImagesResponseMessage);
                case MessageType.EditPassword:
                    return typeof(EditPasswordMessage);
                case MessageType.EditPasswordResponse:
                    return typeof(EditPasswordResponseMessage);
                case MessageType.IsModalWinOpen:
                    return typeof(IsModalWinOpenMessage);
                case MessageType.IsModalWinOpenResponse:
                    return typeof(IsModalWinOpenResponseMessage);
                case MessageType.PreLoadDialogSettings:
                    return typeof(PreLoadDialogSettingsMessage);
                case MessageType.PriorStudyLoaded:
                    return typeof(PriorStudyLoadedMessage);
                case MessageType.LinkStudiesComplete:
                    return typeof(LinkStudiesCompleteMessage);
                case MessageType.UnLinkStudiesComplete:
                    return typeof(UnLinkStudiesCompleteMessage);
                case MessageType.LaunchToolInContextRequest:
                    return typeof(LaunchToolInContextRequestMessage);
                case MessageType.SetSessionContextParameters:
                    return typeof(SetSessionContextParametersMessage);
                // Undefined lands here, as does any member without a case,
                // GetAllowedOperationRequest among them.
                default:
                    throw new NotImplementedException("GetMessageDataClassType: " + type.ToString());
            }
        }
    }
}
