/*
 * Numbers client kinds 1 to 6, so the default value 0 names none.
 */
namespace Qualerex.Infra.Tmr.Events
{
    public enum ClientTypeB
    {
        Mock = 1,
        Log = 2,
        Kafka = 3,
        HTTP = 4,
        KafkaManaged = 5,
        RemoteKafka = 6
    }
}
