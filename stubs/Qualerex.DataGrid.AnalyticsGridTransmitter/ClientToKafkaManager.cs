// Stand-in for Qualerex.DataGrid.AnalyticsGridTransmitter (ClientToKafkaManager, TransmitterConstants, PipeEventsConstants),
// the product's transmitter that drains a client's event queue to Kafka. No broker can be had here: the transmitter
// thread moves each queued event, when the wait handle is set, into Sent (in memory, process-wide) and appends it as
// one line to <temp>/kafka/transmitter.log.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Qualerex.DataGrid.AnalyticsGridTransmitter
{
    public static class TransmitterConstants
    {
        public enum InitFailReason
        {
            SUCCESS,
            FAILURE
        }
    }

    public static class PipeEventsConstants
    {
        /// <summary>Ends each event written to an events pipe by the C++ clients.</summary>
        public const string PIPE_END_OF_EVENT_STRING = "<END_OF_EVENT>";
    }

    public class ClientToKafkaManager : IDisposable
    {
        static readonly ConcurrentQueue<string> s_sent = new ConcurrentQueue<string>();

        readonly ConcurrentQueue<string> m_queue;
        readonly EventWaitHandle m_waitHandle;
        readonly ManualResetEvent m_stop = new ManualResetEvent(false);
        readonly object m_drainLock = new object();
        Thread m_thread;

        public ClientToKafkaManager(ConcurrentQueue<string> queue, EventWaitHandle waitHandle)
        {
            m_queue = queue;
            m_waitHandle = waitHandle;
        }

        /// <summary>Every event the transmitters of this process have passed on.</summary>
        public static IList<string> Sent { get { return s_sent.ToList(); } }

        public TransmitterConstants.InitFailReason InitTransmitter()
        {
            m_thread = new Thread(() =>
            {
                while (WaitHandle.WaitAny(new WaitHandle[] { m_stop, m_waitHandle }) != 0)
                    Drain();
            }) { IsBackground = true, Name = "AnalyticsGridTransmitter" };
            m_thread.Start();
            return TransmitterConstants.InitFailReason.SUCCESS;
        }

        public void Flush()
        {
            Drain();
        }

        void Drain()
        {
            lock (m_drainLock)
            {
                string message;
                string folder = Path.Combine(Path.GetTempPath(), "kafka");
                Directory.CreateDirectory(folder);
                using (var writer = File.AppendText(Path.Combine(folder, "transmitter.log")))
                    while (m_queue.TryDequeue(out message))
                    {
                        s_sent.Enqueue(message);
                        writer.WriteLine(message);
                    }
            }
        }

        public void Dispose()
        {
            m_stop.Set();
            if (m_thread != null)
                m_thread.Join(2000);
            Drain();
        }
    }
}
