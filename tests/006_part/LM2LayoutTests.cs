/*
 * Builds a root, desktop and monitor model tree and sends a 2×2 layout request to the root. The
 * monitor is expected to end with four LM2_MSModelGDA children and to raise Update once. The
 * second test checks that a display area takes its type from the content provider it points to,
 * and that a copy compares equal to it.
 */
using WNDM;
using Xunit;

namespace Tests.LM2
{
    public class LM2LayoutTests
    {
        [Fact]
        public void LayoutRequest_ReachesTheMonitorOfItsDesktop_AsLM2Areas()
        {
            LM2_MSModelRoot root = new LM2_MSModelRoot();
            root.Init(1, 1, 0);
            // The LM2 root creates LM2 subtypes even though the result is cast to the WNDM base
            // types, as the type assertions below confirm.
            WNDM_MSModelDesktop desk = (WNDM_MSModelDesktop)root.CreateChild(1, (sbyte)'a');
            root.AddChild(desk);
            WNDM_MSModelMonitor mon = (WNDM_MSModelMonitor)desk.CreateChild(null);
            mon.Init(1);
            mon.AddChild(mon.CreateChild(null));
            desk.AddChild(mon);
            int updates = 0;
            mon.Update += () => updates++;

            // The request is sent only to the root, so reaching the monitor proves that it passes
            // down through the desktop.
            root.UserLayoutRequest(new LayoutRequest { m_nRows = 2, m_nColumns = 2, m_pTileInfo = new TileInfo() });

            Assert.IsType<LM2_MSModelDesktop>(desk);
            Assert.IsType<LM2_MSModelMonitor>(mon);
            Assert.Equal(4, mon.NumOfChilds);
            Assert.IsType<LM2_MSModelGDA>(mon.GetChildAt(3));
            Assert.Equal(5000, mon.GetChildAt(3).Rect.Left);
            Assert.Equal(1, updates);
        }

        [Fact]
        public unsafe void DisplayArea_ClassifiesItsContent()
        {
            LM2_MSModelGDA gda = new LM2_MSModelGDA();
            Assert.Equal("VIEWER", gda.ApplicationGDAType);
            LM2_ContentProvider cp = new LM2_ContentProvider { m_eLayoutObjectType = _LM2_LayoutObjectType.LAYOUT_OT_FUSE };
            // The area holds the address of the local cp, which is valid only while this method
            // runs.
            gda.ContentProvider = &cp;
            Assert.True(gda.Is3DApplicationGDA());
            Assert.Equal("FUSE", gda.ApplicationGDAType);

            LM2_MSModelGDA copy = new LM2_MSModelGDA(gda);
            Assert.True(copy.IsEqual(gda));
            // A fresh area with no content provider does not equal the configured one.
            Assert.False(new LM2_MSModelGDA().IsEqual(gda));
        }
    }
}
