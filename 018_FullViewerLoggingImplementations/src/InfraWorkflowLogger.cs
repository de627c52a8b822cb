/*
 * Static entry points that hand a message and the call site's file path, line number and member
 * name to the same-named method on Qualerex.Managed.Helper.Wrapper.WorkflowLog. Each method's
 * three location parameters carry caller-info attributes, so the compiler fills them in and
 * callers pass only the message. Passing them explicitly overrides the recorded call site. No
 * state is kept between calls.
 */
using System.Runtime.CompilerServices;

namespace FullViewer.Logging.Implementations
{
    public class InfraWorkflowLogger
    {
        /// <summary>
        /// The constructor sets nothing, and every logging method is static, so no instance is
        /// needed to log.
        /// </summary>
        public InfraWorkflowLogger() { }

        public static void Notice(string message, 
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.Notice(message, sFile, nLineNumber, sCaller);
        }

        public static void Info(string message,
           [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.Info(message, sFile, nLineNumber, sCaller);
        }

        public static void Debug(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.Debug(message, sFile, nLineNumber, sCaller);
        }

        /// <summary>
        /// The OnePerSession and OneTime variants differ from the plain ones only in which
        /// WorkflowLog method they call. Any handling of repeated messages is decided there, not in
        /// this class.
        /// </summary>
        public static void NoticeOnePerSession(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.NoticeOnePerSession(message, sFile, nLineNumber, sCaller);
        }

        public static void InfoOnePerSession(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.InfoOnePerSession(message, sFile, nLineNumber, sCaller);
        }

        public static void DebugOnePerSession(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.DebugOnePerSession(message, sFile, nLineNumber, sCaller);
        }

        public static void NoticeOneTime(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.NoticeOneTime(message, sFile, nLineNumber, sCaller);
        }

        public static void InfoOneTime(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.InfoOneTime(message, sFile, nLineNumber, sCaller);
        }

        public static void DebugOneTime(string message,
            [CallerFilePath] string sFile = "",
            [CallerLineNumber] int nLineNumber = 0,
            [CallerMemberName] string sCaller = "")
        {
            Qualerex.Managed.Helper.Wrapper.WorkflowLog.DebugOneTime(message, sFile, nLineNumber, sCaller);
        }
    }
}
