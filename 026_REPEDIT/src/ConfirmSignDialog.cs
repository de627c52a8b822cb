/*
 * Password confirmation before signing. OK closes the dialog only after VerifyPassword succeeds;
 * otherwise the dialog stays open with an error line until the user retries or cancels.
 * VerifyPassword can also be called on its own after setting Password.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks the signed-in user for the password before a report is signed. OK only when the
    /// password is the user's own; Cancel otherwise.
    /// </summary>
    public class ConfirmSignDialog : ReportingBaseDialog
    {
        private Label labelMessage;
        private TextBox textPassword;
        private Label labelError;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmSignDialog(Form owner)
            : base(owner)
        {
            InitializeComponent();
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_SIGN");
            labelMessage.Text = LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_SIGN");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        /// <summary>The password the user typed last.</summary>
        public string Password
        {
            get { return textPassword.Text; }
            set { textPassword.Text = value; }
        }

        protected override void Dialog_Load(object sender, EventArgs e)
        {
            // Runs on each load, so a reused dialog starts with an empty box, no error shown and
            // focus in the password field.
            textPassword.Text = string.Empty;
            labelError.Visible = false;
            textPassword.Focus();
        }

        /// <summary>
        /// Checks the password against the account of the user who signs, the session's user (the viewer's, or the
        /// sign-as user's), by a login of its own to the security manager, which leaves the viewer's sign-in as it was.
        /// </summary>
        public bool VerifyPassword()
        {
            // The login name comes from the session context, so only the password is typed. A new
            // GUID gives the bridge its own instance name for this check.
            string login = new WLLib.WL_ContextManagerClass().SessionContext.User;
            // The && chain short-circuits: a failed Initialize skips Login, and a failed Login
            // skips Logout. The result is true only when all three succeed, and the using block
            // disposes the bridge either way.
            using (SECM_Bridge.SECMB_Bridge check = new SECM_Bridge.SECMB_Bridge(Guid.NewGuid().ToString(), true))
                return check.Initialize(string.Empty, 0, new SECM_Bridge.SECMB_CallBackBridge("mediprime", string.Empty, login, textPassword.Text, false, string.Empty), false)
                    && check.Login("mediprime") && check.Logout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (VerifyPassword())
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // On a wrong password the dialog stays open. The error line appears and the typed text
            // is selected, so the next attempt replaces it.
            labelError.Visible = true;
            textPassword.SelectAll();
            textPassword.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            textPassword = new TextBox();
            labelError = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(20, 20);
            labelMessage.Name = "labelMessage";
            textPassword.Location = new System.Drawing.Point(20, 48);
            textPassword.Name = "textPassword";
            textPassword.Size = new System.Drawing.Size(260, 20);
            textPassword.UseSystemPasswordChar = true;
            labelError.AutoSize = true;
            labelError.ForeColor = System.Drawing.Color.Red;
            labelError.Location = new System.Drawing.Point(20, 74);
            labelError.Name = "labelError";
            labelError.Text = "Wrong password";
            labelError.Visible = false;
            btnOK.Location = new System.Drawing.Point(124, 100);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(205, 100);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 140);
            Controls.Add(labelMessage);
            Controls.Add(textPassword);
            Controls.Add(labelError);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ConfirmSignDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
