/*
 * Drives the workflow engine with three test doubles. StudyContext holds the status and dictation
 * state the engine reads and writes, and counts commits. Recorder logs each executer call in order
 * and can pend in PreSign or throw from a Perform call. DoneCallback records how an asynchronous
 * transition ends. One engine loads the shipped workflow configuration; another is built from an
 * in-memory tree with one sign transition from UNREAD to FINAL, carrying a pre- and a
 * post-activity. In these tests a transition runs pre-activities, the Pre step, the Perform step
 * and post-activities. Only then does it write the next status and commit; a pending Pre step
 * holds it until ResumeTransition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Infra;
using REPINFRA;
using Workflow;
using Xunit;

namespace Tests.Workflow
{
    public class StudyContext : AbstractContext
    {
        /// <summary>
        /// The engine reads and writes the status through GetCurrentStatus and SetCurrentStatus, so
        /// this field shows what it committed. "UNREAD" puts a new context in the in-memory tree's
        /// first state.
        /// </summary>
        public string Status = "UNREAD";
        /// <summary>
        /// One successful transition is expected to raise this by exactly one.
        /// </summary>
        public int Commits;
        public DictationState State = DictationState.Idle;

        public override void Commit() { Commits++; }
        public override void UpdateTag(string tag, string val) { }
        public override void StudyAssignToUsers() { }
        protected override string GetCurrentStatus() { return Status; }
        protected override void SetCurrentStatus(string new_status) { Status = new_status; }
        protected override string GetUser() { return "ann"; }
        protected override string GetUserGroup() { return "radiology"; }
        protected override DictationState GetDictationState() { return State; }
        protected override void SetDictationState(DictationState value) { State = value; }
        /// <summary>
        /// The intermediate state and the dictation state share one field here.
        /// </summary>
        protected override DictationState GetIntermediateState() { return State; }
        protected override void SetIntermediateState(DictationState value) { State = value; }
    }

    /// <summary>
    /// Each override appends its name to Calls, so the list shows the engine's call order. Activity
    /// calls add "pre:activity=mode" or "post:activity" and leave bPending untouched.
    /// </summary>
    public class Recorder : AbstractExecuter
    {
        public List<string> Calls = new List<string>();
        public bool PendInPreSign;
        public bool FailInPerform;

        /// <summary>
        /// The call is recorded before any throw, so a failing Perform still shows in Calls. With
        /// FailInPerform, every call starting with "Perform" throws. Otherwise bPending is set to
        /// pend, which is true only for PreSign when PendInPreSign is set.
        /// </summary>
        void Note(string call, ref bool bPending, bool pend = false)
        {
            Calls.Add(call);
            if (FailInPerform && call.StartsWith("Perform"))
                throw new InvalidOperationException("save failed");
            bPending = pend;
        }

        /// <summary>
        /// state_type_final is recorded, so the sign test can see that the engine passed true for a
        /// move into FINAL.
        /// </summary>
        public override void PerformSign(bool state_type_final, ref bool bPending) { Note("PerformSign:" + state_type_final, ref bPending); }
        public override void PerformPreliminarySign(bool state_type_final, ref bool bPending) { Note("PerformPreliminarySign", ref bPending); }
        public override void PerformConfirm(ref bool bPending) { Note("PerformConfirm", ref bPending); }
        public override void PerformClose(ref bool bPending) { Note("PerformClose", ref bPending); }
        public override void PerformTranscribe(ref bool bPending) { Note("PerformTranscribe", ref bPending); }
        public override void PerformDoneTranscribe(ref bool bPending) { Note("PerformDoneTranscribe", ref bPending); }
        public override void PerformHold(ref bool bPending) { Note("PerformHold", ref bPending); }
        public override void PerformCancel(ref bool bPending) { Note("PerformCancel", ref bPending); }
        public override void PerformSave(ref bool bPending) { Note("PerformSave", ref bPending); }
        public override void PreSign(ref bool bPending) { Note("PreSign", ref bPending, PendInPreSign); }
        public override void PrePreliminarySign(ref bool bPending) { Note("PrePreliminarySign", ref bPending); }
        public override void PreConfirm(ref bool bPending) { Note("PreConfirm", ref bPending); }
        public override void PreClose(ref bool bPending) { Note("PreClose", ref bPending); }
        public override void PreTranscribe(ref bool bPending) { Note("PreTranscribe", ref bPending); }
        public override void PreDoneTranscribe(ref bool bPending) { Note("PreDoneTranscribe", ref bPending); }
        public override void PreHold(ref bool bPending) { Note("PreHold", ref bPending); }
        public override void PreCancel(ref bool bPending) { Note("PreCancel", ref bPending); }
        public override void PreSave(ref bool bPending) { Note("PreSave", ref bPending); }
        /// <summary>
        /// Each pre-activity is expected to carry a "mode" property, as render does with mode=pdf
        /// in the tree.
        /// </summary>
        public override void PerformPreTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending) { Calls.Add("pre:" + activity + "=" + properties["mode"]); }
        public override void PerformPostTransitionActivity(string activity, Dictionary<string, string> properties, ref bool bPending) { Calls.Add("post:" + activity); }
    }

    /// <summary>
    /// Result stays null until the engine calls back, so the nullable type tells "not called yet"
    /// apart from any status.
    /// </summary>
    public class DoneCallback : WorkflowCallback
    {
        public Status? Result;
        public WorkflowReasonCode Reason;
        public override void PerformWorkflowAsyncCallback(Status WorkflowCompletionCode, WorkflowReason reason)
        {
            Result = WorkflowCompletionCode;
            Reason = reason.code;
        }
    }

    [Collection("CFG store")]
    public class WorkflowTests
    {
        /// <summary>An engine initialised from the workflow configuration shipped in settings/.</summary>
        static string ThisFile([System.Runtime.CompilerServices.CallerFilePath] string path = "")
        {
            return path;
        }

        static WorkflowEngine ShippedEngine()
        {
            // the repository's settings/ folder, two levels above this file
            string settings = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(ThisFile()))), "settings");
            // The store folder is static. It is saved and restored in finally, so later tests keep
            // their own folder even if Init throws.
            string saved = CFGLib.CFG_Store.SettingsFolder;
            CFGLib.CFG_Store.SettingsFolder = settings;
            try
            {
                WorkflowEngine engine = global::Workflow.Workflow.Create();
                // A name and no tree pointer make Init load the configuration from the store. The
                // queries below run after the folder is restored, so the engine keeps what it
                // loaded.
                engine.Init("workflow", IntPtr.Zero);
                return engine;
            }
            finally
            {
                CFGLib.CFG_Store.SettingsFolder = saved;
            }
        }

        [Fact]
        public void Init_ReadsTheShippedConfiguration_AndAnswersQueries()
        {
            WorkflowEngine engine = ShippedEngine();
            // These answers come from the shipped settings: the default configuration with five
            // states.
            Assert.Equal(@"configurations\default", engine.CurrentConfigurationName);
            Assert.Equal(5, engine.GetStateCount());
            // GetDisplayName maps a state to its display text, and GetStateName maps display text
            // back to the state.
            Assert.Equal("Final", engine.GetDisplayName("FINAL"));
            Assert.Equal("PRELIMINARY", engine.GetStateName("Preliminary"));
            Assert.Equal(engine.StateTypeTranscribed, engine.GetStateType("TRANSCRIBED"));
            Assert.Equal("FINAL", engine.GetFinalStatus());
            Assert.Equal("UNREAD", engine.GetUnreadStatus());
            Assert.True(engine.HasProgressIndicator("SIGNING"));
            Assert.False(engine.HasProgressIndicator("FINAL"));
            Assert.True(engine.HasPendingIndicator("FINAL_PENDING"));
            Assert.False(engine.HasPendingIndicator("FINAL"));
            // FINAL's pending indicator is the FINAL_PENDING state, which is why FINAL_PENDING has
            // one and FINAL does not.
            Assert.Equal("FINAL_PENDING", engine.GetPendingIndicator("FINAL"));
            Assert.True(engine.IsLastStateInWorkflow("FINAL"));
            Assert.True(engine.IsFunctionTransitionClose(TransitionID.CLOSE_TRNS));
            Assert.Equal("Sign the report as final.", engine.GetTransitionData(TransitionID.SIGN_TRNS).TooltipBody);

            StudyContext context = new StudyContext();
            int id = -1;
            // RegisterContext fills in the id that the per-context queries below take.
            engine.RegisterContext(context, ref id, true);
            Assert.True(engine.IsTransitionAvailable(TransitionID.SIGN_TRNS, id));
            Assert.False(engine.IsTransitionAvailable(TransitionID.CONFIRM_TRNS));
            Assert.Equal("PRELIMINARY", engine.GetNextStatusForTransition(TransitionID.PRELIMINARY_SIGN_TRNS, id));
            Assert.True(engine.IsTransitionAvailableForSignAs(TransitionID.SIGN_TRNS, id, @"configurations\default"));
            // Batch sign refuses a preliminary sign from UNREAD, while the draft variant allows
            // it.
            Assert.False(engine.IsTransitionAvailableForBatchSign(TransitionID.PRELIMINARY_SIGN_TRNS, "UNREAD"));
            Assert.True(engine.IsTransitionAvailableForBatchSignWithDraft(TransitionID.PRELIMINARY_SIGN_TRNS, "UNREAD"));
            // The engine reads the status through the context, so this assignment moves the checks
            // below to PRELIMINARY at once.
            context.Status = "PRELIMINARY";
            Assert.False(engine.IsCurrentStateActionAllowed("create_new_version"));
            Assert.Equal(CurrentStateActionAllowedMode.UNDEFINED, engine.GetCurrentStateActionAllowed("print", id));
        }

        /// <summary>A workflow tree in memory: UNREAD -(sign)-> FINAL, with a pre- and a post-activity.</summary>
        static WorkflowEngine TreeEngine(StudyContext context, out int contextId)
        {
            // The states nodes declare the two states with their types, and the transitions nodes
            // give from and to. Each activity node's children become that activity's properties
            // dictionary. SAVE_TRNS has from "*" and no to; the failing-executer test performs it
            // from UNREAD and it commits.
            CFGLib.CFG_ITree tree = new CFGLib.CFG_SubTreeClass();
            tree.set_Value(@"configurations\default\states\UNREAD\type", "UNREAD");
            tree.set_Value(@"configurations\default\states\FINAL\type", "FINAL");
            tree.set_Value(@"configurations\default\transitions\SIGN_TRNS\from", "UNREAD");
            tree.set_Value(@"configurations\default\transitions\SIGN_TRNS\to", "FINAL");
            tree.set_Value(@"configurations\default\transitions\SIGN_TRNS\pre_activities\render\mode", "pdf");
            tree.set_Value(@"configurations\default\transitions\SIGN_TRNS\post_activities\notify\to", "ris");
            tree.set_Value(@"configurations\default\transitions\SAVE_TRNS\from", "*");
            // The tree reaches Init as a GCHandle turned into an IntPtr. The handle is freed right
            // after Init, and the engine is still used afterwards, so Init takes what it needs
            // during the call.
            GCHandle handle = GCHandle.Alloc(tree);
            WorkflowEngine engine = global::Workflow.Workflow.Create();
            try
            {
                // An empty name with a tree pointer makes the tree, not the store, supply the
                // configuration.
                engine.Init(string.Empty, GCHandle.ToIntPtr(handle));
            }
            finally
            {
                handle.Free();
            }
            contextId = -1;
            engine.RegisterContext(context, ref contextId);
            return engine;
        }

        [Fact]
        public void Init_FailsOnATreeWithoutConfiguration()
        {
            // An empty tree has no configurations node, so Init throws WorkflowException; the
            // handle is freed either way.
            GCHandle handle = GCHandle.Alloc(new CFGLib.CFG_SubTreeClass());
            try
            {
                Assert.Throws<WorkflowException>(() => global::Workflow.Workflow.Create().Init(string.Empty, GCHandle.ToIntPtr(handle)));
            }
            finally
            {
                handle.Free();
            }
        }

        [Fact]
        public void PerformSign_RunsExecutersAndActivities_ThenCommitsTheNextStatus()
        {
            StudyContext context = new StudyContext();
            int id;
            WorkflowEngine engine = TreeEngine(context, out id);
            Recorder executer = new Recorder();
            int executerId = 0;
            // AddExecuter assigns the id that ResumeTransition and RemoveExecuter later take.
            engine.AddExecuter(executer, ref executerId);

            bool pending = false;
            // With no callback and no pending executer, the transition completes within this call.
            engine.PerformSign(ref pending, null, id);

            Assert.False(pending);
            // The pre-activity runs first with mode pdf, then PreSign, then PerformSign with true,
            // then the post-activity.
            Assert.Equal(new[] { "pre:render=pdf", "PreSign", "PerformSign:True", "post:notify" }, executer.Calls);
            Assert.Equal("FINAL", context.Status);
            Assert.Equal(1, context.Commits);
            Assert.Equal(TransitionID.SIGN_TRNS, engine.GetCurrentTransitionID());
            // The context is now FINAL, so SIGN_TRNS, which starts from UNREAD, is no longer
            // available. GetCurrentTransitionID still reports the sign.
            Assert.False(engine.IsTransitionAvailable(TransitionID.SIGN_TRNS, id));
        }

        [Fact]
        public void PendingExecuter_SuspendsTheTransition_UntilResume_ThenCallsBack()
        {
            StudyContext context = new StudyContext();
            int id;
            WorkflowEngine engine = TreeEngine(context, out id);
            Recorder executer = new Recorder { PendInPreSign = true };
            int executerId = 0;
            engine.AddExecuter(executer, ref executerId);
            DoneCallback callback = new DoneCallback();

            bool pending = false;
            // PreSign sets pending, so PerformSign returns early. The engine then reports a
            // pending, processing transition with next status FINAL, the status is still UNREAD,
            // and the callback has not run.
            engine.PerformSign(ref pending, callback, id);
            Assert.True(pending);
            Assert.True(engine.IsPendingTransition());
            Assert.True(engine.IsProcessingTransition());
            Assert.Equal("FINAL", engine.GetNextStatus());
            Assert.Equal("UNREAD", context.Status);
            Assert.Null(callback.Result);

            // Resuming with the executer's id finishes the transition: pending clears, the
            // callback gets SUCCESS and the status becomes FINAL.
            engine.ResumeTransition(ref pending, executerId);
            Assert.False(pending);
            Assert.False(engine.IsPendingTransition());
            Assert.Equal(Status.SUCCESS, callback.Result);
            Assert.Equal("FINAL", context.Status);
            // A second resume, with nothing pending, throws with NOT_PENDING.
            WorkflowException e = Assert.Throws<WorkflowException>(() => engine.ResumeTransition(ref pending, executerId));
            Assert.Equal(WorkflowReasonCode.NOT_PENDING, e.Reason.code);
        }

        [Fact]
        public void FailingExecuter_OrATransitionNotAllowed_RaisesWorkflowException_AndKeepsTheStatus()
        {
            StudyContext context = new StudyContext();
            int id;
            WorkflowEngine engine = TreeEngine(context, out id);
            int executerId = 0;
            engine.AddExecuter(new Recorder { FailInPerform = true }, ref executerId);
            bool pending = false;

            // PerformSign's exception is reported as EXECUTER_FAILURE carrying the executer's
            // message. The status stays UNREAD and nothing is left pending.
            WorkflowException failed = Assert.Throws<WorkflowException>(() => engine.PerformSign(ref pending, null, id));
            Assert.Equal(WorkflowReasonCode.EXECUTER_FAILURE, failed.Reason.code);
            Assert.Equal("save failed", failed.Message);
            Assert.Equal("UNREAD", context.Status);
            Assert.False(engine.IsPendingTransition());

            // The tree has no CONFIRM_TRNS, so confirming is refused as NOT_ALLOWED.
            WorkflowException refused = Assert.Throws<WorkflowException>(() => engine.PerformConfirm(ref pending, null, id));
            Assert.Equal(WorkflowReasonCode.NOT_ALLOWED, refused.Reason.code);

            // Once the failing executer is removed, SAVE runs and commits. The failed sign
            // committed nothing, so Commits is exactly 1.
            engine.RemoveExecuter(executerId);
            engine.PerformSave(ref pending, null, id);
            Assert.Equal(1, context.Commits);
        }

        [Fact]
        public unsafe void ContextBase_ServesItsStateThroughTheNativeProxyAndCallbacks()
        {
            StudyContext context = new StudyContext();
            // Constructing the context already creates its native counterpart, which Dispose at
            // the end releases.
            Assert.NotEqual(IntPtr.Zero, context.NativeContext);
            context.dictationState = DictationState.Recording;
            Assert.Equal(DictationState.Recording, ((IRepContext)context).dictationState);

            // The callback returns an unmanaged null-terminated copy of the status, which the
            // caller frees with Marshal.FreeHGlobal.
            sbyte* status = context.GetCurrentStatusCallback();
            Assert.Equal("UNREAD", new string(status));
            Marshal.FreeHGlobal((IntPtr)status);
            // The trailing 0 ends the byte string at "FIN". The callback returns 0 and stores it
            // as the current status.
            fixed (byte* text = new byte[] { (byte)'F', (byte)'I', (byte)'N', 0 })
                Assert.Equal(0, context.SetCurrentStatusCallback((sbyte*)text));
            Assert.Equal("FIN", context.CurrentStatus);
            context.Dispose();
        }
    }
}
