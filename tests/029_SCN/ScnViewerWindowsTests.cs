/*
 * Drives each window that SCN_ViewerWindows attaches, using the messages or actions it accepts,
 * and checks the names and values that SCN_Viewer is notified with. The static constructor
 * attaches the windows once, so every test in the class shares the same window instances. Notified
 * records each (name, value) pair raised during a callback as "name:value", so the tests compare
 * the exact order and count of notifications. The DP editor and user-info tests reach private
 * members through reflection. The last two tests run a message loop and a shortcut that opens a
 * tool behind a login.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RDPCOMAPILib;
using SCN;
using SECMCOMLib;
using Talredex;
using UILib;
using Xunit;

namespace Tests.SCN
{
    /// <summary>The viewer's windows as the start attaches them: each listener's calls reach the viewer.</summary>
    public class ScnViewerWindowsTests
    {
        /// <summary>
        /// Runs once before the first test in the class, so the attachment is not repeated for each
        /// test.
        /// </summary>
        static ScnViewerWindowsTests()
        {
            SCN_ViewerWindows.Attach();
        }

        /// <summary>
        /// The collector is subscribed only while raise runs and is removed in finally even if
        /// raise throws, so it never catches other tests' notifications. For example, name
        /// share.start with value 0 is recorded as "share.start:0".
        /// </summary>
        static List<string> Notified(System.Action raise)
        {
            List<string> seen = new List<string>();
            System.Action<string, int> h = (n, v) => seen.Add(n + ":" + v);
            SCN_Viewer.Notified += h;
            try { raise(); }
            finally { SCN_Viewer.Notified -= h; }
            return seen;
        }

        [Fact]
        public void ChatWindowEvents_ReachTheViewer()
        {
            // Each message is expected to give one notification, in order, and the alert window
            // and the chat window report to the same viewer event.
            Assert.Equal(new[] { "chat.alert_closed:0", "chat.link_review_request:0", "chat.screen_share_create_request:0" }, Notified(() =>
            {
                SCN_ViewerWindows.ChatAlert.PostMessageFromWeb("alertClosed", "");
                SCN_ViewerWindows.Chat.PostMessageFromWeb("linkReviewRequest", "");
                SCN_ViewerWindows.Chat.PostMessageFromWeb("screenShareRequest", "");
            }));
        }

        [Fact]
        public void PhysicalFolderDialogEvents_ReachTheViewer()
        {
            // Each dialog message maps to one folder notification, and the expected list keeps the
            // order in which the loop sends them.
            Assert.Equal(new[] { "folder.cancel:0", "folder.add_success:0", "folder.save_with_presentation:0" }, Notified(() =>
            {
                foreach (string e in new[] { "PF_CANCEL", "PF_ADD_TO_FOLDER_SUCCESS", "PF_PRESENTATION_REQUEST" })
                    SCN_ViewerWindows.PhysicalFolder.PostMessageFromWeb(e, "");
            }));
        }

        [Fact]
        public void XdsViewerClose_ReachesTheViewer()
        {
            // One JSON message with a nodesSearchClosed entry is expected to produce exactly one
            // close notification.
            Assert.Equal(new[] { "xds.close:0" }, Notified(() => SCN_ViewerWindows.Xds.PostMessageFromWeb("{\"nodesSearchClosed\":{\"ok\":false}}", "")));
        }

        [Fact]
        public void ShareSessionStartAndStop_ReachTheViewer()
        {
            // Checking and then unchecking is expected to give one start and then one stop.
            Assert.Equal(new[] { "share.start:0", "share.stop:0" }, Notified(() =>
            {
                SCN_ViewerWindows.ShareSession.IsChecked = true;
                SCN_ViewerWindows.ShareSession.IsChecked = false;
            }));
        }

        /// <summary>
        /// The only member this attendee has is Id, which returns 7; that value is expected as the
        /// notification's value.
        /// </summary>
        class Attendee : IRDPSRAPIAttendee { public int Id { get { return 7; } } }

        [Fact]
        public void ControlLevelRequest_ReachesTheViewerWithTheAttendee()
        {
            // The expected name ends in the control level's number, and the value is the
            // attendee's Id, 7.
            Assert.Equal(new[] { "share.control_level_request.3:7" }, Notified(() =>
                new RDPSessionEventListener().OnControlLevelChangeRequest(new Attendee(), CTRL_LEVEL.CTRL_LEVEL_INTERACTIVE)));
        }

        [Fact]
        public void UserInfoRoleClick_ReachesTheViewerWithItsTool()
        {
            WND_UserInfoWrapper info = SCN_ViewerWindows.UserInfo;
            info.Init("Ann", "", "Lee", "Dr", "rad", "Attending", UserRoleType.AttendingRole, "Resident", UserRoleType.ResidentRole, "", true);
            // The wrapper keeps its dialog in the private m_dialog field, so reflection fetches it
            // to reach the default-role radio button.
            WND_UserInfoDialog dialog = (WND_UserInfoDialog)typeof(WND_UserInfoWrapper).GetField("m_dialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(info);
            // The dialog is shown before the click because a RadioButton's PerformClick raises
            // Click only when the button can be selected, which needs it visible.
            info.ShowDialog(600, 600);
            RadioButton role = dialog.defaultRoleRadioButton;
            Assert.Equal(new[] { "userinfo.status.user.info.switch.to.default.role:0" }, Notified(() => role.PerformClick()));
            dialog.Close();
        }

        [Fact]
        public void DPEditorUnlockMessage_ReachesTheViewer()
        {
            DPEEventArgs seen = null;
            System.Action<DPEEventArgs> h = a => seen = a;
            SCN_Viewer.DPEditorMessage += h;
            try
            {
                // The message handler is private, so it is invoked through reflection. The
                // expected values show "unlock#1.2.3#2" split on '#' into lockUID "1.2.3" and
                // lockLevel 2.
                typeof(WND_DPEditorHostFrm).GetMethod("WebView_WebMessageReceived", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(SCN_ViewerWindows.DPEditor, new object[] { "", "unlock#1.2.3#2" });
            }
            finally { SCN_Viewer.DPEditorMessage -= h; }
            Assert.Equal("1.2.3", seen.lockUID);
            Assert.Equal(2, seen.lockLevel);
        }

        [Fact]
        public void ManagedAppLoop_RunsUntilExitThread()
        {
            int ticks = 0;
            // This WinForms timer ticks only while messages are pumped. Run returning with ticks
            // at 2 shows it ran a loop until the second tick called ExitThread.
            Timer t = new Timer { Interval = 10 };
            t.Tick += (s, e) => { if (++ticks == 2) { t.Stop(); Application.ExitThread(); } };
            t.Start();
            SCN_ViewerWindows.Run();
            Assert.Equal(2, ticks);
        }

        [Fact]
        public void DictionaryMaintenanceShortcut_OpensTheToolAfterItsLogin()
        {
            Wnd_ShortcutManager sm = Wnd_ShortcutManager.Instance;
            int logins = 0;
            CFGLib.CFG_Store.SettingsFolder = null;   // the sample settings, whatever a test before left
            // Rereads the users after the settings folder changes, so the login below is checked
            // against the sample users.
            SECM_UserStore.Reload();
            // Only the first prompt is accepted; any later prompt returns false, so a repeated
            // login request ends instead of looping.
            UI_Login.LoginHandler = d => { d.User = "radiologist"; d.Password = "rad1"; return logins++ == 0; };
            try
            {
                SCN_Viewer.AttachShortcuts();
                sm.ApplyTemporaryShortcut("f12_ctrl", AECommand.AE_SCN_CLIENT_TOOLS_DICTIONARYMAINTENANCE);
                // The tool's form is expected to exist once this call returns, with the login
                // already answered.
                Assert.True(sm.ProcessShortcutEvent((int)Keys.F12, false, true, false));
                Form tool = null;
                // The tool is recognised as an open form whose only control is a DictionaryTool.
                foreach (Form f in Application.OpenForms)
                    if (f.Controls.Count == 1 && f.Controls[0] is global::DictionaryToolControl.DictionaryTool) tool = f;
                Assert.NotNull(tool);
                tool.Close();
            }
            finally
            {
                // Every global change is undone here (login handler, signed-in user, CurrUser
                // setting, temporary binding), since each is process-wide.
                UI_Login.LoginHandler = null;
                SECM_UserStore.SignOut();
                new CFGLib.CFG_CFGClass().set_Properties("CurrUser", null);
                sm.CleanTemporaryShortcuts();
            }
        }
    }
}
