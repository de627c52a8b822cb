/*
 * Numbers entity kinds 1 through 19, so the default value 0 names none of them.
 */
namespace Qualerex.Infra.Tmr.Events
{
    public enum EntityTypeB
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
        /// <summary>
        /// The hex values continue the decimal run: 0x10 is 16, and so on up to 0x13 as 19.
        /// </summary>
        Configuration = 0x10,
        Folder = 0x11,
        FolderItem = 0x12,
        TeachingFile = 0x13
    }
}
