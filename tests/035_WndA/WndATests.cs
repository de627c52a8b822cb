/*
 * Creates a task through the progress factory and checks that one update raises one event, moves
 * the model and leaves the factory's list empty after Finish. The second test docks a base content
 * window in a shown form and asks the window utilities what lies under a screen point, which
 * control a control resolves to, and whether the form is in front, before and after it is hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using Talredex;
using WNDA;
using Xunit;

namespace Tests.WndA
{
    public class WndATests
    {
        [Fact]
        public void TaskProgress_CreatedAndUpdatedThroughFactory()
        {
            WNDA_TaskProgressFactory factory = new WNDA_TaskProgressFactory();
            WNDA_TaskProgress task = factory.CreateNewTask(0, 200, false, true, "Loading");
            int updates = 0;
            // Counts Updated events so the test can check that one Update raises exactly one.
            task.Updated += delegate { updates++; };

            task.Update(50);

            Assert.Equal(1, updates);
            Assert.Equal(50, task.Model.Value);
            // Progress 50 within the range 0 to 200 is 50 / 200 = 25%, appended to the task's
            // text.
            Assert.Equal("Loading 25%", task.Model.Text);
            // Finish is expected to drop the task from the factory's list.
            task.Finish();
            Assert.Empty(factory.Tasks);
        }

        [Fact]
        public void WndAUtils_AnswersForTheWindowUnderAPoint()
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 50, 300, 300) })
            {
                Wnd_BaseContentWnd content = new Wnd_BaseContentWnd { Dock = DockStyle.Fill };
                // Init runs before the control joins the form, as the other window tests do.
                content.Init(0, 0);
                form.Controls.Add(content);
                form.Show();
                Application.DoEvents();

                // The innermost base window under the point: the content window's view.
                Point p = content.PointToScreen(new Point(20, 20));
                Assert.Same(content.ContentView, WndA_Utils.WndAFromPoint(p));
                Assert.Same(content, WndA_Utils.GetControl(content));
                // IsInFront is expected to be true while the form is shown and false once it is
                // hidden.
                Assert.True(WndA_Utils.IsInFront(form));
                form.Hide();
                Assert.False(WndA_Utils.IsInFront(form));
            }
        }
    }
}
