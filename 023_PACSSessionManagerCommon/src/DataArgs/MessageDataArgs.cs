/*
 * Message sent to zero or more destinations, with a type string, an optional source and a flag
 * saying the message text is compressed.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class MessageDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Message; }

        [JsonProperty("messageType")]
        public string MessageType { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("destinations")]
        public string[] Destinations { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; } = null;

        [JsonProperty("isCompressed")]
        public bool IsCompressed { get; set; } = false;

        /// <summary>
        /// Json.NET builds instances through this overload. A null or empty destination gives an
        /// empty array, any other value gives a one-element array.
        /// </summary>
        [JsonConstructor]
        public MessageDataArgs(string message, string messageType, bool isCompressed, string destination)
        {
            Message = message;
            MessageType = messageType;
            IsCompressed = isCompressed;
            Destinations = string.IsNullOrEmpty(destination) ? new string[0] : new string[1] { destination };
        }

        /// <summary>
        /// Same single-destination rule as above, with IsCompressed left false.
        /// </summary>
        public MessageDataArgs(string message, string messageType, string destination)
        {
            Message = message;
            MessageType = messageType;
            Destinations = string.IsNullOrEmpty(destination) ? new string[0] : new string[1] { destination };
        }

        /// <summary>
        /// Stores the array as given, so a null array stays null and the caller's array is shared.
        /// </summary>
        public MessageDataArgs(string message, string messageType, string[] destinations)
        {
            Message = message;
            MessageType = messageType;
            Destinations = destinations;
        }
    }
}
