/*
 * Carries the state of one report processing run. The session context and transition are given at
 * construction. The error reason code, workflow engine, document and accession managers, study
 * message, report and study instance UID start empty and are filled through public setters.
 */
using Infra;
using REPSTOR;
using Workflow;

namespace REPCORE
{
	/// <summary>
	/// 	this class holds all the relevant information used during report processing
	/// </summary>
	public class ReportProcessingData
	{
        public SessionContextWrapper SessionContext
        {
            get;
            set;
        }
        
        public ReportProcessingErrorReasonCodeEnum ErrorReasonCode
        {
			get;
			set;
        }

        public WorkflowEngine WorkflowEngine
        {
            get;
            set;
        }

        public DocumentManagerBase DocumentManager
        {
            get;
            set;
        }

        public MultipleAccessionsManagerBase MultipleAccessionsManager
        {
            get;
            set;
        }

        public IOD_MsgWrapper StudyIODMessage
        {
            get;
            set;
        }

        public Report Report
        {
            get;
            set;
        }

        public string StudyInstanceUID
        {
            get;
            set;
        }
        public TransitionID TransitionID
        {
            get;
            set;
        }
        /// <summary>
        /// Only the context and transition are required, so code reading the other properties must
        /// expect null until something assigns them.
        /// </summary>
        public ReportProcessingData(SessionContextWrapper context,TransitionID transitionID)
        {
			SessionContext = context;
            TransitionID = transitionID;
            // Starts at None until processing sets a reason code.
            ErrorReasonCode = ReportProcessingErrorReasonCodeEnum.None;
            WorkflowEngine = null;
            DocumentManager = null;
            MultipleAccessionsManager = null;
            StudyIODMessage = null;
            Report = null;
            StudyInstanceUID = null;
        }
 	}
}
