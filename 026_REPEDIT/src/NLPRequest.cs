/*
 * Holds what an NLP request carries. NLPRequestData is the payload, serialized under the JSON
 * names in its attributes, and NLPRequest pairs it with a document manager and a completion
 * callback.
 */
using System;
using System.Runtime.Serialization;

namespace REPEDIT
{
    /// <summary>
    /// Represents the data of an NLP request (to use for JSON serialization).
    /// </summary>
    [DataContract]
    internal class NLPRequest
    {
        /// <summary>
        /// These three properties have no DataMember attributes, so the DataContract serializer
        /// leaves them out.
        /// </summary>
        public NLPRequestData Data { get; set; }
        public DocumentManager DocumentMgr { get; set; }
        public EventHandler CompletionHandler { get; set; }
    }

    [DataContract]
    public class NLPRequestData
    {
        [DataMemberAttribute(Name = "gender", Order = 1)]
        public string Gender { get; set; }

        [DataMemberAttribute(Name = "bodyPart", Order = 2)]
        public string BodyPart { get; set; }

        [DataMemberAttribute(Name = "patientName", Order = 3)]
        public string PatientName { get; set; }

        /// <summary>
        /// StudyUID is written under the name "studyID".
        /// </summary>
        [DataMemberAttribute(Name = "studyID", Order = 4)]
        public string StudyUID { get; set; }

        [DataMemberAttribute(Name = "reportText", Order = 5)]
        public string ReportText { get; set; }

        [DataMemberAttribute(Name = "previousReportText", Order = 6)]
        public string PreviousReportText { get; set; }
        
        [DataMemberAttribute(Name = "previousAlerts", Order = 7)]
        public NLPAlert[] PreviousAlerts { get; set; }

        [DataMemberAttribute(Name = "requestID", Order = 8)]
        public string RequestID { get; set; }
    }
}
