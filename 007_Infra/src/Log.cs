/*
 * Writes log messages through the static write routine. The level helpers fix the LogLevel and
 * pass 2, and plain Write passes 1. The exception overloads append a newline and the exception
 * text and pass 3. The opening methods open "Portal.log" at most once per process, whichever
 * overload runs first.
 */
using System;

namespace Infra
{
	public partial class Log
	{
		private static bool bLogOpened = false;

		private Log()
		{
		}

		public static void OpenPortalLog(string serviceName)
		{
			// Later calls do nothing, even with a different serviceName, because only the first
			// call's name is passed to Open.
			if(!bLogOpened)
			{
				Open("Portal.log", serviceName);
				bLogOpened = true;
			}
		}

		public static void OpenPortalLog()
		{
			if(!bLogOpened)
			{
				Open("Portal.log", "Portal");
				bLogOpened = true;
			}
		}
	
		public static void Write(PackageID package_id, LogLevel level, string message, string sFileName)
		{
			write(package_id, level, message, 1, sFileName);
		}

		public static void Write(PackageID package_id, LogLevel level, string message, Exception ex)
		{
			// ex must not be null, because ex.ToString() is called. Error, Warning and Debug with
			// an exception all route here.
			write(package_id, level, message + "\n" + ex.ToString(), 3, "");
		}

		public static void Write(PackageID package_id, LogLevel level, string message)
		{
			write(package_id, level, message, 1, "");
		}

		public static void Severe(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Severe, message, 2, "");
		}

		public static void Critical(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Critical, message, 2, "");
		}

		public static void Error(PackageID package_id, string message, Exception ex)
		{
			Write(package_id, LogLevel.Error, message, ex);
		}

		public static void Error(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Error, message, 2, "");
		}

		public static void Warning(PackageID package_id, string message, Exception ex)
		{
			Write(package_id, LogLevel.Warning, message, ex);
		}

		public static void Warning(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Warning, message, 2, "");
		}

		public static void Notice(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Notice, message, 2, "");
		}

		public static void Info(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Info, message, 2, "");
		}

		public static void Debug(PackageID package_id, string message, Exception ex)
		{
			Write(package_id, LogLevel.Debug, message, ex);
		}

		public static void Debug(PackageID package_id, string message)
		{
			write(package_id, LogLevel.Debug, message, 2, "");
		}

		private static string cleanLogMessage(string logMessage)
		{
			// Removes every percent sign, so "50% done" becomes "50 done".
			logMessage = logMessage.Replace("%", "");
			return logMessage;
		}
	}
}
