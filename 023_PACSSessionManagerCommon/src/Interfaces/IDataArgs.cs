/*
 * Contract for payloads: their type, string key/value extras and a transition ID, with each
 * property's JSON name fixed by its attribute.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PACS.SessionManager.Common.Interfaces
{
    public interface IDataArgs
    {
        [JsonProperty("type")] Types.DataArgsType Type { get; }
        [JsonProperty("additionalData")] Dictionary<string, string> AdditionalData { get; set; }
        [JsonProperty("transitionID")] string TransitionID { get; set; }
    }
}
