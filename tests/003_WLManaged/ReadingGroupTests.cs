/*
 * Runs the local reading-group operations of the assign-to listener end to end: create, create a
 * duplicate, add members, rename, read details, list groups, list users and delete. Every step
 * works on the one ID "rg.chest", so the order matters. The final delete leaves no group behind.
 * The test relies on the local users "radiologist" and "clerk" already existing.
 */
using System.Collections;
using Talredex;
using WLManaged;
using Xunit;

namespace Tests.WLManaged
{
    public class ReadingGroupTests
    {
        [Fact]
        public void ReadingGroup_CreatedWithMembers_IsListedAndEdited()
        {
            WND_IAssignToInterface assignTo = WL_AssignToUIListener.Instance;
            UsersReadingGroupsBindingList users = assignTo.GetLocalUsersList();
            // The ID is looked up in upper case here and in lower case below, where a miss would
            // index at -1 and throw. The test therefore relies on Find ignoring case.
            Assert.True(users.Find(null, "RADIOLOGIST") >= 0);

            // The ID "rg.chest", given last, is the key that every later call uses.
            UserReadingGroupRecord rg = new UserReadingGroupRecord(null, "", "", "", "", "Chest", "rg.chest");
            rg.m_pReadingGroupDetails.m_pUserListBindingList = new UsersReadingGroupsBindingList();
            rg.m_pReadingGroupDetails.m_pUserListBindingList.Add(users[users.Find(null, "radiologist")]);
            Assert.True(assignTo.CreateReadingGroup(USER_LIST_ORIGIN.LOCAL_LIST, rg));
            // Creating the same ID a second time is refused.
            Assert.False(assignTo.CreateReadingGroup(USER_LIST_ORIGIN.LOCAL_LIST, rg));
            Assert.True(assignTo.AddUserToReadingGroup(USER_LIST_ORIGIN.LOCAL_LIST, "rg.chest", "clerk"));
            // An unknown user cannot be added, and the call returns false.
            Assert.False(assignTo.AddUserToReadingGroup(USER_LIST_ORIGIN.LOCAL_LIST, "rg.chest", "nobody"));
            Assert.True(assignTo.ChangeReadingGroupDisplayName(USER_LIST_ORIGIN.LOCAL_LIST, "rg.chest", "Thorax"));

            ReadingGroupDetails details = new ReadingGroupDetails { m_sID = "rg.chest" };
            Assert.True(assignTo.GetReadingGroupUsers(USER_LIST_ORIGIN.LOCAL_LIST, details));
            Assert.Equal("Thorax", details.m_sDisplayedName);
            // The group has the creating member plus the added clerk. The second entry is expected
            // to show the clerk's display name.
            Assert.Equal(2, details.m_pUserListBindingList.Count);
            Assert.Equal("John Roe", details.m_pUserListBindingList[1].DisplayedName);

            // The groups the users list filters on are the users' groups, each selected by default.
            ArrayList groups = new ArrayList(), defaults = new ArrayList();
            Assert.True(assignTo.GetGroupsList(USER_LIST_ORIGIN.LOCAL_LIST, ref groups, ref defaults));
            Assert.Equal(new[] { "radiologists", "clerks", "administrators" }, groups.ToArray());
            Assert.Equal(groups.ToArray(), defaults.ToArray());
            // A group created in the local list is not visible in the global list.
            Assert.False(assignTo.IsReadingGroupExists(USER_LIST_ORIGIN.GLOBAL_LIST, "rg.chest"));

            // The loaded user list contains the reading group as an entry, with its renamed
            // display name.
            UsersReadingGroupsBindingList all = assignTo.LoadUserList(USER_LIST_ORIGIN.LOCAL_LIST, 0);
            Assert.Equal("Thorax", all[all.Find(null, "rg.chest")].DisplayedName);
            Assert.True(assignTo.DeleteReadingGroup(USER_LIST_ORIGIN.LOCAL_LIST, "rg.chest"));
            Assert.False(assignTo.IsReadingGroupExists(USER_LIST_ORIGIN.LOCAL_LIST, "rg.chest"));
        }
    }
}
