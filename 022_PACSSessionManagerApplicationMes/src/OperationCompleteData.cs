/*
 * Reports the end of a workflow operation on one study. It carries accession, patient ID, issuer,
 * the operation type, a success flag and a reason code.
 */
using static PACS.SessionManager.Common.Types;

namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// The string fields have no initializers, so unlike most payloads here they serialize as null
    /// when left unset.
    /// </summary>
    public class OperationCompleteData
    {
        public string accession;
        public string patientID;
        public string issuer;
        public WorkflowOperationType operation;
        public bool isOperationSuccessful;
        public WorkflowReasonCode reasonCode;
    }

    public class OperationCompleteMessage : IBaseMessage
    {
        public MessageType Type => MessageType.OperationComplete;

        [Newtonsoft.Json.JsonProperty("data")]
        public OperationCompleteData Data { get; set; }

        public OperationCompleteMessage(OperationCompleteData data)
        {
            this.Data = data;
        }
    }
}
