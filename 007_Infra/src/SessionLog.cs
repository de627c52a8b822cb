/*
 * Sends one session event to the gatherer from CreateSessionLogGatherer. The strings are converted
 * to native strings, and each is disposed when its using block ends, after write_message returns.
 */
namespace Infra
{
	public class SessionLog
	{
		private SessionLog()
		{
		}

		public static unsafe void Context(string @event, string subject, int flags, string info)
		{
			using (NonManagedString eventname = new NonManagedString(@event))
			{
				char* szEventName = eventname;
				using (NonManagedString cuid = new NonManagedString(subject))
				{
					char* szCUID = cuid;
					using (NonManagedString jinfo = new NonManagedString(info))
					{
						char* szInfo = jinfo;

						// flags is cast to uint, so a negative value wraps; for example, -1
						// becomes 4294967295.
						Module1.write_message(Module1.CreateSessionLogGatherer(), szEventName, szCUID, (uint)flags, 1u, szInfo);
					}
				}
			}
		}
	}
}
