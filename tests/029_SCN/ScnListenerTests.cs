/*
 * Checks that a command and a click passed to a PMUI_Listener, and a shortcut key handled by the
 * shortcut manager, arrive at the static hooks and events of SCN_Viewer. Each test attaches
 * handlers to static members of SCN_Viewer and removes them in finally, because those statics
 * outlive the test and would otherwise feed later tests' handlers.
 */
using System.Windows.Forms;
using PMUI;
using SCN;
using Talredex;
using WNDM;
using Xunit;

namespace Tests.SCN
{
    public class ScnListenerTests
    {
        [Fact]
        public void PatientManagerReportCommand_ReachesTheViewerThroughPMUIListener()
        {
            // These are set only by the lambdas below and stay null if nothing reaches the viewer,
            // so Assert.Same fails instead of passing by accident.
            global::REPINFRA.BaseEventArgs opened = null, seen = null;
            WNDM_UiEventArgs clicked = null;
            SCN_Viewer.OpenReportEditor = a => opened = a;
            System.Action<global::REPINFRA.BaseEventArgs> onCommand = a => seen = a;
            System.Action<WNDM_UiEventArgs> onClick = e => clicked = e;
            SCN_Viewer.Command += onCommand;
            SCN_Viewer.Click += onClick;
            try
            {
                PMUI_Listener listener = new PMUI_Listener();
                // A null argument is enough here, because the asserts check only that the same
                // object is handed on.
                ReportEventArgs report = new ReportEventArgs(null);
                listener.ProduceCommand(report);
                listener.Click(new WNDM_UiEventArgs { ToolID = "pmui.showapplication", MonitorID = 2 });

                Assert.Same(report, opened);
                Assert.Same(report, seen);
                Assert.Equal("pmui.showapplication", clicked.ToolID);
                Assert.Equal(2, clicked.MonitorID);
            }
            finally
            {
                SCN_Viewer.Command -= onCommand;
                SCN_Viewer.Click -= onClick;
                // OpenReportEditor is a settable delegate rather than an event, so it is reset to
                // null instead of unsubscribed.
                SCN_Viewer.OpenReportEditor = null;
            }
        }

        [Fact]
        public void ShortcutKey_RaisesTheViewersPressEvent()
        {
            int key = 0;
            bool alt = false;
            System.Action<int, bool, bool, bool> onPress = (k, s, c, a) => { key = k; alt = a; };
            SCN_Viewer.ButtonPress += onPress;
            Wnd_ShortcutManager sm = Wnd_ShortcutManager.Instance;
            try
            {
                // Hooks the viewer's shortcut handling into the shared manager before the
                // temporary binding is applied and processed.
                SCN_Viewer.AttachShortcuts();
                sm.ApplyTemporaryShortcut("f9_alt", "viewer.scn.test");
                // The handler above maps the last flag to alt, so the true passed here must come
                // back as alt == true.
                Assert.True(sm.ProcessShortcutEvent((int)Keys.F9, false, false, true));

                Assert.Equal((int)Keys.F9, key);
                Assert.True(alt);
            }
            finally
            {
                SCN_Viewer.ButtonPress -= onPress;
                // Removes the temporary binding from the singleton so that it does not reach other
                // tests.
                sm.CleanTemporaryShortcuts();
            }
        }
    }
}
