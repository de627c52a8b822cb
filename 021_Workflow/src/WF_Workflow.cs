/*
 * Holds the loaded configuration, the registered contexts and executers, and the state of at most
 * one transition at a time. Init or Switch installs a Configuration built by Load, and queries
 * read that configuration together with the context's status. Perform checks and records a
 * transition. Run then walks the executers in id order through the Pre and Perform phases, storing
 * the phase and step so that Resume can continue where an executer suspended. Finish clears the
 * pending state and, for a resumed run, calls the callback. m_lock guards the shared fields, and
 * calls into executers and callbacks happen outside it.
 */
using System;
using System.Collections.Generic;

using Infra;
using REPINFRA;

namespace Workflow
{
	/// <summary>
	/// The report-workflow state machine (the native WF_Workflow). Its states and transitions are
	/// read from a workflow configuration tree:
	///   current                                      name of the configuration in use (default configurations\default)
	///   configurations\NAME\states\STATE\display_name, type, progress_indicator, pending_indicator,
	///                                       last (1: no state follows), actions\ACTION (1 allowed, 0 not)
	///   configurations\NAME\transitions\ID\name, from (states, comma separated; * any), to,
	///                                       update_tags, digital_sign, sign_as, batch_sign,
	///                                       batch_sign_with_draft (1 or 0), function, tooltip_header,
	///                                       tooltip_body, pre_activities\ACTIVITY\..., post_activities\ACTIVITY\...
	/// ID is a TransitionID name. A transition runs the executers' Pre step, then their Perform
	/// step, then the post-activities; an executer that sets bPending suspends it until
	/// ResumeTransition. At the end the context takes the target status and commits.
	/// </summary>
	internal class WF_Workflow
	{
		/// <summary>
		/// Names and indicators are compared without case wherever they are looked up. In Actions,
		/// any configured value other than "1" reads as not allowed.
		/// </summary>
		internal class State
		{
			public string Name;
			public string DisplayName;
			public string Type;
			public string ProgressIndicator;
			public string PendingIndicator;
			public bool Last;
			public Dictionary<string, bool> Actions = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// From lists the statuses the transition may leave ("*" for any), and an empty To keeps
		/// the current status. Each activity name maps to its own property name/value pairs.
		/// </summary>
		internal class Transition
		{
			public TransitionID ID;
			public string Name;
			public List<string> From = new List<string>();
			public string To;
			public bool UpdateTags;
			public bool DigitalSign;
			public bool SignAs;
			public bool BatchSign;
			public bool BatchSignWithDraft;
			public string Function;
			public string TooltipHeader;
			public string TooltipBody;
			public Dictionary<string, Dictionary<string, string>> PreActivities = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
			public Dictionary<string, Dictionary<string, string>> PostActivities = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// States keep their order from the tree, and that order decides which state wins in
		/// first-match lookups. Transitions holds at most one entry per TransitionID.
		/// </summary>
		internal class Configuration
		{
			public string Name;
			public List<State> States = new List<State>();
			public Dictionary<TransitionID, Transition> Transitions = new Dictionary<TransitionID, Transition>();

			public State FindState(string name)
			{
				return States.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
			}

			public Transition FindTransition(TransitionID id)
			{
				Transition t;
				return Transitions.TryGetValue(id, out t) ? t : null;
			}
		}

		/// <summary>
		/// The phases run in this order; Post is reached only after every executer has finished
		/// both earlier phases.
		/// </summary>
		enum Phase { Pre, Perform, Post }

		public const string DefaultConfigurationName = "configurations\\default";

		readonly object m_lock = new object();
		CFGLib.CFG_ITree m_tree;
		Configuration m_config;
		readonly Dictionary<int, IRepContext> m_contexts = new Dictionary<int, IRepContext>();
		/// <summary>
		/// -1 means there is no default context.
		/// </summary>
		int m_defaultContextId = -1;
		int m_nextContextId = 1;
		/// <summary>
		/// Sorted by id, and ids only grow, so executers run in the order they were added.
		/// </summary>
		readonly SortedDictionary<int, AbstractExecuter> m_executers = new SortedDictionary<int, AbstractExecuter>();
		int m_nextExecuterId = 1;

