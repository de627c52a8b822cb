/*
 * Implements the engine's native entry points in C#. Each WF_WorkflowEngine block carries a
 * GCHandle to an Engine, which pairs the managed WF_Workflow with caches of unmanaged string
 * copies. WF_Workflow_New must come first and WF_Workflow_Delete last. Every call in between
 * resolves the handle, forwards to the workflow, and turns reason codes into ints and result
 * strings into cached ANSI or UTF-16 buffers. Context, executer and callback proxies are separate
 * native blocks holding weak handles, released by their own Delete calls. NativeFunctions reads
 * and replaces the text pointer stored at the start of a NativeStdString.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Infra;

namespace Workflow
{
	/// <summary>
	/// The native entry points of the workflow engine, here with C# bodies over the managed
	/// WF_Workflow. Strings handed back live until the engine is deleted.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		/// <summary>
		/// Ansi and Wide map each distinct string to one unmanaged copy. Repeated queries for the
		/// same text therefore return the same pointer, and memory grows only with the number of
		/// distinct strings. WF_Workflow_Delete frees all of them.
		/// </summary>
		class Engine
		{
			public WF_Workflow Workflow = new WF_Workflow();
			public Dictionary<string, IntPtr> Ansi = new Dictionary<string, IntPtr>();
			public Dictionary<string, IntPtr> Wide = new Dictionary<string, IntPtr>();
		}

		/// <summary>
		/// A zero handle gives null, and so does a handle whose target is not a T, because of the
		/// as cast.
		/// </summary>
		static T Target<T>(IntPtr handle) where T : class
		{
			return handle == IntPtr.Zero ? null : GCHandle.FromIntPtr(handle).Target as T;
		}

		/// <summary>
		/// wf must not be null, because its handle field is read directly.
		/// </summary>
		static Engine Of(WF_WorkflowEngine* wf)
		{
			return Target<Engine>(wf->handle);
		}

		/// <summary>The managed engine behind a native engine pointer.</summary>
		internal static WF_Workflow Workflow(WF_WorkflowEngine* wf)
		{
			return Of(wf).Workflow;
		}

		/// <summary>
		/// Looks up or creates the cached ANSI copy while holding a lock on the cache, so two
		/// threads asking for the same new text share one allocation. Null text gives a null
		/// pointer rather than an empty string.
		/// </summary>
		static sbyte* AnsiOf(WF_WorkflowEngine* wf, string s)
		{
			if (s == null)
				return null;
			Engine e = Of(wf);
			lock (e.Ansi)
			{
				IntPtr p;
				if (!e.Ansi.TryGetValue(s, out p))
					e.Ansi[s] = p = Marshal.StringToHGlobalAnsi(s);
				return (sbyte*)p;
			}
		}

		/// <summary>
		/// Works like AnsiOf, but makes a UTF-16 copy and keeps it in its own cache.
		/// </summary>
		static char* WideOf(WF_WorkflowEngine* wf, string s)
		{
			if (s == null)
				return null;
			Engine e = Of(wf);
			lock (e.Wide)
			{
				IntPtr p;
				if (!e.Wide.TryGetValue(s, out p))
					e.Wide[s] = p = Marshal.StringToHGlobalUni(s);
				return (char*)p;
			}
		}

		static string Str(sbyte* s)
		{
			return s == null ? null : new string(s);
		}

		internal static WF_WorkflowEngine* WF_Workflow_New()
		{
			WF_WorkflowEngine* wf = (WF_WorkflowEngine*)Marshal.AllocHGlobal(sizeof(WF_WorkflowEngine));
			// A normal (strong) handle keeps the Engine alive while only native code refers to it,
			// until WF_Workflow_Delete frees it.
			wf->handle = GCHandle.ToIntPtr(GCHandle.Alloc(new Engine()));
			return wf;
		}

		internal static void WF_Workflow_Delete(WF_WorkflowEngine* wf)
		{
			// A null pointer, or an engine whose handle is already zero, returns without doing
			// anything.
			if (wf == null || wf->handle == IntPtr.Zero)
				return;
			Engine e = Of(wf);
			// Every string pointer this engine has handed out becomes invalid here.
			foreach (IntPtr p in e.Ansi.Values)
				Marshal.FreeHGlobal(p);
			foreach (IntPtr p in e.Wide.Values)
				Marshal.FreeHGlobal(p);
			GCHandle.FromIntPtr(wf->handle).Free();
			wf->handle = IntPtr.Zero;
			Marshal.FreeHGlobal((IntPtr)wf);
		}

		/// <summary>
		/// Reads the workflow configuration: from the tree when one is given (the handle of a
		/// CFGLib tree), else from the configuration repository at path.
		/// </summary>
		internal static int WF_Workflow_Init(WF_WorkflowEngine* wf, int reserved, sbyte* path, CFG_SubTree* tree)
		{
			// A non-null tree pointer is treated as a GCHandle value whose target is a CFG_ITree.
			// Without one, the subtree at path is read from a new CFG_CFGClass, and a null path is
			// read as the empty name.
			CFGLib.CFG_ITree cfg = tree != null
				? Target<CFGLib.CFG_ITree>((IntPtr)tree)
				: new CFGLib.CFG_CFGClass().get_SubTree(Str(path) ?? string.Empty);
			return (int)Workflow(wf).Init(cfg);
		}

		internal static int WF_Workflow_RemoveExecuter(WF_WorkflowEngine* wf, int executerId)
		{
			return (int)Workflow(wf).RemoveExecuter(executerId);
		}

		internal static int WF_Workflow_RemoveAllExecuters(WF_WorkflowEngine* wf)
		{
			Workflow(wf).RemoveAllExecuters();
			// Reports 0 whatever happens.
			return 0;
		}

		internal static bool WF_Workflow_IsTransitionAvailable(WF_WorkflowEngine* wf, TransitionID id, int contextID)
		{
			return Workflow(wf).IsTransitionAvailable(id, contextID);
		}

		internal static bool WF_Workflow_IsCurrentStateActionAllowed(WF_WorkflowEngine* wf, sbyte* action, int contextID)
		{
			// UNDEFINED (state or action not configured) and NO both come back as false.
			return Workflow(wf).GetCurrentStateActionAllowed(Str(action), contextID) == CurrentStateActionAllowedMode.YES;
		}

		internal static bool WF_Workflow_IsPreActivityAvailable(WF_WorkflowEngine* wf, TransitionID id, sbyte* activity, int contextID)
		{
			WF_Workflow.Transition t = Workflow(wf).FindTransition(id);
			// All three must hold: the transition is configured, it lists the activity (names
			// compared without case), and it leads out of the context's current status.
			return t != null && t.PreActivities.ContainsKey(Str(activity) ?? string.Empty) && Workflow(wf).IsTransitionAvailable(id, contextID);
		}

		internal static bool WF_Workflow_IsPostActivityAvailable(WF_WorkflowEngine* wf, TransitionID id, sbyte* activity, int contextID)
		{
			WF_Workflow.Transition t = Workflow(wf).FindTransition(id);
			return t != null && t.PostActivities.ContainsKey(Str(activity) ?? string.Empty) && Workflow(wf).IsTransitionAvailable(id, contextID);
		}

		internal static char* WF_Workflow_GetDisplayName(WF_WorkflowEngine* wf, sbyte* status)
		{
			WF_Workflow.State s = Workflow(wf).FindState(Str(status));
			// The display name is returned as UTF-16 text; an unknown status gives null.
			return s == null ? null : WideOf(wf, s.DisplayName);
		}

		internal static int WF_Workflow_GetStateCount(WF_WorkflowEngine* wf)
		{
			WF_Workflow.Configuration c = Workflow(wf).Current;
			// Zero until Init has succeeded.
			return c == null ? 0 : c.States.Count;
		}

		internal static sbyte* WF_Workflow_GetStateName(WF_WorkflowEngine* wf, sbyte* displayName)
		{
			WF_Workflow.Configuration c = Workflow(wf).Current;
			string name = Str(displayName);
			// Reverse lookup from display name to state name: case-insensitive, first match in
			// configuration order. Gives null before Init or when nothing matches.
			WF_Workflow.State s = c == null ? null : c.States.Find(x => string.Equals(x.DisplayName, name, StringComparison.OrdinalIgnoreCase));
			return s == null ? null : AnsiOf(wf, s.Name);
		}

		/// <summary>Whether the status is the progress indicator of a state (a study being signed, e.g. SIGNING).</summary>
		internal static bool WF_Workflow_HasProgressIndicator(WF_WorkflowEngine* wf, sbyte* status)
		{
			string name = Str(status);
			WF_Workflow.Configuration c = Workflow(wf).Current;
			// An empty status is refused up front. States without an indicator store an empty
			// string, which would otherwise match every one of them.
			return !string.IsNullOrEmpty(name) && c != null && c.States.Exists(s => string.Equals(s.ProgressIndicator, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Whether the status is the pending indicator of a state (a sign waiting to be sent, e.g. FINAL_PENDING).</summary>
		internal static bool WF_Workflow_HasPendingIndicator(WF_WorkflowEngine* wf, sbyte* status)
		{
			string name = Str(status);
			WF_Workflow.Configuration c = Workflow(wf).Current;
			return !string.IsNullOrEmpty(name) && c != null && c.States.Exists(s => string.Equals(s.PendingIndicator, name, StringComparison.OrdinalIgnoreCase));
		}

		internal static int WF_Workflow_ChangeTransition(WF_WorkflowEngine* wf, TransitionID id)
		{
			return (int)Workflow(wf).Change(id);
		}

		internal static bool WF_Workflow_IsPendingTransition(WF_WorkflowEngine* wf)
		{
			return Workflow(wf).IsPending;
		}

		internal static bool WF_Workflow_IsProcessingTransition(WF_WorkflowEngine* wf)
		{
			return Workflow(wf).IsProcessing;
		}

		internal static sbyte* WF_Workflow_GetNextStatus(WF_WorkflowEngine* wf)
		{
			string next = Workflow(wf).NextStatus;
			// An empty next status (no transition started, or one that does not lead out of the
			// status) comes back as null, not as a pointer to empty text.
			return string.IsNullOrEmpty(next) ? null : AnsiOf(wf, next);
		}

		internal static sbyte* WF_Workflow_GetFinalStatus(WF_WorkflowEngine* wf)
		{
			// When no state has the type, StatusOfType gives an empty string, so this returns a
			// pointer to empty text, not null.
			return AnsiOf(wf, Workflow(wf).StatusOfType(WorkflowConstants.s_strStatusFinal));
		}

		internal static sbyte* WF_Workflow_GetUnreadStatus(WF_WorkflowEngine* wf)
		{
			return AnsiOf(wf, Workflow(wf).StatusOfType(WorkflowConstants.s_strStatusUnread));
		}

		// A proxy holds a weak handle to its managed object in a native block.
		static IntPtr WeakHandle(object target)
		{
			// A weak handle does not keep the managed object alive; once the object is collected,
			// Target returns null for this handle.
			return GCHandle.ToIntPtr(GCHandle.Alloc(target, GCHandleType.Weak));
		}

		static void FreeProxy(IntPtr handle, void* proxy)
		{
			// Frees the handle before the native block that holds it; the proxy must not be used
			// afterwards.
			GCHandle.FromIntPtr(handle).Free();
			Marshal.FreeHGlobal((IntPtr)proxy);
		}

		internal static ContextProxy* ContextProxy_New(AbstractContext context)
		{
			ContextProxy* p = (ContextProxy*)Marshal.AllocHGlobal(sizeof(ContextProxy));
			p->handle = WeakHandle(context);
			return p;
		}

		internal static void ContextProxy_Delete(ContextProxy* proxy, uint flags)
		{
			FreeProxy(proxy->handle, proxy);
		}

		internal static ExecuterProxy* ExecuterProxy_New(AbstractExecuter executer)
		{
			ExecuterProxy* p = (ExecuterProxy*)Marshal.AllocHGlobal(sizeof(ExecuterProxy));
			p->handle = WeakHandle(executer);
			return p;
		}

		internal static void ExecuterProxy_Delete(ExecuterProxy* proxy, uint flags)
		{
			FreeProxy(proxy->handle, proxy);
		}

		internal static CallbackProxy* CallbackProxy_New(WorkflowCallback callback)
		{
			CallbackProxy* p = (CallbackProxy*)Marshal.AllocHGlobal(sizeof(CallbackProxy));
			p->handle = WeakHandle(callback);
			return p;
		}

		internal static void CallbackProxy_Delete(CallbackProxy* proxy, uint flags)
		{
			FreeProxy(proxy->handle, proxy);
		}

		internal static sbyte* StdString_CStr(NativeStdString* s)
		{
			return NativeFunctions.StdStringCStr(s);
		}
	}

	/// <summary>
	/// The native string helpers: a NativeStdString holds the address of its ANSI text.
	/// </summary>
	internal static unsafe class NativeFunctions
	{
		internal static sbyte* StdStringCStr(NativeStdString* s)
		{
			// Reads the first pointer-sized field of the block, which holds the address of the
			// text.
			return *(sbyte**)s;
		}

		internal static void StdStringAssign(NativeStdString* s, sbyte* text)
		{
			// The new copy is made before the old buffer is freed, so text that points into the
			// old buffer can still be read while it is copied. Null text stores an empty string,
			// and a zero old pointer frees nothing.
			IntPtr old = *(IntPtr*)s;
			*(IntPtr*)s = Marshal.StringToHGlobalAnsi(text == null ? string.Empty : new string(text));
			if (old != IntPtr.Zero)
				Marshal.FreeHGlobal(old);
		}
	}
}
