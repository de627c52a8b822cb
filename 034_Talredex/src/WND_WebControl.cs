using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AWINLib;
using UILib;
using UPLib;
using Qualerex.Infra;
using Basic.Wrappers;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Talredex
{
    /// <summary>
    /// This Control class is a general purpose control for opening a web browser control
    /// the control opens a browser control with a URL and display its content based on what
    /// the browser is navigating to.
    /// The web control can be opened as a dialog. positioning the dialog is possible via
    /// the ShowDialog() function.
    /// Supports Multi Monitor environment
    /// </summary>
    public class Wnd_WebControl : WND_BaseMultiMon
    {
        /// <summary>
        /// Copied into the web container when it is created; later changes go through SetURL.
        /// </summary>
        protected String m_sURL;
        private Wnd_WebCommunicationContentImpl m_WebContainer = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sURL">the URL to show inside the web control</param>
        public Wnd_WebControl(string sURL) : base(true)
        {
            m_sURL = sURL;
            InitializeComponent();
            Log.Info(PackageID.WND, "Web control create. URL = " + sURL);
            // Runs after InitializeComponent so the container is added to a form that already has
            // its size and event handlers.
            create_web_container();
        }

        /// <summary>
        /// An empty URL still creates the container and navigates it.
        /// </summary>
        public Wnd_WebControl() : this("")
        {

        }

        /// <summary>
        /// This function creates the web container for the web control and adds it
        /// to the control. fills the control. assigns event handling functions etc.
        /// </summary>
        /// <returns>if a new web container was created</returns>
        bool create_web_container()
        {
            bool bRes = false;
            if (m_WebContainer == null)
            {
                // The callback is bound to the virtual PostMessageFromWeb, so subclasses receive
                // page messages by overriding it.
                m_WebContainer = new Wnd_WebCommunicationContentImpl(m_sURL, new PostMessageCallBack(PostMessageFromWeb), true);
                // Fill docking makes the page follow the form size, including resizes from
                // UIFactorChanged.
                m_WebContainer.Dock = DockStyle.Fill;
                m_WebContainer.WndMessage +=
                   new EventHandler(OnMessage);

                Controls.Add(m_WebContainer);

                bRes = true;
            }
            return bRes;
        }

        public void SetURL(string sUrl)
        {
            Log.Info(PackageID.WND, "SetURL: URL = " + sUrl);
            m_sURL = sUrl;
            // Assumes the container exists, which the constructor always guarantees.
            m_WebContainer.SetURL(m_sURL);
        }

        public virtual IntPtr GetWindowHandle()
        {
            return this.Handle;
        }

        protected override void UIFactorChanged(float nFontSize, String sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            // Scales by the ratio of the new factor to the old, for example 1.5 / 1.0 gives 1.5; a
            // zero old factor would give an infinite or undefined ratio.
            this.ResizeByFactor(nFactor / nOldFactor);
        }

        private void OnMessage(object sender, EventArgs e)
        {
        }

        public virtual void PostMessageFromWeb(string eventType, string data)
        {
            Log.Info(PackageID.WND, "PostMessageFromWeb: event type = " + eventType + ", data = " + data);
        }

        public virtual void ShowDialog(int x, int y)
        {
            Log.Info(PackageID.WND, "Show dialog: x = " + x.ToString() + ", y = " + y.ToString());
            this.Location = new System.Drawing.Point(x, y);
            this.AnchoredPosition = AnchorStyles.None;

            // Positioning is turned off for every later show, so an explicit location is not reset
            // the next time the window opens.
            m_WndMultiMon.Location = new Point(x, y);
            m_WndMultiMon.PositionWindowInEveryShow = false;
            // The main monitor, clipping and top-right anchor are applied after the location is
            // stored, so the final position depends on this call.
            SetFormPosition(UI_SpecialMonitors.UI_SPECIAL_MONITOR_PRIMARY, AWIN_ClippingType.AWIN_WHOLE_SCREEN, UI_Position.UI_POSITION_TOP_RIGHT);

            this.Show();
            this.BringToFront();
        }

        public virtual void ShowDialog()
        {
            Log.Info(PackageID.WND, "Show dialog() entered");
            // Unlike the overload taking coordinates, this keeps the last position that was set.
            this.Show();
            this.BringToFront();
        }

        public virtual void HideDialog()
        {
            Log.Info(PackageID.WND, "Hide dialog");
            this.Hide();
        }

        private void On_Form_Shown(object sender, System.EventArgs e)
        {
            Log.Info(PackageID.WND, "On_Form_Shown entered");
            this.BringToFront();
        }

        
        protected virtual void On_Form_Closing(object sender, FormClosingEventArgs e)
        {
            Log.Info(PackageID.WND, "enter On_Form_Closing event.");
            // A close started by the user only hides the form so the page and its state are kept;
            // other close reasons, such as shutdown, still close it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Log.Info(PackageID.WND, "On_Form_Closing event: CloseReason = UserClosing, form closing will be canceled, form will be hide.");
                e.Cancel = true;
                // Uses the virtual HideDialog so subclasses also run their own hide steps, such as
                // telling the page.
                HideDialog();
            }
            Log.Info(PackageID.WND, "exit On_Form_Closing event.");
        }

        /// <summary>
        /// Send a message to the web container
        /// </summary>
        /// <param name="msgType">message type we want to send</param>
        /// <param name="msgData">contained message for the send</param>
        /// <param name="scriptType">script type</param>
        /// <param name="bInvokeImmediately">whether to invoke the script immediately, default is false</param>
        public void SendMsgToWebContainer(String msgType, String msgData, String scriptType = "externalMessage", bool bInvokeImmediately = false)
        {
            Log.Info(PackageID.WND, "SendMsgToWebContainer. msgType = " + msgType + ", msgData = " + msgData + ", scriptType = " + scriptType + ", bInvokeImmediately = " + bInvokeImmediately.ToString());
            m_WebContainer.SendMsgToWebBrowser(msgType, msgData, scriptType, bInvokeImmediately);
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Wnd_WebControl
            // 
            this.FormClosing += new FormClosingEventHandler(this.On_Form_Closing);
            this.Shown += new EventHandler(this.On_Form_Shown);
            //
            // Wnd_WebControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Size = new System.Drawing.Size(368, 459);
            this.ShowInTaskbar = false;
            this.Name = "Wnd_WebControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
