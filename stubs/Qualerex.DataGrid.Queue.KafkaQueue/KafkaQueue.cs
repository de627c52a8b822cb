// Stand-in for Qualerex.DataGrid.Queue.KafkaQueue.KafkaQueue<T>, the product's queue that produces to a Kafka topic.
// No broker can be had here: each message enqueued is kept in memory under its topic (Sent) and, on Flush,
// appended as one line to <temp>/kafka/<topic>.log.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Qualerex.DataGrid.Queue.KafkaQueue
{
    public class KafkaQueue<T>
    {
        static readonly ConcurrentDictionary<string, ConcurrentQueue<T>> s_sent = new ConcurrentDictionary<string, ConcurrentQueue<T>>();

        readonly string m_topic;
        readonly ConcurrentQueue<T> m_pending = new ConcurrentQueue<T>();

        public KafkaQueue(string topic)
        {
            m_topic = string.IsNullOrEmpty(topic) ? "events" : topic;
        }

        /// <summary>What has been enqueued to a topic in this process.</summary>
        public static IList<T> Sent(string topic)
        {
            ConcurrentQueue<T> q;
            return s_sent.TryGetValue(topic, out q) ? q.ToList() : new List<T>();
        }

        public Task EnqueueAsync(T message)
        {
            s_sent.GetOrAdd(m_topic, _ => new ConcurrentQueue<T>()).Enqueue(message);
            m_pending.Enqueue(message);
            return Task.FromResult(true);
        }

        public void Flush()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kafka");
            Directory.CreateDirectory(folder);
            T message;
            lock (m_pending)
                using (var writer = File.AppendText(Path.Combine(folder, m_topic + ".log")))
                    while (m_pending.TryDequeue(out message))
                        writer.WriteLine(message);
        }
    }
}
