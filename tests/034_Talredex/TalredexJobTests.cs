/*
 * Exercises the viewer's UI services, tabs-mode reading, shortcuts, login, form placement, screen
 * lock, graph rendering and the reading-group list. Several tests work on process-wide objects:
 * the Wnd_UiServices and Wnd_ShortcutManager singletons, CFG_Store.SettingsFolder and the static
 * WNDM_TabsContainerModel properties. The tests that change these save the old values first and
 * put them back in finally blocks. State that is not put back, such as the no-show entry for
 * "Tip.Zoom", stays in the shared UI-services instance for the rest of the run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CFGLib;
using Talredex;
using UPLib;
using WNDM;
using Xunit;

namespace Tests.Talredex
{
    public class UiServicesTests
    {
        [Fact]
        public void NoShowList_IsLookedUpWithoutCase()
        {
            // Wnd_UiServices.Instance is the same object the other tests here use, so "Tip.Zoom"
            // stays on its no-show list afterwards.
            Wnd_UiServices ui = Wnd_UiServices.Instance;
            Assert.True(ui.CanMessageBeDisaplyed("Tip.Zoom"));
            ui.AddMessageNotToShow("Tip.Zoom", false);
            Assert.False(ui.CanMessageBeDisaplyed("Tip.Zoom"));
            Assert.False(ui.CanMessageBeDisaplyed("tip.zoom"));
        }

        [Fact]
        public void StatusBarMessage_ReachesTheStatusLabelModel()
        {
            WNDM_DefaultBarModel bar = new WNDM_DefaultBarModel("status");
            // The label is registered under STATUSBAR_MSG, the same key the assertion reads it
            // back with. ShowStatusBarMsg fills in that element of whatever model
            // StatusBarMsgModel holds.
            bar.RegisterLabelElement(Wnd_UiServices.STATUSBAR_MSG);
            Wnd_UiServices.Instance.StatusBarMsgModel = bar;

            // Only the third argument is checked: it becomes the label's TextTimeout, 5000. The
            // 3000 is not asserted.
            Wnd_UiServices.Instance.ShowStatusBarMsg("Loading study", 3000, 5000);

            WNDM_LabelModel label = (WNDM_LabelModel)bar[Wnd_UiServices.STATUSBAR_MSG];
            Assert.Equal("Loading study", label.Text);
            Assert.Equal(5000, label.TextTimeout);
        }

        // One alert dismissed for good is kept in the group's settings; the next session still
        // shows the other training alerts, as no setting turns them off.
        [Fact]
        public void TrainingAlerts_StayOn_AfterOneAlertIsDismissedForGood()
        {
            CFG_CFGClass cfg = new CFG_CFGClass();
            // The current settings folder and CurrGroup are kept here so that finally can restore
            // both.
            string settings = CFG_Store.SettingsFolder, group = cfg.get_Properties("CurrGroup");
            CFG_Store.SettingsFolder = Path.Combine(Path.GetTempPath(), "wnd-alerts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(CFG_Store.SettingsFolder);
            // With the group set to "radiology", the dismissal written below lands in that group's
            // settings inside the temporary folder.
            cfg.set_Properties("CurrGroup", "radiology");
            try
            {
                Wnd_UiServices ui = Wnd_UiServices.Instance;
                // Passing true keeps the dismissal for good, unlike the false used in the no-show
                // test.
                ui.AddMessageNotToShow("Tip.Pan", true);
                // the next session reads the alert settings again
                typeof(Wnd_UiServices).GetField("m_bInitializedAlertBools", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, false);
                ui.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_TRAINING, "Tip.Wheel", "Tip", "Scroll with the wheel", 5);
                // The static GetMessageId reports "Tip.Wheel", so a training alert with another id
                // still showed after "Tip.Pan" was dismissed.
                Assert.Equal("Tip.Wheel", WND_MessageAlert.GetMessageId());
            }
            finally
            {
                // ToList takes a snapshot, so the loop does not walk the live OpenForms collection
                // while it hides forms.
                foreach (Form alert in Application.OpenForms.OfType<WND_MessageAlert>().ToList())
                    alert.Hide();
                cfg.set_Properties("CurrGroup", group);
                CFG_Store.SettingsFolder = settings;
            }
        }
    }

    public class TabsModeTests
    {
        // The current profile keeps its own basic tabs mode though it stands before the default profile.
        [Fact]
        public void CurrentProfile_BeforeTheDefault_KeepsItsTabsMode()
        {
            // All three statics this test touches are saved here and restored in finally.
            string settings = CFG_Store.SettingsFolder, profile = WNDM_TabsContainerModel.CurrentProfile, userMode = WNDM_TabsContainerModel.GlobalUserTabsMode;
            CFG_Store.SettingsFolder = Path.Combine(Path.GetTempPath(), "wnd-tabs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(CFG_Store.SettingsFolder);
            try
            {
                CFG_ITree up = new UP_ManagerClass();
                up.set_Value("profiles\\reader\\profile_id", "reader");
                // Only the reader profile sets tabs_mode, and it is written before the default
                // profile, which has basic tabs but no mode.
                up.set_Value("profiles\\reader\\tabs_mode", "basic");
                up.set_Value("profiles\\reader\\basic_tabs\\tab1", "img.reading.tab");
                up.set_Value("profiles\\default\\profile_id", "default");
                up.set_Value("profiles\\default\\basic_tabs\\tab1", "img.light.tab");
                // With the global mode set to "none", a "basic" result can come only from the
                // reader profile.
                WNDM_TabsContainerModel.GlobalUserTabsMode = "none";
                Wnd_UiServices.Instance.ReadBasicTabsPerProfile("reader");
                Assert.Equal("basic", new WNDM_TabsContainerModel().TabsMode);
            }
            finally
            {
                WNDM_TabsContainerModel.CurrentProfile = profile;
                WNDM_TabsContainerModel.GlobalUserTabsMode = userMode;
                // The folder is deleted before the static is restored, while
                // CFG_Store.SettingsFolder still names the temporary path.
                Directory.Delete(CFG_Store.SettingsFolder, true);
                CFG_Store.SettingsFolder = settings;
            }
        }
    }

    public class ShortcutTests
    {
        [Fact]
        public void TemporaryShortcut_RaisesShortcutEvent_OnlyWithItsModifiers()
        {
            // The manager is a shared instance, so the handler is removed and the temporary
            // shortcuts are cleared in finally to keep them from reaching other tests.
            Wnd_ShortcutManager sm = Wnd_ShortcutManager.Instance;
            Wnd_ShortcutEventArgs got = null;
            ShortcutEventDelegate handler = (s, e) => got = e;
            sm.ShortcutEvent += handler;
            try
            {
                // "f7_ctrl" binds F7 together with Ctrl to viewer.zoom.in, as the two calls below
                // show.
                sm.ApplyTemporaryShortcut("f7_ctrl", "viewer.zoom.in");
                // F7 with all three flags false is not handled and raises no event. With only the
                // second flag true it is handled, and the event reports CtrlPressed, so that flag
                // stands for Ctrl.
                Assert.False(sm.ProcessShortcutEvent((int)Keys.F7, false, false, false));
                Assert.Null(got);
                Assert.True(sm.ProcessShortcutEvent((int)Keys.F7, false, true, false));
                Assert.True(got.CtrlPressed);
                Assert.Equal((int)Keys.F7, got.KeyPressed);
            }
            finally
            {
                sm.ShortcutEvent -= handler;
                sm.CleanTemporaryShortcuts();
            }
        }
    }

    public class LoginTests
    {
        [Fact]
        public void LoginDialog_SplitsUserAndConfigurationUser_AndSignsIn()
        {
            WND_Login login = new WND_Login();
            login.Init((int)LoginMode.Login);
            // The fixed name is split at the slash: "radiologist" becomes the user and "reading"
            // the configuration user.
            login.SetFixedUsername("radiologist/reading");
            login.Unlock("rad1");

            Assert.Equal("radiologist", login.GetUser());
            Assert.Equal("reading", login.GetCFGUser());
            login.SilentMode = true;
            // SilentMode is set before Login, and Login then returns 1 for the unlocked user
            // "rad1".
            Assert.Equal(1, login.Login());
        }
    }

    public class WindowTests
    {
        [Fact]
        public void AnchoredForm_IsPlacedWithItsCornerOnTheLocation()
        {
            using (WND_BaseMultiMon form = new WND_BaseMultiMon(true))
            {
                form.ClientSize = new Size(200, 100);
                // With Bottom|Right anchoring, Location names the bottom-right corner. For
                // example, the form's outer Width and Height (the 200×100 client area plus its
                // frame) are subtracted from (600, 500).
                form.AnchoredPosition = AnchorStyles.Bottom | AnchorStyles.Right;
                form.SetFormPosition(UILib.UI_SpecialMonitors.UI_SPECIAL_MONITOR_DIALOG, AWINLib.AWIN_ClippingType.AWIN_NO_CLIP, UILib.UI_Position.UI_POSITION_TOP_RIGHT);
                form.m_WndMultiMon.Location = new Point(600, 500);
                form.m_WndMultiMon.PositionWindow();
                Assert.Equal(new Point(600 - form.Width, 500 - form.Height), form.Location);

                // The factor scales the client size: 200×1.5 = 300 and 100×1.5 = 150.
                form.ResizeByFactor(1.5);
                Assert.Equal(new Size(300, 150), form.ClientSize);
            }
        }

        [Fact]
        public void ScreenLock_CoversTheGivenArea_AndUnlockHidesIt()
        {
            WND_ScreenSaver saver = WND_ScreenSaver.Instance();
            // The first two arguments become the lock window's size, 300×200, as the assertion
            // after Lock shows.
            saver.SetScreenSaverPosition(300, 200, 0, 0);
            saver.Lock(null, 0.5);
            Assert.True(saver.Visible);
            Assert.Equal(new Size(300, 200), saver.Size);
            saver.UnLock();
            Assert.False(saver.Visible);
        }
    }

    public class GraphTests
    {
        [Fact]
        public void Graph_RendersToABitmap()
        {
            // The two constructor strings are the axis titles, and the dates passed next serve as
            // both the X titles and the X values of the "lesion 1" series.
            WND_GraphRenderer g = new WND_GraphRenderer("Date", "SUV");
            DateTime[] dates = { new DateTime(2024, 1, 1), new DateTime(2024, 3, 1) };
            g.AddXDateTitles(dates, new[] { "Jan", "Mar" });
            g.AddXYDateValues(dates, new[] { 2.5, 4.0 }, "lesion 1");
            // Render hands back a new Bitmap, which the using block disposes.
            using (Bitmap bmp = g.Render())
            {
                Assert.True(bmp.Width > 0 && bmp.Height > 0);
            }
        }
    }

    public class ReadingGroupListTests
    {
        [Fact]
        public void SelectingRecords_CountsOnTheOwnerList_AndFindIgnoresCase()
        {
            // Each record is given the list as its owner, so changing Selected updates the list's
            // SelectedCount. Selecting both records and then clearing the second leaves 1.
            UsersReadingGroupsBindingList list = new UsersReadingGroupsBindingList();
            list.Add(new UserReadingGroupRecord(list, "Jane", "Doe", "JDoe", "rad", "", ""));
            list.Add(new UserReadingGroupRecord(list, "", "", "x", "", "Chest", "rg.1"));

            list[0].Selected = true;
            list[1].Selected = true;
            list[1].Selected = false;

            Assert.Equal(1, list.SelectedCount);
            // The search text matches "JDoe" at index 0 and "rg.1" at index 1 regardless of case,
            // with null as the first argument.
            Assert.Equal(0, list.Find(null, "jdoe"));
            Assert.Equal(1, list.Find(null, "RG.1"));
            // DisplayedName joins the first and last names with a space.
            Assert.Equal("Jane Doe", list[0].DisplayedName);
        }
    }
}
