/*
 * Writes log messages to the console and serves as both the message factory and the message
 * itself. A CreateMessage call pushes the caller's file, line, member name and optional package ID
 * onto the stack of the current thread's own instance, then returns that instance. The level
 * method called next pops that entry, formats the text with its arguments and writes one console
 * line. Per-package log levels and the application name live in static fields shared by all
 * threads, written under one lock. Calls should alternate CreateMessage then one level method on
 * the same thread, because each level method takes the most recently pushed entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FullViewer.Logging.Abstractions
{
    /// <summary>
    /// Console based logging - maybe used in local tests
    /// </summary>
    public class LoggerConsole : ILogger, ILoggerMessage
    {

        /// <summary>
        /// Each thread gets its own instance, created on first CreateMessage, so parameter stacks
        /// are never shared between threads even though every caller goes through this field.
        /// </summary>
        [ThreadStatic]
        protected static LoggerConsole self = null;

        /// <summary>
        /// Log line params
        /// </summary>
        private Stack paramsStack;

        /// <summary>
        /// Dictionary of log levels per packageID
        /// </summary>
        private static Dictionary<int, LogLevel> logLevels = new Dictionary<int, LogLevel>();

        /// <summary>
        /// Application name
        /// </summary>
        private static string applicationName = "";

        /// <summary>
        /// Object used to synchronize setting member fields
        /// </summary>
        static readonly object syncLock = new object();

        /// <summary>
        /// Log levels understands by this class
        /// </summary>
        enum LogLevel
        {
            None = 0,
            Severe = 1,
            Critical = 2,
            Error = 3,
            Warning = 4,
            Notice = 5,
            Info = 6,
            Debug = 7
        }

        class LogLineParameters
        {
            public string File;
            public string Caller;
            public int Line;
            public int? PackageId;
        }

        public LoggerConsole()
        {
            paramsStack = new Stack();
        }

        private void setParams(string sFile, string sCaller, int nLine, int? packageID)
        {
            LogLineParameters log_params = new LogLineParameters();
            log_params.File = sFile;
            log_params.Caller = sCaller;
            log_params.Line = nLine;
            log_params.PackageId = packageID;
            paramsStack.Push(log_params);
        }

        /// <summary>
        /// Returns an empty parameter set when nothing was pushed, e.g. when a level method is
        /// called on an instance obtained without CreateMessage, so logging still proceeds with
        /// null file and caller.
        /// </summary>
        private LogLineParameters getParams()
        {
            LogLineParameters log_params;
            if (paramsStack.Count > 0)
            {
                log_params = (LogLineParameters)paramsStack.Pop();
            }
            else
            {
                log_params = new LogLineParameters();
            }

            return log_params;
        }

        /// <summary>
        /// Sets a name for this application.
        /// </summary>
        /// <param name="_applicationName"></param>
        public static void SetApplicationName(string _applicationName)
        {
            lock (syncLock)
            {
                applicationName = _applicationName;
            }
        }

        /// <summary>
        /// Sets log level for specified package ID.
        /// </summary>
        /// <param name="packageID"></param>
        /// <param name="_level"></param>
        public static void SetLogLevel(int packageID, int _level)
        {
            // Clamps the raw number into the enum range before casting, so 9 becomes Debug (7) and
            // -2 becomes None (0).
            LogLevel level = (LogLevel)Math.Max(0, Math.Min(7, _level));

            lock (syncLock)
            {
                // The indexer adds or overwrites, so setting the same package twice keeps only the
                // last level.
                logLevels[packageID] = level;
            }
        }

        /// <summary>
        /// Ignores the instance it is called on and works on the thread's shared instance, so the
        /// returned object may not be the one the caller holds.
        /// </summary>
        ILoggerMessage ILogger.CreateMessage(int packageID, string sFile, int nLineNumber, string sCaller)
        {
            if (null == self)
            {
                self = new LoggerConsole();
            }

            self.setParams(sFile, sCaller, nLineNumber, packageID);
            return self;
        }

        ILoggerMessage ILogger.CreateMessage(string sFile, int nLineNumber, string sCaller)
        {
            if (null == self)
            {
                self = new LoggerConsole();
            }

            // No package ID is recorded; GetLogLevel treats a missing ID as None.
            self.setParams(sFile, sCaller, nLineNumber, null);
            return self;
        }

        void ILoggerMessage.Critical(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Critical, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Critical(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Critical, message, oFormatArgs);
        }

        void ILoggerMessage.Debug(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Debug, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Debug(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Debug, message, oFormatArgs);
        }

        void ILoggerMessage.Error(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Error, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Error(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Error, message, oFormatArgs);
        }

        string ILogger.GetApplicationName()
        {
            return applicationName;
        }

        /// <summary>
        /// Both a null ID and an ID never passed to SetLogLevel yield 0 (None).
        /// </summary>
        int ILogger.GetLogLevel(int? packageID)
        {
            if (!packageID.HasValue)
            {
                return (int)LogLevel.None;
            }

            if (!logLevels.TryGetValue((int)packageID, out LogLevel level))
            {
                level = LogLevel.None;
            }

            return (int)level;
        }

        void ILoggerMessage.Info(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Info, message, oFormatArgs);
        }

        void ILoggerMessage.Info(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Info, message, ex, oFormatArgs);
        }

        /// <summary>
        /// Writes the text as is and does not pop the parameter stack, so an entry pushed by a
        /// preceding CreateMessage stays for the next level call.
        /// </summary>
        void ILoggerMessage.LogNoHeadline(string sMessage)
        {
            Console.WriteLine(sMessage);
        }

        void ILoggerMessage.Notice(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Notice, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Notice(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Notice, message, oFormatArgs);
        }

        void ILoggerMessage.Severe(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Severe, message, oFormatArgs);
        }

        void ILoggerMessage.Severe(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Severe, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Warning(string message, Exception ex, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Warning, message, ex, oFormatArgs);
        }

        void ILoggerMessage.Warning(string message, params object[] oFormatArgs)
        {
            processMessage(LogLevel.Warning, message, oFormatArgs);
        }

        void processMessage(LogLevel level, string message, params object[] oFormatArgs)
        {
            // Popping here is what pairs this call with the CreateMessage that came before it.
            LogLineParameters log_params = getParams();
            if (formatMessage(log_params, level, ref message, oFormatArgs))
            {
                Console.WriteLine(message);
            }
        }

        void processMessage(LogLevel level, string message, Exception ex, params object[] oFormatArgs)
        {
            LogLineParameters log_params = getParams();
            if (formatMessage(log_params, level, ref message, ex, oFormatArgs))
            {
                Console.WriteLine(message);
            }
        }

        /// <summary>
        /// Returns false only when checkMsgLevel rejects the level; formatting problems never
        /// suppress the line.
        /// </summary>
        bool formatMessage(LogLineParameters log_params, LogLevel level, ref string message, params object[] oFormatArgs)
        {
            if (checkMsgLevel(log_params.PackageId, level))
            {
                // Without arguments the text is written unformatted, so literal braces such as
                // "{x}" need no escaping in that case.
                if (oFormatArgs != null && oFormatArgs.Length > 0)
                {
                    try
                    {
                        message = string.Format(message, oFormatArgs);
                    }
                    catch (Exception e3)
                    {
                        // A bad format, e.g. "{1}" with one argument, throws; the catch replaces
                        // the message with the original text plus the exception details instead of
                        // letting logging throw.
                        message = "problem in formating log for: \"" + message + "\". Exception info: " + e3.ToString();
                    }
                }
                return true;
            }
            return false;
        }

        bool formatMessage(LogLineParameters log_params, LogLevel level, ref string message, Exception ex, params object[] oFormatArgs)
        {
            // The exception text is appended before formatting, so any braces it contains are also
            // read by string.Format when arguments are present.
            message += Environment.NewLine + ex.ToString();
            return formatMessage(log_params, level, ref message, oFormatArgs);
        }

        /// <summary>
        /// Accepts every level for every package, so no message is filtered out.
        /// </summary>
        bool checkMsgLevel(int? packageID, LogLevel level)
        {
            return true;
        }
    }
}
