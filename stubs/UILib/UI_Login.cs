// Stand-in for the viewer's UILib type library: the login dialog. Login() shows a Windows Forms dialog
// asking for user and password and returns 1 on OK (0 on cancel); the caller signs in with User and
// Password through the security manager. LoginHandler, when set (tests), answers instead of the dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UILib
{
    public interface UI_ILogin
    {
        void Init(int nAppId);
        int Login();
        string User { get; set; }
        string Password { get; set; }
        string Version { get; }
        void UpdateErrorMessage(int nErrorCode);
        int GetSECMErrorID(int nSecmErrorCode);
    }

    public class UI_Login : UI_ILogin
    {
        /// <summary>When set, Login() calls it with this dialog (fill User/Password, return true for OK).</summary>
        public static Func<UI_Login, bool> LoginHandler;

        private int m_nAppId;
        private string m_sError = "";

        public string User { get; set; }
        public string Password { get; set; }
        public string ErrorMessage { get { return m_sError; } }

        public string Version
        {
            get { return typeof(UI_Login).Assembly.GetName().Version.ToString(); }
        }

        public void Init(int nAppId)
        {
            m_nAppId = nAppId;
            m_sError = "";
        }

        /// <summary>The message id of a security-manager error (0 success, else 1 authentication failed).</summary>
        public int GetSECMErrorID(int nSecmErrorCode)
        {
            return nSecmErrorCode == 0 ? 0 : 1;
        }

        public void UpdateErrorMessage(int nErrorCode)
        {
            m_sError = nErrorCode == 0 ? "" : "Login failed: unknown user or wrong password.";
        }

        public int Login()
        {
            Func<UI_Login, bool> handler = LoginHandler;
            if (handler != null)
                return handler(this) ? 1 : 0;
            using (Form dlg = new Form())
            {
                dlg.Text = "Login";
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ClientSize = new Size(300, 150);
                dlg.MinimizeBox = dlg.MaximizeBox = false;
                Label lu = new Label { Text = "User:", Location = new Point(12, 15), AutoSize = true };
                TextBox tu = new TextBox { Location = new Point(100, 12), Width = 185, Text = User ?? "" };
                Label lp = new Label { Text = "Password:", Location = new Point(12, 45), AutoSize = true };
                TextBox tp = new TextBox { Location = new Point(100, 42), Width = 185, UseSystemPasswordChar = true };
                Label le = new Label { Text = m_sError, Location = new Point(12, 75), AutoSize = true, ForeColor = Color.Red };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(129, 110) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(210, 110) };
                dlg.Controls.AddRange(new Control[] { lu, tu, lp, tp, le, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return 0;
                User = tu.Text;
                Password = tp.Text;
                return 1;
            }
        }
    }

    public class UI_LoginClass : UI_Login
    {
    }
}
