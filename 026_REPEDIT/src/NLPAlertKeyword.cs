using System.Runtime.Serialization;

namespace REPEDIT
{
    /// <summary>
    /// Represents a keyword of an NLP alert and its position in the report text.
    /// </summary>
    [DataContract]
    public class NLPAlertKeyword
    {
        /// <summary>
        /// The JSON names bind to these properties; the positions are offsets into the text the
        /// service analyzed.
        /// </summary>
        [DataMemberAttribute(Name = "endPosition", Order = 1)]
        public int EndPosition { get; set; }

        [DataMemberAttribute(Name = "startPosition", Order = 2)]
        public int StartPosition { get; set; }

        [DataMemberAttribute(Name = "text", Order = 3)]
        public string Text { get; set; }
    }
}
