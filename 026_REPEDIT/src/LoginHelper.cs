/*
 * Opens a security-manager session and logs a user in through the login dialog. Init must run
 * before Login: it creates the config and security manager, stores the ImaginetRoot path in
 * config, and reads the server name, port and connection type from config to initialize the
 * manager. Login repeats the dialog until the manager accepts the credentials or the user cancels.
 * It then keeps the user and group names and stores the user in config as CurrUser.
 */
using System;
using System.Windows.Forms;
using SECMCOMLib;
using CFGLib;
using UILib;
using UPLib;
using LNGM;
using Infra;

namespace REPEDIT
{
	/// <summary>
	/// Login functionality
	/// </summary>
	public class LoginHelper
	{
		CComSecurityManager m_security_manager;
		CFG_CFG				m_cfg;
		string				m_sDXVersion;
		string				m_sGroupName;
		string              m_sUserName;
		public LoginHelper()
		{
		}

		public bool Init()
		{
			m_security_manager = new CComSecurityManager();
			m_cfg = new CFG_CFG();
			UP_IUtils up = new UP_Utils();
			string sImaginetRoot = up.GetImaginetRoot();
			m_cfg.set_Properties("ImaginetRoot", sImaginetRoot);

			string server_name = m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_NAME");
			// A null port value converts to 0, and non-numeric text throws a FormatException that
			// is not caught here.
			int iServerPort = Convert.ToInt32(m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_PORT"));
			string connectionType = m_cfg.get_Properties("IMAGINET_CONNECTION_TYPE");
			m_security_manager.Finalize();
			bool init_ok = m_security_manager.Initialize("mediprime", server_name, iServerPort, connectionType);
			if (!init_ok) 
			{
				MessageBox.Show(m_security_manager.GetLastErrorMessage());
				m_security_manager.Finalize();
				return false;			
			}

			return true;
		}

		public bool Login()
		{
			// The manager is still null only if Init has not been called.
			if (m_security_manager == null) 
			{
				MessageBox.Show("Failed to create Security Manager");
				return false;
			}
			else
			{
				UI_ILogin ul = new UI_Login();

				ul.Init(999);
				m_sDXVersion = ul.Version;  

				//Login
				bool login_ok = false; 
				// If the user cancels the dialog, Login returns false at once. If the credentials
				// are rejected, the manager's error code is shown in the dialog and the loop asks
				// again.
				while (login_ok == false) 
				{
					login_ok = System.Convert.ToBoolean( ul.Login() ); 
					if (!login_ok) 
					{
						Log.Debug(PackageID.REPEDIT, "Login failed - user pressed cancel");
						return false; 
					}
					login_ok = m_security_manager.Login(ul.User, ul.Password, false, "mptool");
					if (!login_ok)
					{
						ul.UpdateErrorMessage(m_security_manager.GetLastErrorCode()); 
					}
				}

				// The user details are read only after a login succeeds, and they fill the
				// UserName and GroupName properties.
				m_sGroupName = m_security_manager.GetUserDetails().GroupName();
				m_sUserName = m_security_manager.GetUserDetails().LoginName();

				m_cfg.set_Properties("CurrUser", m_sUserName);
			}
			return true;
		}
		public string UserName
		{
			get{ return m_sUserName;}
		}
		public string GroupName
		{
			get{ return m_sGroupName;}
		}

		public CComSecurityManager SECM
		{
			get{ return m_security_manager;}
		}
	}
}
