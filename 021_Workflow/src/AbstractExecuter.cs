using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Workflow
{
	/// <summary>
	/// This class is an abstract base class that must be extended to provide a custom executer.  A custom executer
	/// is typically required if actions such as sign and close must perform a certain task.  For example:  If sign
	/// must cause an external application to digitally sign the study, then an executer is required to perform this 
	/// step.  An executer is a pluggable worker object that is invoked during workflow state transition.  Each time
	/// a transition occurs, the state machine will place a request to perform the transition with the executer.  The
	/// beauty of this approach is that state machine need not know anything about executing the state transition and
	/// the workstation need not know anything about the state transition logic.  All of this workflow logic is encapsulated
	/// within the <code>Executer</code> implementation.
	/// </summary>
	[Serializable]
	public abstract partial class AbstractExecuter : ISerializable, IDisposable
	{
		/// <summary>
		/// The name is not serialized, and GetObjectData adds nothing to the stream. A derived
		/// executer whose state must survive serialization has to write that state in its own
		/// GetObjectData override.
		/// </summary>
		[NonSerialized]
		string m_name;
		/// <summary>
		/// Get/set name of the executer.
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// Implementation of the <code>ISerialization.GetObjectData()</code>.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="ctxt"></param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
		}

		/// <summary>
		/// The native proxy address is excluded from serialization because an address is only
		/// meaningful in the process that created it.
		/// </summary>
		[NonSerialized]
		unsafe ExecuterProxy* m_proxy;

		/// <summary>
		/// Perform an automatic sign operation on a study.
		/// </summary>
		/// <param name="state_type_final">TRUE if final</param>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformSign(bool state_type_final, ref bool bPending);

		/// <summary>
		/// Perform an automatic preliminary sign operation on a study.
		/// </summary>
		/// <param name="state_type_final">TRUE if final</param>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformPreliminarySign(bool state_type_final, ref bool bPending);

		/// <summary>
		/// Perform an automatic confirm operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformConfirm(ref bool bPending);

		/// <summary>
		/// Perform an automatic close operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformClose(ref bool bPending);

		/// <summary>
		/// Perform an automatic transcribe operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformTranscribe(ref bool bPending);
		
		/// <summary>
		/// Perform an automatic done transcribe operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformDoneTranscribe(ref bool bPending);
		
		/// <summary>
		/// Perform an automatic hold operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformHold(ref bool bPending);
		
		/// <summary>
		/// Perform an automatic cancel operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformCancel(ref bool bPending);
		/// <summary>
		/// Perform an automatic save operation on a study
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PerformSave(ref bool bPending);


		/// <summary>
		/// Perform a pre-activity for sign operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreSign(ref bool bPending);

		/// <summary>
		/// Perform a pre-activity for preliminary sign operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PrePreliminarySign(ref bool bPending);

		/// <summary>
		/// Perform a pre-activity for confirm operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreConfirm(ref bool bPending);

		/// <summary>
		/// Perform a pre-activity for close operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreClose(ref bool bPending);

		/// <summary>
		/// Perform a pre-activity for transcribe operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreTranscribe(ref bool bPending);
		
		/// <summary>
		/// Perform a pre-activity for done-transcribe operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreDoneTranscribe(ref bool bPending);
		
		/// <summary>
		/// Perform a pre-activity for hold operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreHold(ref bool bPending);
		
		/// <summary>
		/// Perform a pre-activity for cancel operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreCancel(ref bool bPending);
		/// <summary>
		/// Perform a pre-activity for save operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public abstract void PreSave(ref bool bPending);

		#region custom activity callback

		/// <summary>
		/// This function is called before performing a custom activity
		/// </summary>
		/// <param name="activity">The custom activity name</param>
		/// <param name="properties">The dictionary of properties passed from Transition</param>
		/// <param name="bPending">
		/// Set to TRUE if the workstation sync engine is to wait until this custom operation invokes <code>Transition.Resume()</code> 
		/// before advancing to the next state; otherwise FALSE.
		/// </param>
		public abstract void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending);

		/// <summary>
		/// This function is called after performing a custom activity
		/// </summary>
		/// <param name="activity">The custom activity name</param>
		/// <param name="properties">The dictionary of properties passed from Transition</param>
		/// <param name="bPending">
		/// Set to TRUE if the workstation sync engine is to wait until this custom operation invokes <code>Transition.Resume()</code> 
		/// before advancing to the next state; otherwise FALSE.
		/// </param>
		public abstract void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending);

		#endregion


		/// <summary>
		/// Only Dispose() passes true here. A call with disposing false releases no native
		/// resources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DestroyProxy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// The proxy has already been released at this point, so the runtime is told that no
			// finalizer needs to run for this object.
			GC.SuppressFinalize(this);
		}
	}
}
