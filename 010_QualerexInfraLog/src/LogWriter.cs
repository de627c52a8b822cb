using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Qualerex.Infra.Log
{
	/// <summary>
	/// The log backend that the native log library gave: one log file under the temp folder
	/// (Path.GetTempPath()), per-package levels, and extra destination files. LogB, the perf log and
	/// the session log all write through it, one line per call.
	/// </summary>
	public static class LogWriter
	{
		/// <summary>
		/// Level in force for a package that has no custom level: Info, so Debug lines are dropped.
		/// </summary>
		public const int DefaultLevel = (int)LogLevel.Info;

		private static readonly object s_lock = new object();
		private static readonly string[] s_levelNames = { "", "SEVERE", "CRITICAL", "ERROR", "WARNING", "NOTICE", "INFO", "DEBUG" };
		private static readonly Dictionary<int, int> s_levels = new Dictionary<int, int>();
		private static readonly Dictionary<int, int> s_pendingLevels = new Dictionary<int, int>();
		private static readonly List<string> s_destinations = new List<string>();
		private static string s_filePath;
		private static string s_appName;

		[ThreadStatic]
		private static string t_threadName;

		/// <summary>
		/// Opens the log: a relative file name is placed under the temp folder. Later lines are
		/// appended to that file.
		/// </summary>
		public static void Open(string fileName, string appName)
		{
			lock (s_lock)
			{
				s_appName = string.IsNullOrEmpty(appName) ? DefaultApplicationName() : appName;
				s_filePath = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(fileName) ? s_appName + ".log" : fileName);
			}
		}

		/// <summary>
		/// Closes the log; lines written afterwards go to the default log of the process.
		/// </summary>
		public static void Close()
		{
			lock (s_lock)
			{
				s_filePath = null;
				s_appName = null;
			}
		}

		public static string ApplicationName
		{
			get
			{
				lock (s_lock)
				{
					return s_appName ?? DefaultApplicationName();
				}
			}
		}

		/// <summary>
		/// The file the next line goes to.
		/// </summary>
		public static string FilePath
		{
			get
			{
				lock (s_lock)
				{
					return s_filePath ?? Path.Combine(Path.GetTempPath(), DefaultApplicationName() + ".log");
				}
			}
		}

		public static void SetThreadName(string threadName)
		{
			t_threadName = threadName;
		}

		/// <summary>
		/// Sets a package's level (clamped to 0..7). Without commit the level is held back until the
		/// next committed call, which brings in all held levels together.
		/// </summary>
		public static void SetLevel(int package, int level, bool commit)
		{
			level = Math.Max(0, Math.Min(7, level));
			lock (s_lock)
			{
				s_pendingLevels[package] = level;
				if (commit)
				{
					foreach (KeyValuePair<int, int> pending in s_pendingLevels)
					{
						s_levels[pending.Key] = pending.Value;
					}
					s_pendingLevels.Clear();
				}
			}
		}

		public static int GetLevel(int package)
		{
			lock (s_lock)
			{
				int level;
				return s_levels.TryGetValue(package, out level) ? level : DefaultLevel;
			}
		}

		/// <summary>
		/// A level is active when it is given (not 0) and not above the package's level.
		/// </summary>
		public static bool IsActive(int package, int level)
		{
			return level > 0 && level <= GetLevel(package);
		}

		/// <summary>
		/// Writes one line with its headline (time, process, thread, level, application, package,
		/// call site) when the level is active for the package.
		/// </summary>
		public static void Write(int package, int level, string message, string file, int line, string caller)
		{
			if (!IsActive(package, level))
			{
				return;
			}
			string site = string.IsNullOrEmpty(file) ? caller : Path.GetFileName(file.Replace('\\', '/')) + "(" + line + ") " + caller;
			WriteLine(s_levelNames[level] + " " + ApplicationName + " [" + package + "] " + site + ": " + message);
		}

		/// <summary>
		/// Writes the text as it is, without a headline.
		/// </summary>
		public static void WriteNoHeadline(string message)
		{
			Append(message + Environment.NewLine);
		}

		public static void WritePerf(string category, int quantity, string operation)
		{
			WriteLine("PERF " + ApplicationName + " " + category + " " + quantity + " " + operation);
		}

		public static void WriteSession(string @event, string subject, uint flags, string info)
		{
			WriteLine("SESSION " + ApplicationName + " " + @event + " " + subject + " 0x" + flags.ToString("X") + " " + info);
		}

		/// <summary>
		/// Lines are also written to every registered destination file.
		/// </summary>
		public static void AddDestination(string path)
		{
			lock (s_lock)
			{
				if (!s_destinations.Contains(path))
				{
					s_destinations.Add(path);
				}
			}
		}

		public static void RemoveDestination(string path)
		{
			lock (s_lock)
			{
				s_destinations.Remove(path);
			}
		}

		private static void WriteLine(string text)
		{
			Thread thread = Thread.CurrentThread;
			string threadName = t_threadName ?? thread.Name ?? thread.ManagedThreadId.ToString();
			Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + System.Diagnostics.Process.GetCurrentProcess().Id + " <" + threadName + "> " + text + Environment.NewLine);
		}

		private static void Append(string text)
		{
			lock (s_lock)
			{
				string mainFile = FilePath;
				AppendTo(mainFile, text);
				foreach (string destination in s_destinations)
				{
					if (destination != mainFile)
					{
						AppendTo(destination, text);
					}
				}
			}
		}

		private static void AppendTo(string path, string text)
		{
			try
			{
				string folder = Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(folder))
				{
					Directory.CreateDirectory(folder);
				}
				File.AppendAllText(path, text, new UTF8Encoding(false));
			}
			catch (IOException)
			{
				// A log line that cannot be written is lost; logging never fails the caller.
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		private static string DefaultApplicationName()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			return entry != null ? entry.GetName().Name : Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
		}
	}
}
