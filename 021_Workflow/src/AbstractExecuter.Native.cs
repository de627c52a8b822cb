using System;

namespace Workflow
{
	public abstract partial class AbstractExecuter
	{
		/// <summary>
		/// Creates the native proxy through which the engine reaches this executer.
		/// </summary>
		unsafe protected AbstractExecuter()
		{
			m_proxy = NativeMethods.ExecuterProxy_New(this);
		}

		/// <summary>
		/// Deserialization constructor: a restored executer gets its own native proxy, as a new one does.
		/// </summary>
		protected AbstractExecuter(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: this()
		{
		}

		/// <summary>
		/// Perform a pre-activity for approved sign operation on a study.
		/// </summary>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public virtual void PreApprovedSign(ref bool bPending)
		{
		}

		/// <summary>
		/// Perform an automatic approved sign operation on a study.
		/// </summary>
		/// <param name="state_type_final">TRUE if final</param>
		/// <param name="bPending">TRUE if this must be performed asynchronously; otherwise FALSE</param>
		public virtual void PerformApprovedSign(bool state_type_final, ref bool bPending)
		{
		}

		/// <summary>
		/// Releases the native executer proxy.
		/// </summary>
		unsafe private void DestroyProxy()
		{
			ExecuterProxy* executer = this.m_proxy;

			// An executer without a proxy has nothing to release.
			if (executer != null)
			{
				NativeMethods.ExecuterProxy_Delete(executer, 1u);
			}
		}
	}
}
