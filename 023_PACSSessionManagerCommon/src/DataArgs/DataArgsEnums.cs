/*
 * Declares the modal level, modal state and done-status enums; StringEnumConverter makes Json.NET
 * write and read them as names such as "PartiallyDone" rather than numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PACS.SessionManager.Common.DataArgs
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ModalLevelType
    {
        Application,
        Session
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum ModalStateType
    {
        Off,
        On
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum DoneStatus
    {
        Done,
        PartiallyDone,
        Fail
    }
}
