/*
 * Runs a "sign as" dialog in which a second user logs in and picks the workflow transition under
 * which the current report is signed. The constructor fills in the user name from the session's
 * assign-to lists and reads the remote server and OK-button settings from configuration. Pressing
 * OK, or Enter in either text box, runs validate_parameters: it opens a secondary session through
 * the SECMB manager, resolves that user's configuration, starts the workflow with it and asks
 * initialize_transition_buttons which transitions are allowed. okButton_Click turns the outcome
 * into closing, an error, or showing the transition buttons. Callers read ConfigurationName and
 * TransitionID after an OK result. Any other close releases the secondary session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using CFGLib;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;
using Infra;
using LNGM;
using REPCORE;
using UILib;
using UPLib;
using WLLib;
using Workflow;
using Talredex;
using WNDM;

namespace REPEDIT
{
    public class SignAsDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Context supplied by the caller. It provides the assign-to lists, and when cast to
        /// WL_IContext it is the context passed to every ReleaseSecondarySECMB call and the source
        /// of the ID used in transition checks.
        /// </summary>
        private WL_ISessionContext m_SessionContext;
        /// <summary>
        /// Server name, port and client IP are read once in the constructor and passed unchanged to
        /// InitializeSecondarySECMB on every validation attempt.
        /// </summary>
        private string m_sServerName;
        private int m_iServerPort;
        private string m_sClientIP;
        /// <summary>
        /// Reset at the start of each validation, then set to a path under "configurations".
        /// Callers should trust it only after an OK result.
        /// </summary>
        private string m_sConfigurationName;
        /// <summary>
        /// Stays UNKNOWN_TRNS until validation picks the single available transition or a
        /// transition button is clicked.
        /// </summary>
        private TransitionID m_TransitionID;
        /// <summary>
        /// Rebuilt from scratch by each initialize_transition_buttons call and null until the first
        /// time the workflow configuration starts. Its order follows the order in which the buttons
        /// are checked.
        /// </summary>
        private List<TransitionID> m_VisiableTransitions;
        /// <summary>
        /// Shared image list for the current resolution, assigned to all transition buttons by
        /// update_transitions_icons.
        /// </summary>
        private ImageList m_largeImageList;
        /// <summary>
        /// Icon name from configuration; when empty, update_ok_button_icon sets no image. The
        /// margin is subtracted from the button height to size the icon.
        /// </summary>
        private string m_okButtonIcon;
        private int m_okButtonIconMargin;

        /// <summary>
        /// Outcome of validate_parameters. okButton_Click maps each value to a dialog behaviour.
        /// </summary>
        private enum UserValidationErrorCode
        {
            InvalidUserNameOrPassword,
            CancelOperation,
            FailToInitializeConfiguration,
            NoTransitions,
            Validated,
            ValidatedSelectTransition
        }

        /// <summary>
        /// Owns the secondary session. This dialog opens it and releases it on every failure path
        /// and on any close without an OK result.
        /// </summary>
        private SECMBManager m_SECMBManager;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label transitionsLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private DevExpress.XtraEditors.SimpleButton btnSign;
        private DevComponents.DotNetBar.SuperTooltip m_userControlSuperTooltip;
        private DevExpress.XtraEditors.SimpleButton btnPreliminarySign;
        private DevExpress.XtraEditors.SimpleButton btnWetRead;
        private DevExpress.XtraEditors.SimpleButton btnApprove;
        private DevExpress.XtraEditors.SimpleButton btnCorrect;
        private DevExpress.XtraEditors.SimpleButton btnTranscribe;
        private DevExpress.XtraEditors.SimpleButton btnReturn;
        private DevExpress.XtraEditors.SimpleButton btnReviewed;
        private DevExpress.XtraEditors.SimpleButton btnDoneCorrect;
        private DevExpress.XtraEditors.SimpleButton btnDoneTranscribe;
        private System.Windows.Forms.FlowLayoutPanel transitionsFlowLayoutPanel;

        /// <summary>
        /// Holds whatever validate_parameters last computed. A failed login leaves it empty, but a
        /// failed workflow start leaves the name in place.
        /// </summary>
        public string ConfigurationName
        {
            get { return m_sConfigurationName; }
        }

        /// <summary>
        /// Read by the caller after DialogResult.OK to learn which transition was chosen.
        /// </summary>
        public TransitionID TransitionID
        {
            get { return m_TransitionID; }
        }

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because every later line touches controls it creates.
        /// If a configuration read throws, the exception leaves the constructor, but the finally
        /// block still resumes layout.
        /// </summary>
        public SignAsDialog(Form owner, WL_ISessionContext context, SECMBManager secmbManager) : base(owner)
        {
            m_sServerName = string.Empty;
            m_sClientIP = string.Empty;
            m_sConfigurationName = string.Empty;
            m_TransitionID = TransitionID.UNKNOWN_TRNS;
            m_okButtonIcon = string.Empty;

            // Layout is suspended so that the many text, visibility and image changes below are
            // laid out once, in the finally block.
            SuspendLayout();
            try
            {
                InitializeComponent();
                Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_TITLE");
                userNameLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_USER_NAME");
                passwordLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_PASSWORD");
                errorLabel.Text = string.Empty;
                transitionsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_SELECT_TRANSITION");
                // The transition choice stays hidden until validation finds more than one
                // transition.
                transitionsLabel.Visible = false;
                transitionsFlowLayoutPanel.Visible = false;
                // Icons are loaded first at an undefined resolution; UIFactorChanged reloads them
                // once the real resolution is known.
                update_transitions_icons(MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED);

                okButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
                cancelButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");

                m_SessionContext = context;
                // The study-specific list wins. The general list is used only when the study list
                // is null or empty. If both are empty the box stays blank and OnShown focuses it
                // instead of the password.
                string sGroupDistribute = m_SessionContext.StudySpecificAssignToList;
                if (string.IsNullOrEmpty(sGroupDistribute))
                {
                    sGroupDistribute = m_SessionContext.GeneralAssignToList;
                }

                if (!string.IsNullOrEmpty(sGroupDistribute))
                {
                    UP_UMWrapper umWrapper = new UP_UMWrapperClass();
                    // Turns the assign-to entry into the local user name that is shown as the
                    // default login.
                    userNameTextBox.Text = umWrapper.get_Grid2LocalUserName(sGroupDistribute);
                }
                else
                {
                    userNameTextBox.Text = string.Empty;
                }

                // Both boxes share one behaviour: any key clears the error text, and Enter submits
                // like the OK button.
                userNameTextBox.KeyDown += userNameTextBox_KeyDown;
                passwordTextBox.KeyDown += passwordTextBox_KeyDown;

                IsBringDesktopToFront = true;

                m_SECMBManager = secmbManager;

                CFG_CFG cfg = new CFG_CFGClass();
                string imaginetRoot = new UP_UtilsImpClass().GetImaginetRoot();
                cfg.set_Properties("ImaginetRoot", imaginetRoot);
                m_sServerName = cfg.get_Properties("IMAGINET_REMOTE_SERVER_NAME");
                // A null setting converts to 0, and non-numeric text throws a FormatException out
                // of the constructor.
                m_iServerPort = Convert.ToInt32(cfg.get_Properties("IMAGINET_REMOTE_SERVER_PORT"));
                m_sClientIP = "127.0.0.1";

                // The configured text replaces the localized OK caption only when it is non-empty.
                string sDefaultOkButtonText = cfg.get_DefaultValue("imaginet\\system\\applications\\mediprime\\reports\\editor\\sign_as_ok_button_text", string.Empty);
                if (!string.IsNullOrEmpty(sDefaultOkButtonText))
                {
                    okButton.Text = sDefaultOkButtonText;
                }

                m_okButtonIcon = cfg.get_DefaultValue("imaginet\\system\\applications\\mediprime\\reports\\editor\\sign_as_ok_button_icon", string.Empty);
                // The margin defaults to 10 pixels when the setting is absent.
                m_okButtonIconMargin = cfg.get_DefaultIntValue("imaginet\\system\\applications\\mediprime\\reports\\editor\\sign_as_ok_button_icon_margin", 10);
                // Called only after the margin is read, because the icon size depends on it.
                update_ok_button_icon(MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED);
            }
            finally
            {
                ResumeLayout();
            }
        }
        #endregion Constructor

        /// <summary>
        /// Loads the configured icon for the given resolution and draws it on the OK button, scaled
        /// to the button height. It does nothing when no icon name is configured. Failures are only
        /// logged, so the button keeps whatever image it had.
        /// </summary>
        private void update_ok_button_icon(MONITOR_RESOLUTION resolution)
        {
            Log.Debug(PackageID.REPEDIT, "update_ok_button_icon() - entered");

            if (!string.IsNullOrEmpty(m_okButtonIcon))
            {
                Log.Debug(PackageID.REPEDIT, "update_ok_button_icon() - will use icon name "+ m_okButtonIcon);
                Image imageSelectedIcon = Wnd_UiServices.Instance.GetLargeImage((int)resolution, m_okButtonIcon);
                if (imageSelectedIcon != null)
                {
                    try
                    {
                        // The icon is scaled to a square of height minus margin. For example, a
                        // 23-pixel button with margin 10 gives a 13x13 image. A margin at or above
                        // the height gives a non-positive size; the Bitmap constructor then
                        // throws, and the catch below logs it.
                        okButton.Image = new Bitmap(imageSelectedIcon, new Size(okButton.Height - m_okButtonIconMargin, okButton.Height - m_okButtonIconMargin));
                    }
                    catch (Exception exc)
                    {
                        Log.Error(PackageID.REPEDIT, "update_ok_button_icon() - fail to set selected icon image ontop ok button.", exc);
                    }
                }
                else
                {
                    Log.Error(PackageID.REPEDIT, "update_ok_button_icon() - fail to get selected icon image.");
                }
            }

            Log.Debug(PackageID.REPEDIT, "update_ok_button_icon() - complete");
        }

        /// <summary>
        /// Fetches the large image list for the resolution and gives each of the ten transition
        /// buttons its index, found by file name. One exception stops the rest of the assignments
        /// and is only logged.
        /// </summary>
        private void update_transitions_icons(MONITOR_RESOLUTION resolution)
        {
            Log.Debug(PackageID.REPEDIT, "update_transitions_icons() - entered");

            try
            {
                m_largeImageList = Wnd_UiServices.Instance.GetLargeImageList(resolution);

                btnSign.ImageList = m_largeImageList;
                btnSign.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.sign.png");

                btnPreliminarySign.ImageList = m_largeImageList;
                btnPreliminarySign.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.preliminary.sign.png");

                btnWetRead.ImageList = m_largeImageList;
                btnWetRead.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.wet.read.png");

                btnApprove.ImageList = m_largeImageList;
                btnApprove.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.approve.png");

                btnCorrect.ImageList = m_largeImageList;
                btnCorrect.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.correct.png");

                btnTranscribe.ImageList = m_largeImageList;
                btnTranscribe.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.transcribe.png");

                btnReturn.ImageList = m_largeImageList;
                btnReturn.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.return.png");
             
                btnReviewed.ImageList = m_largeImageList;
                btnReviewed.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.reviewed.png");

                btnDoneCorrect.ImageList = m_largeImageList;
                btnDoneCorrect.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.done.correct.png");

                btnDoneTranscribe.ImageList = m_largeImageList;
                btnDoneTranscribe.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(resolution, "scn.done.transcribe.png");
            }
            catch (Exception exc)
            {
                Log.Error(PackageID.REPEDIT, "update_transitions_icons() - failed to set transition buttons icon.", exc);
            }
            
            Log.Debug(PackageID.REPEDIT, "update_transitions_icons() - complete");
        }


        /// <summary>
        /// Opens the link clicked inside a tooltip's markup.
        /// </summary>
        protected void SuperTooltipMarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            Wnd_UiServices.Instance.OpenUrl(e.HRef);
        }

        /// <summary>
        /// Runs before every tooltip appears and sizes it. With no body or footer text, only the
        /// header is shown, sized to its measured text. Otherwise the global super-tooltip setting
        /// decides: when it is on, a fixed 228x24 minimum and 245 maximum width apply; when it is
        /// off, the tooltip shrinks to the header. Each setting is written to both the component
        /// and its control so they agree.
        /// </summary>
        private void SuperTooltipBeforeDisplay(object sender, SuperTooltipEventArgs e)
        {
            string headerText = e.TooltipInfo.BodyText;
            string footerText = e.TooltipInfo.FooterText;
            SuperTooltipControl tte = m_userControlSuperTooltip.SuperTooltipControl;
            if ((headerText == null || headerText.Equals("")) &&
                (footerText == null || footerText.Equals("")))
            {
                m_userControlSuperTooltip.ShowTooltipDescription = false;
                tte.ShowTooltipDescription = false;
                // Header-only tooltips are sized to the text so that no empty description area is
                // drawn.
                Size sz = GetHeaderSizeAccordingToText(e.TooltipInfo);
                m_userControlSuperTooltip.MinimumTooltipSize = sz;
                tte.MinimumTooltipSize = sz;
            }
            else
            {
                bool bShowTooltips = WNDM_ContainersRegistry.GetInstance().GetShowSuperTooltips();
                m_userControlSuperTooltip.ShowTooltipDescription = bShowTooltips;
                tte.ShowTooltipDescription = bShowTooltips;
                if (bShowTooltips)
                {
                    m_userControlSuperTooltip.MinimumTooltipSize = new Size(228, 24);
                    tte.MinimumTooltipSize = new Size(228, 24);
                    m_userControlSuperTooltip.MaximumWidth = 245;
                    tte.MaximumWidth = 245;
                }
                else
                {
                    Size sz = GetHeaderSizeAccordingToText(e.TooltipInfo);
                    m_userControlSuperTooltip.MinimumTooltipSize = sz;
                    tte.MinimumTooltipSize = sz;
                }
            }
        }

        /// <summary>
        /// Measures the header text in the tooltip's default font and rounds up with Size.Ceiling.
        /// For example, a measured 101.3 x 13.2 becomes 102 x 14.
        /// </summary>
        protected Size GetHeaderSizeAccordingToText(SuperTooltipInfo superTooltipInfo)
        {
            Graphics g = m_userControlSuperTooltip.SuperTooltipControl.CreateGraphics();
            Font f = m_userControlSuperTooltip.DefaultFont;
            string text = superTooltipInfo.HeaderText;

            return Size.Ceiling(g.MeasureString(text, f));
        }

        /// <summary>
        /// Wired to TooltipClosed in InitializeComponent; nothing needs to happen when a tooltip
        /// closes.
        /// </summary>
        private void SuperTooltipClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The base class applies the new scale first. Then both icon sets are reloaded for the new
        /// resolution, and the OK icon is sized from the button's current height.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            Log.Debug(PackageID.REPEDIT, "UIFactorChanged() - entered");

            base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);
            update_transitions_icons(eRes);
            update_ok_button_icon(eRes);

            Log.Debug(PackageID.REPEDIT, "UIFactorChanged() - complete");
        }

        /// <summary>
        /// The password is cleared every time the dialog is shown, so it never carries over from a
        /// previous show. Focus goes to the first box the user still has to fill.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            passwordTextBox.Text = string.Empty;
            base.OnShown(e);

            if (string.IsNullOrEmpty(userNameTextBox.Text))
            {
                userNameTextBox.Focus();
            }
            else
            {
                passwordTextBox.Focus();
            }
        }

        /// <summary>
        /// Calls the OK handler directly, so Enter runs the same validation path as clicking OK.
        /// </summary>
        private void passwordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            errorLabel.Text = string.Empty;
            if (e.KeyCode == Keys.Return)
            {
                okButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Same behaviour as the password box, so Enter after typing only a user name also submits.
        /// </summary>
        private void userNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            errorLabel.Text = string.Empty;
            if (e.KeyCode == Keys.Return)
            {
                okButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Validates the credentials and acts on the result. Configuration and no-transition
        /// failures show a message and close with Abort. A bad login keeps the dialog open with a
        /// cleared password. A single transition closes with OK. Several transitions keep the
        /// dialog open for a button choice.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            UserValidationErrorCode validationErrorCode = validate_parameters();

            switch(validationErrorCode)
            {
                case UserValidationErrorCode.CancelOperation:
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                }
                case UserValidationErrorCode.FailToInitializeConfiguration:
                {
                    int ret = 0;
                    // The localized message receives a newline as its first format argument.
                    string sMessage = string.Format(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_SIGN_AS_NO_CONFIGURATION"), "\n");
                    UIHelper.Instance.MessageBoxWithParent(string.Empty, 0, sMessage, 1, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.Handle, ref ret);
                    DialogResult = DialogResult.Abort;
                    Close();
                    break;
                }
                case UserValidationErrorCode.InvalidUserNameOrPassword:
                {
                    // Show an Error Message;
                    errorLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_INCORRECT_USERNAME_OR_PASSWORD");
                    // The password is cleared and refocused, but the user name is kept so that
                    // only the password needs retyping.
                    errorLabel.ForeColor = Color.Red;
                    passwordTextBox.Text = string.Empty;
                    passwordTextBox.Focus();
                    break;
                }
                case UserValidationErrorCode.NoTransitions:
                {
                    int ret = 0;
                    string sMessage = LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_SIGN_AS_NO_TRANSITIONS");
                    UIHelper.Instance.MessageBoxWithParent(string.Empty, 0, sMessage, 1, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.Handle, ref ret);
                    DialogResult = DialogResult.Abort;
                    Close();
                    break;
                }
                case UserValidationErrorCode.Validated:
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                }
                case UserValidationErrorCode.ValidatedSelectTransition:
                {
                    // The credentials and OK are locked because the secondary session is already
                    // open for this user. From here the dialog ends only through a transition
                    // button or a non-OK close, which releases the session.
                    okButton.Enabled = false;
                    userNameTextBox.Enabled = false;
                    passwordTextBox.Enabled = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Resets both outputs, then runs login, configuration lookup, workflow start and
        /// transition discovery in order, stopping at the first failure. Every failure path
        /// releases the secondary session before returning, so only the two validated outcomes
        /// leave it open.
        /// </summary>
        private UserValidationErrorCode validate_parameters()
        {
            Log.Debug(PackageID.REPEDIT, "validate_parameters() - entered");

            UserValidationErrorCode ret = UserValidationErrorCode.Validated;

            m_sConfigurationName = string.Empty;
            m_TransitionID = TransitionID.UNKNOWN_TRNS;

            // The login must succeed first, because the configuration helper below is built from
            // the secondary session's user details.
            if(m_SECMBManager.InitializeSecondarySECMB(m_sClientIP, userNameTextBox.Text, passwordTextBox.Text, m_sServerName, m_iServerPort))
            {
                Log.Debug(PackageID.REPEDIT, "validate_parameters() - user " + userNameTextBox.Text + " successfully logged in to SECMB interface.");

                // The configuration is looked up for the signing user's login and group, not for
                // the user who opened the dialog.
                CFGRemoteOrSyncHelper configHelper = new CFGRemoteOrSyncHelper(m_SECMBManager.SecondarySECMB.UserDetails.LoginName,
                                                                                m_SECMBManager.SecondarySECMB.UserDetails.GroupName);

                // "default" is the fallback name. Path.Combine then gives, for example,
                // "configurations\default" on Windows.
                m_sConfigurationName = configHelper.GetDefaltValue("applications\\default\\worklist11\\configurations\\default", "default");
                m_sConfigurationName = Path.Combine("configurations", m_sConfigurationName);

                Log.Debug(PackageID.REPEDIT, "validate_parameters() - selected user configuration name is - " + m_sConfigurationName);

                if (Workflow.Workflow.Instance.InitConfiguration(m_sConfigurationName))
                {
                    // The context ID is taken from the session context the dialog was opened with.
                    // Transitions are therefore judged against the report being edited, under the
                    // signing user's configuration.
                    // The context keeps the workflow's number of it as text (-1: not numbered).
                    int contextId;
                    initialize_transition_buttons(m_sConfigurationName, int.TryParse(((WL_IContext)m_SessionContext).ID, out contextId) ? contextId : -1);

                    // No transitions gives NoTransitions; exactly one is chosen automatically;
                    // more than one shows the buttons and waits.
                    if(m_VisiableTransitions.Count > 0)
                    {
                        if (m_VisiableTransitions.Count > 1)
                        {
                            // The error label is hidden while the transition choice is shown.
                            errorLabel.Visible = false;
                            transitionsLabel.Visible = true;
                            transitionsFlowLayoutPanel.Visible = true;
                            ret = UserValidationErrorCode.ValidatedSelectTransition;
                            Log.Debug(PackageID.REPEDIT, "validate_parameters() - pass validation with configuration name " + m_sConfigurationName + ", waiting for user to select transition.");
                        }
                        else
                        {
                            // transition is only one, lets set it as selected to dialog result.
                            m_TransitionID = m_VisiableTransitions[0];
                            ret = UserValidationErrorCode.Validated;
                            Log.Debug(PackageID.REPEDIT, "validate_parameters() - pass validation with configuration name " + m_sConfigurationName + " and transition id "+ m_TransitionID.ToString());
                        }
                    }
                    else
                    {
                        // Released here because okButton_Click closes the dialog on NoTransitions.
                        m_SECMBManager.ReleaseSecondarySECMB((WL_IContext)m_SessionContext, false, false, false, string.Empty, false);
                        ret = UserValidationErrorCode.NoTransitions;
                        Log.Debug(PackageID.REPEDIT, "validate_parameters() - there are no sign as transitions available in configuration name " + m_sConfigurationName);
                    }
                }
                else
                {
                    m_SECMBManager.ReleaseSecondarySECMB((WL_IContext)m_SessionContext, false, false, false, string.Empty, false);
                    ret = UserValidationErrorCode.FailToInitializeConfiguration;
                    Log.Error(PackageID.REPEDIT, "validate_parameters() - failed to initialize configuration for selected user.");
                }
            }
            else
            {
                // Released on a failed login as well, so a retry with new credentials opens a
                // fresh secondary session.
                m_SECMBManager.ReleaseSecondarySECMB((WL_IContext)m_SessionContext, false, false, false, string.Empty, false);
                ret = UserValidationErrorCode.InvalidUserNameOrPassword;
                Log.Error(PackageID.REPEDIT, "validate_parameters() - failed to login selected user.");
            }

            Log.Debug(PackageID.REPEDIT, "validate_parameters() - complete");

            return ret;
        }

        /// <summary>
        /// Starts a new list and checks the ten transitions in a fixed order. Each button is hidden
        /// first and shown again only if the workflow allows that transition for sign-as in this
        /// context and configuration. The list therefore holds exactly the visible buttons, in
        /// panel order, and with a single match its first entry is that transition.
        /// </summary>
        private void initialize_transition_buttons(string configurationName, int contextId)
        {
            Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - entered with configuration name " + configurationName);

            m_VisiableTransitions = new List<TransitionID>();
            
            btnSign.Visible = false;
            // Hiding before each check keeps a button from a previous attempt from staying visible
            // when the transition is no longer allowed.
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.SIGN_TRNS, contextId, configurationName))
            {
                btnSign.Visible = true;
                m_VisiableTransitions.Add(TransitionID.SIGN_TRNS);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.SIGN_TRNS.ToString() + " is available for sign as.");
            }

            btnPreliminarySign.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.PRELIMINARY_SIGN_TRNS, contextId, configurationName))
            {
                btnPreliminarySign.Visible = true;
                m_VisiableTransitions.Add(TransitionID.PRELIMINARY_SIGN_TRNS);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.PRELIMINARY_SIGN_TRNS.ToString() + " is available for sign as.");
            }

            btnWetRead.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.WET_READ, contextId, configurationName))
            {
                btnWetRead.Visible = true;
                m_VisiableTransitions.Add(TransitionID.WET_READ);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.WET_READ.ToString() + " is available for sign as.");
            }

            btnApprove.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.ApprovedSign, contextId, configurationName))
            {
                btnApprove.Visible = true;
                m_VisiableTransitions.Add(TransitionID.ApprovedSign);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.ApprovedSign.ToString() + " is available for sign as.");
            }

            btnCorrect.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.CORRECT, contextId, configurationName))
            {
                btnCorrect.Visible = true;
                m_VisiableTransitions.Add(TransitionID.CORRECT);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.CORRECT.ToString() + " is available for sign as.");
            }

            btnTranscribe.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.TRANSCRIBE_TRNS, contextId, configurationName))
            {
                btnTranscribe.Visible = true;
                m_VisiableTransitions.Add(TransitionID.TRANSCRIBE_TRNS);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.TRANSCRIBE_TRNS.ToString() + " is available for sign as.");
            }

            btnReturn.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.RETURN, contextId, configurationName))
            {
                btnReturn.Visible = true;
                m_VisiableTransitions.Add(TransitionID.RETURN);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.RETURN.ToString() + " is available for sign as.");
            }

            btnReviewed.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.REVIEWED, contextId, configurationName))
            {
                btnReviewed.Visible = true;
                m_VisiableTransitions.Add(TransitionID.REVIEWED);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.REVIEWED.ToString() + " is available for sign as.");
            }

            btnDoneCorrect.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.DONE_CORRECT, contextId, configurationName))
            {
                btnDoneCorrect.Visible = true;
                m_VisiableTransitions.Add(TransitionID.DONE_CORRECT);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.DONE_CORRECT.ToString() + " is available for sign as.");
            }

            btnDoneTranscribe.Visible = false;
            if (Workflow.Workflow.Instance.IsTransitionAvailableForSignAs(TransitionID.DONETRANSCRIBE_TRNS, contextId, configurationName))
            {
                btnDoneTranscribe.Visible = true;
                m_VisiableTransitions.Add(TransitionID.DONETRANSCRIBE_TRNS);
                Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - " + TransitionID.DONETRANSCRIBE_TRNS.ToString() + " is available for sign as.");
            }

            Log.Debug(PackageID.REPEDIT, "initialize_transition_buttons() - complete");
        }

        /// <summary>
        /// Each transition button's click handler closes with its own transition ID through
        /// set_transition_and_close_dialog.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.SIGN_TRNS);
        }

        private void btnPreliminarySign_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.PRELIMINARY_SIGN_TRNS);
        }

        private void btnWetRead_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.WET_READ);
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.ApprovedSign);
        }

        private void btnCorrect_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.CORRECT);
        }

        private void btnTranscribe_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.TRANSCRIBE_TRNS);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.RETURN);
        }

        private void btnReviewed_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.REVIEWED);
        }

        private void btnDoneCorrect_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.DONE_CORRECT);
        }

        private void btnDoneTranscribe_Click(object sender, EventArgs e)
        {
            set_transition_and_close_dialog(TransitionID.DONETRANSCRIBE_TRNS);
        }

        /// <summary>
        /// The transition is stored before DialogResult is set to OK. That way FormClosing sees OK
        /// and keeps the secondary session open for the caller, which then reads TransitionID.
        /// </summary>
        private void set_transition_and_close_dialog(TransitionID transitionId)
        {
            Log.Debug(PackageID.REPEDIT, "set_transition_and_close_dialog() - selected transition name - " + transitionId.ToString());

            m_TransitionID = transitionId;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Any close without OK releases the secondary session: the Cancel button, the window's
        /// close box, or an Abort from okButton_Click. After OK the session stays open for the
        /// caller.
        /// </summary>
        private void SignAsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                m_SECMBManager.ReleaseSecondarySECMB((WL_IContext)m_SessionContext, false, false, false, string.Empty, false);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives a transition button the shared look: transparent, flat, 40x40. It also sets its
        /// image index, name, tab order and tag, registers a gray tooltip with the given header and
        /// body, and wires the click handler. Inside the flow panel the panel's layout places the
        /// button, so the left offset does not set its final position; the 3-pixel top and bottom
        /// margin does.
        /// </summary>
        private void setup_transition_button(DevExpress.XtraEditors.SimpleButton button, string accessibleName, int imageIndex, int left, string name,
                                             string tooltipHeader, string tooltipBody, int tabIndex, string tag, EventHandler clickHandler)
        {
            button.AccessibleName = accessibleName;
            button.Appearance.BackColor = System.Drawing.Color.Transparent;
            button.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            button.Appearance.BorderColor = System.Drawing.Color.Transparent;
            button.Appearance.ForeColor = System.Drawing.Color.Transparent;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.Options.UseImage = true;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            button.ImageIndex = imageIndex;
            button.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            button.Location = new System.Drawing.Point(left, 3);
            button.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            button.LookAndFeel.UseDefaultLookAndFeel = false;
            button.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            button.Name = name;
            button.Size = new System.Drawing.Size(40, 40);
            m_userControlSuperTooltip.SetSuperTooltip(button, new DevComponents.DotNetBar.SuperTooltipInfo(tooltipHeader, "", tooltipBody, null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            button.TabIndex = tabIndex;
            button.Tag = tag;
            button.Click += clickHandler;
        }

        /// <summary>
        /// Builds a top-down flow panel holding, in order, the labels and text boxes, the error
        /// label, the transition label, the transition button row and the OK/Cancel panel. The
        /// Cancel button carries DialogResult.Cancel, so clicking it closes the dialog with no
        /// handler. FormClosing and the tooltip events are wired here too, so this must run before
        /// the constructor configures any control.
        /// </summary>
        private void InitializeComponent()
        {
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.transitionsLabel = new System.Windows.Forms.Label();
            this.transitionsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSign = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreliminarySign = new DevExpress.XtraEditors.SimpleButton();
            this.btnWetRead = new DevExpress.XtraEditors.SimpleButton();
            this.btnApprove = new DevExpress.XtraEditors.SimpleButton();
            this.btnCorrect = new DevExpress.XtraEditors.SimpleButton();
            this.btnTranscribe = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnReviewed = new DevExpress.XtraEditors.SimpleButton();
            this.btnDoneCorrect = new DevExpress.XtraEditors.SimpleButton();
            this.btnDoneTranscribe = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.m_userControlSuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.flowLayoutPanel1.SuspendLayout();
            this.transitionsFlowLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(10, 26);
            this.userNameTextBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(400, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // errorLabel
            // 
            this.errorLabel.AutoSize = true;
            this.errorLabel.Location = new System.Drawing.Point(10, 94);
            this.errorLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(35, 13);
            this.errorLabel.TabIndex = 7;
            this.errorLabel.Text = "label3";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(10, 52);
            this.passwordLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(35, 13);
            this.passwordLabel.TabIndex = 5;
            this.passwordLabel.Text = "label2";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(10, 10);
            this.userNameLabel.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(35, 13);
            this.userNameLabel.TabIndex = 4;
            this.userNameLabel.Text = "label1";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(10, 68);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(400, 20);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.userNameLabel);
            this.flowLayoutPanel1.Controls.Add(this.userNameTextBox);
            this.flowLayoutPanel1.Controls.Add(this.passwordLabel);
            this.flowLayoutPanel1.Controls.Add(this.passwordTextBox);
            this.flowLayoutPanel1.Controls.Add(this.errorLabel);
            this.flowLayoutPanel1.Controls.Add(this.transitionsLabel);
            this.flowLayoutPanel1.Controls.Add(this.transitionsFlowLayoutPanel);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(419, 223);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // transitionsLabel
            // 
            this.transitionsLabel.AutoSize = true;
            this.transitionsLabel.Location = new System.Drawing.Point(10, 110);
            this.transitionsLabel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.transitionsLabel.Name = "transitionsLabel";
            this.transitionsLabel.Size = new System.Drawing.Size(35, 13);
            this.transitionsLabel.TabIndex = 13;
            this.transitionsLabel.Text = "label4";
            // 
            // transitionsFlowLayoutPanel
            // 
            this.transitionsFlowLayoutPanel.AutoSize = true;
            this.transitionsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnSign);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnPreliminarySign);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnWetRead);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnApprove);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnCorrect);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnTranscribe);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnReturn);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnReviewed);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnDoneCorrect);
            this.transitionsFlowLayoutPanel.Controls.Add(this.btnDoneTranscribe);
            this.transitionsFlowLayoutPanel.Location = new System.Drawing.Point(10, 126);
            this.transitionsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.transitionsFlowLayoutPanel.Name = "transitionsFlowLayoutPanel";
            this.transitionsFlowLayoutPanel.Size = new System.Drawing.Size(400, 46);
            this.transitionsFlowLayoutPanel.TabIndex = 0;
            // 
            // transition buttons
            // 
            setup_transition_button(this.btnSign, "scn_sign", 428, 0, "btnSign",
                "Sign Report", "Sign the edited report and close the current study.", 0, "scn.sign", this.btnSign_Click);
            setup_transition_button(this.btnPreliminarySign, "scn_preliminary_sign", 423, 40, "btnPreliminarySign",
                "Preliminary Sign", "Preliminary sign the edited report and close the current study.", 1, "scn.preliminary.sign", this.btnPreliminarySign_Click);
            setup_transition_button(this.btnWetRead, "scn_wet_read", 435, 80, "btnWetRead",
                "Wet Read", "Sign the edited report as 'wet read' and close the current study.", 2, "scn.wet.read", this.btnWetRead_Click);
            setup_transition_button(this.btnApprove, "scn_approve", 435, 120, "btnApprove",
                "Approve Report", "Approve the edited report and close the current study.", 3, "scn.approve", this.btnApprove_Click);
            setup_transition_button(this.btnCorrect, "scn_correct", 435, 160, "btnCorrect",
                "Send to Correction", "Send the edited report to correction and close the current study.", 4, "scn.correct", this.btnCorrect_Click);
            setup_transition_button(this.btnTranscribe, "scn_transcribe", 435, 200, "btnTranscribe",
                "Send to Correction", "Send the edited report to correction and close the current study.", 5, "scn.transcribe", this.btnTranscribe_Click);
            setup_transition_button(this.btnReturn, "scn_return", 435, 240, "btnReturn",
                "Send to Correction", "Send the edited report to correction and close the current study.", 6, "scn.return", this.btnReturn_Click);
            setup_transition_button(this.btnReviewed, "scn_reviewed", 435, 280, "btnReviewed",
                "Send to Correction", "Send the edited report to correction and close the current study.", 7, "scn.reviewed", this.btnReviewed_Click);
            setup_transition_button(this.btnDoneCorrect, "scn_done_correct", 435, 320, "btnDoneCorrect",
                "Send to Correction", "Send the edited report to correction and close the current study.", 8, "scn.done.correct", this.btnDoneCorrect_Click);
            setup_transition_button(this.btnDoneTranscribe, "scn_done_transcribe", 435, 360, "btnDoneTranscribe",
                "Send to Correction", "Send the edited report to correction and close the current study.", 9, "scn.done.transcribe", this.btnDoneTranscribe_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Location = new System.Drawing.Point(10, 178);
            this.panel1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 38);
            this.panel1.TabIndex = 14;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okButton.Location = new System.Drawing.Point(244, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(325, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // m_userControlSuperTooltip
            // 
            this.m_userControlSuperTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.m_userControlSuperTooltip.IgnoreFormActiveState = true;
            this.m_userControlSuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.m_userControlSuperTooltip.MaximumWidth = 245;
            this.m_userControlSuperTooltip.MinimumTooltipSize = new System.Drawing.Size(228, 24);
            this.m_userControlSuperTooltip.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.SuperTooltipBeforeDisplay);
            this.m_userControlSuperTooltip.TooltipClosed += new System.EventHandler(this.SuperTooltipClosed);
            this.m_userControlSuperTooltip.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.SuperTooltipMarkupLinkClick);
            // 
            // SignAsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(419, 223);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignAsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SignAsDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignAsDialog_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.transitionsFlowLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
