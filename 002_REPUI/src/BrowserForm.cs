using System;
using System.Windows.Forms;

namespace REPUI
{
    /// <summary>
    /// The stand-alone window of the reports browser: one BrowserControl filling the form.
    /// Closing the window only hides it; FormHidden tells the Browser that the form was hidden.
    /// </summary>
    public class BrowserForm : Form
    {
        /// <summary>
        /// The browser control hosted by this form.
        /// </summary>
        public BrowserControl browserControl;

        /// <summary>
        /// Raised when the form becomes hidden.
        /// </summary>
        public event EventHandler FormHidden;

        private string m_UICFGPath = string.Empty;

        public BrowserForm()
        {
            this.Text = "Reports Browser";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new System.Drawing.Size(600, 500);
            this.browserControl = new BrowserControl();
            this.browserControl.Dock = DockStyle.Fill;
            // As in the editor's window: the control takes its fonts and grid row heights from the window's appearance.
            this.browserControl.SetAppearanceProperties(new Talredex.WND_AppearanceProperties(this));
            this.Controls.Add(this.browserControl);
        }

        /// <summary>
        /// The CFG path where the window position is kept.
        /// </summary>
        public string UICFGPath
        {
            get
            {
                return m_UICFGPath;
            }
            set
            {
                m_UICFGPath = value ?? string.Empty;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            if (m_UICFGPath.Length > 0)
            {
                Utils.LoadPosition(m_UICFGPath, this);
            }
            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The user closing the window hides it; the Browser keeps the form for the next Browse.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                if (m_UICFGPath.Length > 0 && IsHandleCreated)
                {
                    Utils.SavePosition(m_UICFGPath, this);
                }
                if (FormHidden != null)
                {
                    FormHidden(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Releases the form and its control.
        /// </summary>
        public void Uninitialize()
        {
            FormHidden = null;
            if (!IsDisposed)
            {
                Dispose();
            }
        }
    }
}
