// The DevExpress docking stand-in (stubs/DevExpress/Docking.cs) in a dark form, as the report editor's window is.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using Xunit;

namespace Tests.StubsDevExpress
{
    public class DockPanelColourTests
    {
        // The editor's form takes its appearance's black back colour; a control docked in a pane paints the
        // pane's colour, not the form's, as under DevExpress's skin.
        [Fact]
        public void AControlDockedInAPaneDoesNotTakeTheFormsBlack()
        {
            using (Form form = new Form { BackColor = Color.Black })
            {
                DockManager manager = new DockManager { Form = form };
                DockPanel panel = manager.AddPanel(DockingStyle.Right);
                UserControl docked = new UserControl { Dock = DockStyle.Fill };
                panel.ControlContainer.Controls.Add(docked);

                Assert.NotEqual(Color.Black.ToArgb(), docked.BackColor.ToArgb());
            }
        }
    }
}
