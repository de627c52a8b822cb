using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PACS.SessionManager.Common.DataArgs;
using PACS.SessionManager.Common.Interfaces;
using System;

namespace PACS.SessionManager.Common
{
    /// <summary>
    /// This class is specialized to convert JSON to IDataArgs
    /// In order to convert JSON to a class that implements IDataArgs,
    /// one needs to first introspect the JSON and know what class to convert it to.
    /// </summary>
    /// <typeparam name="T">Must implement IDataArgs. In this class, we don't really care about T which is why its type is not used anywhere else</typeparam>
    public class DataArgsConverter<T> : JsonConverter where T : IDataArgs
    {
        /// <summary>
        /// The runtime value is a concrete DataArgs class, not exactly IDataArgs, so CanConvert
        /// rejects it and this call does not come back into this converter.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// When you get the type that you're deserializing to, based on the JSON,
        /// the value passed in is the type (System.Type),
        /// otherwise exactly type T in the previous method is passed in which is not really useful for us
        /// when trying to determine the actual class we need to deserialize to.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="objectType"></param>
        /// <param name="existingValue"></param>
        /// <param name="serializer"></param>
        /// <returns></returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The whole token is buffered first because "type" can appear anywhere in the object
            // and has to be read before the target class is chosen.
            JToken jsonObject = JToken.ReadFrom(reader);
            if (jsonObject.Type == JTokenType.Null)
            {
                return null;
            }

            Types.DataArgsType datatype;
            // If "type" is missing, is not a string name, or differs in case from an enum member,
            // TryParse fails. The value then stays Undefined, and the switch below throws
            // NotImplementedException.
            Enum.TryParse<Types.DataArgsType>(jsonObject.Value<String>("type"), out datatype);

            var classType = GetDataArgsClassType(datatype);

            // ToObject(Type) uses a default serializer, not the one passed in. Settings and
            // converters on the caller's serializer do not apply to the concrete class.
            return jsonObject.ToObject(classType);
        }

        public override bool CanConvert(Type objectType)
        {
            // Only properties declared as exactly IDataArgs go through here. Concrete DataArgs
            // types and derived interfaces are serialized normally.
            return objectType == typeof(IDataArgs);
        }

        /// <summary>
        /// Determines what class to deserialize to
        /// based on the type of DataArgs.
        /// </summary>
        /// <param name="type">data args type</param>
        /// <returns></returns>
        public Type GetDataArgsClassType(Types.DataArgsType type)
        {
            // Every DataArgsType that can arrive over the wire needs a case here. A new enum
            // member without a case throws at read time. Undefined deliberately falls to the
            // default.
            switch (type)
            {
                case Types.DataArgsType.Ack:
                    return typeof(AckDataArgs);
                case Types.DataArgsType.Join:
                    return typeof(JoinDataArgs);
                case Types.DataArgsType.Launch:
                    return typeof(LaunchDataArgs);
                case Types.DataArgsType.Session:
                    return typeof(SessionDataArgs);
                case Types.DataArgsType.LoadContext:
                    return typeof(LoadContextDataArgs);
                case Types.DataArgsType.RequestContext:
                    return typeof(RequestContextDataArgs);
                case Types.DataArgsType.CloseContext:
                    return typeof(CloseContextDataArgs);
                case Types.DataArgsType.UpdateModal:
                    return typeof(ModalDataArgs);
                case Types.DataArgsType.Logout:
                    return typeof(LogoutDataArgs);
                case Types.DataArgsType.Error:
                    return typeof(ErrorDataArgs);
                case Types.DataArgsType.Message:
                    return typeof(MessageDataArgs);
                case Types.DataArgsType.SessionContext:
                    return typeof(SessionContextDataArgs);
                case Types.DataArgsType.CloseSession:
                    return typeof(CloseSessionDataArgs);
                case Types.DataArgsType.SysLock:
                    return typeof(LockDataArgs);
                case Types.DataArgsType.SysUnlock:
                    return typeof(UnlockDataArgs);
                case Types.DataArgsType.DoneArgs:
                    return typeof(DoneDataArgs);
                case Types.DataArgsType.WindowControl:
                    return typeof(WMDataArgs);
                case Types.DataArgsType.Focus:
                    return typeof(FocusDataArgs);
                default:
                    throw new NotImplementedException("GetDataArgsClassType: " + type.ToString());
            }
        }
    }
}
