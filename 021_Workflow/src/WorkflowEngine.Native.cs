using System;

using Infra;
using REPINFRA;

namespace Workflow
{
	public partial class WorkflowEngine
	{
		unsafe private WF_Workflow Engine
		{
			get { return NativeMethods.Workflow(m_workflow); }
		}

		/// <summary>
		/// Deletes the native engine.
		/// </summary>
		unsafe private void ReleaseWorkflow()
		{
			NativeMethods.WF_Workflow_Delete(m_workflow);
			m_workflow = null;
			disposed = true;
		}

		/// <summary>
		/// Perform a transition on the context. bPending comes back TRUE when an executer made it
		/// asynchronous; the callback is then invoked when it completes.
		/// </summary>
		/// <exception cref="WorkflowException">The transition is not allowed or an executer failed.</exception>
		public void PerformTransition(TransitionID transition_id, ref bool bPending, WorkflowCallback callback, int contextID, bool alwaysCommit)
		{
			string error;
			WorkflowReasonCode code = Engine.Perform(transition_id, ref bPending, callback, contextID, alwaysCommit, out error);
			if (code != WorkflowReasonCode.SUCCESS)
			{
				throw new WorkflowException(error ?? string.Format("WF_Workflow::PerformTransition({0}) failed.", transition_id), code);
			}
		}

		/// <summary>
		/// Resume the pending transition after the executer that made it asynchronous.
		/// </summary>
		/// <exception cref="WorkflowException">No transition is pending or an executer failed.</exception>
		public void ResumeTransition(ref bool bPending, int executerId)
		{
			string error;
			WorkflowReasonCode code = Engine.Resume(ref bPending, out error);
			if (code != WorkflowReasonCode.SUCCESS)
			{
				throw new WorkflowException(error ?? "WF_Workflow::ResumeTransition() failed.", code);
			}
		}

		/// <summary>
		/// Add an executer; id receives its executer id.
		/// </summary>
		public void AddExecuter(AbstractExecuter executer, ref int id)
		{
			id = Engine.AddExecuter(executer);
		}

		/// <summary>
		/// Register a context. A negative contextID gets a new id; the default context is the one
		/// that transitions with context id -1 work on.
		/// </summary>
		public Status RegisterContext(IRepContext context, ref int contextID, bool isDefaultContext)
		{
			contextID = Engine.RegisterContext(context, contextID, isDefaultContext);
			return Status.SUCCESS;
		}

		public Status RegisterContext(IRepContext context, ref int contextID)
		{
			return RegisterContext(context, ref contextID, false);
		}

		public void UnRegisterContext(int contextID)
		{
			Engine.UnRegisterContext(contextID);
		}

		/// <summary>
		/// Load the named configuration (e.g. configurations\default); TRUE when it exists. The one in
		/// use stays until SwitchConfiguration.
		/// </summary>
		public bool InitConfiguration(string configurationName)
		{
			return Engine.Load(configurationName) != null;
		}

		/// <summary>
		/// Make the named configuration the one in use.
		/// </summary>
		public bool SwitchConfiguration(string configurationName)
		{
			return Engine.Switch(configurationName);
		}

		public string CurrentConfigurationName
		{
			get
			{
				WF_Workflow.Configuration config = Engine.Current;
				return config == null ? string.Empty : config.Name;
			}
		}

		public void SetSupportsConcurrency(bool supportsConcurrency)
		{
			Engine.SupportsConcurrency = supportsConcurrency;
		}

		/// <summary>
		/// The state type of a status (e.g. FINAL); empty for an unknown status.
		/// </summary>
		public string GetStateType(string status_name)
		{
			WF_Workflow.State state = Engine.FindState(status_name);
			return state == null ? string.Empty : state.Type;
		}

		public string StateTypeFinal { get { return WorkflowConstants.s_strStatusFinal; } }
		public string StateTypePreliminary { get { return WorkflowConstants.s_strStatusPreliminary; } }
		public string StateTypeTranscribed { get { return WorkflowConstants.s_strStatusTranscribed; } }
		public string StateTypeUnread { get { return WorkflowConstants.s_strStatusUnread; } }
		public string StateTypeWetRead { get { return WorkflowConstants.s_strStatusWetRead; } }
		public string StateTypeReviewed { get { return WorkflowConstants.s_strStatusReviewed; } }
		public string StateTypeApproved { get { return WorkflowConstants.s_strStatusApproved; } }
		public string StateTypeDictated { get { return WorkflowConstants.s_strStatusDictated; } }
		public string StateTypeSentToCorrect { get { return WorkflowConstants.s_strStatusSentToCorrect; } }
		public string StateTypeCorrected { get { return WorkflowConstants.s_strStatusCorrected; } }

