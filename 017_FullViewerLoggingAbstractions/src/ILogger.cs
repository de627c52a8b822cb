using System.Runtime.CompilerServices;

namespace FullViewer.Logging.Abstractions
{
    /// <summary>
    /// Defines logging interface
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Creates a message for package ID, file path, line numner and caller name
        /// </summary>
        /// <param name="packageID"></param>
        /// <param name="sFile"></param>
        /// <param name="nLineNumber"></param>
        /// <param name="sCaller"></param>
        /// <returns></returns>
        ILoggerMessage CreateMessage(int packageID, [CallerFilePath] string sFile = "", [CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "");

        /// <summary>
        /// Creates a message for file path, line numner and caller name
        /// </summary>
        /// <param name="sFile"></param>
        /// <param name="nLineNumber"></param>
        /// <param name="sCaller"></param>
        /// <returns></returns>
        ILoggerMessage CreateMessage([CallerFilePath] string sFile = "", [CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "");

        /// <summary>
        /// Gets log level for packageID
        /// </summary>
        /// <param name="packageID"></param>
        /// <returns></returns>
        int GetLogLevel(int? packageID = null);

        /// <summary>
        /// Gets application name
        /// </summary>
        /// <returns></returns>
        string GetApplicationName();
    }
}
