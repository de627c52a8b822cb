/*
 * Checks that LM2_ZOrderEngine keeps UTILITY panels ahead of NONE panels, and NONE panels in
 * reverse order of addition. It also covers front and back moves, minimizing and unknown IDs.
 */
using Xunit;

namespace Tests.LM2
{
    public class ZOrderEngineTests
    {
        [Fact]
        public void Panels_AreOrderedByWeight_AndMovedFrontAndBack()
        {
            LM2_ZOrderEngine z = new LM2_ZOrderEngine();
            z.AddPanel(1, ZOrderedPanelAttributes.NONE);
            z.AddPanel(2, ZOrderedPanelAttributes.UTILITY);
            z.AddPanel(3, ZOrderedPanelAttributes.NONE);
            // Panel 2 is first because it is UTILITY. Panel 3 comes before 1 because it was added
            // later.
            Assert.Equal(new[] { 2, 3, 1 }, z.GetPanels());

            Assert.True(z.MoveToFront(1));
            // Moving panel 1 to the front places it ahead of 3 but still behind utility panel 2.
            Assert.Equal(new[] { 2, 1, 3 }, z.GetPanels());
            z.MoveToBack(2);
            Assert.Equal(2, z.GetPanelZOrder(2));
            Assert.True(z.MinimizePanel(1));
            Assert.True(z.MoveToFront(3));
            Assert.Equal(0, z.GetPanelZOrder(3));
            Assert.False(z.IsPanelVisible(1));
            // An unknown panel ID is refused and reported as not visible.
            Assert.False(z.SetPanelZOrder(9, 0));
            Assert.False(z.IsPanelVisible(9));
        }
    }
}
