/*
 * Records what set off an event: a user action, an external system or an automatic process, valued
 * 1 to 3.
 */
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils;
using Qualerex.Common.Utils.Helpers;
using System.Runtime.Serialization.Formatters.Binary;
using Qualerex.Infra.Log;
using System.Net.NetworkInformation;

namespace Qualerex.Model.Events
{
    public enum EventTrigger
    {
        UserAction = 1,
        ExternalSystem = 2,
        AutomaticProcess = 3
    }
}
