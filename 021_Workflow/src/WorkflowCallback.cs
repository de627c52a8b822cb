using System;
using System.Runtime.InteropServices;

using Infra;
using REPINFRA;

namespace Workflow
{
	/// <summary>
	/// This class represents the callback to invoke when an asynchronous workflow operation completes.
	/// The concept of the callback is common across .NET; see .NET documentation for more information.
	/// </summary>
	public abstract class WorkflowCallback : IDisposable
	{
		/// <summary>
		/// Native counterpart of this callback. It is deleted only through Dispose().
		/// </summary>
		unsafe private CallbackProxy* m_proxy;

		/// <summary>
		/// Creates the native proxy through which the engine reaches this callback.
		/// </summary>
		unsafe protected WorkflowCallback()
		{
			m_proxy = NativeMethods.CallbackProxy_New(this);
		}

		// This method Performs the asynchronous callback.
		/// <summary>
		/// This abstract method is invoked when an asynchronous workflow completes.  An application must 
		/// provide an implementation of this method to handle the post-completion logic.  For example:  In
		/// <code>handlePerformSign()</code>, the <code>PerformSign()</code> call on <code>WorkflowEngine</code>
		/// is asynchronous.  Therefore, a callback is provided to handle in this case it fires the sign event
		/// complete. Note that <code>PerformWorkflowAsyncCallback</code> is invoked on a background thread.
		/// Therefore, if post-completion work must be performed on the main application thread use 
		/// <code>Unit::postCallback()</code>.  The callback semantics are well documented on the web.
		/// </summary>
		public abstract void PerformWorkflowAsyncCallback(Status WorkflowCompletionCode, WorkflowReason reason);

		unsafe private void DestroyProxy()
		{
			CallbackProxy *callback = this.m_proxy;

			// A callback with no proxy has nothing to release.
			if (callback != null)
			{
				this.m_proxy = null;
				NativeMethods.CallbackProxy_Delete(callback, 1u);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// A call with disposing false leaves the proxy in place.
			if (disposing)
			{
				DestroyProxy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
