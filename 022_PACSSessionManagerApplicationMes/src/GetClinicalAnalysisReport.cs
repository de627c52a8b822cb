/*
 * Defines a clinical-analysis-report request and response. Both share one payload holding the
 * report data text and an error text, each starting empty, and they differ only in their Type tag.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Has no result flag. A non-empty sErrorText is the only field in the payload that can signal
    /// a failure.
    /// </summary>
    public class GetClinicalAnalysisReportData
    {
        public string sClinicalAnalysisReportData = "";
        public string sErrorText = "";
    }

    public class GetClinicalAnalysisReportMessage : IBaseMessage
    {
        public MessageType Type => MessageType.GetClinicalAnalysisReport;

        [Newtonsoft.Json.JsonProperty("data")]
        public GetClinicalAnalysisReportData Data { get; set; }

        public GetClinicalAnalysisReportMessage(GetClinicalAnalysisReportData data)
        {
            this.Data = data;
        }
    }

    /// <summary>
    /// Carries the same payload class as the request, so the response fills
    /// sClinicalAnalysisReportData or sErrorText in that shape.
    /// </summary>
    public class GetClinicalAnalysisReportResponseMessage : IBaseMessage
    {
        public MessageType Type => MessageType.GetClinicalAnalysisReportResponse;

        [Newtonsoft.Json.JsonProperty("data")]
        public GetClinicalAnalysisReportData Data { get; set; }

        public GetClinicalAnalysisReportResponseMessage(GetClinicalAnalysisReportData data)
        {
            this.Data = data;
        }
    }
}
