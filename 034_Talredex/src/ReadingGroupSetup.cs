/*
 * Backs a list that mixes users and reading groups: each record carries either user details or
 * reading-group details, and which one is non-null decides its kind. The properties derive the
 * shown name, ID, group name and login from whichever part is present. A record keeps a reference
 * to the list that owns it, so changing DisplayedName or Selected raises an ItemChanged event for
 * its row on that list, and Selected also adjusts the list's SelectedCount. The copy constructor
 * makes a deep copy, including a reading group's nested member records.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using UILib;
using Talredex;
using CFGLib;
using UPLib;
using LNGM;


namespace Talredex
{
    public class UserDetails
    {
        public string m_sFirstName;
        public string m_sLastName;
        public string m_sGroupName;
        public string m_sLoginName;
        /// <summary>
        /// No constructor in this file fills this field; it is only read back through
        /// ShortLoginName.
        /// </summary>
        public string m_sShortLoginName;
    }
    public class ReadingGroupDetails
    {
        public string m_sDisplayedName;
        public string m_sID;
        public string m_sSiteID;
        /// <summary>
        /// Holds the group's member records; the copy constructor copies each entry recursively.
        /// </summary>
        public UsersReadingGroupsBindingList m_pUserListBindingList;
    }
    public class UserReadingGroupRecord
    {
        public UserReadingGroupRecord()
        {

        }

        /// <summary>
        /// The kind is chosen by sReadingGroupID alone. For example, ("Ann", "Lee", "alee",
        /// "Staff", "", "") builds a user record, while an ID of "7" builds a reading group and
        /// ignores the name, login and group arguments. A null ID is not equal to "", so it also
        /// takes the reading-group branch.
        /// </summary>
        public UserReadingGroupRecord(UsersReadingGroupsBindingList fRecords, 
            string sFirstName, string sLastName, string sLoginName, string sGroup, 
            string sReadingGroupName, string sReadingGroupID)
        {
            if (sReadingGroupID == "")
            {
                this.m_pUserDetails = new UserDetails();
                this.m_pUserDetails.m_sFirstName = sFirstName;
                this.m_pUserDetails.m_sLastName = sLastName;
                this.m_pUserDetails.m_sLoginName = sLoginName;
                this.m_pUserDetails.m_sGroupName = sGroup;
                this.m_pReadingGroupDetails = null;
            }
            else
            {
                this.m_pReadingGroupDetails = new ReadingGroupDetails();
                this.m_pReadingGroupDetails.m_sDisplayedName = sReadingGroupName;
                this.m_pReadingGroupDetails.m_sID = sReadingGroupID ;
                this.m_pUserDetails = null;
            }
            this.fRecords = fRecords;
        }
        /// <summary>
        /// Both objects are stored by reference, not copied. If both are given, the record counts
        /// as a reading group, because IsReadingGroup tests only m_pReadingGroupDetails.
        /// </summary>
        public UserReadingGroupRecord(UsersReadingGroupsBindingList fRecords, 
            ReadingGroupDetails pRGDetails , UserDetails pUserDetails)
        {
            if (pRGDetails != null)
            {
                this.m_pReadingGroupDetails = pRGDetails;
            }
            if (pUserDetails != null)
            {
                this.m_pUserDetails = pUserDetails;
            }
            this.fRecords = fRecords;
        }
        /// <summary>
        /// Neither details object is set here, so the caller must assign one of the public fields
        /// before DisplayedName or ID is read.
        /// </summary>
        public UserReadingGroupRecord(UsersReadingGroupsBindingList fRecords)
        {
            this.fRecords = fRecords;
        }
        /// <summary>
        /// The copy's fRecords stays null, so it raises no list events and changes no SelectedCount
        /// until it is attached elsewhere; selection is reset, and AddToRG, the short login and the
        /// site ID are not carried over.
        /// </summary>
        public UserReadingGroupRecord(UserReadingGroupRecord pRecord)
        {
            if (pRecord.IsReadingGroup == false)
            {
                this.m_pUserDetails = new UserDetails();
                this.m_pUserDetails.m_sFirstName = pRecord.m_pUserDetails.m_sFirstName;
                this.m_pUserDetails.m_sLastName = pRecord.m_pUserDetails.m_sLastName;
                this.m_pUserDetails.m_sLoginName = pRecord.m_pUserDetails.m_sLoginName;
                this.m_pUserDetails.m_sGroupName = pRecord.m_pUserDetails.m_sGroupName;
                this.m_pReadingGroupDetails = null;
                m_bSelected = false;
            }
            else
            {
                this.m_pReadingGroupDetails = new ReadingGroupDetails();
                this.m_pReadingGroupDetails.m_sDisplayedName = pRecord.m_pReadingGroupDetails.m_sDisplayedName;
                this.m_pReadingGroupDetails.m_sID = pRecord.m_pReadingGroupDetails.m_sID;
                // The nested list is created only when the source has at least one entry; a copy
                // of an empty member list ends up null, and the loop below then does not run.
                if (pRecord.m_pReadingGroupDetails.m_pUserListBindingList != null)
                {
                    if (pRecord.m_pReadingGroupDetails.m_pUserListBindingList.Count > 0)
                    {
                        this.m_pReadingGroupDetails.m_pUserListBindingList = new UsersReadingGroupsBindingList();
                    }
                    for (int i = 0; i < pRecord.m_pReadingGroupDetails.m_pUserListBindingList.Count; i++)
                    {
                        UserReadingGroupRecord pUserRecord = (UserReadingGroupRecord)pRecord.m_pReadingGroupDetails.m_pUserListBindingList[i];
                        UserReadingGroupRecord pReadingGrouprecord = new UserReadingGroupRecord(pUserRecord);
                        this.m_pReadingGroupDetails.m_pUserListBindingList.Add(pReadingGrouprecord);
                    }
                }
                this.m_pUserDetails = null;
                this.m_bSelected = false;
            }
        }
        /// <summary>
        /// Tells the owning list that this row changed, at the position IndexOf reports for it, so
        /// bound controls repaint it; a detached record does nothing.
        /// </summary>
        private void OnListChanged()
        {
            if (fRecords == null)
                return;
            int index = fRecords.IndexOf(this);
            fRecords.OnListChanged(
                new ListChangedEventArgs(
                    ListChangedType.ItemChanged, index));
        }
        private UsersReadingGroupsBindingList fRecords;
        private UserReadingGroupRecord fRecordCache;
        public UserDetails m_pUserDetails;
        public ReadingGroupDetails m_pReadingGroupDetails;
        /// <summary>
        /// Writing this field directly skips both the SelectedCount update and the change
        /// notification done by Selected.
        /// </summary>
        public bool m_bSelected;
        public bool m_bAddToRG;

        UserReadingGroupRecord RecordCache
        {
            get
            {
                if (fRecordCache == null)
                    fRecordCache = new UserReadingGroupRecord();
                return fRecordCache;
            }
        }

        public string DisplayedName
        {
            // Only reading-group names can be set; for a user record the assignment has no effect.
            set
            {
                if (m_pReadingGroupDetails != null)
                {
                    this.m_pReadingGroupDetails.m_sDisplayedName = value;
                    this.OnListChanged();
                }
            }
            get
            {
                if (m_pReadingGroupDetails != null)
                {
                    return m_pReadingGroupDetails.m_sDisplayedName;
                }
                else
                {
                    // For example, "Ann" and "Lee" give "Ann Lee", two empty names give the login
                    // name, and only one non-empty name gives that name alone.
                    if (m_pUserDetails.m_sFirstName != "" && m_pUserDetails.m_sLastName != "" )
                    {
                        return m_pUserDetails.m_sFirstName + " " + m_pUserDetails.m_sLastName;
                        
                    }
                    else if (m_pUserDetails.m_sFirstName == "" && m_pUserDetails.m_sLastName == "")
                    {
                        return m_pUserDetails.m_sLoginName;
                    }
                    else if (m_pUserDetails.m_sFirstName == "" && m_pUserDetails.m_sLastName != "")
                    {
                        return m_pUserDetails.m_sLastName;
                    }
                    else
                    {
                        return m_pUserDetails.m_sFirstName;
                    }
                }
            }
        }
        /// <summary>
        /// For a reading group the ID is its group ID; for a user it is the login name.
        /// </summary>
        public string ID
        {
            set
            {
                if (m_pReadingGroupDetails != null)
                {
                    this.m_pReadingGroupDetails.m_sID = value;
                }
            }
            get
            {
                if (m_pReadingGroupDetails != null)
                {
                    return m_pReadingGroupDetails.m_sID;
                }
                else
                {
                    return m_pUserDetails.m_sLoginName;
                }
            }
        }
        public bool Selected
        {
            // SelectedCount moves by one on every assignment, whatever the previous value, so it
            // tracks the number of selected rows only when callers assign on an actual change.
            set
            {
                this.m_bSelected = value;
                if (fRecords != null)
                {
                    if (value == true)
                    {
                        fRecords.SelectedCount = fRecords.SelectedCount + 1;
                    }
                    else
                    {
                        fRecords.SelectedCount = fRecords.SelectedCount - 1;
                    }
                }
                this.OnListChanged();
            }
            get
            {
                return m_bSelected;
            }
        }
        public bool AddToRG
        {
            set
            {
                m_bAddToRG = value;
            }
            get
            {
                return m_bAddToRG;
            }
        }
        public string GroupName
        {
            get
            {
                if (m_pUserDetails != null)
                {
                    return m_pUserDetails.m_sGroupName;
                }
                else
                {
                    // Reading groups report this fixed marker instead of a user group name.
                    return "##ReadingGroup##";
                }
            }
        }
        public string LoginName
        {
            get
            {
                if (m_pUserDetails != null)
                {
                    return m_pUserDetails.m_sLoginName;
                }
                else
                {
                    return "";
                }
            }
        }
        public string ShortLoginName
        {
            get
            {
                if (m_pUserDetails != null)
                {
                    return m_pUserDetails.m_sShortLoginName;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The setter discards its value; the result depends only on whether reading-group details
        /// are present, and it is always the opposite of IsReadingGroup.
        /// </summary>
        public bool IsUser
        {
            set { }
            get
            {
                if (m_pReadingGroupDetails == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool IsReadingGroup
        {
            set { }
            get
            {
                if (m_pReadingGroupDetails != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public void Assign(UserReadingGroupRecord rec)
        {

        }
    }
}
