/*
 * Topmost web window with no control box that shows a chat alert at the bottom right of the layout
 * area. It passes the page's "alertClosed" message on as the AlertClosed event.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Qualerex.Infra.LogMinfra.Replacement;
using Qualerex.Managed.Helpers;
using AWINLib;
using UILib;

namespace Talredex
{
    public class Wnd_ChatAlertControl : Wnd_WebControl
    {
        public event AlertClosedHandler AlertClosed;

        private IContainer components = null;

        public Wnd_ChatAlertControl()
            : this("")
        { }

        public Wnd_ChatAlertControl(string sURL)
            : base(sURL)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses Show rather than a modal loop, so the call returns at once. Topmost, the anchor
        /// reset and the bottom-right position are applied again on each call.
        /// </summary>
        public override void ShowDialog()
        {
            Log.Info(PackageID.WND, "Show dialog() entered");
            this.TopMost = true;
            AnchoredPosition = AnchorStyles.None;
            m_WndMultiMon.PositionWindowInEveryShow = false;
            SetFormPosition(UI_SpecialMonitors.UI_SPECIAL_MONITOR_LAYOUT, AWIN_ClippingType.AWIN_LAYOUT_AREA, UI_Position.UI_POSITION_BOTTOM_RIGHT);
            this.Show();
        }

        public override void PostMessageFromWeb(string eventType, string data)
        {
            Log.Info(PackageID.WND, "PostMessageFromWeb: event type = " + eventType + ", data = " + data);

            // Any other event type, or the absence of a subscriber, is ignored.
            if (eventType == "alertClosed" && this.AlertClosed != null)
            {
                this.AlertClosed();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes the minimize, maximize and control box buttons; the title is a single space.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Wnd_ChatAlertControl
            // 
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Text = " ";
            this.Size = new System.Drawing.Size(750, 250);
            this.Name = "Wnd_ChatAlertControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
