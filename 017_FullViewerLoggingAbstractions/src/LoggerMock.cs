/*
 * Stands in for a logger in tests: every message method discards its input, both CreateMessage
 * overloads return this same instance, and the two query methods return fixed values. No state is
 * kept, so call order does not matter.
 */
using System;

namespace FullViewer.Logging.Abstractions
{
    /// <summary>
    /// Mock class for tests
    /// </summary>
    public class LoggerMock : ILogger, ILoggerMessage
    {

        /// <summary>
        /// Returns the instance itself rather than a per-thread one, and records nothing about the
        /// caller.
        /// </summary>
        ILoggerMessage ILogger.CreateMessage(int packageID, string sFile, int nLineNumber, string sCaller)
        {
            return this;
        }

        ILoggerMessage ILogger.CreateMessage(string sFile, int nLineNumber, string sCaller)
        {
            return this;
        }

        void ILoggerMessage.Critical(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Critical(string message, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Debug(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Debug(string message, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Error(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Error(string message, params object[] oFormatArgs)
        {
        }

        /// <summary>
        /// A fixed name, independent of any SetApplicationName call on LoggerConsole.
        /// </summary>
        string ILogger.GetApplicationName()
        {
            return "ApplicationName";
        }

        int ILogger.GetLogLevel(int? packageID)
        {
            // Returns 4 for any package ID, null included; LoggerConsole's scale maps 4 to
            // Warning.
            return 4;
        }

        void ILoggerMessage.Info(string message, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Info(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        /// <summary>
        /// Discards the text like every other message method here, so nothing reaches the console.
        /// </summary>
        void ILoggerMessage.LogNoHeadline(string sMessage)
        {
        }

        void ILoggerMessage.Notice(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Notice(string message, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Severe(string message, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Severe(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Warning(string message, Exception ex, params object[] oFormatArgs)
        {
        }

        void ILoggerMessage.Warning(string message, params object[] oFormatArgs)
        {
        }
    }
}
