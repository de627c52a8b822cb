/*
 * Checks that a frame window positions and shows the panels it creates according to the column and
 * visibility arguments, and that closing a panel by its ID disposes it.
 */
using System.Drawing;
using Talredex;
using Xunit;

namespace Tests.Talredex
{
    public class FrameWindowTests
    {
        [Fact]
        public void Frame_CreatesPanelsAcrossMonitorColumns_AndClosesThem()
        {
            using (Wnd_MDIFrameWnd frame = new Wnd_MDIFrameWnd(2, new Size(800, 600)))
            {
                frame.MDIContentView.Size = new Size(800, 600);
                Wnd_PanelFrameWnd panel = frame.CreatePanel(PanelTypes.VP, 1, 1, false, true);
                Wnd_PanelFrameWnd hidden = frame.CreatePanel(PanelTypes.FP, 2, 0, false, false);

                Assert.Equal("App1", panel.ID);
                // With the frame built for 2 and an 800-pixel-wide view, the panel is expected to
                // start at x 400 and be 400 wide, which is half the view.
                Assert.Equal(new Rectangle(400, 0, 400, 600), panel.Bounds);
                Assert.Same(panel, panel.FrameWnd);
                Assert.Equal(800, hidden.Width);
                Assert.False(hidden.Visible);

                frame.ClosePanel("App1");
                Assert.True(panel.IsDisposed);
            }
        }
    }
}
