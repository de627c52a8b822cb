/*
 * Checks two dialog results through ShowDialog: a yes/no box answered by clicking its second
 * button, and a one-time question whose id was first put on the shared services' no-show list, so
 * it returns None without showing.
 */
using System.Windows.Forms;
using Talredex;
using Xunit;

namespace Tests.Talredex
{
    public class MessageBoxTests
    {
        [Fact]
        public void MessageBox_SecondButtonOfYesNo_AnswersNo()
        {
            using (WND_MessageBox box = new WND_MessageBox("Delete", "Delete the series?", WND_MessageBox.MessageBoxButtons.YesNo))
            {
                // ShowDialog blocks until the form closes, so the click has to come from inside
                // the modal loop, here from the Shown event; Find searches nested controls and
                // indexing [0] throws if no button has that name.
                box.Shown += (s, e) => ((Button)box.Controls.Find("button2", true)[0]).PerformClick();
                Assert.Equal(WND_MessageBox.MessageBoxResult.No, box.ShowDialog());
            }
        }

        [Fact]
        public void OneTimeQuestion_OnTheNoShowList_IsNotShown()
        {
            // The list gets the id as the string "4711" while the box gets the number 4711, and
            // the test expects the two to match.
            Wnd_UiServices.Instance.AddMessageNotToShow("4711", false);
            using (WND_OneTimeQuestionMessageBox box = new WND_OneTimeQuestionMessageBox("Tip", "Use the wheel to scroll", 4711))
            {
                Assert.Equal(WND_MessageBox.MessageBoxResult.None, box.ShowDialog());
                Assert.False(box.Visible);
            }
        }
    }
}