		// the transition in progress
		TransitionID m_transition = TransitionID.UNKNOWN_TRNS;
		string m_nextStatus = string.Empty;
		bool m_pending;
		bool m_processing;
		/// <summary>
		/// Set only by Resume; it decides whether Finish reports through the callback.
		/// </summary>
		bool m_async;
		Phase m_phase;
		/// <summary>
		/// m_phase and m_step together form the resume point: m_step is the index of the next
		/// executer to call in m_phase.
		/// </summary>
		int m_step;
		int m_contextId;
		bool m_alwaysCommit;
		WorkflowCallback m_callback;

		public bool SupportsConcurrency = true;

		public Configuration Current { get { return m_config; } }

		/// <summary>Reads the configuration tree; fails with NOT_INITIALIZED when it holds no configuration.</summary>
		public WorkflowReasonCode Init(CFGLib.CFG_ITree tree)
		{
			// A missing tree and a missing configuration both give LOAD_FAILURE, and the previous
			// configuration stays in place.
			if (tree == null)
				return WorkflowReasonCode.LOAD_FAILURE;
			string name = tree.get_Value("current");
			if (string.IsNullOrEmpty(name))
				name = DefaultConfigurationName;
			Configuration config = Load(tree, name);
			if (config == null)
				return WorkflowReasonCode.LOAD_FAILURE;
			// The tree is kept so that Load(name) and Switch can read other configurations later.
			lock (m_lock)
			{
				m_tree = tree;
				m_config = config;
			}
			return WorkflowReasonCode.SUCCESS;
		}

		/// <summary>The named configuration of the tree given to Init, or null.</summary>
		public Configuration Load(string name)
		{
			// Null until Init has succeeded.
			return m_tree == null ? null : Load(m_tree, name);
		}

		/// <summary>
		/// Replaces the configuration that every later query and transition lookup reads. An
		/// unknown name returns false and leaves the current configuration in place.
		/// </summary>
		public bool Switch(string name)
		{
			Configuration config = Load(name);
			if (config == null)
				return false;
			lock (m_lock)
				m_config = config;
			return true;
		}

		static Configuration Load(CFGLib.CFG_ITree tree, string name)
		{
			// get_SubTreeExist reports 0 for a name that is absent.
			if (tree.get_SubTreeExist(name) == 0)
				return null;
			Configuration config = new Configuration();
			config.Name = name;
			string states = name + "\\states";
			for (int i = 0, n = tree.get_SubTreeNum(states); i < n; i++)
			{
				CFGLib.CFG_ITree s = tree.get_SubTrees(states, i);
				State state = new State();
				state.Name = s.KeyName;
				// Optional values fall back: the display name to the key name, and the other texts
				// to empty.
				state.DisplayName = s.get_Value("display_name") ?? s.KeyName;
				state.Type = s.get_Value("type") ?? string.Empty;
				state.ProgressIndicator = s.get_Value("progress_indicator") ?? string.Empty;
				state.PendingIndicator = s.get_Value("pending_indicator") ?? string.Empty;
				state.Last = Flag(s, "last");
				for (int j = 0, m = s.get_ValueNum("actions"); j < m; j++)
					state.Actions[s.get_ValuesName("actions", j)] = s.get_Values("actions", j) == "1";
				config.States.Add(state);
			}
			string transitions = name + "\\transitions";
			for (int i = 0, n = tree.get_SubTreeNum(transitions); i < n; i++)
			{
				CFGLib.CFG_ITree t = tree.get_SubTrees(transitions, i);
				TransitionID id;
				// Keys are matched against TransitionID names without case. A key that is not a
				// TransitionID name is skipped, and a repeated ID overwrites the earlier entry.
				if (!Enum.TryParse(t.KeyName, true, out id))
					continue;
				Transition tr = new Transition();
				tr.ID = id;
				tr.Name = t.get_Value("name") ?? t.KeyName;
				// Example: from " SIGNED , FINAL ,," gives From = [SIGNED, FINAL], since empty
				// pieces are dropped.
				foreach (string from in (t.get_Value("from") ?? string.Empty).Split(','))
					if (from.Trim().Length > 0)
						tr.From.Add(from.Trim());
				tr.To = t.get_Value("to") ?? string.Empty;
				tr.UpdateTags = Flag(t, "update_tags");
				tr.DigitalSign = Flag(t, "digital_sign");
				tr.SignAs = Flag(t, "sign_as");
				tr.BatchSign = Flag(t, "batch_sign");
				tr.BatchSignWithDraft = Flag(t, "batch_sign_with_draft");
				tr.Function = t.get_Value("function") ?? string.Empty;
				tr.TooltipHeader = t.get_Value("tooltip_header") ?? string.Empty;
				tr.TooltipBody = t.get_Value("tooltip_body") ?? string.Empty;
				ReadActivities(t, "pre_activities", tr.PreActivities);
				ReadActivities(t, "post_activities", tr.PostActivities);
				config.Transitions[id] = tr;
			}
			return config;
		}

