/*
 * Defines small modal state dialogs and a borderless user-info popup. WND_ThreadedStateDialog
 * builds a centred, top-most text label over a right-to-left button strip. Its run helper posts UI
 * changes to the dialog's own thread when the handle exists and another thread asks, so the
 * enabling setters and CloseDialog can be called from the thread waiting on the dialog. That
 * thread can poll IsFormShowEnded, which turns true once FormClosed fires. The two derived dialogs
 * add their buttons and raise events with the dialog as sender, and one button in each also closes
 * the dialog. WND_UserInfoDialog is filled through Init and hides itself when it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UPLib;

namespace Talredex
{
    /// <summary>
    /// Base of the small state dialogs that another thread shows modally: calls from other threads
    /// are marshalled to the dialog's own thread.
    /// </summary>
    public class WND_ThreadedStateDialog : Form
    {
        protected Label m_lblText;
        protected FlowLayoutPanel m_pnlButtons;
        /// <summary>
        /// Set by the FormClosed handler on the dialog's thread and read by IsFormShowEnded from
        /// other threads; volatile makes those reads see the write without a lock.
        /// </summary>
        private volatile bool m_bShowEnded;
        private MONITOR_RESOLUTION m_eResolution;

        public WND_ThreadedStateDialog(string text)
        {
            // The Fill label is added before the Bottom panel. WinForms docks the later-added
            // control first, so the panel takes the bottom 36 pixels and the label fills what
            // remains.
            m_lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text };
            m_pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Controls.Add(m_lblText);
            Controls.Add(m_pnlButtons);
            ClientSize = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // With no control box the title bar offers no way to close, so the dialog ends through
            // its buttons or CloseDialog.
            ControlBox = false;
            TopMost = true;
            ShowInTaskbar = false;
            FormClosed += delegate { m_bShowEnded = true; };
        }

        public MONITOR_RESOLUTION Resolution { get { return m_eResolution; } }

        public void SetResolution(MONITOR_RESOLUTION resolution)
        {
            m_eResolution = resolution;
        }

        public bool IsFormShowEnded()
        {
            return m_bShowEnded;
        }

        public void CloseDialog()
        {
            run(delegate { Close(); });
        }

        protected void run(MethodInvoker action)
        {
            // Before the handle exists nothing can be marshalled, so the action runs directly on
            // the caller's thread. BeginInvoke only posts the action and returns at once, so a
            // caller can't count on the change being made when run returns.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        protected Button add_button(string text, EventHandler click)
        {
            // Buttons flow right to left, so the first one added sits rightmost. In the derived
            // dialogs, Close and Cancel end up to the right of Wait and Abort.
            Button b = new Button { Text = text, AutoSize = true };
            b.Click += click;
            m_pnlButtons.Controls.Add(b);
            return b;
        }
    }

    /// <summary>
    /// Shown while the viewer does not respond: Wait keeps waiting, Close ends it.
    /// </summary>
    public class WND_NotRespondingDialog : WND_ThreadedStateDialog
    {
        public delegate void WaitPressedHandler(object sender, EventArgs e);
        public delegate void ClosePressedHandler(object sender, EventArgs e);
        public event WaitPressedHandler WaitPressed;
        public event ClosePressedHandler ClosePressed;

        private Button m_btnWait;

        public WND_NotRespondingDialog()
            : base("The application is not responding.")
        {
            Text = "Not responding";
            // Close raises ClosePressed before closing, so handlers run while the dialog is still
            // open. Wait only raises WaitPressed and leaves the dialog open.
            add_button("Close", delegate(object s, EventArgs e) { ClosePressed?.Invoke(this, e); Close(); });
            m_btnWait = add_button("Wait", delegate(object s, EventArgs e) { WaitPressed?.Invoke(this, e); });
        }

        public void SetWaitEnabled(bool isWaitEnabled)
        {
            run(delegate { m_btnWait.Enabled = isWaitEnabled; });
        }
    }

    /// <summary>
    /// Shown while the network connection is lost: Abort gives up the running operation, Cancel
    /// closes the dialog.
    /// </summary>
    public class WND_NetworkDisconnectedDialog : WND_ThreadedStateDialog
    {
        public delegate void AbortPressedHandler(object sender, EventArgs e);
        public delegate void CancelPressedHandler(object sender, EventArgs e);
        public event AbortPressedHandler AbortPressed;
        public event CancelPressedHandler CancelPressed;

        private Button m_btnAbort;
        private Button m_btnCancel;

        public WND_NetworkDisconnectedDialog()
            : base("The network connection is lost.")
        {
            Text = "Network disconnected";
            // As in the not-responding dialog, Cancel raises its event and then closes, while
            // Abort only raises AbortPressed and keeps the dialog up.
            m_btnCancel = add_button("Cancel", delegate(object s, EventArgs e) { CancelPressed?.Invoke(this, e); Close(); });
            m_btnAbort = add_button("Abort", delegate(object s, EventArgs e) { AbortPressed?.Invoke(this, e); });
        }

        public void SetAbortEnabled(bool isAbortEnabled)
        {
            run(delegate { m_btnAbort.Enabled = isAbortEnabled; });
        }

        public void SetCancelEnabled(bool isCancelEnabled)
        {
            run(delegate { m_btnCancel.Enabled = isCancelEnabled; });
        }
    }

    /// <summary>
    /// The user's name, group and roles, with the role switch and the global assign-to link.
    /// </summary>
    public class WND_UserInfoDialog : Form
    {
        public RadioButton defaultRoleRadioButton;
        public RadioButton secondaryRoleRadioButton;
        private LinkLabel m_lnkAssignTo;
        private Label m_lblName;
        private Label m_lblGroup;
        private bool m_bNoRoleIsDisplayed;

        public event EventHandler OnDefaultRoleClick;
        public event EventHandler OnSecondaryRoleClick;
        public event EventHandler OnAlwaysAssignToClick;

        public WND_UserInfoDialog()
        {
            m_lblName = new Label { Location = new Point(10, 10), AutoSize = true };
            m_lblGroup = new Label { Location = new Point(10, 32), AutoSize = true };
            defaultRoleRadioButton = new RadioButton { Location = new Point(10, 56), AutoSize = true };
            secondaryRoleRadioButton = new RadioButton { Location = new Point(10, 80), AutoSize = true };
            m_lnkAssignTo = new LinkLabel { Location = new Point(10, 106), AutoSize = true };
            defaultRoleRadioButton.Click += delegate(object s, EventArgs e) { OnDefaultRoleClick?.Invoke(this, e); };
            secondaryRoleRadioButton.Click += delegate(object s, EventArgs e) { OnSecondaryRoleClick?.Invoke(this, e); };
            // The link forwards any click on the label (Click, not LinkClicked). All three
            // handlers re-raise their event with the dialog as sender, not the control that was
            // clicked.
            m_lnkAssignTo.Click += delegate(object s, EventArgs e) { OnAlwaysAssignToClick?.Invoke(this, e); };
            Controls.AddRange(new Control[] { m_lblName, m_lblGroup, defaultRoleRadioButton, secondaryRoleRadioButton, m_lnkAssignTo });
            ClientSize = new Size(240, 132);
            FormBorderStyle = FormBorderStyle.None;
            // With a manual start position the form opens at whatever Location the caller sets,
            // rather than being placed by WinForms.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            // Losing activation hides the form instead of closing it, so clicking elsewhere
            // dismisses it while the same instance stays available to show again.
            Deactivate += delegate { Hide(); };
        }

        public string GlobalAssignToName
        {
            get { return m_lnkAssignTo.Text; }
            set { m_lnkAssignTo.Text = value; }
        }

        public bool NoRoleIsDisplayed { get { return m_bNoRoleIsDisplayed; } }

        public void Init(string userFirstName, string userMiddleName, string userLastName, string userTitle,
            string groupName,
            string defaultRoleName, UserRoleType defaultRoleType,
            string secondaryRoleName, UserRoleType secondaryRoleType, string globalAssignToName, bool userCanSwitchRoles)
        {
            string[] parts = new string[] { userTitle, userFirstName, userMiddleName, userLastName };
            // Null or empty parts are dropped before joining. For example, title "Dr", first "X",
            // empty middle and last "Y" give "Dr X Y" with no double space.
            m_lblName.Text = string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrEmpty(p)));
            m_lblGroup.Text = groupName ?? "";
            defaultRoleRadioButton.Text = defaultRoleName ?? "";
            secondaryRoleRadioButton.Text = secondaryRoleName ?? "";
            // NoRoleIsDisplayed is true only when both roles are NoRole. Each radio button is
            // hidden on its own when its role is NoRole, while both share the enabled state from
            // userCanSwitchRoles.
            m_bNoRoleIsDisplayed = defaultRoleType == UserRoleType.NoRole && secondaryRoleType == UserRoleType.NoRole;
            defaultRoleRadioButton.Visible = defaultRoleType != UserRoleType.NoRole;
            secondaryRoleRadioButton.Visible = secondaryRoleType != UserRoleType.NoRole;
            defaultRoleRadioButton.Enabled = secondaryRoleRadioButton.Enabled = userCanSwitchRoles;
            GlobalAssignToName = globalAssignToName ?? "";
        }
    }
}
