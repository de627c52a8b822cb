/*
 * Sorts events into six broad categories with explicit values 1 to 6. The default value 0 matches
 * no member.
 */
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils;
using Qualerex.Common.Utils.Helpers;
using System.Runtime.Serialization.Formatters.Binary;
using Qualerex.Infra.Log;
using System.Net.NetworkInformation;

namespace Qualerex.Model.Events
{
    public enum EventCategory
    {
        DataModification = 1,
        ConfigurationModification = 2,
        SecurityEvent = 3,
        WorkflowEvent = 4,
        PerformanceInfo = 5,
        PeriodicPerformanceInfo = 6
    }
}