		static bool Flag(CFGLib.CFG_ITree tree, string name)
		{
			// Only the exact text "1" counts as set; a missing value reads as false.
			return tree.get_Value(name) == "1";
		}

		static void ReadActivities(CFGLib.CFG_ITree tree, string path, Dictionary<string, Dictionary<string, string>> activities)
		{
			for (int i = 0, n = tree.get_SubTreeNum(path); i < n; i++)
			{
				CFGLib.CFG_ITree a = tree.get_SubTrees(path, i);
				Dictionary<string, string> properties = new Dictionary<string, string>();
				// The empty path reads the values directly under the activity node.
				for (int j = 0, m = a.get_ValueNum(string.Empty); j < m; j++)
					properties[a.get_ValuesName(string.Empty, j)] = a.get_Values(string.Empty, j);
				activities[a.KeyName] = properties;
			}
		}

		#region contexts and executers

		public int RegisterContext(IRepContext context, int contextId, bool isDefault)
		{
			lock (m_lock)
			{
				// A negative id asks for the next free id, and an explicit id also pushes the
				// counter past itself. Example: registering id 5 sets the counter to 6, so the
				// next request with -1 gets 6.
				if (contextId < 0)
					contextId = m_nextContextId;
				m_nextContextId = Math.Max(m_nextContextId, contextId + 1);
				m_contexts[contextId] = context;
				// The first context registered while there is no default becomes the default, as
				// does any context registered with isDefault.
				if (isDefault || m_defaultContextId < 0)
					m_defaultContextId = contextId;
				return contextId;
			}
		}

		public void UnRegisterContext(int contextId)
		{
			lock (m_lock)
			{
				m_contexts.Remove(contextId);
				// Removing the default leaves no default, so Context(-1) gives null until another
				// context is registered.
				if (m_defaultContextId == contextId)
					m_defaultContextId = -1;
			}
		}

		/// <summary>The context with the id; -1 is the default context. Null when none.</summary>
		public IRepContext Context(int contextId)
		{
			lock (m_lock)
			{
				IRepContext context;
				// Negative ids are never stored, so a negative request is mapped to the default
				// id.
				return m_contexts.TryGetValue(contextId < 0 ? m_defaultContextId : contextId, out context) ? context : null;
			}
		}

		public string CurrentStatus(int contextId)
		{
			IRepContext context = Context(contextId);
			return context == null ? string.Empty : (context.CurrentStatus ?? string.Empty);
		}

		public int AddExecuter(AbstractExecuter executer)
		{
			lock (m_lock)
			{
				// Ids start at 1 and are never reused, even after RemoveExecuter.
				int id = m_nextExecuterId++;
				m_executers[id] = executer;
				return id;
			}
		}

		public WorkflowReasonCode RemoveExecuter(int id)
		{
			// An unknown id gives INVALID_ARGS.
			lock (m_lock)
				return m_executers.Remove(id) ? WorkflowReasonCode.SUCCESS : WorkflowReasonCode.INVALID_ARGS;
		}

