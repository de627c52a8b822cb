namespace Qualerex.Infra.Log
{
	/// <summary>
	/// The native entries of the log library that PerfLog and SessionLog call; they write through
	/// LogWriter.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		internal static void LogB(char* category, int quantity, char* operation)
		{
			LogWriter.WritePerf(new string(category), quantity, new string(operation));
		}

		/// <summary>
		/// The one gatherer of the process, which collects the session events.
		/// </summary>
		internal static SessionLogGatherer GetSessionLogGatherer()
		{
			return SessionLogGatherer.Instance;
		}

		internal static void LogSession(SessionLogGatherer gatherer, char* @event, char* subject, uint flags, uint count, char* info)
		{
			gatherer.Gather(new string(@event), new string(subject), flags, new string(info));
		}
	}

	/// <summary>
	/// Gathers session events into the log.
	/// </summary>
	internal sealed class SessionLogGatherer
	{
		internal static readonly SessionLogGatherer Instance = new SessionLogGatherer();

		internal void Gather(string @event, string subject, uint flags, string info)
		{
			LogWriter.WriteSession(@event, subject, flags, info);
		}
	}
}
