// Part of the audio and speech stand-ins: the engine's asynchronous operations (open session, wizard,
// synchronisation) report completion after the call has returned, through the caller's message loop,
// as the engine's events did.
using System;
using System.Threading;

namespace ReportAudio
{
    internal static class Completion
    {
        public static void Post(Action raise)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
            {
                context.Post(delegate { raise(); }, null);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(delegate { raise(); });
            }
        }
    }
}
