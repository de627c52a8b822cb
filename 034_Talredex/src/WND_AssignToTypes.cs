using System;
using System.Collections;
using System.ComponentModel;

namespace Talredex
{
    /// <summary>
    /// Which users list a request is about: the local archive's or the global server's.
    /// </summary>
    public enum USER_LIST_ORIGIN
    {
        NOT_INITIALIZED = 0,
        LOCAL_LIST = 1,
        GLOBAL_LIST = 2
    }

    /// <summary>
    /// What the assign-to dialog assigns: selected studies, a study session, all sessions or a filter.
    /// The four modes index the dialog's per-mode arrays; "not initialized" is outside them.
    /// </summary>
    public enum ASSIGN_TO_MODES
    {
        WND_ASSIGN_TO_NOT_INITIALIZE = -1,
        WND_ASSIGN_TO_STUDIES = 0,
        WND_ASSIGN_TO_STUDY_SESSION,
        WND_ASSIGN_TO_ALL_SESSIONS,
        WND_ASSIGN_TO_FILTER_MODE
    }

    public enum ARCHIVE_TYPE
    {
        LOCAL_AR = 0,
        GLOBAL_AR = 1
    }

    /// <summary>
    /// Reading-group commands of the users list's context menu.
    /// </summary>
    public enum USER_LIST_MENU_OPTIONS
    {
        CREATE_RG = 0,
        MODIFY_RG,
        DELETE_RG
    }

    /// <summary>
    /// State of the local/global archive check boxes of the advanced dialog.
    /// </summary>
    public struct ADVANCED_DIALOG_STATE
    {
        public bool bEnableArchiveSelection;
        public bool bLocalChecked;
        public bool bLocalEnabled;
        public bool bGlobalChecked;
        public bool bGlobalEnabled;
    }

    /// <summary>
    /// What the assign-to dialogs ask of the worklist side (users, reading groups and their members).
    /// </summary>
    public interface WND_IAssignToInterface
    {
        bool IsReadingGroupExists(USER_LIST_ORIGIN eOrigin, string sRGID);
        bool CreateReadingGroup(USER_LIST_ORIGIN eOrigin, UserReadingGroupRecord pRecord);
        bool ChangeReadingGroupDisplayName(USER_LIST_ORIGIN eOrigin, string sRGID, string sNewDisplayedName);
        bool AddUserToReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID, string sLoginName);
        bool DeleteUserFromReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID, string sLoginName);
        bool DeleteReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID);
        bool GetReadingGroupUsers(USER_LIST_ORIGIN eOrigin, ReadingGroupDetails pRecord);
        bool GetGroupsList(USER_LIST_ORIGIN eOrigin, ref ArrayList pList, ref ArrayList pDefaultSelectedGroups);
        UsersReadingGroupsBindingList LoadUserList(USER_LIST_ORIGIN eOrigin, long lChangeAESource);
        bool IsSupporttingVM();
        bool IsSupporttingGlobalServer();
        bool IsSupporttingReadingGroups();
        UsersReadingGroupsBindingList GetLocalUsersList();
    }

    /// <summary>
    /// The users and reading groups shown by the users grid. Records report their selection changes
    /// through SelectedCount and their edits through OnListChanged.
    /// </summary>
    public class UsersReadingGroupsBindingList : BindingList<UserReadingGroupRecord>
    {
        public int SelectedCount { get; set; }

        public new void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }

        public UserReadingGroupRecord AddNew(UserReadingGroupRecord pRecord)
        {
            Add(pRecord);
            return pRecord;
        }

        /// <summary>
        /// Index of the first record whose property equals key; with no property, the record's ID
        /// (the login name of a user) is compared without case. -1 when none.
        /// </summary>
        public int Find(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                object val = prop != null ? prop.GetValue(this[i]) : this[i].ID;
                if (prop == null && val is string && key is string)
                {
                    if (string.Equals((string)val, (string)key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
                else if (Equals(val, key))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
