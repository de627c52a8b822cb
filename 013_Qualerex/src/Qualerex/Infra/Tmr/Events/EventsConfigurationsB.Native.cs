namespace Qualerex.Infra.Tmr.Events
{
    /// <summary>
    /// The values of the events settings file (see Module1).
    /// </summary>
    public partial class EventsConfigurationsB
    {
        public static string GetValue(string key, string defaultValue) =>
            Module1.GetSetting(key, defaultValue);

        /// <summary>
        /// The events client type by name (Mock, Log, Kafka, HTTP, ...); empty when not set.
        /// </summary>
        public static string GetClientType() =>
            GetValue("client_type");

        public static string GetKafkaTopic() =>
            GetValue("kafka_topic");
    }
}
