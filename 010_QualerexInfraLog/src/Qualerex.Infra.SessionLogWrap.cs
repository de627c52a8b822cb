/*
 * Wraps the event, subject and info strings in NonManagedString objects and passes them to
 * NativeMethods.LogSession, along with the gatherer and the flags cast to uint.
 */
using Infra;

namespace Qualerex.Infra.Log
{
	public class SessionLog
	{
		private SessionLog() {}

		public static unsafe void Context(
			string @event, 
			string subject, 
			int flags, 
			string info)
		{
			using (NonManagedString nmEvent = new NonManagedString(@event))
			using (NonManagedString nmSubject = new NonManagedString(subject))
			using (NonManagedString nmInfo = new NonManagedString(info))
			{
				NativeMethods.LogSession(
					NativeMethods.GetSessionLogGatherer(),
					nmEvent,
					nmSubject,
					(uint)flags,
					1u,
					nmInfo
					);
			}
		}
	}
}
