/*
 * Publishes events to the configured Kafka topic through a KafkaQueue, flushing it on Flush and
 * before disposal.
 */
using Qualerex.DataGrid.Queue.KafkaQueue;
using Qualerex.Infra.Tmr.Events;

namespace Qualerex.Client.Events
{
    internal class KafkaClient : BaseClient
    {
        private KafkaQueue<string> Client;
        private string TopicName = EventsConfigurationsB.GetKafkaTopic();

        public KafkaClient()
        {
            this.Client = new KafkaQueue<string>(this.TopicName);
        }

        public override bool Send(string message)
        {
            // The enqueue task is not awaited, so true only means the message was handed to the
            // queue.
            this.Client.EnqueueAsync(message);
            return true;
        }

        public override bool IsMock()
        {
            return false;
        }

        public override void Dispose()
        {
            this.Flush();
            base.Dispose();
        }
        public override void Flush()
        {
            this.Client.Flush();
            base.Flush();
        }
    }
}
