/*
 * A top-most progress dialog with a message, a 0 to 100 bar and one button. Texts come from
 * language resources, or from the caller through the second constructor, and can later be changed
 * through Message and Title. Show and Hide set TopMost along with visibility, and TimerShow hides
 * the dialog again after a delay. Closing by the user only hides the form, so the same instance
 * can be shown again.
 */
using System;
using System.Windows.Forms;
using REPINFRA;
using REPUI;
using Infra;
using UPLib;
using System.Drawing;
using LNGM;



namespace REPEDIT
{
    public partial class SyncProgressBar : ReportingBaseDialog
    {
        public SyncProgressBar()
        {
            InitializeComponent();

            // progressBar1.Value throws outside this range, so Progress accepts only 0 to 100.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;

            // Localized strings replace the texts set by the designer.
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_TITLE");
            label1.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_PROGRESS_MESSAGE");
            button1.Text = LanguageSupport.Instance.GetGeneralString("IDS_HIDE");

            VisibleChanged += SyncProgressBar_VisibleChanged;
        }

        /// <summary>
        /// A progress dialog with its own title, message and button text, shown over owner. When
        /// bHideOnButtonClick is false the button only raises ButtonClick.
        /// </summary>
        public SyncProgressBar(String title, String message, String buttonText, bool bHideOnButtonClick, Form owner)
            : this()
        {
            Text = title;
            label1.Text = message;
            button1.Text = buttonText;
            // Runs after this(), so it overrides the field's initial true.
            m_bHideOnButtonClick = bHideOnButtonClick;
            if (owner != null)
            {
                Owner = owner;
            }
        }

        private bool m_bHideOnButtonClick = true;

        /// <summary>Raised when the dialog's button is clicked.</summary>
        public event EventHandler ButtonClick;

        public void EnableButton()
        {
            button1.Enabled = true;
        }

        public void DisableButton()
        {
            button1.Enabled = false;
        }

        void SyncProgressBar_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Positions the dialog relative to the mouse pointer and then raises it by 100
                // pixels.
                CenterForm(Control.MousePosition);
                Location = new System.Drawing.Point(Location.X, Location.Y - 100);
            }
        }

        #region UINotificationEventHandlersImplementation
        
        protected override void UIFactorChanged(float nFontSize, String sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);

            label1.Font = m_pMyAppearanceProperties.CurrFont;
            button1.Font = m_pMyAppearanceProperties.CurrFont;
        }

        #endregion
        
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// timeout is in milliseconds. The timer is created once and reused; it is started before
        /// the dialog is shown, and its tick hides the dialog.
        /// </summary>
        public void TimerShow(int timeout, String message, int progress)
        {
            if (m_timer == null)
            {
                m_timer = new System.Windows.Forms.Timer();
            }
            m_timer.Interval = timeout;
            m_timer.Tick += m_timer_Tick;
            m_timer.Start();
            Show(message, progress);
        }

        public void Show(String message, int progress)
        {
            Progress = progress ;
            Message = message;
            Show();
        }

        public void Show()
        {
            TopMost = true;
            base.Show();
        }

        public void Hide()
        {
            TopMost = false;
            base.Hide();
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribing and stopping make each TimerShow a single hide rather than a
                // repeating one.
                m_timer.Tick -= m_timer_Tick;
                m_timer.Stop();
                Hide();
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "m_timer_Tick error", ex);
            }
        }

        public String Message
        {
            set
            {
                this.label1.Text = value;
            }
        }

        public String Title
        {
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Hiding, when enabled, happens before subscribers run; ButtonClick is raised either way,
        /// and copying it to a local first means a handler removed between the null check and the
        /// call cannot cause a null call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (m_bHideOnButtonClick)
            {
                Hide();
            }
            EventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public int Progress
        {
            set
            {
                progressBar1.Value = value;
            }
        }

        public void Toggle()
        {
            if (!Visible)
            {
                Show();
                return;
            }

            Hide();
        }

        /// <summary>
        /// Only a user close is cancelled and turned into a hide; any other close reason lets the
        /// form close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
