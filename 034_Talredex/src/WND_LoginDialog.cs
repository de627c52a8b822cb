using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Talredex
{
    /// <summary>
    /// How the login dialog is opened: the normal sign-in, or the secured-doctor check that shows
    /// no login button.
    /// </summary>
    public enum LoginMode
    {
        Login = 0,
        SecuredDoctor = 1
    }

    /// <summary>
    /// Splash and login window: user name, password, a progress/error line and the version. OK is
    /// the login button; the host checks the credentials and reports back through
    /// UpdateProgressMessage.
    /// </summary>
    public class WND_LoginDialog : Form
    {
        private TextBox m_txtUser;
        private TextBox m_txtPassword;
        private Label m_lblUser;
        private Label m_lblPassword;
        private Label m_lblMessage;
        private Label m_lblVersion;
        private Label m_lblProfile;
        private Button m_btnLogin;
        private Button m_btnCancel;
        private int m_loginMode;
        private string m_splashAppearance = "orange";

        public WND_LoginDialog(int login_mode, string version)
        {
            m_loginMode = login_mode;
            InitializeComponent();
            m_lblVersion.Text = version ?? "";
        }

        private void InitializeComponent()
        {
            m_lblUser = new Label { Text = "User name", Location = new Point(20, 100), AutoSize = true };
            m_txtUser = new TextBox { Name = "txtUser", Location = new Point(120, 96), Width = 200 };
            m_lblPassword = new Label { Text = "Password", Location = new Point(20, 130), AutoSize = true };
            m_txtPassword = new TextBox { Name = "txtPassword", Location = new Point(120, 126), Width = 200, UseSystemPasswordChar = true };
            m_lblMessage = new Label { Name = "lblMessage", Location = new Point(20, 160), Size = new Size(300, 20) };
            m_lblProfile = new Label { Name = "lblProfile", Location = new Point(20, 60), Size = new Size(300, 20) };
            m_lblVersion = new Label { Name = "lblVersion", Location = new Point(20, 230), AutoSize = true };
            m_btnLogin = new Button { Name = "btnLogin", Text = "Login", Location = new Point(164, 190), DialogResult = DialogResult.OK };
            m_btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(245, 190), DialogResult = DialogResult.Cancel };

            SuspendLayout();
            Controls.AddRange(new Control[] { m_lblUser, m_txtUser, m_lblPassword, m_txtPassword, m_lblMessage, m_lblProfile, m_lblVersion, m_btnLogin, m_btnCancel });
            AcceptButton = m_btnLogin;
            CancelButton = m_btnCancel;
            ClientSize = new Size(340, 260);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            ResumeLayout(false);
        }

        public int LoginModeValue { get { return m_loginMode; } }

        public string Username
        {
            get { return m_txtUser.Text; }
            set { m_txtUser.Text = value; }
        }

        public string Password
        {
            get { return m_txtPassword.Text; }
            set { m_txtPassword.Text = value; }
        }

        /// <summary>
        /// With the login button hidden the window is a splash: no user input.
        /// </summary>
        public bool ShouldShowLoginButton
        {
            get { return m_btnLogin.Visible; }
            set
            {
                m_btnLogin.Visible = value;
                m_btnCancel.Visible = value;
                m_txtUser.Visible = m_lblUser.Visible = value;
                m_txtPassword.Visible = m_lblPassword.Visible = value;
            }
        }

        public string SplashAppearance { get { return m_splashAppearance; } }

        public string MessageText { get { return m_lblMessage.Text; } }

        public string ProfileDescription { get { return m_lblProfile.Text; } }

        public void SetSplashAppearance(string selectedSplash)
        {
            m_splashAppearance = selectedSplash;
        }

        public void UpdateProgressMessage(string msg, bool bError)
        {
            m_lblMessage.ForeColor = bError ? Color.Red : SystemColors.ControlText;
            m_lblMessage.Text = msg;
            m_lblMessage.Refresh();
        }

        /// <summary>
        /// The user name is given and can't be changed (unlocking a locked session).
        /// </summary>
        public void SetFixedUsername(string username)
        {
            m_txtUser.Text = username;
            m_txtUser.ReadOnly = true;
        }

        public void SetProfileDescription(string description)
        {
            m_lblProfile.Text = description ?? "";
        }

        /// <summary>
        /// A missing or unreadable file leaves the background as it is.
        /// </summary>
        public void SetBackgroundBitmap(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return;
            try
            {
                BackgroundImage = Image.FromFile(filename);
                BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After a successful sign-in the password is cleared and the window becomes a splash.
        /// </summary>
        public void LoginSucceeded()
        {
            m_txtPassword.Text = "";
            UpdateProgressMessage("", false);
            ShouldShowLoginButton = false;
        }

        public void InitUrls()
        {
        }

        /// <summary>
        /// Empties the password so that a new one is typed.
        /// </summary>
        public void ChangePassword()
        {
            m_txtPassword.Text = "";
            m_txtPassword.Focus();
        }
    }
}
