using Newtonsoft.Json.Converters;
using System;
using System.Linq;

namespace PACS.SessionManager.Common
{
    public static class Types
    {
        /// <summary>
        /// Minimal version we require for things to work properly.
        /// This wasn't being used by the react code, that ask for API VERSION, but won't use the info except to print it out
        /// Any API greater than this api will pass, since they send this back as the minimum.
        /// </summary>
        public static Version BaseApiVersion
        {
            get
            {
                // A new Version object is built on each read. Compare values with the comparison
                // operators, not by reference.
                return new Version("2.0.0");
            }
        }

        /// <summary>
        /// Session data args type when window has to be changed from its context data object which is usually <string, string>
        /// </summary>
        public static readonly string WindowManagerName = "window_manager";

        /// <summary>
        /// how sessions can be voluntarily driven as an enumeration of reason as a factory method
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public enum DrivenType
        {
            /// <summary>
            /// The default when nothing has driven the session.
            /// </summary>
            None,

            /// <summary>
            /// this session's activation/selection has been voluntarily driven by a caller
            /// </summary>
            Driven,

            /// <summary>
            /// this session's has perfomed any action that could have led a driven session to
            /// be stolen, which is the action of voluntarily selecting/activating
            /// </summary>
            Driver
        }

        /// <summary>
        /// Type of messages to be sent in a DataArgS object. Needed by the DataArgsConverter to convert
        /// the JSON into the correct DataArgs object depending on what type is in the JSON
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public enum DataArgsType
        {
            /// <summary>
            /// Listed first so it is the default value, and the converter rejects it.
            /// StringEnumConverter writes member names, so renaming a member changes the wire
            /// format.
            /// </summary>
            Undefined, // default
            Ack,
            Join,
            /// <summary>
            /// SysLock is perhaps better understood as a launch only if the session doesn't already exist, which is how it works
            /// It is a launch when the session doesn't exist but a lock if the session does exist.
            /// However, the attributes passed in might be required in launch versus in lock.
            /// </summary>
            Launch,
            /// <summary>
            /// Acknowledge session created/changed which is how the client knows that it can load
            /// </summary>
            Session,
            /// <summary>
            /// This was used by the old client or navigator, no more
            /// </summary>
            LoadContext,
            /// <summary>
            /// To request for the entire session's context
            /// </summary>
            RequestContext,
            CloseContext,
            /// <summary>
            /// This was used by the old client or navigator, no more
            /// </summary>
            CloseSession,
            /// <summary>
            /// Update whether if VSM state is in modal or not.
            /// </summary>
            UpdateModal,
            /// <summary>
            /// Logout, used to use REST API but now works over socket
            /// </summary>
            Logout,
            /// <summary>
            /// Information level message this client wants the VSM to display in a notification
            /// </summary>
            Message,
            /// <summary>
            /// Error level message this client wants the VSM to display in a notification
            /// </summary>
            Error,
            /// <summary>
            /// Update session's or window's context when it has been changed as a result of a former 
            /// activate or lock call. SessionDataArgs usually have just the difference.
            /// </summary>
            SessionContext,
            /// <summary>
            /// This is sent by the client when the client has finished closing.
            /// </summary>
            DoneArgs,
            /// <summary>
            /// Lock the session which if it doesn't exist it will launch it
            /// </summary>
            SysLock,  // syslock is launch if the session doesn't exist and lock if it exists. 
            /// <summary>
            /// Unlock the session in which case if the session doesn't exist only the vsm.sys needs to be informed.
            /// </summary>
            SysUnlock,
            /// <summary>
            /// This is any window command such as change window.
            /// </summary>
            WindowControl,
            /// <summary>
            /// Similar to window control, as an interpose since VSM will have to act on it.
            /// </summary>
            Focus
        }

        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public enum WorkflowOperationType
        {
            /// <summary>
            /// Explicit numbers make these values independent of declaration order. Keep them
            /// unchanged when adding members.
            /// </summary>
            NOT_ALLOWED = 0,
            LOAD_STUDY = 1,
            LOAD_NEXT_STUDY = 2,
            RIS_LOAD_STUDY = 3,
            RIS_ADD_IMAGES = 4,
            ADD_IMAGES = 5,
            SIGN_REPORT = 6,
            DICTATE_REPORT = 7,
            DICTATE_NEXT_REPORT = 8,
            BROWSE_REPORTS = 9,
            CLOSE = 10,
            CANCEL = 11,
            TRANSCRIBE = 12,
            DONE_TRANSCRIBE = 13,
            PLAY_REPORT = 14,
            CONFIRM = 15,
            HOLD = 16,
            AUTO_PRINT = 17,
            PRELIMINARY_SIGN_REPORT = 18,
            RETURN = 19,
            CORRECT = 20,
            DONE_CORRECT = 21,
            REVIEWED = 22,
            WET_READ = 23,
            CREATE_AND_SIGN_REPORT = 24,
            SAVE_REPORT = 25,
            APPROVED_SIGN_REPORT = 26,
            BATCH_SIGN_REPORTS = 27,
            UNKNOWN = 28,
            RIS_BATCH_SIGN = 29,
            REGENERATE_REPORT = 30,
            STUDY_CREATED_FOR_REPORT = 31
        }

        /// <summary>
        /// PACS.Workflow.ReasonCode from PACS.Persistence.Workflow
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public enum WorkflowReasonCode
        {
            SUCCESS = 0,
            NOT_INITIALIZED = 1,
            INVALID_ARGS = 2,
            INVALID_STATE = 3,
            NOT_PENDING = 4,
            USER_ABORT = 5,
            EXECUTER_FAILURE = 6,
            COMMIT_FAILURE = 7,
            LOAD_PERMISSION_FAILURE = 8,
            LOAD_ABORT = 9,
            LOAD_FAILURE = 10,
            TRANSITION_CANCELLED = 11,
            LOCK_FAILURE = 12,
            PERMISSION_FAILURE = 13,
            NOT_ALLOWED = 14,
            FETCH_TIMEOUT = 15,
            LINKED_REPORT_CREATION_FAILURE = 16,
            OTHER_FAILURE = 17
        }

        /// <summary>
        /// From webapp/webapp/src/js/report/report/WorkflowProxyPermission.js
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public enum WorkflowTransitionID
        {
            /// <summary>
            /// No explicit values are given, so the numeric values follow declaration order. Add
            /// new members at the end if the numbers are ever stored.
            /// </summary>
            SIGN,
            CONFIRM,
            CLOSE,
            TRANSCRIBE,
            DONE_TRANSCRIBE,
            HOLD,
            CANCEL,
            SAVE,
            PRELIMINARY_SIGN,
            RETURN,
            CORRECT,
            DONE_CORRECT,
            REVIEWED,
            WET_READ,
            APPROVED_SIGN,
            REGENERATE_REPORT,
            UNKNOWN
        }

        /// <summary>
        /// Wire strings that identify session roles. The values are compared as plain text.
        /// </summary>
        public static class WellKnownSessionRoles
        {
            public const string WorklistManager = "worklist_manager";
            public const string QueryManager = "query_manager";
            public const string DiagnosticViewer = "diagnostic_viewer";
            public const string PatientJacket = "patient_jacket";
        }
        public static class WellKnownSessionTypes
        {
            public const string Idle = "Idle";
            public const string Reading = "Reading";
            public const string ExplorerOnly = "ExplorerOnly";
            public const string ExplorerViewer = "ExplorerViewer";
            public const string ViewerOnly = "ViewerOnly";
            public const string Justification = "Justification";
        }
    }
}