		/// <summary>
		/// The pending indicator status of a status; empty when it has none.
		/// </summary>
		public string GetPendingIndicator(string status_name)
		{
			WF_Workflow.State state = Engine.FindState(status_name);
			return state == null ? string.Empty : state.PendingIndicator;
		}

		public bool IsLastStateInWorkflow(string status_name)
		{
			WF_Workflow.State state = Engine.FindState(status_name);
			return state != null && state.Last;
		}

		public TransitionID GetCurrentTransitionID()
		{
			return Engine.CurrentTransition;
		}

		/// <summary>
		/// The role the signed-in user signs in, from the session's security rights: attending,
		/// resident or transcriptionist; NoRole when none is granted.
		/// </summary>
		public Talredex.UserRoleType GetCurrentRoleType()
		{
			SecurityInterface security = SecurityInterface.Instance;
			if (security.IsAttendingRole)
				return Talredex.UserRoleType.AttendingRole;
			if (security.IsResidentRole)
				return Talredex.UserRoleType.ResidentRole;
			return security.IsTranscriptionistRole ? Talredex.UserRoleType.TranscriptionistRole : Talredex.UserRoleType.NoRole;
		}

		public string GetTransitionName(TransitionID transition_id)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition == null ? transition_id.ToString() : transition.Name;
		}

		public WorkflowTransitionData GetTransitionData(TransitionID transition_id)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition == null ? null : new WorkflowTransitionData(transition.TooltipHeader, transition.TooltipBody);
		}

		public string GetNextStatusForTransition(TransitionID transition_id, int contextID)
		{
			return Engine.NextStatusFor(transition_id, contextID);
		}

		/// <summary>
		/// Whether the transition is allowed on the primary study; when it is, sNextStatus gets the
		/// status it leads to.
		/// </summary>
		public bool IsTransitionAvailable(TransitionID transition_id, ref string sNextStatus)
		{
			if (!IsTransitionAvailable(transition_id))
				return false;
			sNextStatus = GetNextStatusForTransition(transition_id, -1);
			return true;
		}

		public bool DoesTransitionRequiresUpdateTags(TransitionID transition_id)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition != null && transition.UpdateTags;
		}

		public bool IsTransitionExists(TransitionID transition_id)
		{
			return Engine.FindTransition(transition_id) != null;
		}

		public bool IsTransitionExistsForDigitalSign(TransitionID transition_id)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition != null && transition.DigitalSign;
		}

		public bool IsTransitionAvailableForDigitalSign(TransitionID transition_id)
		{
			return IsTransitionExistsForDigitalSign(transition_id) && IsTransitionAvailable(transition_id);
		}

		public bool IsFunctionTransitionClose(TransitionID transition_id)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition != null && string.Equals(transition.Function, "close", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Test if a transition of the named configuration may sign the context's study for
		/// another user.
		/// </summary>
		public bool IsTransitionAvailableForSignAs(TransitionID transition_id, int contextID, string configurationName)
		{
			WF_Workflow.Configuration config = Engine.Load(configurationName);
			WF_Workflow.Transition transition = config == null ? null : config.FindTransition(transition_id);
			return transition != null && transition.SignAs && WF_Workflow.LeadsFrom(transition, Engine.CurrentStatus(contextID));
		}

		public bool IsTransitionAvailableForBatchSign(TransitionID transition_id, string status_name)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition != null && transition.BatchSign && WF_Workflow.LeadsFrom(transition, status_name);
		}

		public bool IsTransitionAvailableForBatchSignWithDraft(TransitionID transition_id, string status_name)
		{
			WF_Workflow.Transition transition = Engine.FindTransition(transition_id);
			return transition != null && transition.BatchSignWithDraft && WF_Workflow.LeadsFrom(transition, status_name);
		}

		/// <summary>Whether the configuration's transition leads out of the named state (a study that is not the current context's).</summary>
		public bool IsTransitionAvailable(TransitionID transition_id, string status_name)
		{
			return WF_Workflow.LeadsFrom(Engine.FindTransition(transition_id), status_name);
		}

		/// <summary>
		/// Query if the named state's configured policies support the custom action (a study that
		/// is not the current context's, e.g. one of a batch sign).
		/// </summary>
		public bool IsCurrentStateActionAllowed(string action, string status_name)
		{
			WF_Workflow.State state = Engine.FindState(status_name);
			bool allowed;
			return state != null && state.Actions.TryGetValue(action ?? string.Empty, out allowed) && allowed;
		}

		public CurrentStateActionAllowedMode GetCurrentStateActionAllowed(string action, int contextID)
		{
			return Engine.GetCurrentStateActionAllowed(action, contextID);
		}
	}
}
