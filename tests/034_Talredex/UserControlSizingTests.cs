// 034's base user control auto-sized and docked at the top of a window, as the report editor's ribbon is.
using System.Drawing;
using System.Windows.Forms;
using Talredex;
using Xunit;

namespace Tests.Talredex_sizing
{
    [Collection("CFG store")]
    public class UserControlSizingTests
    {
        // An auto-sized control in GrowOnly mode keeps its designed height when its only child fills it
        // (Mono's layout would otherwise shrink it to the child's, i.e. to nothing).
        [Fact]
        public void AnAutoSizedControlDockedAtTheTopKeepsItsHeight()
        {
            using (Form form = new Form { ClientSize = new Size(600, 400) })
            {
                WND_UserControl ribbon = new WND_UserControl();
                ribbon.Controls.Add(new Panel { Dock = DockStyle.Fill });
                ribbon.AutoSize = true;
                ribbon.Dock = DockStyle.Top;
                ribbon.Size = new Size(600, 157);
                form.Controls.Add(ribbon);
                form.Show();
                form.PerformLayout();

                Assert.Equal(157, ribbon.Height);
            }
        }
    }
}
