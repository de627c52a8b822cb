/*
 * Adapts the Qualerex.Infra.Log.Logger to the FullViewer ILogger and ILoggerMessage interfaces.
 * CreateMessage gets a message object from the infra logger, tagged with a package ID and
 * call-site details, and stores it in a thread-static field. It then returns this same instance,
 * so the severity method called next on the result writes through that stored object.
 * CreateMessage must therefore come first on the same thread, and a later CreateMessage on that
 * thread replaces the stored object. Static helpers open the log and set per-package levels
 * directly on the infra logger.
 */
using FullViewer.Logging.Abstractions;
using System;

namespace FullViewer.Logging.Implementations
{
    public class LoggerInfra : ILogger, ILoggerMessage, IDisposable
    {
        /// <summary>
        /// Thread-static: each thread has its own current message object, shared by every
        /// LoggerInfra instance on that thread. It starts null on each thread until CreateMessage
        /// runs there.
        /// </summary>
        [ThreadStatic]
        private static Qualerex.Infra.Log.Logger infraProxy;

        /// <summary>
        /// The package used by the CreateMessage overload without a package ID, and by GetLogLevel
        /// when given null.
        /// </summary>
        private readonly Qualerex.Infra.Log.PkgID defaultPackageID;

        public LoggerInfra(Qualerex.Infra.Log.PkgID defaultPackageID)
        {
            this.defaultPackageID = defaultPackageID;
        }

        public static void OpenLog(string fileName, string appName)
        {
            Qualerex.Infra.Log.Logger.OpenLog(fileName, appName);
        }

        public static void SetCustomLogLevel(int packageID, int level)
        {
            // The third argument is fixed to true, so callers of this helper cannot pass another
            // value.
            Qualerex.Infra.Log.Logger.SetCustomLogLevel(
                packageID, level, true);
        }

        ILoggerMessage ILogger.CreateMessage(
            int packageID, string sFile, int nLineNumber, string sCaller)
        {
            // Casting the int to PkgID does no range check, so any integer reaches the infra
            // logger unchanged.
            infraProxy = Qualerex.Infra.Log.Logger.CreateMessage(
                    (Qualerex.Infra.Log.PkgID)packageID, sFile, nLineNumber, sCaller);
            // Returning this rather than the infra object keeps callers on the FullViewer
            // interfaces. The severity methods below then read infraProxy.
            return this;
        }

        ILoggerMessage ILogger.CreateMessage(
            string sFile, int nLineNumber, string sCaller)
        {
            infraProxy = Qualerex.Infra.Log.Logger.CreateMessage(
                defaultPackageID, sFile, nLineNumber, sCaller);
            return this;
        }

        /// <summary>
        /// Each severity method forwards the message, the optional exception and the format
        /// arguments unchanged to the message object stored by the last CreateMessage on this
        /// thread.
        /// </summary>
        void ILoggerMessage.Severe(string message, params object[] oFormatArgs)
        {
            infraProxy.Severe(message, oFormatArgs);
        }

        void ILoggerMessage.Severe(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Severe(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Critical(string message, params object[] oFormatArgs)
        {
            infraProxy.Critical(message, oFormatArgs);
        }

        void ILoggerMessage.Critical(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Critical(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Error(string message, params object[] oFormatArgs)
        {
            infraProxy.Error(message, oFormatArgs);
        }

        void ILoggerMessage.Error(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Error(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Warning(string message, params object[] oFormatArgs)
        {
            infraProxy.Warning(message, oFormatArgs);
        }

        void ILoggerMessage.Warning(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Warning(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Notice(string message, params object[] oFormatArgs)
        {
            infraProxy.Notice(message, oFormatArgs);
        }

        void ILoggerMessage.Notice(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Notice(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Info(string message, params object[] oFormatArgs)
        {
            infraProxy.Info(message, oFormatArgs);
        }

        void ILoggerMessage.Info(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Info(message, ex, oFormatArgs);
        }

        void ILoggerMessage.Debug(string message, params object[] oFormatArgs)
        {
            infraProxy.Debug(message, oFormatArgs);
        }

        void ILoggerMessage.Debug(
            string message, Exception ex, params object[] oFormatArgs)
        {
            infraProxy.Debug(message, ex, oFormatArgs);
        }

        string ILogger.GetApplicationName()
        {
            return Qualerex.Infra.Log.Logger.GetApplicationName();
        }

        int ILogger.GetLogLevel(int? packageID)
        {
            // A null package ID falls back to defaultPackageID. For example, GetLogLevel(null)
            // asks about the constructor's package, while GetLogLevel(7) casts 7 to PkgID.
            return Qualerex.Infra.Log.Logger.GetLogLevel(
                packageID == null ? defaultPackageID : (Qualerex.Infra.Log.PkgID)packageID.Value);
        }

        void ILoggerMessage.LogNoHeadline(string message)
        {
            infraProxy.LogNoHeadline(message);
        }

        /// <summary>
        /// The as-cast yields null when nothing is stored or the stored object is not IDisposable,
        /// and ?. then skips the call. Only the current thread's stored object is disposed, and the
        /// field keeps its reference afterwards.
        /// </summary>
        public void Dispose() => ((object)infraProxy as IDisposable)?.Dispose();
    }
}
