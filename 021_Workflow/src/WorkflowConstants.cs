using System;

namespace Workflow
{
	/// <summary>
	/// State types of the workflow configuration and the tag that holds a study's status.
	/// </summary>
	public static class WorkflowConstants
	{
		public const string s_strStudyStatusAccessor = "STUDY_STATUS";
		public const string s_strStatusUnread = "UNREAD";
		public const string s_strStatusWetRead = "WETREAD";
		public const string s_strStatusTranscribed = "TRANSCRIBED";
		public const string s_strStatusPreliminary = "PRELIMINARY";
		public const string s_strStatusReviewed = "REVIEWED";
		public const string s_strStatusApproved = "APPROVED";
		public const string s_strStatusFinal = "FINAL";
		public const string s_strStatusDictated = "DICTATED";
		public const string s_strStatusSentToCorrect = "SENT_TO_CORRECT";
		public const string s_strStatusCorrected = "CORRECTED";
		/// <summary>The configuration path of the workflow (the worklist context's WorkFlowPath).</summary>
		public const string s_strWorkflowPath = "workflow";
	}

	/// <summary>
	/// What the configuration says of a transition for its button: the tooltip texts.
	/// </summary>
	public class WorkflowTransitionData
	{
		public WorkflowTransitionData(string tooltipHeader, string tooltipBody)
		{
			TooltipHeader = tooltipHeader;
			TooltipBody = tooltipBody;
		}

		public string TooltipHeader { get; private set; }
		public string TooltipBody { get; private set; }
	}
}
