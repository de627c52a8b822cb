/*
 * Numbers three trigger sources 1 to 3, so the default 0 names none.
 */
namespace Qualerex.Infra.Tmr.Events
{
    public enum EventTriggerB
    {
        UserAction = 1,
        ExternalSystem = 2,
        AutomaticProcess = 3
    }
}
