using System;

namespace FullViewer.Logging.Abstractions
{
    /// <summary>
    /// Defines message interface
    /// </summary>
    public interface ILoggerMessage
    {
        /// <summary>
        /// Log critical messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Critical(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log critical
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Critical(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log debug messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Debug(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log debug messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Debug(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log error messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Error(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log error messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Error(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log info messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Info(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log info messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Info(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log message without headline
        /// </summary>
        /// <param name="sMessage"></param>
        void LogNoHeadline(string sMessage);

        /// <summary>
        /// Log notice messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Notice(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log notice messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Notice(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log severe messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Severe(string message, params object[] oFormatArgs);

        /// <summary>
        /// Log severe messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Severe(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log warning messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="oFormatArgs"></param>
        void Warning(string message, Exception ex, params object[] oFormatArgs);

        /// <summary>
        /// Log warning messages
        /// </summary>
        /// <param name="message"></param>
        /// <param name="oFormatArgs"></param>
        void Warning(string message, params object[] oFormatArgs);
    }
}
