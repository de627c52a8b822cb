/*
 * Lists the kinds of entity an event can concern, each with an explicit value from 1 to 19. No
 * member has the value 0, so an unassigned EntityType matches no name.
 */
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils;
using Qualerex.Common.Utils.Helpers;
using System.Runtime.Serialization.Formatters.Binary;
using Qualerex.Infra.Log;
using System.Net.NetworkInformation;

namespace Qualerex.Model.Events
{
    public enum EntityType
    {
        Study = 1,
        Series = 2,
        Image = 3,
        WorkListItem = 4,
        Patient = 5,
        Order = 6,
        Report = 7,
        Visit = 8,
        User = 9,
        Group = 10,
        Machine = 11,
        Service = 12,
        ChatMessage = 13,
        ChatGroup = 14,
        Session = 15,
        Configuration = 16,
        Folder = 17,
        FolderItem = 18,
        TeachingFile = 19
    }
}
