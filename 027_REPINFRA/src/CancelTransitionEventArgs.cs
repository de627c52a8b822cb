/*
 * Carries a WorkflowReason fixed at construction plus a freely settable InAsyncClose flag, under
 * "workflow.cancel.transition".
 */
using Workflow;

namespace REPINFRA
{
	public class CancelTransitionEventArgs : BaseEventArgs
	{
		WorkflowReason m_reason;

		public CancelTransitionEventArgs(WorkflowReason reason)
			: base("workflow.cancel.transition")
		{
			m_reason = reason;
		}

		public WorkflowReason Reason
		{
			get
			{
				return m_reason;
			}
		}

		public bool InAsyncClose{ get; set; }
	}
}
