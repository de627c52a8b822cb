/*
 * Numbers six event categories 1 to 6, so the default value 0 has no named member.
 */
namespace Qualerex.Infra.Tmr.Events
{
    public enum EventCategoryB
    {
        DataModification = 1,
        ConfigurationModification = 2,
        SecurityEvent = 3,
        WorkflowEvent = 4,
        PerformanceInfo = 5,
        PeriodicPerformanceInfo = 6
    }
}
