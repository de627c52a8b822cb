/*
 * Exercises the monitor, desktop and display-area models: a monitor laid out into a
 * rows-by-columns grid of display areas, a desktop that turns tiled and untiled monitors into
 * layout requests on commit, and copy constructors that carry display-area settings over. Monitors
 * come from a helper that starts each with one display area, and a recording subclass logs each
 * layout request before passing it on.
 */
using System.Collections.Generic;
using WNDM;
using Xunit;

namespace Tests.WNDM
{
    public class MonitorLayoutTests
    {
        class RecordingMonitor : WNDM_MSModelMonitor
        {
            public List<string> Sent = new List<string>();
            public override void SendLayoutRequest(LayoutRequest r)
            {
                TileInfo t = r.m_pTileInfo;
                // Log format is desktop index/monitor index, then either the tile span with the
                // tile grid or the monitor's own rows by columns.
                Sent.Add(r.m_nDesktopIndex + "/" + r.m_nMonitorIndex + (t.m_bTile ? " tile " + t.m_nStartMonitor + "-" + t.m_nEndMonitor + " " + t.m_nGDARows + "x" + t.m_nGDAColumns : " " + r.m_nRows + "x" + r.m_nColumns));
                // Calling the base keeps the real layout, so children can still be checked after a
                // commit.
                base.SendLayoutRequest(r);
            }
        }

        /// <summary>
        /// Returns the same monitor after Init(1) and one child from CreateChild(null), so each
        /// test starts with a single display area.
        /// </summary>
        static WNDM_MSModelMonitor NewMonitor(WNDM_MSModelMonitor mon)
        {
            mon.Init(1);
            mon.AddChild(mon.CreateChild(null));
            return mon;
        }

        [Fact]
        public void Monitor_LaysOutRxCGrid()
        {
            WNDM_MSModelMonitor mon = NewMonitor(new WNDM_MSModelMonitor());
            int updates = 0;
            mon.Update += () => updates++;
            mon.SetNewLayout(new LayoutRequest { m_nRows = 2, m_nColumns = 3, m_pTileInfo = new TileInfo() });

            // One request raises Update once and yields rows times columns children: 2 x 3 = 6.
            Assert.Equal(1, updates);
            Assert.Equal(6, mon.NumOfChilds);
            WNDM_Rect r1 = mon.GetChildAt(1).Rect, r5 = mon.GetChildAt(5).Rect;
            // Children run row by row: index 1 is row 0, column 1 and index 5 is row 1, column 2,
            // so its Top is 5000 and its Left 6667.
            Assert.Equal(new[] { 0, 3334, 3333, 5000 }, new[] { r1.Top, r1.Left, r1.Width, r1.Height });
            Assert.Equal(new[] { 5000, 6667, 3333, 5000 }, new[] { r5.Top, r5.Left, r5.Width, r5.Height });
            Assert.IsType<WNDM_MSModelGDA>(mon.GetChildAt(5));
        }

        [Fact]
        public void Desktop_CommitsTiledAndUntiledMonitors()
        {
            WNDM_MSModelDesktop desk = new WNDM_MSModelDesktop(2, (sbyte)'a');
            desk.Index = 1;
            RecordingMonitor m0 = (RecordingMonitor)NewMonitor(new RecordingMonitor());
            RecordingMonitor m1 = (RecordingMonitor)NewMonitor(new RecordingMonitor());
            desk.AddChild(m0);
            desk.AddChild(m1);
            // Set before tiling, it only shows once monitor 1 is laid out alone, as 2x1 below.
            m1.Rows = 2;

            desk.MonitorTiled(0);
            desk.MonitorTiled(1);
            desk.Commit();
            // Only monitor 0, the start of span 0-1, gets a request here; the exact check on
            // m1.Sent below shows m1 got none.
            Assert.Equal(new[] { "1/0 tile 0-1 1x2" }, m0.Sent);
            Assert.Equal(2, m0.GetChildAt(0).Columns);

            m0.Sent.Clear();
            desk.MonitorUnTiled(1);
            desk.Commit();
            Assert.Equal(new[] { "1/1 2x1" }, m1.Sent);
            // Untiling monitor 1 sends it its own 2x1 and shrinks the span on monitor 0 to 0-0,
            // while the grid stays 1x2.
            Assert.Equal(new[] { "1/0 tile 0-0 1x2" }, m0.Sent);
        }

        [Fact]
        public void Copies_KeepDisplayAreaStateAndCanGrow()
        {
            WNDM_MSModelMonitor mon = NewMonitor(new WNDM_MSModelMonitor());
            WNDM_MSModelGDA gda = (WNDM_MSModelGDA)mon.GetChildAt(0);
            gda.Rows = 3;
            gda.Label = "A";
            gda.DisplayIcon = true;

            WNDM_MSModelGDA gdaCopy = new WNDM_MSModelGDA(gda);
            Assert.Equal(new object[] { 3, "A", true }, new object[] { gdaCopy.Rows, gdaCopy.Label, gdaCopy.DisplayIcon });

            WNDM_MSModelMonitor monCopy = new WNDM_MSModelMonitor(mon);
            monCopy.AddChild(new WNDM_MSModelGDA());
            monCopy.SetNewLayout(new LayoutRequest { m_nRows = 1, m_nColumns = 2, m_pTileInfo = new TileInfo() });
            // The display area copied with the monitor keeps Rows = 3 through a new 1x2 layout.
            Assert.Equal(3, monCopy.GetChildAt(0).Rows);

            // A copy of a desktop without monitors counts none tiled.
            Assert.Equal(0, new WNDM_MSModelDesktop(new WNDM_MSModelDesktop()).NumOfTiledMonitors);
            // Tiling after a smaller layout fills the cells that layout dropped again.
            WNDM_MSModelDesktop desk = new WNDM_MSModelDesktop(1, (sbyte)'a');
            desk.AddChild(monCopy);
            monCopy.Columns = 1;
            desk.Commit();
            desk.MonitorTiled(0);
            monCopy.Columns = 2;
            desk.Commit();
            // monCopy held two display areas before; the tiled two-column commit must bring the
            // count back to 2 after the one-column commit.
            Assert.Equal(2, monCopy.NumOfChilds);
        }
    }
}
