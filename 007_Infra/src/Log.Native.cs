using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Infra
{
	/// <summary>
	/// The log backend: every record goes to one log file under the temp folder, "Portal.log"
	/// unless Open named another.
	/// </summary>
	public partial class Log
	{
		private static readonly object m_lock = new object();
		private static string m_logFilePath;
		private static string m_serviceName;

		/// <summary>
		/// The level up to which a package's records are written: this backend writes all of them.
		/// </summary>
		public static LogLevel GetMsgLevel(PackageID package_id)
		{
			return LogLevel.Debug;
		}

		private static void Open(string fileName, string serviceName)
		{
			lock(m_lock)
			{
				m_logFilePath = Path.Combine(Path.GetTempPath(), fileName);
				m_serviceName = serviceName;
			}
		}

		/// <summary>
		/// sFileName, when given, names the source of the record.
		/// </summary>
		private static void write(PackageID package_id, LogLevel level, string message, int kind, string sFileName)
		{
			string source = string.IsNullOrEmpty(sFileName) ? "" : " (" + sFileName + ")";
			append(string.Format("{0} {1,-8} {2}{3} {4}", level, package_id, Thread.CurrentThread.ManagedThreadId, source, cleanLogMessage(message ?? "")));
		}

		/// <summary>
		/// A session-log record (SessionLog.Context).
		/// </summary>
		internal static void WriteSession(string eventName, string subject, uint flags, string info)
		{
			append(string.Format("Session {0} subject={1} flags=0x{2:x} {3}", eventName, subject, flags, info));
		}

		/// <summary>
		/// A performance record (PerfLog.Log); elapsed is -1 unless an end met its start.
		/// </summary>
		internal static void WritePerf(string category, int quantity, string operation, long elapsed)
		{
			append(elapsed < 0
				? string.Format("Perf {0} {1} {2}", category, quantity, operation)
				: string.Format("Perf {0} {1} {2} {3} ms", category, quantity, operation, elapsed));
		}

		private static void append(string line)
		{
			lock(m_lock)
			{
				if(m_logFilePath == null)
					Open("Portal.log", Process.GetCurrentProcess().ProcessName);
				try
				{
					File.AppendAllText(m_logFilePath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, m_serviceName, line, Environment.NewLine));
				}
				catch(IOException)
				{
					// A log file held by another process loses this record rather than failing the caller.
				}
			}
		}
	}
}
