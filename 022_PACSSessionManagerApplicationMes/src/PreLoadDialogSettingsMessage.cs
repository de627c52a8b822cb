using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Serialized by name, so renaming a member changes the wire text and breaks older peers.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DialogMode
    {
        None,
        Silent,
        Full
    };

    [JsonConverter(typeof(StringEnumConverter))]
    public enum DialogType
    {
        Link,
        EMPI,
        SequentialReading
    };

    public class PreLoadDialogSettings
    {
        public DialogType dialogType;
        public DialogMode dialogMode;
        public string dialogData;

        /// <summary>
        /// Mode defaults to None and data to an empty string, so only the dialog type is required.
        /// </summary>
        public PreLoadDialogSettings(DialogType type, DialogMode mode = DialogMode.None, string data = "")
        {
            dialogType = type;
            dialogMode = mode;
            dialogData = data;
        }        
    }

    public class PreLoadDialogSettingsMessage : IBaseMessage
    {
        public MessageType Type => MessageType.PreLoadDialogSettings;

        [Newtonsoft.Json.JsonProperty("data")]
        [JsonConverter(typeof(PreLoadDialogSettingsDataConverter))]
        public PreLoadDialogSettings[] Data { get; set; }

        /// <summary>
        /// A null item gives an empty array rather than a null Data, and one item becomes a
        /// one-element array.
        /// </summary>
        public PreLoadDialogSettingsMessage(PreLoadDialogSettings data)
        {
            this.Data = data == null ? new PreLoadDialogSettings[0] { } : new PreLoadDialogSettings[1] { data };
        }

        /// <summary>
        /// Json.NET uses this constructor when reading. Stores the given array as is, so a null
        /// argument leaves Data null.
        /// </summary>
        [JsonConstructor]
        public PreLoadDialogSettingsMessage(PreLoadDialogSettings[] data)
        {
            this.Data = data;
        }
    }

    /// <summary>
    /// Reads the message's data as this class writes it, an array of settings, or as one settings
    /// object, which becomes a one-element array as the one-item constructor makes it.
    /// </summary>
    class PreLoadDialogSettingsDataConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(PreLoadDialogSettings[]);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
                return serializer.Deserialize<PreLoadDialogSettings[]>(reader);
            return new PreLoadDialogSettingsMessage(serializer.Deserialize<PreLoadDialogSettings>(reader)).Data;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new System.NotSupportedException();
        }
    }
}
