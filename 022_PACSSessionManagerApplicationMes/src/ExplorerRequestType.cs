/*
 * Lists the kinds of explorer request that ExplorerRequestData can name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Because of StringEnumConverter, the names are written to JSON. Renaming a member therefore
    /// changes the wire format, while reordering members does not.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ExplorerRequestType
    {
        Undefined,
        GetAllowedOperation,
        RegenerateReport,
        ReportWithoutStudy,
        ReportWithoutStudyForPatient,
        ReportFromOrder,
        AnotherReportForStudy,
        BatchSignToFinal,
        BatchSignToPreliminary,
        BatchSignToWetRead,
        BatchSignToApproved,
        BatchSignToReviewed,
        RISBatchSign,
    };
}
