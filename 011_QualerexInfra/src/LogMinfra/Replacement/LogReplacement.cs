/*
 * Passes logging calls straight through to LogB, PerfLog, SessionLog and LogFileDestination,
 * without adding any logic of its own. At each call site the compiler fills in the caller's file
 * path, line number and member name, and these values reach LogB unchanged. Only the two Portal
 * openers read and set a shared static flag, so just the first of those calls opens the log. Write
 * picks the LogB method that matches a level known only at run time.
 */
using System;
using Qualerex.Infra.Log;
namespace Qualerex.Infra.LogMinfra.Replacement
{
    public class Log
    {
        /// <summary>
        /// Only the OpenPortalLog overloads read or set this flag. Open and Close never touch it.
        /// </summary>
        private static bool bLogOpened;
        /// <summary>
        /// Opens through LogB every time it is called, with no check of bLogOpened.
        /// </summary>
        public static void Open(string application_name)
        {
            LogB.Open(application_name);
        }
        public static void Open(string filename, string application_name)
        {
            LogB.Open(filename, application_name);
        }
        /// <summary>
        /// Opens "Portal.log" under the name "Portal" on the first Portal call only. For example,
        /// OpenPortalLog("Svc") followed by OpenPortalLog() leaves the log opened under "Svc", and
        /// the second call does nothing.
        /// </summary>
        public static void OpenPortalLog()
        {
            if (!bLogOpened)
            {
                LogB.Open("Portal.log", "Portal");
                bLogOpened = true;
            }
        }
        /// <summary>
        /// Shares the same flag as the overload without arguments. Whichever of the two runs first
        /// sets the service name for the log.
        /// </summary>
        public static void OpenPortalLog(string serviceName)
        {
            if (!bLogOpened)
            {
                LogB.Open("Portal.log", serviceName);
                bLogOpened = true;
            }

        }
        /// <summary>
        /// Closes through LogB but leaves bLogOpened true, so a later OpenPortalLog call will not
        /// open the Portal log again.
        /// </summary>
        public static void Close()
        {
            LogB.Close();
        }
        /// <summary>
        /// The compiler fills sFile, nLineNumber and sCaller with the caller's location unless the
        /// caller passes them explicitly. The level is then mapped to a LogB method by write.
        /// </summary>
        public static void Write(PackageID package_id,LogLevel level,string message,[System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            write(package_id, level, message, sFile, nLineNumber, sCaller);
        }
        /// <summary>
        /// Each method for a fixed level forwards to the LogB method of the same name, passing the
        /// caller location captured here.
        /// </summary>
        public static void Severe(PackageID package_id,string message,[System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Severe(package_id, message, sFile, nLineNumber, sCaller);
        }
        public static void Critical(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Critical(package_id,  message, sFile, nLineNumber, sCaller);
        }
        public static void Error(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Error(package_id, message, sFile, nLineNumber, sCaller);
        }
        public static void Warning(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Warning(package_id, message, sFile, nLineNumber, sCaller);
        }
        public static void Notice(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Notice(package_id, message, sFile, nLineNumber, sCaller);
        }
        public static void Info(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Info(package_id, message, sFile, nLineNumber, sCaller);
        }
        public static void Debug(PackageID package_id, string message, [System.Runtime.CompilerServices.CallerFilePath] string sFile = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0,
        [System.Runtime.CompilerServices.CallerMemberName] string sCaller = "")
        {
            LogB.Debug(package_id, message, sFile, nLineNumber, sCaller);
        }
        /// <summary>
        /// Only Error, Warning and Debug have overloads that take an Exception. The exception is
        /// passed to LogB along with the caller location.
        /// </summary>
        public static void Error(PackageID package_id, string message, Exception ex, [System.Runtime.CompilerServices.CallerFilePath] string sfile = "", [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            LogB.Error(package_id, message, ex, sfile, nLineNumber, memberName);
        }
        public static void Warning(PackageID package_id, string message, Exception ex, [System.Runtime.CompilerServices.CallerFilePath] string sfile = "", [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            LogB.Warning(package_id, message, ex, sfile, nLineNumber, memberName);
        }
        public static void Debug(PackageID package_id, string message, Exception ex, [System.Runtime.CompilerServices.CallerFilePath] string sfile = "", [System.Runtime.CompilerServices.CallerLineNumber] int nLineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            LogB.Debug(package_id, message, ex, sfile, nLineNumber, memberName);
        }

        /// <summary>
        /// Returns whatever LogB decides for this package and level. No level state is kept in this
        /// class.
        /// </summary>
        public static bool CheckMsgLevel(PackageID package_id, LogLevel level)
        {
            return LogB.CheckMsgLevel(package_id, level);
        }
        /// <summary>
        /// Reads the current level for the package from LogB.
        /// </summary>
        public static LogLevel GetMsgLevel(PackageID package_id)
        {
            return LogB.GetMsgLevel(package_id);
        }
        #region "Private Functions"
        /// <summary>
        /// Maps a level to the matching LogB call. A level that matches none of the seven cases
        /// logs nothing and throws no exception.
        /// </summary>
        private static void write(PackageID package_id, LogLevel level, string message, string sFileName, int nLineNumber, string sCaller)
        {
            switch (level)
            {
                case LogLevel.Critical:
                    LogB.Critical(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Severe:
                    LogB.Severe(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Error:
                    LogB.Error(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Warning:
                    LogB.Warning(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Info:
                    LogB.Info(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Notice:
                    LogB.Notice(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
                case LogLevel.Debug:
                    LogB.Debug(package_id, message, sFileName, nLineNumber, sCaller);
                    break;
            }
        }
        /// <summary>
        /// Deletes every '%' from the message, so "50% done" becomes "50 done". A null message
        /// throws NullReferenceException when Replace is called on it.
        /// </summary>
        private static string cleanLogMessage(string logMessage)
        {
            logMessage = logMessage.Replace("%", "");
            return logMessage;
        }
        #endregion
    }
    /// <summary>
    /// Forwards category, quantity and operation to PerfLog.LogB in the same order.
    /// </summary>
    public class PerfLogManaged
    {
        public static void Log(string category, int quantity, string operation)
        {
            PerfLog.LogB(category, quantity, operation);
        }

    }

    /// <summary>
    /// Passes all four context arguments to SessionLog.Context unchanged.
    /// </summary>
    public class SessionLogManaged
    {
        public static void Context(string evnt, string subject, int flags, string info)
        {
            SessionLog.Context(evnt, subject, flags, info);
        }
    }
    
    

    /// <summary>
    /// Wraps one LogFileDestination that is built from the path given to the constructor. Register
    /// and Unregister act on that same instance.
    /// </summary>
    public class LogFileDestinationManaged
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced afterwards.
        /// </summary>
        LogFileDestination lfd;

        public LogFileDestinationManaged(string path)
        {
            lfd = new LogFileDestination(path);
        }

        /// <summary>
        /// Forwards to the wrapped destination's Register.
        /// </summary>
        public void Register()
        {
            lfd.Register();
        }

        /// <summary>
        /// Forwards to the wrapped destination's Unregister, on the same instance that Register
        /// used.
        /// </summary>
        public void Unregister()
        {
            lfd.Unregister();
        }

    }
}
