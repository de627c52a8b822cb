/*
 * Builds a desktop model of two monitors, each with one child, and gives the second a 2 by 2
 * layout. It then builds the desktop control from that model and walks its control tree. The test
 * expects one monitor control per model monitor and one control per grid cell. The appearance
 * listener and main container are set before Init, in the order the control is given them here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Talredex;
using WNDM;
using Xunit;

namespace Tests.Talredex
{
    public class MonitorSetupTests
    {
        [Fact]
        public void DesktopControl_ShowsOneMonitorControlPerMonitor_WithItsGDAGrid()
        {
            WNDM_MSModelDesktop desk = new WNDM_MSModelDesktop(2, (sbyte)'a');
            for (int i = 0; i < 2; i++)
            {
                WNDM_MSModelMonitor mon = new WNDM_MSModelMonitor();
                // Each monitor gets one child before it joins the desktop, so an untouched monitor
                // shows a single control.
                mon.Init(1);
                mon.AddChild(mon.CreateChild(null));
                desk.AddChild(mon);
            }
            ((WNDM_MSModelMonitor)desk.GetChildAt(1)).SetNewLayout(new LayoutRequest { m_nRows = 2, m_nColumns = 2, m_pTileInfo = new TileInfo() });

            using (Form form = new Form())
            using (WND_MSDesktopCtl ctl = new WND_MSDesktopCtl(2, false))
            {
                ctl.AddListener(new WND_AppearanceProperties(form));
                ctl.MainContainer = form;
                ctl.Init(desk);
                List<WND_MSMonitorCtl> monitors = new List<WND_MSMonitorCtl>();
                collect(ctl, monitors);

                // Monitor 0 keeps its one child; monitor 1's 2 rows times 2 columns give 2 × 2 = 4
                // controls.
                Assert.Equal(2, monitors.Count);
                Assert.Equal(1, monitors[0].MainContainer.Controls.Count);
                Assert.Equal(4, monitors[1].MainContainer.Controls.Count);
                Assert.Equal(2, monitors[1].LayoutRows);
            }
        }

        /// <summary>
        /// Depth-first search that does not descend into a monitor control once found, so a monitor
        /// control nested inside another would not be counted.
        /// </summary>
        private static void collect(Control c, List<WND_MSMonitorCtl> found)
        {
            foreach (Control child in c.Controls)
            {
                if (child is WND_MSMonitorCtl) found.Add((WND_MSMonitorCtl)child);
                else collect(child, found);
            }
        }
    }
}
