using System;

using Infra;
using REPINFRA;

namespace Workflow
{
	/// <summary>
	/// This class represents the workflow engine.
	/// </summary>
	public partial class WorkflowEngine : IDisposable
	{
		/// <summary>
		/// Raw pointer to the native engine. No method checks it, so every call requires the live
		/// engine supplied by one of the constructors.
		/// </summary>
		unsafe private WF_WorkflowEngine* m_workflow = null;
		private bool m_bOwner = false;
		private bool disposed = false;

		/// <summary>
		/// Wraps an engine created elsewhere. The pointer and the ownership flag are stored exactly
		/// as given.
		/// </summary>
		unsafe public WorkflowEngine(WF_WorkflowEngine* workflow, bool bOwner)
		{
			m_workflow = workflow;
			m_bOwner = bOwner;
			disposed = false;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		unsafe public WorkflowEngine()
		{
			// Creates a fresh native engine. Init then loads its configuration.
			m_workflow = NativeMethods.WF_Workflow_New();
			m_bOwner = false;
			disposed = false;
		}

		/// <summary>
		/// This method destructs this class.  This method is called from .NET finalizer upon garbage collection.
		/// </summary>
		~WorkflowEngine()
		{
			// The finalizer calls ReleaseWorkflow directly. It bypasses the disposed check that
			// Destroy applies on the Dispose() path.
			Dispose(false);
		}

		private void Destroy()
		{
			if (!disposed)
			{
				ReleaseWorkflow();
			}
		}

		/// <summary>
		/// Default implementation of IDispose.
		/// </summary>
		protected virtual void Dispose(bool bCleanAll)
		{
			// With bCleanAll true, the release is guarded by the disposed flag in Destroy. With
			// false, it runs unconditionally.
			if (bCleanAll)
			{
				Destroy();
			}
			else
			{
				ReleaseWorkflow();
			}
		}

		/// <summary>
		/// Initialize the workflow engine from the given workflow configuration.
		/// </summary>
		unsafe public void Init(string sWorkFlowPath, IntPtr cfgTree)
		{
			NonManagedString configPath = new NonManagedString(sWorkFlowPath);
			CFG_SubTree* t = null;
			// IntPtr.Zero becomes a null subtree, which leaves the native Init with only the
			// configuration path.
			if (cfgTree != IntPtr.Zero)
				t = (CFG_SubTree*)cfgTree.ToPointer();

			// The native engine reports success as 0, and any other result is raised as a
			// WorkflowException. RemoveExecuter, RemoveAllExecuters and ChangeTransition follow
			// the same rule.
			if (NativeMethods.WF_Workflow_Init(m_workflow, 0, configPath, t) != 0)
			{
				throw new WorkflowException("WF_Workflow::Init() failed.");
			}
		}

		/// <summary>
		/// Remove executer.
		/// </summary>
		/// <param name="executerId">Executer id to be removed</param>
		unsafe public void RemoveExecuter(int executerId)
		{
			if (NativeMethods.WF_Workflow_RemoveExecuter(m_workflow, executerId) != 0)
			{
				throw new WorkflowException("WF_Workflow::RemoveExecuter() failed.");
			}
		}

		/// <summary>
		/// Remove all executer objects.
		/// </summary>
		unsafe public void RemoveAllExecuters()
		{
			if (NativeMethods.WF_Workflow_RemoveAllExecuters(m_workflow) != 0)
			{
				throw new WorkflowException("WF_Workflow::RemoveAllExecuters() failed.");
			}
		}

		/// <summary>
		/// Test if a transition is allowed on the primary study
		/// </summary>
		/// <param name="transition_id">Transition to test</param>
		/// <returns>TRUE if allowed</returns>
		public bool IsTransitionAvailable(TransitionID transition_id)
		{
			// Overloads without a context id pass -1 for it. Every such overload in this class
			// uses that same value.
			return IsTransitionAvailable(transition_id, -1);
		}

		unsafe public bool IsTransitionAvailable(TransitionID transition_id, int contextID)
		{
			return NativeMethods.WF_Workflow_IsTransitionAvailable(m_workflow, transition_id, contextID);
		}

		/// <summary>
		/// Query if current state's configured policies can support the custom action.
		/// </summary>
		/// <param name="action">Custom action</param>
		/// <returns>TRUE if supported</returns>
		public bool IsCurrentStateActionAllowed(string action)
		{
			return IsCurrentStateActionAllowed(action, -1);
		}

		/// <summary>
		/// Query if current state's configured policies can support the custom action.
		/// </summary>
		/// <param name="action">Custom action</param>
		/// <returns>TRUE if supported</returns>
		unsafe public bool IsCurrentStateActionAllowed(string action, int contextID)
		{
			NonManagedString actionName = new NonManagedString(action);
			return NativeMethods.WF_Workflow_IsCurrentStateActionAllowed(m_workflow, actionName, contextID);
		}

		/// <summary>
		/// Query if specified transition supports executing a pre-activity.
		/// </summary>
		/// <param name="transition_id">Transition id</param>
		/// <param name="activity">The pre-activity name</param>
		/// <returns>TRUE if pre-activity is supported</returns>
		public bool IsPreActivityAvailable(TransitionID transition_id, string activity)
		{
			return IsPreActivityAvailable(transition_id, activity, -1);
		}

		/// <summary>
		/// Query if specified transition supports executing a pre-activity.
		/// </summary>
		/// <param name="transition_id">Transition id</param>
		/// <param name="activity">The pre-activity name</param>
		/// <returns>TRUE if pre-activity is supported</returns>
		unsafe public bool IsPreActivityAvailable(TransitionID transition_id, string activity, int contextID)
		{
			// The using block releases the native copy of the name once the call returns, since
			// only a bool comes back.
			using (NonManagedString activityName = new NonManagedString(activity))
			{
				return NativeMethods.WF_Workflow_IsPreActivityAvailable(m_workflow, transition_id, activityName, contextID);
			}
		}

		/// <summary>
		/// Query if specified transition supports executing a post-activity.
		/// </summary>
		/// <param name="transition_id">Transition id</param>
		/// <param name="activity">The post-activity name</param>
		/// <returns>TRUE if post-activity is supported</returns>
		public bool IsPostActivityAvailable(TransitionID transition_id, string activity)
		{
			return IsPostActivityAvailable(transition_id, activity, -1);
		}

		/// <summary>
		/// Query if specified transition supports executing a post-activity.
		/// </summary>
		/// <param name="transition_id">Transition id</param>
		/// <param name="activity">The post-activity name</param>
		/// <returns>TRUE if post-activity is supported</returns>
		unsafe public bool IsPostActivityAvailable(TransitionID transition_id, string activity, int contextID)
		{
			using (NonManagedString activityName = new NonManagedString(activity))
			{
				return NativeMethods.WF_Workflow_IsPostActivityAvailable(m_workflow, transition_id, activityName, contextID);
			}
		}

		
		/// <summary>
		/// Get the display name for a given status name.
		/// </summary>
		/// <param name="status_name">The status name to translate</param>
		/// <returns>The display name for the given status</returns>
		unsafe public string GetDisplayName(string status_name)
		{
			NonManagedString statusName = new NonManagedString(status_name);
			// This native call returns a wide string, while GetStateName returns an ANSI one,
			// hence the different string constructors. A null result becomes an empty string, so
			// an unknown status and an empty display name look the same to the caller.
			char* displayName = NativeMethods.WF_Workflow_GetDisplayName(m_workflow, statusName);
			if (displayName == null)
			{
				return string.Empty;
			}
			return new string(displayName);
		}

		/// <summary>
		/// Get the state count.
		/// </summary>
		/// <returns>The state count</returns>
		unsafe public int GetStateCount()
		{
			return NativeMethods.WF_Workflow_GetStateCount(m_workflow);
		}

		/// <summary>
		/// Get the status name for a given display name.
		/// </summary>
		/// <param name="display_name">The display name to translate</param>
		/// <returns>The status name</returns>
		unsafe public string GetStateName(string display_name)
		{
			NonManagedString displayName = new NonManagedString(display_name);
			// A null result yields string.Empty rather than null.
			sbyte* stateName = NativeMethods.WF_Workflow_GetStateName(m_workflow, displayName);
			if (stateName == null)
			{
				return string.Empty;
			}
			return new string(stateName);
		}

		/// <summary>
		/// Query if a specified status has a progress indicator
		/// </summary>
		/// <param name="status_name">Status name</param>
		/// <returns>TRUE if status has an associated progress indicator state; otherwise FALSE</returns>
		unsafe public bool HasProgressIndicator(string status_name)
		{
			using (NonManagedString statusName = new NonManagedString(status_name))
			{
				return NativeMethods.WF_Workflow_HasProgressIndicator(m_workflow, statusName);
			}
		}
		
		/// <summary>
		/// Query if a specified status has a pending indicator
		/// </summary>
		/// <param name="status_name">Status name</param>
		/// <returns>TRUE if status has an associated pending indicator state; otherwise FALSE</returns>
		unsafe public bool HasPendingIndicator(string status_name)
		{
			using (NonManagedString statusName = new NonManagedString(status_name))
			{
				return NativeMethods.WF_Workflow_HasPendingIndicator(m_workflow, statusName);
			}
		}

		/// <summary>
		/// Perform a sign operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformSign(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			// The final argument to PerformTransition is false for every transition except Save.
			PerformTransition(TransitionID.SIGN_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a preliminary sign operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformPreliminarySign(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.PRELIMINARY_SIGN_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a confirm operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformConfirm(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.CONFIRM_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a close operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformClose(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.CLOSE_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a transcribe operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformTranscribe(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.TRANSCRIBE_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a done transcribe operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformDoneTranscribe(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.DONETRANSCRIBE_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a hold operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformHold(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.HOLD_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a cancel operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformCancel(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			PerformTransition(TransitionID.CANCEL_TRNS, ref bPending, callback, contextID, false);
		}

		/// <summary>
		/// Perform a save operation.
		/// </summary>
		/// <param name="bPending">Input/output:  set to TRUE if the operation is asynchronous; otherwise set to FALSE.</param>
		/// <param name="callback">Asynchronous callback to invoke upon completion</param>
		/// <param name="contextID">Context id</param>
		public void PerformSave(ref bool bPending, WorkflowCallback callback, int contextID)
		{
			// Save is the only transition that passes true as the final argument to
			// PerformTransition.
			PerformTransition(TransitionID.SAVE_TRNS, ref bPending, callback, contextID, true);
		}

		/// <summary>
		/// Change the transition id for pending transition.
		/// </summary>
		/// <param name="transition_id">New transition id</param>
		/// <exception cref="WorkflowException"></exception>
		unsafe public void ChangeTransition(TransitionID transition_id)
		{
			if (NativeMethods.WF_Workflow_ChangeTransition(m_workflow, transition_id) != 0)
			{
				throw new WorkflowException("WF_Workflow::ChangeTransition() failed.");
			}
		}

		/// <summary>
		/// Query if workflow engine is performing a transition.
		/// </summary>
		/// <returns>TRUE if a transition is in progress; otherwise FALSE</returns>
		unsafe public bool IsPendingTransition()
		{
			return NativeMethods.WF_Workflow_IsPendingTransition(m_workflow);
		}

		/// <summary>
		/// Query if workflow engine is waiting for a transition to complete.
		/// </summary>
		/// <returns>TRUE if workflow engine is waiting for Resume() call; otherwise FALSE.</returns>
		unsafe public bool IsProcessingTransition()
		{
			return NativeMethods.WF_Workflow_IsProcessingTransition(m_workflow);
		}

		/// <summary>
		/// Convenience method to retrieve the state name for the next state.
		/// </summary>
		/// <returns>The status name for the next state.</returns>
		unsafe public string GetNextStatus()
		{
			sbyte* nextStatus = NativeMethods.WF_Workflow_GetNextStatus(m_workflow);
			// A null next status is returned as an empty string, never as null.
			if (nextStatus == null)
			{
				return string.Empty;
			}
			return new string(nextStatus);
		}

		/// <summary>
		/// Convenience method to return state name for the final state
		/// </summary>
		/// <returns>The status name for the final state</returns>
		unsafe public string GetFinalStatus()
		{
			return new string(NativeMethods.WF_Workflow_GetFinalStatus(m_workflow));
		}

		/// <summary>
		/// Convenience method to return state name for the unread state
		/// </summary>
		/// <returns>The status name for the unread state</returns>
		unsafe public string GetUnreadStatus()
		{
			return new string(NativeMethods.WF_Workflow_GetUnreadStatus(m_workflow));
		}

		/// <summary>
		/// Called when an application is finished with this class.  This class falls under the "dispose pattern" defined
		/// within .NET.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The native engine has already been released on this path, so the finalizer is
			// suppressed and ReleaseWorkflow does not run a second time from it.
			GC.SuppressFinalize(this);
		}
	}
}
