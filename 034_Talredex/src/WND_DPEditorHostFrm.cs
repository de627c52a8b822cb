/*
 * Hosts an embedded browser in a window centred on the monitor under the mouse cursor, and passes
 * messages that the page posts on to subscribers as DPEEventArgs. Call SetURL before the form
 * loads, because Load navigates to the stored url and only then registers the post-message
 * callback. A "save" message raises WebMessageRecieved and then closes the form. An "unlock"
 * message raises it with lock details and leaves the form open. Closing the form hides and
 * disposes the browser control.
 */
namespace Talredex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Qualerex.Infra.Log;
    using Basic.Wrappers;
    using FullViewer.Logging.Abstractions;
    using FullViewer.Logging.Implementations;
    public class WND_DPEditorHostFrm : Form
    {
        public event DPEEventHandler WebMessageRecieved;

        public delegate void DPEEventHandler(DPEEventArgs dea);
        private string url;
        private object proxy;
        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private IBrowserComponent browserComponent;

        public WND_DPEditorHostFrm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;

            Screen scr = Screen.FromPoint(Cursor.Position);
            int scrMonitorWidth = scr.Bounds.Width;

            if (this.Size.Width > scrMonitorWidth)
            {
                this.Size = new Size(scrMonitorWidth, this.Size.Height);
            }

            // Only the width is clamped to the monitor, so a tall form can still run off screen.
            // For example, on a monitor with left 0 and width 1920, a form 1495 wide gets x = 0 +
            // (1920 - 1495) / 2 = 212, because integer division drops the half.
            this.Location = new Point(scr.Bounds.Left + (scr.Bounds.Width - this.Size.Width) / 2, scr.Bounds.Top + (scr.Bounds.Height - this.Size.Height) / 2);
        }

        public void SetURL(string url)
        {
            this.url = url;
        }

        public void SetProxy(object proxy)
        {
            this.proxy = proxy;
        }

        private void WND_DPEditorHostFrm_Load(object sender, EventArgs e)
        {
            LoadURL(url);
            browserComponent.RegisterPostmessageCallback(WebView_WebMessageReceived);
        }

        private void WebView_WebMessageReceived(string eventType, string data)
        {
            if (this.WebMessageRecieved != null)
            {
                DPEEventArgs dea = new DPEEventArgs();
                // The payload is split on '#'. "save#true" sets bDpChanged, and any other second
                // field clears it. "unlock#abc#3" gives lockUID "abc" and lockLevel 3.
                string[] arr = data.Split('#');
                if (arr.Length > 0)
                {
                    if (arr[0] == "save")
                    {
                        dea.bDpChanged = arr[1] == "true";
                        dea.bIsSave = true;
                        WebMessageRecieved(dea);
                        // The form closes only after the handler returns. With no subscriber the
                        // message is dropped and the form stays open.
                        Close();
                    }
                    else if (arr[0] == "unlock")
                    {
                        dea.bIsSave = false;
                        dea.lockUID = arr[1];
                        dea.lockLevel = int.Parse(arr[2]);
                        WebMessageRecieved(dea);
                    }
                }
            }
        }

        private void LoadURL(string url)
        {
            this.browserComponent.Navigate(url);
        }

        private void WND_DPEditorHostFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.browserComponent.Control.Visible = false;
            this.browserComponent.Control.Dispose();

        }

        /// <summary>
        /// Dispose WND_DPEditorHostFrm
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Method for initialize the components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_DPEditorHostFrm));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            var forceWebType = ForceWebType.WEBVIEW2;
            this.browserComponent = BrowserComponentCreator.Create( new LoggerInfra( PkgID.WND), forceWebType);

            this.browserComponent.SetColorsToWebControl(WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "background_color"), WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor"));

            var webControl = this.browserComponent.Control;
            this.SuspendLayout();

            webControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));

            webControl.Location = new System.Drawing.Point(0, 0);
            webControl.Name = "webView";
            webControl.Size = new System.Drawing.Size(1481, 835);
            webControl.TabIndex = 0;

            this.browserComponent.Navigate("about:blank");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1479, 835);
            this.Controls.Add(webControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WND_DPEditorHostFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WND_DPEditorHostFrm_FormClosing);
            this.Load += new System.EventHandler(this.WND_DPEditorHostFrm_Load);
            this.ResumeLayout(false);
        }

    }
    /// <summary>
    /// bIsSave tells a save apart from an unlock. After a save, lockUID is empty and lockLevel is
    /// 0.
    /// </summary>
    public class DPEEventArgs : EventArgs
    {
        public bool bDpChanged;
        public string lockUID = "";
        public int lockLevel;
        public bool bIsSave;

    }
}
