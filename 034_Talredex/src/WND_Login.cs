using System;
using System.Windows.Forms;
using UILib;
using CFGLib;
using UPLib;
using DevExpress.XtraEditors;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Talredex
{
	public class WND_Login
	{
		public const int SECM_SUCCESS = 0;
        private WND_LoginDialog m_dialog;
        public bool SilentMode { get; set; }

        private string m_version;
        private bool m_bShowVersion;
        public string GetVersion()
        {
            // The empty string means the version is hidden; Init uses that to decide whether to
            // query again.
            if (!m_bShowVersion) return "";

            UILib.UI_IUI app = new UILib.UI_UIClass();
            return app.GetVersion();
        }

        public WND_Login()
		{
            SilentMode = false;
        }

		public void Init(int login_mode)
		{
            CFGLib.CFG_ICFG cfg = new CFG_CFGClass();
            m_bShowVersion = cfg.get_DefaultIntValue(@"imaginet\system\applications\mediprime\settings\show_version") > 0;

            CFGLib.CFG_ITree showSplashTree = cfg.get_SubTree(@"imaginet\system\applications\mediprime\appearance\splash");
            string selectedSplash = "orange";
            bool bTopMost = false;
            if (showSplashTree != null)
            {
                selectedSplash = showSplashTree.get_DefaultValue("selected_splash", "orange");
                Log.Notice(PackageID.WND, $"Selected Splash screen {selectedSplash}");
                bTopMost = showSplashTree.get_DefaultIntValue("top_most") == 1;
            }

			// The dialog is created only once. Later Init calls keep the first login_mode, version
			// text and TopMost setting, but still reapply the splash look and the login button
			// rule below.
			if ( m_dialog == null )
			{
                // The version is fetched only while m_version is empty, so an empty result from
                // GetVersion is fetched again on the next creation.
                if (String.IsNullOrEmpty(m_version))
                {
                    m_version = GetVersion();
                }

				m_dialog = new WND_LoginDialog(login_mode, m_version);
                if (login_mode == (int)LoginMode.Login)
                {
                    Log.Info(PackageID.WND, $"Setting login dialog top most property to {bTopMost}");
                    m_dialog.TopMost = bTopMost;
                }
			}

            m_dialog.SetSplashAppearance(selectedSplash);

            if (login_mode == (int)LoginMode.SecuredDoctor)
            {
                m_dialog.ShouldShowLoginButton = false;
            }

            if (SilentMode)
                m_dialog.Visible = false; // to make sure the dialog does appear as a modal (TRPT-674)
        }

        public void SetOwnerWidnow(IntPtr newOwnerPtr)
        {
            // FromHandle returns null for a handle that is not a managed Form of this process, and
            // no owner is then set.
            Form window = (Form)Form.FromHandle(newOwnerPtr);
            if (window == null)
                return;
            Log.Info(PackageID.WND, "Login Screen - New Owner set - " + window.Text);
            m_dialog.Owner = window;
            m_dialog.ShowInTaskbar = false;
            if (!SilentMode)
                m_dialog.BringToFront();
            // The handler is added on every call and never removed. Each paint of the owner
            // reactivates the login dialog to keep it above the owner.
            window.Paint += new System.Windows.Forms.PaintEventHandler(ownerWindowActivated);
        }
        private void ownerWindowActivated(object sender, EventArgs e)
        {
            Log.Info(PackageID.WND, "Login Screen - OWNER ACTIVATED!!!! ==============");
            if ((m_dialog != null) && (!SilentMode))
            {
                m_dialog.Activate();
                m_dialog.BringToFront();
            }
        }

        private System.Windows.Forms.Control find_login_owner()
        {
            Control owner = null;

            if (m_dialog != null)
            {
                UILib.UI_IUI UI_app = new UILib.UI_UIClass();
                owner = Form.FromHandle(UI_app.ScreenSaverHWND);
            }
            return owner;
        }
		
		public void UpdateProgressMessage(string Msg)
		{
			if ( (m_dialog != null) && (!SilentMode) )
			{
				m_dialog.UpdateProgressMessage(Msg, false);				
			}
		}

        public void UpdateErrorMessage(long err_id)
        {
            // SECM_SUCCESS clears the message. Any other code is mapped to a localized string id
            // through GetSECMErrorID. This overload does not check m_dialog or SilentMode.
            if (err_id == SECM_SUCCESS)
                m_dialog.UpdateProgressMessage("", false);
            else
            {

                long error_id = GetSECMErrorID(err_id);
                UILib.UI_IUI UI_app = new UILib.UI_UIClass();
                m_dialog.UpdateProgressMessage(UI_app.GetLocalizedString((int)error_id), true);
            }
        }

        public void UpdateErrorMessage(string Msg)
        {
            if ((m_dialog != null) && (!SilentMode))
            {
                m_dialog.UpdateProgressMessage(Msg, true);
            }
        }
		
		public void ForceForegroundLoginWindow()
		{
            // TRPT-33
            Wnd_UiServices.Instance.BringAllDesktopsToFront();

            Log.Debug(PackageID.WND, "UI_Login::Start ForceForegroundLoginWindow\n");
			// The window is restored and made topmost only when it is minimized. A visible but
			// covered dialog is left in place.
			if( m_dialog.WindowState == FormWindowState.Minimized && !SilentMode )
			{
				m_dialog.WindowState = FormWindowState.Normal;
				m_dialog.TopMost = true;
			}
			Log.Debug(PackageID.WND, "UI_Login::Finish to force MP application to be in front\n");
		}

		public void ShowWindow(long show)
		{
			// When called before Init, the dialog is created in mode 0.
			if ( m_dialog == null )
			{
				Init(0);
			}
			// Showing hides the login button, and a non-positive value or silent mode hides the
			// dialog.
			if ( show > 0 && !SilentMode)
            {
                m_dialog.ShouldShowLoginButton = false;
                m_dialog.Show();
			}
			else
			{
				m_dialog.Hide();
			}
		}

        private CFGLib.CFG_ITree get_default_splash_tree(out string selected_splash)
        {
            CFGLib.CFG_ICFG cfg = new CFG_CFGClass();
            string showSplashTree = @"imaginet\system\applications\mediprime\appearance\splash";
            string default_selected_splash = "orange";
            selected_splash = default_selected_splash;
            CFG_ITree subTree = cfg.get_SubTree(showSplashTree);
            if (subTree != null)
            {
                selected_splash = subTree.get_DefaultValue("selected_splash", default_selected_splash);
                Log.Notice(PackageID.WND, $"Selected Splash screen {selected_splash}");
            }

            // Returns the subtree named after the selected splash, such as "...\splash\orange". It
            // can be null if that subtree does not exist, and the caller then keeps the profile's
            // empty splash file.
            return cfg.get_SubTree(showSplashTree + @"\" + selected_splash);
        }

        private void set_splash_info_by_profile(WND_LoginDialog splash)
        {
            UP_IManager up = new UP_ManagerClass();
            CFG_ITree profileTree = up.GetProfileTree();
            // Without a profile tree the dialog keeps the splash set by Init.
            if (profileTree != null)
            {
                string default_selected_splash;
                CFGLib.CFG_ITree defaultSplashTree = get_default_splash_tree(out default_selected_splash);

                string splashFilename;
                splashFilename = profileTree.get_Value("splash_file");
                // Profile values override the configured defaults, and each one falls back to the
                // default only when it is empty or null.
                if (string.IsNullOrEmpty(splashFilename) && defaultSplashTree != null)
                {
                    splashFilename = defaultSplashTree.get_Value("splash_filename");
                }
                string profileDescription;
                profileDescription = profileTree.get_Value("description");
                Log.Info(PackageID.WND, "Profile - " + profileDescription);
                string selectedSplash = profileTree.get_Value("selected_splash");
                if (string.IsNullOrEmpty(selectedSplash))
                {
                    selectedSplash = default_selected_splash;
                }


                splash.SetBackgroundBitmap(splashFilename);
                splash.SetProfileDescription(profileDescription);
                splash.SetSplashAppearance(selectedSplash);
            }
        }
		public void About()
		{
			// About always calls Init(0), which reapplies the configured splash before the profile
			// overrides it below.
			Init(0);

            set_splash_info_by_profile(m_dialog);

            m_dialog.ShouldShowLoginButton = true;
            m_dialog.ShowDialog();
        }

		public long Login()
		{
			long Success = 0;
			
			if ( m_dialog == null )
			{
				Init(0);
			}


            // The dialog may already be visible non-modally from ShowWindow; it is hidden first
            // because ShowDialog cannot be called on a form that is already visible.
            m_dialog.Hide();
			m_dialog.ShouldShowLoginButton = true;
			Control owner = find_login_owner();

			// In silent mode no dialog is shown and success (1) is returned, so the caller gets no
			// entered credentials from this call.
			if ( SilentMode )
			{
				// just return 1 (SUCCESS)
				return (long) 1;
			}
			else
			{
                if (m_dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    Success = 1;
                }
			}
			
			return Success;
		}
	
		public void SetPosition(long x, long y)
		{
			if (m_dialog != null)
			{
				// Coordinates are narrowed to int, so out-of-range values wrap around.
				m_dialog.Top = (int)y;
				m_dialog.Left = (int)x;
			}
		}

		public string GetUser()
		{
            string uname = m_dialog.Username;
            // Text before the first '/' is the login user; with no '/' the whole entry is the
            // user. Example: "jdoe/site2" gives "jdoe", and "jdoe" gives "jdoe".
            int separatorIndex = uname.IndexOf('/');
            if (separatorIndex < 0)
            {
                return uname;
            }
            return uname.Substring(0, separatorIndex);
        }

        public string GetCFGUser()
        {
            string uname = m_dialog.Username;
            // Text after the first '/' is the configuration user, and it is empty when there is no
            // '/'. Example: "jdoe/site2" gives "site2", and "jdoe/" gives "".
            int separatorIndex = uname.IndexOf('/');
            if (separatorIndex < 0)
            {
                uname = "";
            }
            else
            {
                uname = uname.Substring(separatorIndex + 1);
            }

            return uname;
        }

		public string GetPassword()
		{
			return m_dialog.Password;
		}

		public void Unlock(string sPassword)
		{
			m_dialog.Password = sPassword;
		}

        public void SetFixedUsername(string username)
        {
            m_dialog.SetFixedUsername(username);
        }

        public void SetProfileDescription(string description)
        {
            m_dialog.SetProfileDescription(description);
        }

        public void SetBackgroundBitmap(string filename)
        {
            m_dialog.SetBackgroundBitmap(filename);
        }

        public void LoginSucceeded()
        {
            m_dialog.LoginSucceeded();
        }

        public void InitUrls()
        {
            m_dialog.InitUrls();
        }

        public void ChangePassword()
        {
            m_dialog.ChangePassword();
        }
		public void CancelLogin()
		{
            m_dialog.Hide();
		}

        public long GetSECMErrorID(long secm_error_code)
        {
            UILib.UI_ILogin app = (UILib.UI_ILogin)new UILib.UI_LoginClass();
            // The code is narrowed to int, so values outside the int range wrap around before the
            // lookup.
            int res = app.GetSECMErrorID((int)secm_error_code);
            return res;
        }
	}
}
