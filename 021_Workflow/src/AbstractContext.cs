using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Infra;
using REPINFRA;

namespace Workflow
{
	/// <summary>
	/// This class is an implementation of the <code>IRepContext</code> interface that is independent
	/// of the Workstation.  An application creates an instance of the <code>Context</code> class and
	/// the application data, including the dictation state, are stored in this <code>Context</code> object.
	/// Note that <code>Context</code> is rather lightweight in that it stores only the minimum amount of data
	/// required to track the state of the study through out the dictation process.  More complex applications
	/// should extend the <code>Context</code> to contain additional information as needed.
	/// </summary>
	public abstract class AbstractContext : IRepContext, IDisposable
	{
		/// <summary>
		/// Native proxy that forwards engine calls to this context. NativeContext hands out its
		/// address, and it is deleted only through Dispose().
		/// </summary>
		unsafe private ContextProxy* m_proxy;
		private IOD_MsgWrapper m_primaryStudy;
		private StateChangedHandler m_stateChanged;

		/// <summary>
		/// Creates the native proxy through which the engine reaches this context.
		/// </summary>
		unsafe protected AbstractContext()
		{
			m_proxy = NativeMethods.ContextProxy_New(this);
		}

		public abstract void Commit();
		public abstract void UpdateTag(string tag, string val);
		public abstract void StudyAssignToUsers();
		protected abstract string GetCurrentStatus();
		protected abstract void SetCurrentStatus(string new_status);
		protected abstract string GetUser();
		protected abstract string GetUserGroup();
		protected abstract DictationState GetDictationState();
		protected abstract void SetDictationState(DictationState value);
		protected abstract DictationState GetIntermediateState();
		protected abstract void SetIntermediateState(DictationState value);

		/// <summary>
		/// Releases the native context proxy.
		/// </summary>
		unsafe private void DestroyProxy()
		{
			ContextProxy* context = this.m_proxy;

			// A context without a proxy has nothing to release.
			if (context != null)
			{
				this.m_proxy = null;
				NativeMethods.ContextProxy_Delete(context, 1u);
			}
		}

		/// <summary>
		/// Native callback returning the current status as an ANSI string allocated on the global heap.
		/// </summary>
		unsafe public sbyte* GetCurrentStatusCallback()
		{
			sbyte* result = null;
			// The callbacks catch every exception so that none propagates into the native caller.
			// A failure comes back as a null pointer or as -1.
			try
			{
				string status = GetCurrentStatus();
				// The buffer comes from Marshal.StringToHGlobalAnsi, so the receiver must free it
				// with the matching global-heap release. A null status yields a null pointer
				// rather than an empty string.
				IntPtr buffer = Marshal.StringToHGlobalAnsi(status);
				result = (sbyte*)buffer.ToPointer();
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, "Context.GetCurrentStatus() raised exception: ", e);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Native callback setting the current status.
		/// </summary>
		unsafe public int SetCurrentStatusCallback(sbyte* new_status)
		{
			int result = 0;
			try
			{
				// The incoming pointer is read as a null-terminated ANSI string in the system code
				// page.
				SetCurrentStatus(new string(new_status));
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, string.Concat("Context.SetCurrentStatus(" + new string(new_status), ") raised exception: "), e);
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Native callback returning the user as an ANSI string allocated on the global heap.
		/// </summary>
		unsafe public sbyte* GetUserCallback()
		{
			sbyte* result = null;
			try
			{
				string user = GetUser();
				IntPtr buffer = Marshal.StringToHGlobalAnsi(user);
				result = (sbyte*)buffer.ToPointer();
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, "Context.GetUser() raised exception: ", e);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Native callback returning the user group as an ANSI string allocated on the global heap.
		/// </summary>
		unsafe public sbyte* GetUserGroupCallback()
		{
			sbyte* result = null;
			try
			{
				string group = GetUserGroup();
				IntPtr buffer = Marshal.StringToHGlobalAnsi(group);
				result = (sbyte*)buffer.ToPointer();
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, "Context.GetUserGroup() raised exception: ", e);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Native callback updating a tag of the study.
		/// </summary>
		unsafe public int UpdateTagCallback(NativeStdString* tag, NativeStdString* val)
		{
			int result = 0;
			try
			{
				// Both native strings are copied into managed strings before UpdateTag runs, so an
				// override can keep them after the callback returns.
				UpdateTag(new string(NativeMethods.StdString_CStr(tag)), new string(NativeMethods.StdString_CStr(val)));
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, "Context.UpdateTag() raised exception: ", e);
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Native callback assigning the study to users.
		/// </summary>
		public int StudyAssignToUsersCallback()
		{
			int result = 0;
			try
			{
				StudyAssignToUsers();
			}
			catch (Exception e)
			{
				Log.Error(PackageID.Workflow, "Context.StudyAssignToUsers() raised exception: ", e);
				result = -1;
			}
			return result;
		}

		public virtual string CurrentStatus
		{
			get
			{
				return GetCurrentStatus();
			}
			set
			{
				SetCurrentStatus(value);
			}
		}

		public virtual string User
		{
			get
			{
				return GetUser();
			}
		}

		public virtual string Group
		{
			get
			{
				return GetUserGroup();
			}
		}

		/// <summary>
		/// The dictation and intermediate states are read and written through the protected
		/// accessors that a derived class implements.
		/// </summary>
		public virtual DictationState dictationState
		{
			get
			{
				return GetDictationState();
			}
			set
			{
				SetDictationState(value);
			}
		}

		public virtual DictationState intermediateState
		{
			get
			{
				return GetIntermediateState();
			}
			set
			{
				SetIntermediateState(value);
			}
		}

		public virtual IOD_MsgWrapper primaryStudy
		{
			get
			{
				return m_primaryStudy;
			}
			set
			{
				m_primaryStudy = value;
			}
		}

		unsafe public virtual IntPtr NativeContext
		{
			get
			{
				// This returns IntPtr.Zero when no proxy exists.
				return new IntPtr((void*)m_proxy);
			}
		}

		public virtual event StateChangedHandler StateChanged
		{
			// The synchronized add and remove lock on this instance, so concurrent subscriptions
			// do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_stateChanged = (StateChangedHandler)Delegate.Combine(m_stateChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_stateChanged = (StateChangedHandler)Delegate.Remove(m_stateChanged, value);
			}
		}

		protected virtual void raise_StateChanged(object sender, DictationStateEventArgs e)
		{
			// The handler list is copied to a local first. A remove on another thread between the
			// null check and the call therefore cannot leave a null delegate to invoke.
			StateChangedHandler handler = m_stateChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose() releases the proxy. A call with disposing false leaves it
			// in place.
			if (disposing)
			{
				DestroyProxy();
			}
		}

		/// <summary>
		/// This function disposes the object.   It provided IDisposable wrapper.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
