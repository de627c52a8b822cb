/*
 * Puts the contour wizard bar on a shown form and walks its control tree to find its only ribbon
 * bar, which must display five items. Clicking the first visible Button must report the tool id
 * "lesions.contours" through the ElementsContainer Click event.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Talredex;
using Xunit;

namespace Tests.stubs_DotNetBar
{
    // 034's contour wizard bar: a ribbon bar of five buttons, shown through the DotNetBar stand-in.
    public class ContourWizardBarTests
    {
        /// <summary>
        /// Yields every descendant depth-first, each parent before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        [Fact]
        public void RibbonShowsItsButtons_AndAClickReachesTheElementsContainer()
        {
            using (Form form = new Form())
            {
                WND_ContourWizardBar bar = new WND_ContourWizardBar();
                string clicked = null;
                bar.ElementsContainer.Click += (s, e) => clicked = e.ToolID;
                form.Controls.Add(bar);
                form.Show();

                RibbonBar ribbon = All(bar).OfType<RibbonBar>().Single();
                Assert.Equal(5, ribbon.Items.Cast<BaseItem>().Count(i => i.Displayed));

                // Takes the first visible Button in tree order.
                Button shown = All(ribbon).OfType<Button>().First(b => b.Visible);
                shown.PerformClick();

                Assert.Equal("lesions.contours", clicked);
            }
        }
    }
}
