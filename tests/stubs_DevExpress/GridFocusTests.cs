// The DevExpress stand-in (stubs/DevExpress) under a project grid: 034's users list bound to a list of users,
// a row focused, and the view's FocusedRowChanged reaching the list's own handler.
using System.Windows.Forms;
using Talredex;
using Xunit;

namespace Tests.StubsDevExpress
{
    public class GridFocusTests
    {
        [Fact]
        public void FocusingAnotherUserReachesTheUsersListHandler_WhichUnchecksThePreviousUser()
        {
            using (Form form = new Form())
            {
                TALREDEX_UsersListCtl ctl = new TALREDEX_UsersListCtl { Dock = DockStyle.Fill };
                form.Controls.Add(ctl);
                ctl.Init(new AppearanceOptions()); // one user at a time: no multi VM
                UsersReadingGroupsBindingList users = new UsersReadingGroupsBindingList();
                users.Add(new UserReadingGroupRecord(users, "Ann", "Brown", "abrown", "radiology", "", ""));
                users.Add(new UserReadingGroupRecord(users, "Carl", "Adams", "cadams", "radiology", "", ""));
                users.Add(new UserReadingGroupRecord(users, "Eve", "Stone", "estone", "radiology", "", ""));
                ctl.DataSource = users;
                form.Show();
                int raised = 0;
                ctl.FocusRowChanged += () => raised++;

                ctl.SelectRowByDisplayedName("Carl Adams");
                users[1].Selected = true;
                ctl.SelectRowByDisplayedName("Ann Brown");

                Assert.Equal(2, raised);
                Assert.False(users[1].Selected);
                Assert.Same(users[0], ctl.ColumnView.GetFocusedRow());
            }
        }
    }
}
