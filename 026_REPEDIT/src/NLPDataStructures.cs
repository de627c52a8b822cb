/*
 * Defines the JSON shape of replies from the NLP service. Each DataMember name maps a camelCase
 * JSON key to a property, and the Order values fix the member order of NLPAlert.
 * NLPResponseEventArgs wraps a parsed reply together with a status, error text and the
 * DocumentManager the request was made for.
 */
using System;
using System.Runtime.Serialization;

namespace REPEDIT
{
    #region NLP response

    [DataContract]
    public class NLPAlert
    {
        [DataMember(Name = "alertReference", Order = 1)]
        public string AlertReference { get; set; }

        [DataMember(Name = "alertSeverity", Order = 2)]
        public string AlertSeverity { get; set; }

        [DataMember(Name = "alertType", Order = 3)]
        public string AlertType { get; set; }

        [DataMember(Name = "comments", Order = 4)]
        public string[] Comments { get; set; }

        [DataMember(Name = "isTurnedOn", Order = 5)]
        public bool IsTurnedOn { get; set; }

        [DataMember(Name = "keywords", Order = 6)]
        public NLPAlertKeyword[] Keywords { get; set; }
    }

    [DataContract]
    public class NLPResponseData
    {
        [DataMember(Name = "alerts")]
        public NLPAlert[] Alerts { get; set; }

        [DataMember(Name = "requestID")]
        public string RequestID { get; set; }
    }

    /// <summary>
    /// ErrorCode carries the exception message when StatusCode is FAIL and is empty on success.
    /// </summary>
    public class NLPResponseEventArgs : EventArgs
    {
        public NLPResponseData Data { get; set; }
        public NLPResponseCode StatusCode { get; set; }
        public string ErrorCode { get; set; }
        public DocumentManager DocumentMgr { get; set; }
    }

    #endregion
}
