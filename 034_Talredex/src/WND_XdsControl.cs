using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AWINLib;
using UILib;
using UPLib;
using LNGM;
using Qualerex.Infra;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Talredex
{
    /// <summary>
    /// XDS control is the component that displays, selects and retrieves the XDS files from the XDS
    /// and merges them into our studies list. the component itself is a physical control and opens
    /// via the web control in a dialog fashion.
    /// XDS control should be used via the WND layer and not directly via the web control,
    /// for some additional support it has, like Close() function.
    /// </summary>
    public   class Wnd_XdsControl : Wnd_WebControl
    {
        /// <summary>
        /// Whether the dialog is logically open. It stays true while LockXds hides the window, so
        /// UnlockXds can show it again.
        /// </summary>
        private bool   m_bIsShown; 
        private System.ComponentModel.IContainer components = null;

        public event HandleSelectionHandler HandleSelection;
        public event HandleCloseEventHandler HandleCloseEvent;

        /// <param name="sURL">the URL to be shown initially</param>
        public Wnd_XdsControl(String sURL) : base(sURL)
        {
            Log.Info(PackageID.WND, "Xds control created");

            InitializeComponent();

            this.Text = LanguageSupport.Instance.GetString("xds_control_title");

            m_bIsShown = false;
        }

        /// <summary>
        /// hide XDS dialog
        /// </summary>
        public override void HideDialog()
        {
            Log.Info(PackageID.WND, "Hide dialog");
            base.HideDialog();
            // The page is told after the form is hidden, so it always gets a visibility update,
            // even when the form was already hidden.
            InformXdsVisibility(false);
        }

        public override void ShowDialog(int x, int y)
        {
            Log.Info(PackageID.WND, "Show dialog: x = " + x.ToString() + ", y = " + y.ToString());
            base.ShowDialog(x, y);
            InformXdsVisibility(true);
        }

        /// <summary>
        /// Show the XDS dialog
        /// </summary>
        public override void ShowDialog()
        {
            Log.Info(PackageID.WND, "Show dialog() entered");
            base.ShowDialog();
            InformXdsVisibility(true);
        }

        /// <summary>
        /// This function can be used to show or hide the control.
        /// </summary>
        /// <param name="x">location at x</param>
        /// <param name="y">location at y</param>
        public void ShowOrHideDialog(int x, int y)
        {
            Log.Info(PackageID.WND, "ShowOrHideDialog() entered");
            // Set from the visibility before the toggle, so it matches the state after the toggle.
            m_bIsShown = !this.Visible;
            if (this.Visible)
                HideDialog();
            else
                ShowDialog(x, y);
        }

        /// <summary>
        /// Lose focus event. send to web that it is hiding
        /// </summary>
        private void On_Deactivate(object sender, System.EventArgs e)
        {
            Log.Info(PackageID.WND, "On_Deactivate() entered");
            // Losing focus is reported as hidden even though the window stays on screen.
            InformXdsVisibility(false);
        }

        /// <summary>
        /// on gaining focus. send to the web that it is visible
        /// </summary>
        private void On_Activate(object sender, System.EventArgs e)
        {
            Log.Info(PackageID.WND, "On_Activate() entered");
            InformXdsVisibility(true);
        }

        /// <summary>
        /// update the web that the form visibility changed
        /// </summary>
        /// <param name="bVisibility">form visibility value</param>
        public void InformXdsVisibility(bool bVisibility)
        {
            string s = (bVisibility == true) ? "true" : "false";
            Log.Info(PackageID.WND, "InformXdsVisibility: visibility = " + s);
            // The page receives the lowercase strings "true" or "false".
            SendMsgToWebContainer("XdsVisibility", s);
        }

        /// <summary>
        /// Closing event. send to web also
        /// </summary>
        protected override void On_Form_Closing(object sender, FormClosingEventArgs e)
        {
            base.On_Form_Closing(sender, e);
            // After the base handler, which may have cancelled the close and hidden the form; a
            // user close is treated as closing the dialog in the logical sense too.
            m_bIsShown = false;
        }

        /// <summary>
        /// This function locks the Xds, removing it from the screen
        /// </summary>
        public void LockXds()
        {
            // HideDialog leaves m_bIsShown unchanged, so a later UnlockXds shows the dialog again.
            if (m_bIsShown)
            {
                HideDialog();
            }
        }

        /// <summary>
        /// This function unlocks the Xds, if it is logically opened, this function shows it (again).
        /// </summary>
        public void UnlockXds()
        {
            if (m_bIsShown)
            {
                ShowDialog();
            }
        }
        /// <summary>
        /// This function handles messages that came from the web browser.
        /// </summary>
        /// <param name="eventType">The event type received</param>
        /// <param name="data">any data that came with the event</param>

        public override void PostMessageFromWeb(string eventType, string data)
        {
            // The whole payload comes in eventType; data is only logged.
            Log.Info(PackageID.WND, "PostMessageFromWeb: event type = " + eventType + ", data = " + data);

            // Parsed by plain text search, not as JSON. Each field's value is the text between the
            // key and the next "]".
            if (eventType.Contains("nodesSearchClosed"))
            {
                // have some data, get it and pass it to the app layer
                if (eventType.Contains("\"ok\":true"))
                {
                    try
                    {
                        // Used as a start index. When it is -1, IndexOf with that start throws
                        // after the close handler has run, and the catch swallows the error.
                        int docIdNameIndex = eventType.IndexOf("\"document_id\"");

                        if (docIdNameIndex == -1)
                        {
                            if (HandleCloseEvent != null)
                                HandleCloseEvent();
                        }

                        int docIdEndIndex = eventType.IndexOf("]", docIdNameIndex);

                        // The offset is the quoted key length plus three characters of separator:
                        // "document_id" is 13 characters and 13 + 3 = 16. The length leaves out
                        // one more character before "]".
                        string docId = eventType.Substring(docIdNameIndex + 16, docIdEndIndex - docIdNameIndex - 17);

                        int repNameIndex = eventType.IndexOf("\"document_repositoryid\"");
                        int repEndIndex = eventType.IndexOf("]", repNameIndex);
                        string repId = eventType.Substring(repNameIndex + 26, repEndIndex - repNameIndex - 27);

                        int commNameIndex = eventType.IndexOf("\"document_homecommunityid\""); // home community id
                        int commEndIndex = eventType.IndexOf("]", commNameIndex);

                        string communityId = eventType.Substring(commNameIndex + 29, commEndIndex - commNameIndex - 30);

                        int regNameIndex = eventType.IndexOf("\"document_registryid\""); //registry id
                        int regEndIndex = eventType.IndexOf("]", regNameIndex);

                        string regId = eventType.Substring(regNameIndex + 24, regEndIndex - regNameIndex - 25);

                        int mimeIndex = eventType.IndexOf("\"document_mimetype\"");
                        int mimeEndIndex = eventType.IndexOf("]", mimeIndex);

                        string mimeType = eventType.Substring(mimeIndex + 22, mimeEndIndex - mimeIndex - 23);

                        // Raised only when all five fields parsed without an exception.
                        if (HandleSelection != null)
                            HandleSelection(docId, repId, communityId, regId, mimeType);
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is logged only, and neither selection nor close is
                        // raised.
                        Log.Info(PackageID.WND, "PostMessageFromWeb: exception occurred: " + ex.Message);
                    }
                }
                else
                {
                    // A close without a successful selection.
                    if (HandleCloseEvent != null)
                        HandleCloseEvent();
                }
            }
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
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Wnd_XdsControl
            // 
            this.Deactivate += new System.EventHandler(this.On_Deactivate);
            this.Activated += new System.EventHandler(this.On_Activate);           
            //
            // Wnd_XdsControl
            //
            this.MaximizeBox               = false;
            this.MinimizeBox               = false;
            this.ShowInTaskbar             = false;
            this.Size                      = new System.Drawing.Size(900, 700);
            Rectangle workingArea          = Screen.GetWorkingArea(this);
            this.Location                  = new System.Drawing.Point(workingArea.Right - Size.Width, workingArea.Bottom - Size.Height);
            this.Name                      = "Wnd_XdsControl";
            this.Text                      = "Xds Control";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
