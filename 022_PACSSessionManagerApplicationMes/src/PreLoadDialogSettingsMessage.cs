/*
 * Carries settings for dialogs that appear before loading. Each entry pairs a DialogType with a
 * DialogMode and a free-form data string, and the message sends them as an array under "data".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PACS.SessionManager.ApplicationMessages
{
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

    /// <summary>
    /// Has only a constructor with parameters. The mode defaults to None and the data defaults to
    /// "", so new PreLoadDialogSettings(DialogType.EMPI) yields EMPI, None and "".
    /// </summary>
    public class PreLoadDialogSettings
    {
        public DialogType dialogType;
        public DialogMode dialogMode;
        public string dialogData;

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
        public PreLoadDialogSettings[] Data { get; set; }

        /// <summary>
        /// [JsonConstructor] makes Json.NET use this single-object overload when deserializing,
        /// even though the class has two constructors.
        /// </summary>
        [JsonConstructor]
        public PreLoadDialogSettingsMessage(PreLoadDialogSettings data)
        {
            // Wraps one setting into the array. For example, null gives an empty array and a
            // single setting gives an array of length 1, so Data is not null after this overload.
            this.Data = data == null ? new PreLoadDialogSettings[0] { } : new PreLoadDialogSettings[1] { data };
        }

        /// <summary>
        /// Stores the array as given, so passing null here leaves Data null, unlike the
        /// single-object overload.
        /// </summary>
        public PreLoadDialogSettingsMessage(PreLoadDialogSettings[] data)
        {
            this.Data = data;
        }
    }
}