		public void RemoveAllExecuters()
		{
			lock (m_lock)
				m_executers.Clear();
		}

		#endregion

		#region queries

		public State FindState(string name)
		{
			// m_config is read into a local once, so a concurrent Switch cannot change it between
			// the null check and the lookup.
			Configuration config = m_config;
			return config == null ? null : config.FindState(name);
		}

		public Transition FindTransition(TransitionID id)
		{
			Configuration config = m_config;
			return config == null ? null : config.FindTransition(id);
		}

		/// <summary>True when the configuration has the transition and it leads out of status.</summary>
		public static bool LeadsFrom(Transition transition, string status)
		{
			if (transition == null)
				return false;
			// A "*" entry matches every status, including the empty one.
			foreach (string from in transition.From)
				if (from == "*" || string.Equals(from, status, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		public bool IsTransitionAvailable(TransitionID id, int contextId)
		{
			return LeadsFrom(FindTransition(id), CurrentStatus(contextId));
		}

		public CurrentStateActionAllowedMode GetCurrentStateActionAllowed(string action, int contextId)
		{
			State state = FindState(CurrentStatus(contextId));
			bool allowed;
			// Gives UNDEFINED when the status has no configured state or the state does not list
			// the action. A null action is looked up as the empty name.
			if (state == null || !state.Actions.TryGetValue(action ?? string.Empty, out allowed))
				return CurrentStateActionAllowedMode.UNDEFINED;
			return allowed ? CurrentStateActionAllowedMode.YES : CurrentStateActionAllowedMode.NO;
		}

		/// <summary>The status a transition leads to from the context's status; empty when none.</summary>
		public string NextStatusFor(TransitionID id, int contextId)
		{
			Transition transition = FindTransition(id);
			if (!LeadsFrom(transition, CurrentStatus(contextId)))
				return string.Empty;
			// Example: with To = FINAL, a context in SIGNED gets FINAL; with an empty To it gets
			// SIGNED, so the transition keeps the status.
			return transition.To.Length > 0 ? transition.To : CurrentStatus(contextId);
		}

		public string StatusOfType(string type)
		{
			Configuration config = m_config;
			// Returns the first state of that type in configuration order, or empty when there is
			// none.
			State state = config == null ? null : config.States.Find(s => string.Equals(s.Type, type, StringComparison.OrdinalIgnoreCase));
			return state == null ? string.Empty : state.Name;
		}

		public TransitionID CurrentTransition { get { return m_transition; } }
		public string NextStatus { get { return m_nextStatus; } }
		public bool IsPending { get { return m_pending; } }
		public bool IsProcessing { get { return m_processing; } }

		#endregion

		#region transitions

		/// <summary>
		/// Starts a transition on the context. bPending comes back true when an executer suspended
		/// it; the callback is then called when it ends.
		/// </summary>
		public WorkflowReasonCode Perform(TransitionID id, ref bool bPending, WorkflowCallback callback, int contextId, bool alwaysCommit, out string error)
		{
			error = null;
			lock (m_lock)
			{
				// The checks run in this order, so a missing configuration is reported before a
				// pending transition, an unknown context, or a transition that does not lead out
				// of the current status.
				if (m_config == null)
					return WorkflowReasonCode.NOT_INITIALIZED;
				// Only one transition may be pending at a time; m_pending stays true from here
				// until Finish.
				if (m_pending)
					return WorkflowReasonCode.INVALID_STATE;
				// Context also takes m_lock. The lock is reentrant, so calling Context here while
				// holding it does not block.
				if (Context(contextId) == null)
					return WorkflowReasonCode.INVALID_ARGS;
				if (!IsTransitionAvailable(id, contextId))
					return WorkflowReasonCode.NOT_ALLOWED;
				m_transition = id;
				m_nextStatus = NextStatusFor(id, contextId);
				m_contextId = contextId;
				m_alwaysCommit = alwaysCommit;
				m_callback = callback;
				m_pending = true;
				m_processing = true; // until the transition ends: an executer that fails meanwhile throws back to the engine
				m_async = false;
				m_phase = Phase.Pre;
				m_step = 0;
			}
			// Run is called outside the lock, so executers can call back into the engine.
			return Run(ref bPending, out error);
		}

		/// <summary>Continues the suspended transition after the executer that suspended it.</summary>
		public WorkflowReasonCode Resume(ref bool bPending, out string error)
		{
			error = null;
			lock (m_lock)
			{
				// Only a transition that is still pending can be resumed.
				if (!m_pending || !m_processing)
					return WorkflowReasonCode.NOT_PENDING;
				// From here on, the end of the transition is reported through the callback,
				// because the caller of Perform has already returned.
				m_async = true;
			}
			return Run(ref bPending, out error);
		}

		public WorkflowReasonCode Change(TransitionID id)
		{
			lock (m_lock)
			{
				if (!m_pending)
					return WorkflowReasonCode.NOT_PENDING;
				// The new transition need only be configured. When it does not lead out of the
				// context's status, NextStatusFor makes the next status empty. Run looks the
				// transition up again on every call, so the change applies to the steps run after
				// Resume.
				if (FindTransition(id) == null)
					return WorkflowReasonCode.INVALID_ARGS;
				m_transition = id;
				m_nextStatus = NextStatusFor(id, m_contextId);
				return WorkflowReasonCode.SUCCESS;
			}
		}

		WorkflowReasonCode Run(ref bool bPending, out string error)
		{
			error = null;
			Transition transition = FindTransition(m_transition);
			State next = FindState(m_nextStatus);
			// final is true when the target status is a state of the final type. It chooses the
			// sign step for a report regeneration and is passed to PerformSign and
			// PerformPreliminarySign.
			bool final = next != null && string.Equals(next.Type, WorkflowConstants.s_strStatusFinal, StringComparison.OrdinalIgnoreCase);
			// A report regeneration signs the report again in the status it keeps: the executers run its sign steps.
			TransitionID step = m_transition != TransitionID.REPORT_REGENERATION ? m_transition : final ? TransitionID.SIGN_TRNS : TransitionID.PRELIMINARY_SIGN_TRNS;
			try
			{
				while (m_phase != Phase.Post)
				{
					List<AbstractExecuter> executers;
					lock (m_lock)
						executers = new List<AbstractExecuter>(m_executers.Values);
					while (m_step < executers.Count)
					{
						// m_step advances before the call, so after a suspension Resume starts
						// with the next executer, not the one that suspended. Example: with three
						// executers, if the second suspends in Pre, m_step is 2; Resume then calls
						// the third executer's Pre and runs Perform for all three.
						AbstractExecuter executer = executers[m_step++];
						bool pending = false;
						if (m_phase == Phase.Pre)
						{
							// Each executer receives every pre-activity before its own Pre step. A
							// pending flag set by any of these activities suspends the transition,
							// just as one set by the step does.
							foreach (KeyValuePair<string, Dictionary<string, string>> activity in transition.PreActivities)
								executer.PerformPreTransitionActivity(activity.Key, activity.Value, ref pending);
							CallPre(executer, step, ref pending);
						}
						else
						{
							CallPerform(executer, step, final, ref pending);
						}
						if (pending)
						{
							m_processing = true;
							bPending = true;
							return WorkflowReasonCode.SUCCESS;
						}
					}
					// Pre is followed by Perform, and Perform by Post, which ends the loop.
					m_phase = m_phase == Phase.Pre ? Phase.Perform : Phase.Post;
					m_step = 0;
				}
				List<AbstractExecuter> all;
				lock (m_lock)
					all = new List<AbstractExecuter>(m_executers.Values);
				foreach (AbstractExecuter executer in all)
				{
					foreach (KeyValuePair<string, Dictionary<string, string>> activity in transition.PostActivities)
					{
						bool pending = false;
						// Post-activities cannot suspend the transition, because their pending
						// flag is not read.
						executer.PerformPostTransitionActivity(activity.Key, activity.Value, ref pending);
					}
				}
				// A context unregistered during a suspension is skipped, and the transition still
				// ends as a success.
				IRepContext context = Context(m_contextId);
				if (context != null)
				{
					// The status is compared exactly (ordinal, so case counts). An unchanged
					// status is committed only when alwaysCommit was asked for.
					bool changed = !string.Equals(context.CurrentStatus, m_nextStatus, StringComparison.Ordinal);
					if (changed)
						context.CurrentStatus = m_nextStatus;
					if (changed || m_alwaysCommit)
						context.Commit();
				}
			}
			catch (Exception e)
			{
				// Any exception from an executer, an activity or the commit ends the transition as
				// failed. The message goes back to the caller and, for a resumed run, is also
				// passed to the callback.
				error = e.Message;
				Log.Error(PackageID.Workflow, string.Format("Transition {0} failed in an executer.", m_transition), e);
				Finish(Status.FAILURE, new WorkflowReason(WorkflowReasonCode.EXECUTER_FAILURE, e.Message));
				bPending = false;
				return WorkflowReasonCode.EXECUTER_FAILURE;
			}
			bPending = false;
			Finish(Status.SUCCESS, new WorkflowReason(WorkflowReasonCode.SUCCESS));
			return WorkflowReasonCode.SUCCESS;
		}

		/// <summary>Ends the transition; a transition that went asynchronous reports to its callback.</summary>
		void Finish(Status status, WorkflowReason reason)
		{
			WorkflowCallback callback;
			bool async;
			lock (m_lock)
			{
				// The callback is read and cleared under the lock, but called only after leaving
				// it.
				callback = m_callback;
				async = m_async;
				m_pending = false;
				m_processing = false;
				m_callback = null;
			}
			// A transition that finished without ever suspending reports only through the return
			// value of Perform.
			if (async && callback != null)
				callback.PerformWorkflowAsyncCallback(status, reason);
		}

		static void CallPre(AbstractExecuter executer, TransitionID id, ref bool pending)
		{
			// A transition not listed here calls nothing on the executer, though Run still hands
			// it the pre-activities.
			switch (id)
			{
				case TransitionID.SIGN_TRNS: executer.PreSign(ref pending); break;
				case TransitionID.PRELIMINARY_SIGN_TRNS: executer.PrePreliminarySign(ref pending); break;
				case TransitionID.CONFIRM_TRNS: executer.PreConfirm(ref pending); break;
				case TransitionID.CLOSE_TRNS: executer.PreClose(ref pending); break;
				case TransitionID.TRANSCRIBE_TRNS: executer.PreTranscribe(ref pending); break;
				case TransitionID.DONETRANSCRIBE_TRNS: executer.PreDoneTranscribe(ref pending); break;
				case TransitionID.HOLD_TRNS: executer.PreHold(ref pending); break;
				case TransitionID.CANCEL_TRNS: executer.PreCancel(ref pending); break;
				case TransitionID.SAVE_TRNS: executer.PreSave(ref pending); break;
			}
		}

		static void CallPerform(AbstractExecuter executer, TransitionID id, bool final, ref bool pending)
		{
			// final is passed only to the two sign steps.
			switch (id)
			{
				case TransitionID.SIGN_TRNS: executer.PerformSign(final, ref pending); break;
				case TransitionID.PRELIMINARY_SIGN_TRNS: executer.PerformPreliminarySign(final, ref pending); break;
				case TransitionID.CONFIRM_TRNS: executer.PerformConfirm(ref pending); break;
				case TransitionID.CLOSE_TRNS: executer.PerformClose(ref pending); break;
				case TransitionID.TRANSCRIBE_TRNS: executer.PerformTranscribe(ref pending); break;
				case TransitionID.DONETRANSCRIBE_TRNS: executer.PerformDoneTranscribe(ref pending); break;
				case TransitionID.HOLD_TRNS: executer.PerformHold(ref pending); break;
				case TransitionID.CANCEL_TRNS: executer.PerformCancel(ref pending); break;
				case TransitionID.SAVE_TRNS: executer.PerformSave(ref pending); break;
			}
		}

		#endregion
	}
}
