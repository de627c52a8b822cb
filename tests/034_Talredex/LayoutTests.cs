/*
 * Checks that the layout manager docks each view's pane at the size given by a copied
 * configuration, and that pane heights written by SaveLayout are read back by a fresh manager. The
 * test points the static CFG_Store.SettingsFolder at a temporary folder that holds only
 * system.xml. It then builds and disposes one form, builds a second form from the same folder, and
 * restores and deletes everything in finally. Build always calls Init and then
 * UpdateLayoutByConfig, with the same resolution, layout path, form and views.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CFGLib;
using Talredex;
using UPLib;
using Xunit;

namespace Tests.Talredex
{
    /// <summary>
    /// Classes in the "CFG store" collection do not run in parallel with each other, which matters
    /// because this test changes the static CFG_Store.SettingsFolder.
    /// </summary>
    [Collection("CFG store")]
    public class LayoutTests
    {
        /// <summary>
        /// The tests reach a pane through a view's Parent, so after these two calls each view sits
        /// inside a control that the layout manager sizes and docks.
        /// </summary>
        static Form Build(WND_LayoutManager lm, ArrayList views)
        {
            Form form = new Form();
            lm.Init(new WND_UserControl(MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW), "PMAUI\\layout", form, views);
            lm.UpdateLayoutByConfig(MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW, "PMAUI\\layout", form, views);
            return form;
        }

        // Layouts: the panes take their share of the form from the configuration, and a pane
        // resized by the user is written back, so the next window opens with it.
        [Fact]
        public void LayoutManager_PlacesPanes_AndSavesTheUsersSizes()
        {
            // The GUID in "N" form (32 hex digits, no hyphens) gives each run its own folder, so
            // leftovers from earlier runs cannot feed this one.
            string sSettings = Path.Combine(Path.GetTempPath(), "wnd-layout-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sSettings, "cfg"));
            // Only system.xml is copied, so the saves below write into the temporary folder and
            // not into the shared settings copy.
            File.Copy(Path.Combine(SettingsCopy.Root(), "settings", "cfg", "system.xml"), Path.Combine(sSettings, "cfg", "system.xml"));
            CFG_Store.SettingsFolder = sSettings;
            try
            {
                ArrayList views = new ArrayList { new UserControl(), new UserControl(), new UserControl(), new UserControl() };
                WND_LayoutManager lm = new WND_LayoutManager();
                using (Form form = Build(lm, views))
                {
                    // horizontal_list_view: view 1 docked at the bottom, 35% of 720.
                    Control pane = ((Control)views[0]).Parent;
                    Assert.Equal(DockStyle.Bottom, pane.Dock);
                    Assert.Equal(252, pane.Height);
                    // The height is changed by hand, the way a user drag would change it, and the
                    // save then stores that height under the horizontal_list_view name.
                    pane.Height = 324;
                    lm.SaveLayout("horizontal_list_view", true, "horizontal_list_view", MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW);
                    // a second save in the session still finds the panes
                    pane.Height = 360;
                    lm.SaveLayout("horizontal_list_view", true, "horizontal_list_view", MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW);
                }
                // The folder is set again before the second window so that the reload reads the
                // folder the saves wrote to.
                CFG_Store.SettingsFolder = sSettings;
                views = new ArrayList { new UserControl(), new UserControl(), new UserControl(), new UserControl() };
                using (Form form = Build(new WND_LayoutManager(), views))
                {
                    // 360 is the height from the second save, so the later save replaced the 324
                    // from the first one and the configured 252.
                    Assert.Equal(360, ((Control)views[0]).Parent.Height);
                }
            }
            finally
            {
                // The static folder is reset to null before the directory is deleted, so later
                // tests do not point at a folder that is gone.
                CFG_Store.SettingsFolder = null;
                Directory.Delete(sSettings, true);
            }
        }
    }
}
