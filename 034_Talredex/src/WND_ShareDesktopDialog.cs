/*
 * A session-sharing dialog shows the local session number, lets the user toggle sharing, and takes
 * another session's number to join, reporting each action through its three events. The
 * constructor loads the localized strings. On Load, InitUI derives the panel colors from the form
 * background and picks the explanation text from AnotherShareInProgress. On Shown, the number font
 * is enlarged and UpdateUI copies HeaderText, SessionNumber and the checkbox captions into the
 * controls. Because InitUI runs on Load, AnotherShareInProgress must be set before the dialog is
 * first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevComponents.DotNetBar;
using LNGM;
using UPLib;

namespace Talredex
{
    public partial class WND_ShareDesktopDialog : WND_BaseForm, WND_IShareSessionFrmBase
    {
        private string strExplanationNew;
        private string strExplanationWhileInProgress;

        public WND_ShareDesktopDialog()
        {
            // SessionNumber gets a value before anything else, so the Length check in UpdateUI
            // does not hit a null; the designer label starts with the same placeholder.
            this.SessionNumber = "XXX-XXX";
            InitializeComponent();
            initialize_strings();
            this.Text = LanguageSupport.Instance.GetString("scn_share_session_text");
        }

        private void initialize_strings()
        {
            this.HeaderText = LanguageSupport.Instance.GetString("share_session_dialog_session_number_label");
            this.CheckBoxText = LanguageSupport.Instance.GetString("share_session_dialog_share_session_button");
            // The checked caption equals the unchecked one, so toggling changes only the
            // foreground color of the button-style checkbox.
            this.CheckBoxTextChecked = CheckBoxText;
            // The localized template receives Environment.NewLine as argument {0}, which lets the
            // explanation span several lines.
            this.strExplanationNew = String.Format(LanguageSupport.Instance.GetString("share_session_dialog_heading"), Environment.NewLine);

            this.strExplanationWhileInProgress = String.Format(LanguageSupport.Instance.GetString("share_session_dialog_heading_in_progress"), Environment.NewLine);
            btnJoinAnotherSession.Text = LanguageSupport.Instance.GetString("share_session_dialog_join_session_button");
            lbJoinAnotherSessionHeader.Text = LanguageSupport.Instance.GetString("share_session_dialog_join_session_label");
            btnClose.Text = LanguageSupport.Instance.GetGeneralString("IDS_CLOSE");
        }
        public string HeaderText { get; set; }

        public string SessionNumber { get; set; }

        public string CheckBoxText { get; set; }
        public string CheckBoxTextChecked { get; set; }
        public bool AnotherShareInProgress { get; set; }

        public bool IsChecked
        {
            get => this.chkShareMySession.Checked;
            set => this.chkShareMySession.Checked = value;
        }

        private void WND_ShareDesktopDialog_Shown(object sender, EventArgs e)
        {
            // The number is drawn at twice the heading's point size, so a 12pt heading gives a
            // 24pt number.
            this.lblSessionNumber.Font = new Font(lblSessionNumber.Font.FontFamily, lblYourSessionNumberHeading.Font.SizeInPoints * 2);
            this.UpdateUI();
        }

        /// <summary>
        /// Set's the form's fields to the arrtibutes.
        /// </summary>
        public void UpdateUI()
        {
            // HeaderText and SessionNumber must not be null here, and an empty value leaves the
            // label's current text in place.
            if (this.HeaderText.Length > 0)
            {
                this.lblYourSessionNumberHeading.Text = this.HeaderText;
            }

            if (this.SessionNumber.Length > 0)
            {
                this.lblSessionNumber.Text = this.SessionNumber;
            }
            this.set_checkbox_text();
        }

        /// <summary>
        /// Close the dialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps the same form instance, with its checkbox state,
            // available to be shown again.
            this.Hide();
        }

        protected override void InitUI()
        {
            base.InitUI();
            Color ForeColor= WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            Color bg = this.BackColor;
            // The lighter and darker shades shift each channel by 30 and clamp it to 0..255, so a
            // background of RGB(240,240,240) gives (255,255,255) and (210,210,210).
            Color bg_increased = Color.FromArgb(bg.A, Math.Min(bg.R + 30, 255), Math.Min(bg.G + 30, 255), Math.Min(bg.B + 30, 255));
            Color bg_decreased = Color.FromArgb(bg.A, Math.Max(bg.R - 30, 0), Math.Max(bg.G - 30, 0), Math.Max(bg.B - 30, 0));
            this.pnlTop.BackColor = bg_decreased;
            this.pnlMySession.BackColor = bg_increased;
            this.pnlOtherSession.BackColor = bg_increased;
            this.btnJoinAnotherSession.BackColor = this.BackColor;
            this.chkShareMySession.BackColor = this.BackColor;
            this.btnClose.BackColor = bg_increased;

            this.pnlTop.ForeColor = ForeColor;
            this.pnlMySession.ForeColor = ForeColor;
            this.pnlOtherSession.ForeColor = ForeColor;

            // A width cap with height 0 makes the autosized label wrap at the form width while it
            // still grows downward.
            this.lblExplanationText.MaximumSize = new Size(this.Size.Width, 0);
            // Sharing cannot be toggled while another share is in progress.
            this.chkShareMySession.Enabled = !this.AnotherShareInProgress;
            this.lblExplanationText.Text = this.AnotherShareInProgress ? this.strExplanationWhileInProgress : this.strExplanationNew;
        }

        private void WND_ShareDesktopDialog_Load(object sender, EventArgs e)
        {
            this.InitUI();
        }
        private void set_checkbox_text()
        {
            // A null or empty caption leaves the current text and color unchanged.
            if (this.chkShareMySession.Checked)
            { 
                if (this.CheckBoxTextChecked != null && this.CheckBoxTextChecked.Length > 0)
                {
                    this.chkShareMySession.Text = this.CheckBoxTextChecked;
                    this.chkShareMySession.ForeColor = Color.Black;
                }
            }
            else
            { 
                if (this.CheckBoxText != null && this.CheckBoxText.Length > 0)
                {
                    this.chkShareMySession.Text = this.CheckBoxText;
                    this.chkShareMySession.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
                }
            }
        }

        private void chkShareMySession_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on every change of Checked, including one made through IsChecked
            // from code, so setting IsChecked also raises OnStartSharing or OnStopSharing.
            this.set_checkbox_text();
            if (this.chkShareMySession.Checked)
            {
                if (this.OnStartSharing != null){ this.OnStartSharing(); }
            }
            else
            { 
                if (this.OnStopSharing != null) { this.OnStopSharing(); }
            }
        }

        public event BaseEventHandler OnStartSharing;

        public event BaseEventHandler OnStopSharing;

        public event ExternalSessionEventHandler OnConnectToExternalSession;

        private void btnJoinAnotherSession_Click(object sender, EventArgs e)
        {
            if( OnConnectToExternalSession != null)
            {
                // The mask's literal dash is stripped, so an entry of 123-456 is passed on as
                // 123456.
                this.OnConnectToExternalSession(this.txtOtherSessionNumber.Text.Replace("-",""));
            }
        }
    }
}
